/*
 * Saves a settings file with a mail sender address and a device-to-location map filled in through
 * the MiniCellDS grid. It loads the file back as the next start would and checks that SetMailWnd
 * shows both on load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BTS.MenuBarView;
using BTS.MiniCell352;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class MailSettingsTests
    {
        /// <summary>
        /// Only non-public fields are searched.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void MailSenderAndDeviceLocationsSavedAreShownAtTheNextStart()
        {
            string path = Path.Combine(Path.GetTempPath(), "bts-mail-" + Guid.NewGuid().ToString("N") + ".iconf");
            try
            {
                SysConfigParam config = new SysConfigParam();
                config.sysSet.Mailinfo.SendEmail = "lab@127.0.0.1";
                using (MiniCellDS locations = new MiniCellDS(new Dictionary<int, string>()))
                {
                    DataGridView grid = Field<DataGridView>(locations, "gridLocation");
                    // One row: device 3 in Room A.
                    grid.Rows.Add("3", "Room A");
                    // ApplyDisplay must accept the grid before DictDSDev2Location is read.
                    Assert.True(locations.ApplyDisplay());
                    config.sysSet.DictDSDev2Location = locations.DictDSDev2Location;
                }
                SysConfigParam.SaveSysConfig(config, path);

                SysConfigParam next = SysConfigParam.LoadConfigByIni(null, path);
                using (SetMailWnd wnd = new SetMailWnd())
                {
                    wnd.SysConfig = next;
                    // The Load handler is invoked directly because the window is never shown.
                    typeof(SetMailWnd).GetMethod("SetMailWnd_Load", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(wnd, new object[] { wnd, EventArgs.Empty });
                    Assert.Equal("lab@127.0.0.1", Field<Control>(wnd, "txtSenderAddress").Text);
                    Assert.Equal("Room A", wnd.DictDSDev2Location[3]);
                }
            }
            finally
            {
                // The finally removes the file even when an assertion fails.
                File.Delete(path);
            }
        }
    }
}
