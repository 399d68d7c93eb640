/*
 * Adds the same channel's ndax save-as task to a DownLoadWnd twice, with the same folder. The
 * window's task panel must then hold a single DownloadProgress row for test 7, whose target is an
 * .ndax file under that folder.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BTS.DownLoad;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class DownloadWindowTests
    {
        [Fact]
        public void SavingTheSameTestIntoTheSameFolderTwiceKeepsOneRow()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BTS-dl-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            SysConfigParam sysConfig = new SysConfigParam();
            using (DownLoadWnd wnd = new DownLoadWnd(sysConfig))
            {
                Channel chl = new Channel { SvrIP = "127.0.0.1", DevType = DevType.type.CBTS24, DevID = 3, UnitID = 1, ChlID = 2, TestID = 7 };
                // The arguments after the folder, an empty string and two false flags, are the
                // same in both calls, so the second call asks for exactly the first task again.
                wnd.AddSaveAsNdaxTask(chl, dir, string.Empty, false, false);
                wnd.AddSaveAsNdaxTask(chl, dir, string.Empty, false, false);

                DownloadProgress[] rows = wnd.Controls.Find("panelTask", true).Single().Controls.OfType<DownloadProgress>().ToArray();
                DownloadProgress row = Assert.Single(rows);
                Assert.Equal(7u, row.TaskBtsdaEx.Chl.TestID);
                Assert.StartsWith(dir, row.TaskBtsdaEx.SaveAsPath);
                Assert.EndsWith(".ndax", row.TaskBtsdaEx.SaveAsPath);
                // Set before the using block ends, so the window lets itself be disposed.
                wnd.AllowDispose = true;
            }
            Directory.Delete(dir, true);
        }
    }
}
