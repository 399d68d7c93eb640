/*
 * Opens mebPlusWnd on an AutoLineConfigPlus built in the test and checks what the window does to
 * it on showing. One test checks the easy-mode grid's shape and that the store folder exists. The
 * other checks that a fresh configuration brings up no dialog and that its default folder exists
 * afterwards. Each test calls Show and then Application.DoEvents so pending window messages are
 * handled before anything is checked. Each deletes, in a finally block, only a folder that did not
 * exist before it started.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Common.AutoLinePlusConfig;
using Interface.EntryInterface;
using Xunit;

namespace AutoLineTests
{
    /// <summary>
    /// The Plus line's manual barcode entry window (019 mebPlusWnd) opens on the line's settings.
    /// </summary>
    public class BarcodeEntryWndTests
    {
        [Fact]
        public void EasyModeLaysTheChannelsOutInColumnPairsOfTheConfiguredRows()
        {
            // A random name under the temp path that does not exist yet, so the Directory.Exists
            // assert can only pass if opening the window created it.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            AutoLineConfigPlus cfg = new AutoLineConfigPlus();
            cfg.IsFullMode = false;
            cfg.meb_TotalNumberChannels = 25;
            cfg.nEasyModeRows = 10;
            cfg.meb_StoreDir = dir;
            cfg.meb_StoreFileName = "bar";
            try
            {
                using (mebPlusWnd wnd = new mebPlusWnd(cfg, 1, 1))
                {
                    wnd.Show();
                    Application.DoEvents();
                    // The grid is a private field, so it is read by reflection. If
                    // dataGridViewEasyMode is renamed, GetField returns null and the test fails
                    // with a NullReferenceException rather than an assert.
                    DataGridView grid = (DataGridView)typeof(mebPlusWnd)
                        .GetField("dataGridViewEasyMode", BindingFlags.Instance | BindingFlags.NonPublic)
                        .GetValue(wnd);

                    // 25 channels in 10 rows: two full columns and a part one, each an index and a
                    // barcode column.
                    Assert.Equal(6, grid.ColumnCount);
                    Assert.Equal(10, grid.RowCount);
                    Assert.True(Directory.Exists(dir));
                    wnd.Close();
                }
            }
            finally
            {
                // Removes the temp folder even when an assert failed, so repeated runs leave
                // nothing behind.
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
        }

        [Fact]
        public void OnANewConfigurationTheWindowOpensOnItsDefaultFolder()
        {
            AutoLineConfigPlus cfg = new AutoLineConfigPlus();
            // Records whether the default folder was missing beforehand, so the finally block
            // deletes it only when this test caused it. A folder already on the machine is left
            // alone.
            bool created = !Directory.Exists(cfg.meb_StoreDir);
            string box = null;
            try
            {
                using (mebPlusWnd wnd = new mebPlusWnd(cfg, 1, 1))
                {
                    // The second callback records the title of the form it is given and answers it
                    // with OK. The box stays null only if that callback never ran while the window
                    // was shown.
                    BTS.Tests.Modal.Answer(() =>
                    {
                        wnd.Show();
                        Application.DoEvents();
                    }, f =>
                    {
                        box = f.Text;
                        return BTS.Tests.Modal.Reply(f, DialogResult.OK);
                    });
                    Assert.Null(box);
                    Assert.True(Directory.Exists(cfg.meb_StoreDir));
                    wnd.Close();
                }
            }
            finally
            {
                if (created && Directory.Exists(cfg.meb_StoreDir))
                {
                    Directory.Delete(cfg.meb_StoreDir, true);
                }
            }
        }
    }
}
