/*
 * Drives the settings pages and the settings window with no user and checks what they read, write
 * or refuse. A page is filled with SetConfigToDisplay, one of its private text boxes is reached
 * through Field and edited, and GetConfigFromDisplay or OnApply takes the value back. Message
 * boxes are answered through Modal.Answer so the calls don't block. Two tests tick a start mode
 * through the window's private handler and then check the line setup files left in the config
 * folder, which they delete afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BTS.MenuBarView.Config;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Only non-public instance fields are searched. A wrong name makes GetField return null,
        /// and the call then throws.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void BarcodeSettingSavedIsReadBackAtTheNextStart()
        {
            // A unique temp file keeps the saved settings apart from the program's own settings
            // file and from other runs.
            string path = Path.Combine(Path.GetTempPath(), "bts-settings-" + Guid.NewGuid().ToString("N") + ".iconf");
            try
            {
                SysConfigParam config = new SysConfigParam();
                using (ConfigBarcode page = new ConfigBarcode())
                {
                    page.SetConfigToDisplay(config.sysSet);
                    // The edit must come between SetConfigToDisplay and GetConfigFromDisplay so
                    // that the page copies it into config.sysSet.
                    Field<TextBox>(page, "txtBarcodeLength").Text = "24";
                    page.GetConfigFromDisplay(config.sysSet);
                }
                SysConfigParam.SaveSysConfig(config, path);

                // Loading again from the same path plays the part of the next start.
                SysConfigParam next = SysConfigParam.LoadConfigByIni(null, path);
                using (ConfigBarcode page = new ConfigBarcode())
                {
                    page.SetConfigToDisplay(next.sysSet);
                    Assert.Equal("24", Field<TextBox>(page, "txtBarcodeLength").Text);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void BarcodeLengthThatIsNoNumberKeepsTheSetting()
        {
            SystemSet set = new SystemSet();
            set.BarcodeLength = 16;
            using (ConfigBarcode page = new ConfigBarcode())
            {
                page.SetConfigToDisplay(set);
                // A negative length is refused, so the earlier 16 must survive
                // GetConfigFromDisplay.
                Field<TextBox>(page, "txtBarcodeLength").Text = "-3";
                page.GetConfigFromDisplay(set);
            }
            Assert.Equal(16u, set.BarcodeLength);
        }

        [Fact]
        public void PauseTimeThatIsNoNumberIsToldAndNotApplied()
        {
            using (ConfigStay3 page = new ConfigStay3())
            {
                page.SetConfigToDisplay(new SystemSet());
                Field<TextBox>(page, "txtXiaLiao").Text = ".";
                // Starting at true means the assertion can only pass if OnApply really returned
                // false. The message box it raises is closed with OK.
                bool applied = true;
                Modal.Answer(() => applied = page.OnApply(), f => Modal.Reply(f, DialogResult.OK));
                Assert.False(applied);
            }
        }

        /// <summary>
        /// A start mode ticked in the system settings (the licence's box for it stands, as the
        /// window makes it) writes that mode's line setup.
        /// </summary>
        [Fact]
        public void TickingTheQhAutoFormStartModeWritesTheFormLineSetup()
        {
            string form = Common.BTS.ConfigDir() + @"\QHAutoFormPlcDisplay.config";
            string cap = Common.BTS.ConfigDir() + @"\QHAutoCapPlcDisplay.config";
            // Deleted first, so a file found afterwards can only have been written by the handler.
            File.Delete(form);
            File.Delete(cap);
            try
            {
                using (ConfigWnd wnd = new ConfigWnd(null, new SysConfigParam()))
                {
                    wnd.Show();
                    Application.DoEvents();
                    // The window's private CheckBoxStartMode is built through reflection, with the
                    // start mode as its constructor argument, like the window's own boxes.
                    CheckBox box = (CheckBox)Activator.CreateInstance(typeof(ConfigWnd).GetNestedType("CheckBoxStartMode", BindingFlags.NonPublic), SystemSet.StartMode.QHAutoFormAutoLine);
                    box.Checked = true;
                    // The handler is called as if the box had just changed, and any dialog it
                    // opens is answered with OK.
                    Modal.Answer(() => typeof(ConfigWnd).GetMethod("checkBoxStartMode_CheckedChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wnd, new object[] { box, EventArgs.Empty }), f => Modal.Reply(f, DialogResult.OK));
                }
                Assert.True(File.Exists(form));
                // Only the ticked mode's setup is written, so the other line's file stays absent.
                Assert.False(File.Exists(cap));
            }
            finally
            {
                File.Delete(form);
                File.Delete(cap);
            }
        }

        /// <summary>
        /// A time typed in the popup protection's time rows is hours:minutes or minutes; a time
        /// with three parts or a stray prefix is refused, not read as another duration, and one
        /// with a space is read as the number it was accepted as.
        /// </summary>
        [Fact]
        public void ThePopupTimeRowsTakeHoursAndMinutesOrMinutesOnly()
        {
            using (ConfigPopup popup = new ConfigPopup())
            {
                Assert.True(popup.IsTime("1:30"));
                // 1:30 is 90 minutes, and 90 × 60,000 ms gives 5,400,000.
                Assert.Equal(5400000ul, popup.GetTime("1:30"));
                Assert.True(popup.IsTime("90"));
                Assert.False(popup.IsTime("1:2:30"));
                Assert.False(popup.IsTime("x1:30"));
                Assert.True(popup.IsTime("1 2"));
                // "1 2" is taken as 12 minutes: 12 × 60,000 = 720,000 ms.
                Assert.Equal(720000ul, popup.GetTime("1 2"));
            }
        }

        /// <summary>
        /// The WXR line is one fixture of 72 channels on one floor: ticking its start mode puts
        /// all 72 channels in that fixture, numbered 0 to 71.
        /// </summary>
        [Fact]
        public void TickingTheWxrCapStartModeSetsUpOneFixtureOfAll72Channels()
        {
            string display = Common.BTS.ConfigDir() + @"\WXJTCapPlcDisplay.config";
            string setup = Common.BTS.ConfigDir() + @"\WXJTCapAutoLineSysConfig.iconf";
            try
            {
                using (ConfigWnd wnd = new ConfigWnd(null, new SysConfigParam()))
                {
                    wnd.Show();
                    Application.DoEvents();
                    CheckBox box = (CheckBox)Activator.CreateInstance(typeof(ConfigWnd).GetNestedType("CheckBoxStartMode", BindingFlags.NonPublic), SystemSet.StartMode.WXRcapAutoLine);
                    box.Checked = true;
                    Modal.Answer(() => typeof(ConfigWnd).GetMethod("checkBoxStartMode_CheckedChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wnd, new object[] { box, EventArgs.Empty }), f => Modal.Reply(f, DialogResult.OK));
                }
                // This reads back the setup file that the handler wrote for the WXJTCap line.
                AutoLine.AutoLineSysConfig line = AutoLine.AutoLineSysConfig.LoadConfig("WXJTCap");
                Assert.Equal(72, line.FloorChlCount);
                Assert.Equal(72, line.ListFixtureConfig.Count);
                Assert.All(line.ListFixtureConfig, c => Assert.Equal(1, c.FixID));
                // The channels must be numbered 0 to 71 in list order, with no gaps or repeats.
                Assert.Equal(Enumerable.Range(0, 72), line.ListFixtureConfig.Select(c => c.Index));
            }
            finally
            {
                // Neither file is deleted before the test, so anything left over from an earlier
                // run is overwritten by the handler and removed here.
                File.Delete(display);
                File.Delete(setup);
            }
        }
    }
}
