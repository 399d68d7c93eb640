using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace BTS.Tests
{
    /// <summary>Tests that switch the client's debug mode on beside the test program: run alone.</summary>
    [CollectionDefinition("DebugMode", DisableParallelization = true)]
    public class DebugModeCollection
    {
    }

    /// <summary>
    /// The settings window's start-mode page as the main window opens it (OnSystemSetting). The
    /// registration stays in force: without a registered code the page is reached only in the
    /// client's debug mode (TestSimu.ini's BTSClientDebug), which offers every mode the page lists.
    /// </summary>
    [Collection("DebugMode")]
    public class StartModePageTests
    {
        [Fact]
        public void ThePageOffersTheModesFromCommonSetOcvUpTo105ButBlueOcvCell()
        {
            string ini = TestSimuIni.IniPath();
            File.WriteAllText(ini, "[TestSimu]\r\nBTSClientDebug=1\r\n");
            try
            {
                using (ConfigWnd wnd = new ConfigWnd(null, new SysConfigParam()))
                {
                    wnd.BtsRegedit = new Regedit.BTSRegedit();
                    wnd.Show();
                    Application.DoEvents();
                    // Each mode's box is named by the mode (the page also holds a box of its own).
                    Control page = wnd.Controls.Find("panelStartMode", true).Single();
                    string[] boxes = page.Controls.OfType<CheckBoxX>().Where(c => c.Visible).Select(c => c.Name)
                        .Where(n => System.Enum.IsDefined(typeof(SystemSet.StartMode), n)).ToArray();
                    Assert.Equal(Enumerable.Range(1, 105).Select(i => (SystemSet.StartMode)i)
                        .Where(m => m != SystemSet.StartMode.BlueOCV_Cell).Select(m => m.ToString()), boxes);
                }
            }
            finally
            {
                File.Delete(ini);
            }
        }
    }
}
