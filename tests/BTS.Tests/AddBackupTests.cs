/*
 * Fills the add-backup dialog through its private controls, presses OK by reflection, and checks
 * the backup task it built.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BTS.Download;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class AddBackupTests
    {
        [Fact]
        public void NewBackupTaskOfALaterDeviceCountsUnitAndChannelAsOneChannelNumber()
        {
            // Picks the first searchable device type at or after CA, the later devices the test is
            // about.
            DevType.type devType = DevType.HisSearchDevType.First(t => t >= DevType.type.CA);
            BackupParam task = new BackupParam { BackupDir = Path.Combine(Path.GetTempPath(), "bts-addbackup-test") };
            using (AddBackupWnd wnd = new AddBackupWnd(new SysConfigParam()))
            {
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                wnd.Task = task;
                wnd.ListSvrIP.Add("127.0.0.1");
                // The form is never shown, so its Load handler is invoked by hand before the
                // fields are set, as showing the form would do.
                typeof(AddBackupWnd).GetMethod("AddBackupWnd_Load", flags).Invoke(wnd, new object[] { null, null });
                ((ComboBox)typeof(AddBackupWnd).GetField("comboBoxDevType", flags).GetValue(wnd)).Text = DevType.Text(devType);
                ((Control)typeof(AddBackupWnd).GetField("txtDevID", flags).GetValue(wnd)).Text = "1";
                ((Control)typeof(AddBackupWnd).GetField("txtUnitID", flags).GetValue(wnd)).Text = "2";
                ((Control)typeof(AddBackupWnd).GetField("txtChlID", flags).GetValue(wnd)).Text = "3";

                typeof(AddBackupWnd).GetMethod("btnOK_Click", flags).Invoke(wnd, new object[] { null, null });

                Assert.Equal(DialogResult.OK, wnd.DialogResult);
                Assert.Equal(devType, wnd.Task.DeviceType);
                Assert.Equal(1, wnd.Task.DevID);
                // Unit 2, channel 3 become one number: (2 − 1) × 8 + 3 = 11.
                Assert.Equal(11, wnd.Task.ChlID);
            }
            // Directory.Delete throws if the directory does not exist, so this line also requires
            // the OK click to have left the backup directory in place.
            Directory.Delete(task.BackupDir, true);
        }
    }
}
