/*
 * Runs the main window in list view against a StandIn server and the MariaDB fixture, and writes a
 * test with its barcode for the device's second channel. It waits until the grid shows all eight
 * channels with barcodes loaded, then clicks the barcode menu's export. The save dialog is filled
 * in through its private members, and the written file must hold only B2 and blank lines. The
 * frame is closed and the file deleted whatever happens.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The main window's list view of the BtsServer stand-in's device, the server's database in a
    /// private MariaDB.
    /// </summary>
    public class ListViewTests : IClassFixture<MariaDb>
    {
        private const BindingFlags Inst = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly MariaDb _db;

        public ListViewTests(MariaDb db)
        {
            _db = db;
            // Other classes create their own MariaDb, whose constructor overwrites this static
            // port. xUnit builds the class again for each test, so setting it here points
            // MySqlHelper back at this fixture.
            Common.MySqlHelper.Port = db.Port.ToString();
        }

        [MariaDbFact]
        public void TheBarcodeMenusExportWritesTheBarcodesShownInTheList()
        {
            // A fresh name per run, so no earlier export can be read back.
            string file = Path.Combine(Path.GetTempPath(), "BTS-" + Guid.NewGuid().ToString("N") + ".txt");
            using (StandIn s = new StandIn())
            {
                MainFrame frame = new MainFrame(false, false);
                try
                {
                    // The view type is set before Show so the window opens in list view.
                    frame.SysConfig.ViewType = SysConfigParam.View_Type.List;
                    frame.Show();
                    frame.DicClient["127.0.0.1"].Port = s.Options.Port.ToString();
                    NodeEx dev = null;
                    // The wait needs the node found, online and listing eight channels.
                    Assert.True(MainWindow.PumpUntil(() => (dev = (NodeEx)typeof(MainFrame).GetMethod("LookForDev", Inst).Invoke(frame,
                        new object[] { "127.0.0.1", (DevType.type)s.Options.DevType, s.Options.DevID })) != null && dev.IsOnline && dev.ListChl.Count == 8));
                    // The server's database holds a test of the device's second channel with its barcode.
                    Channel chl = dev.ListChl.OrderBy(c => c.ChlID).ElementAt(1);
                    uint uid = ValueValidate.MakeDevUid(chl.DevType, chl.DevID);
                    // Both the test table and barcode_current get test 7 with barcode B2 on that
                    // channel's key.
                    _db.Exec("insert into test (dev_uid,unit_id,chl_id,test_id,battery_code) values (@p0,@p1,@p2,7,'B2')", uid, chl.UnitID, chl.ChlID);
                    _db.Exec("insert into barcode_current (dev_uid,unit_id,chl_id,test_id,battery_code) values (@p0,@p1,@p2,7,'B2')", uid, chl.UnitID, chl.ChlID);
                    // The window settles on the server's devices (as MainFrameTests waits).
                    MainWindow.PumpUntil(() => false, 1200);
                    // The user selects the device: the list shows a row a channel, the barcode among its columns.
                    ((DevComponents.AdvTree.AdvTree)typeof(MainFrame).GetField("advTree1", Inst).GetValue(frame)).SelectedNode = dev;
                    ViewList list = null;
                    Assert.True(MainWindow.PumpUntil(() =>
                    {
                        list = (ViewList)typeof(MainFrame).GetField("_listViewWnd", Inst).GetValue(frame);
                        DataGridView grid = list == null ? null : (DataGridView)typeof(ViewList).GetField("dataGridView", Inst).GetValue(list);
                        // The barcode column is found by its header text, which depends on the
                        // start mode.
                        string barcode = ListParam.Text(ListParam.type.barcode, frame.SysConfig.sysSet.StartModee);
                        // The wait needs eight rows, every barcode cell set and one of them B2;
                        // only then have the database values reached the grid.
                        return grid != null && grid.Rows.Count == 8 && grid.Rows.Cast<DataGridViewRow>().Count(r => r.Cells[barcode].Value != null) == 8
                            && grid.Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells[barcode].Value == "B2");
                    }));

                    // The barcode menu's export, the file named in the save dialog.
                    Modal.Answer(() => ((ToolStripMenuItem)typeof(ViewList).GetField("MenuExportBarcode", Inst).GetValue(list)).PerformClick(), f =>
                    {
                        // The modal window's own fields are searched for the FileDialog it wraps;
                        // dlg is null when it holds none.
                        FileDialog dlg = f.GetType().GetFields(Inst).Select(x => x.GetValue(f)).OfType<FileDialog>().FirstOrDefault();
                        if (dlg != null)
                        {
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Inst).GetValue(dlg)).Text = file;
                            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Inst).Invoke(dlg, new object[] { null, EventArgs.Empty });
                        }
                        return dlg != null;
                    });

                    string[] lines = File.ReadAllLines(file);
                    Assert.Contains("B2", lines);
                    // Every other line must be empty, so channels without a barcode contribute
                    // only blank lines.
                    Assert.All(lines, l => Assert.True(l == "B2" || l == "", l));
                }
                finally
                {
                    MainFrameTests.Close(frame);
                    // File.Delete does not throw if the export never wrote the file.
                    File.Delete(file);
                }
            }
        }
    }
}
