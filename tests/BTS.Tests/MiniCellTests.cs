/*
 * Runs the line window's fixture flow against an in-process BtsServer, and checks single dialogs
 * and settings pages of the auto line. The flow test moves a fixture from Free to WaitStart to
 * GetBarcode by driving the server's PLC under a lock on its device. It waits with Until, which
 * pumps window messages so the window's timers and invokes run on the test thread. The dialog
 * tests click buttons inside Modal.Answer, whose timer answers the modal boxes those clicks open.
 * The settings-page tests fill a config with SetConfig, edit the controls and read the config back
 * with GetConfig.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AutoLine;
using BTS.MiniCell352;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The classic auto line's window (MiniCell, as MainFrame's MiniCellWndInit makes it, begun
    /// behind the registration check) with its engine on the BtsServer stand-in and the line PLC
    /// behind it.
    /// </summary>
    public class MiniCellTests
    {
        [Fact]
        public void TheWindowsEngineTakesATrayPutInTheBedAndAsksItsBarcodesOnceTheBedCloses()
        {
            // Only the start mode is set; every other system setting keeps its default.
            SysConfigParam sys = new SysConfigParam();
            // The engine's own fixture-online check knows the single-point line (CCD_SinglePoint) and
            // none of MainFrame's MM352 window modes (their fixtures show "unsupported").
            sys.sysSet.StartModee = SystemSet.StartMode.CCD_SinglePoint;
            // A fresh name gives each run its own ini file under the config folder, and the
            // finally block deletes it.
            string configName = "MiniCellTests" + Guid.NewGuid().ToString("N");
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            // Binding to port 0 lets the OS pick a free loopback port; the listener is stopped at
            // once so the server can bind that port itself.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            options.Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // One unit, so the device the window watches holds a single unit.
            options.Units = 1;
            options.RtPeriodMs = 200;
            options.DevType = (byte)DevType.type.Btscn;
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                // The client is only built here; it connects when Start is called, after the
                // window has been given it.
                Client client = new Client("127.0.0.1", null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
                client.Port = options.Port.ToString();
                // Building the window with the unique config name creates that name's ini, which
                // is removed at the end.
                MiniCell wnd = new MiniCell(configName, sys, false);
                try
                {
                    // The window must hold the client before the client starts, so the window sees
                    // the device when it comes online.
                    wnd.Client = client;
                    client.Start();
                    // Fixture 0 is bound to the server's device alone, one floor per fixture and
                    // one channel per floor, mapped to unit 1 channel 1, so its state follows that
                    // single channel.
                    FixtureStatus fix = wnd.ListFixStatus[0];
                    fix.ListDevID.Clear();
                    fix.ListDevID.Add(options.DevID);
                    wnd.AutoLineConfig.FloorCountEachFix = 1;
                    wnd.AutoLineConfig.FloorChlCount = 1;
                    wnd.AutoLineConfig.ListFixtureConfig.Add(new FixtureConfig { DevID = options.DevID, UnitID = 1, ChlID = 1 });
                    wnd.Show();
                    wnd.StartProcess();

                    // Free once the device has been online a while; the tray put in is taken.
                    Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.Free, 40));
                    // The server's threads change the device too, so every PLC action is made
                    // under the device's lock.
                    lock (server.Device)
                    {
                        server.Device.Plc.PutTray(0, true);
                    }
                    // The fixture moves on only after the tray has been put in, so the wait starts
                    // after PutTray.
                    Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.WaitStart, 20));
                    lock (server.Device)
                    {
                        server.Device.Plc.BedOpenClose(1, false);
                    }
                    // Closing the bed is what moves the fixture to asking its barcodes.
                    Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.GetBarcode, 20));
                }
                finally
                {
                    // The process is stopped before the window is disposed, and the client is
                    // disposed after both.
                    wnd.StopProcess();
                    wnd.Dispose();
                    client.Dispose();
                    // A 200 ms pause comes before the ini file is deleted.
                    Thread.Sleep(200);
                    File.Delete(Common.BTS.ConfigDir() + "\\" + configName + ".ini");
                }
            }
        }

        [Fact]
        public void AMinusSignAloneAsTheSerialNumberOfModifyPlcIsRefusedWithAMessage()
        {
            // The serial number box takes a lone "-" (the start of a negative number).
            using (ModifyPLC dlg = new ModifyPLC())
            {
                // The dialog is set to fixture 1 before it is shown.
                dlg.FixID = 1;
                dlg.Show();
                // Find searches child controls recursively by name, and index 0 takes the first
                // match.
                Control box = dlg.Controls.Find("textSerialNumBox", true)[0];
                box.Text = "-";
                // This confirms the box accepted the lone minus sign before the query is tried.
                Assert.Equal("-", box.Text);
                // Stays null unless a message box is seen, so the final assertion fails if none
                // opens.
                string shown = null;
                // The click runs inside Modal.Answer because the refusal is a modal box that would
                // otherwise block the test.
                Modal.Answer(() => ((Button)dlg.Controls.Find("Inquirebutton", true)[0]).PerformClick(), f =>
                {
                    if (f.GetType().Name != "MessageBoxForm")
                    {
                        return false;
                    }
                    // The shown text is read through reflection from the box's non-public
                    // msgbox_text field.
                    shown = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                    return Modal.Reply(f, DialogResult.OK);
                });
                // The expected message joins the serial-number resource text and the illegal
                // resource text with nothing between them.
                Assert.Equal(Common.Resource.Resource.SerialNum + Common.Resource.Resource.Illegal, shown);
            }
        }

        [Fact]
        public void ADataFolderOfATestNoFixtureRanKeepsTheResendDialogOnItsOwnFixture()
        {
            SysConfigParam sys = new SysConfigParam();
            // A unique name serves both the window's ini and an empty temp folder that no
            // fixture's test ran in.
            string configName = "MiniCellTests" + Guid.NewGuid().ToString("N");
            string dir = Path.Combine(Path.GetTempPath(), configName);
            Directory.CreateDirectory(dir);
            MiniCell wnd = new MiniCell(configName, sys, false);
            try
            {
                // The fixture menu's resend dialog, as the menu opens it for fixture 1.
                using (ResendProcess dlg = new ResendProcess(sys))
                {
                    // The dialog gets the window's line and fixture list, as the menu wires it for
                    // fixture 1.
                    dlg.AutoLinee = wnd.AutoLinee;
                    dlg.ListFixStatus = wnd.ListFixStatus;
                    dlg.FixtureID = 1;
                    dlg.Show();
                    ((RadioButton)dlg.Controls.Find("radioButtonTestNameAndStep", true)[0]).Checked = true;
                    // The user picks the folder, is told no fixture matches it and keeps it.
                    Modal.Answer(() => ((Button)dlg.Controls.Find("btnTestName", true)[0]).PerformClick(), f =>
                    {
                        // The folder browser's modal form is recognised by a non-public owner
                        // field holding a FolderBrowserDialog; any other modal form is answered No
                        // as a message box.
                        FolderBrowserDialog folder = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as FolderBrowserDialog;
                        if (folder != null)
                        {
                            folder.SelectedPath = dir;
                            f.DialogResult = DialogResult.OK;
                            return true;
                        }
                        return Modal.Reply(f, DialogResult.No);
                    });
                    // The chosen folder stays in the test-name box even though no fixture matched
                    // it.
                    Assert.Equal(dir, dlg.Controls.Find("txtTestName", true)[0].Text);
                    // The title still names fixture 1, built from the fixture and resend resource
                    // texts.
                    Assert.Equal(string.Format("{0}{1} {2}", Common.Resource.Resource.fixture, 1, Common.Resource.Resource.ResendProcess), dlg.Text);
                }
            }
            finally
            {
                wnd.Dispose();
                // Delete is not recursive; this succeeds because nothing was written into the
                // folder.
                Directory.Delete(dir);
                File.Delete(Common.BTS.ConfigDir() + "\\" + configName + ".ini");
            }
        }

        [Fact]
        public void ADecimalDcirFitCoefficientTypedOnItsSettingsPageIsSaved()
        {
            // A default config, so only the DCIR fit fields are touched.
            AutoLineSysConfig cfg = new AutoLineSysConfig();
            // The fit page as the line's settings window fills it and saves it.
            using (BTS.MiniCell352.Config.AutoLineConfigFitParam page = new BTS.MiniCell352.Config.AutoLineConfigFitParam())
            {
                page.SysConfig = cfg;
                page.SysConfigParam = new SysConfigParam();
                // SetConfig copies the config into the controls and must come before editing;
                // GetConfig later copies them back.
                page.SetConfig();
                page.Show();
                ((CheckBox)page.Controls.Find("checkBoxFitDCIR", true)[0]).Checked = true;
                TextBox box = (TextBox)page.Controls.Find("TextBoxFitDcirY", true)[0];
                // Selecting all and then pasting replaces the box's whole text with "0.03", going
                // through the text box's own input path.
                box.SelectAll();
                box.Paste("0.03");
                page.GetConfig();
                // The saved value is the decimal 0.03, not a rounded or truncated value.
                Assert.Equal(0.03, cfg.DcirFitParam.FitDcirY);
            }
        }

        [Fact]
        public void AClearedExportCountKeepsItsValueAndTheOtherSettingsAreSaved()
        {
            AutoLineSysConfig cfg = new AutoLineSysConfig();
            // A known export count, so the test can show that clearing the box leaves it
            // unchanged.
            cfg.BisExportTableDataCount = 50;
            SysConfigParam sys = new SysConfigParam();
            // A line mode that shows the export count box.
            sys.sysSet.StartModee = SystemSet.StartMode.ACYW;
            using (BTS.MiniCell352.Config.AutoLineConfigParam page = new BTS.MiniCell352.Config.AutoLineConfigParam())
            {
                page.SysConfig = cfg;
                page.SysConfigParam = sys;
                page.SetConfig();
                page.Show();
                ((TextBox)page.Controls.Find("ltxb_exportDataCount", true)[0]).Clear();
                TextBox maxCnt = (TextBox)page.Controls.Find("textBoxMaxCnt", true)[0];
                maxCnt.SelectAll();
                maxCnt.Paste("7");
                // One GetConfig call saves the whole page, so the empty box must not stop the
                // other fields from being saved.
                page.GetConfig();
                Assert.Equal(50, cfg.BisExportTableDataCount);
                // The request maximum is kept as a string, so "7" is compared as text.
                Assert.Equal("7", cfg.BisRequestMaxCnt);
            }
        }

        [MariaDbFact]
        public void TheExportByTimeTakesEachTestsBarcodeFromItsHistoryTableOnAServerOf2048()
        {
            // Every statement goes to the private MariaDB that the MariaDb helper opens.
            using (MariaDb db = new MariaDb())
            {
                // A server of version 0x800 keeps each test, its barcode and data file in h_test<suffix>.
                db.Exec("insert into db_ver (version) values ('800')");
                // The history table copies the test table's layout, so it has the columns the
                // inserts use.
                db.Exec("create table h_test20260101 like test");
                // Both tests start one hour after midnight today, which falls in today's range
                // that the export asks for.
                db.Exec("insert into h_test20260101 (dev_uid,unit_id,chl_id,test_id,battery_code,ndc_path,start_time) values (1,1,1,1,'CELL-A','a.ndc',@p0)", DateTime.Today.AddHours(1));
                db.Exec("insert into h_test20260101 (dev_uid,unit_id,chl_id,test_id,battery_code,ndc_path,start_time) values (1,1,2,2,'CELL-B','b.ndc',@p0)", DateTime.Today.AddHours(1));
                using (ExportDataByTime dlg = new ExportDataByTime())
                {
                    // The dialog queries the database on the helper's host.
                    dlg.strSvrIP = MariaDb.Host;
                    dlg.Show();
                    // The tests started today, as the export's thread asks for them.
                    List<ExportDataByTime.ndcInfo> list = new List<ExportDataByTime.ndcInfo>();
                    // GetInfo fills the list passed by reference with one entry per test found.
                    dlg.GetInfo(ref list);
                    // The entries are sorted before comparing because the query's row order is not
                    // fixed.
                    Assert.Equal(new[] { "a.ndc 1 CELL-A", "b.ndc 2 CELL-B" }, list.Select(i => i.NDCPath + " " + i.ChlID + " " + i.BarCode).OrderBy(x => x));
                }
            }
        }

        /// <summary>
        /// Returns true as soon as done() holds and false once the time is up. Between checks it
        /// pumps pending window messages and sleeps 100 ms, so a 20 s limit allows about 200
        /// checks.
        /// </summary>
        private static bool Until(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(100);
            }
            return true;
        }
    }
}
