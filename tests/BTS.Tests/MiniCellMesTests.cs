/*
 * Runs the MiniCell auto line window against a BtsServer with a line PLC, with a private MariaDB
 * acting as the dispatcher. Each test creates the dispatcher's tables and rows, then hands Run a
 * body that moves the fixture through its states. The body acts on the server's PLC under a lock
 * on its device and polls the fixture's progress with Until. The first test checks that the
 * barcode read from the dispatcher is the one started on the channel; the second feeds in a result
 * and checks it is written back.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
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
    /// The classic auto line's window (MiniCell, begun behind the registration check) taking a
    /// tray whose cells the line's scanner station has written to the dispatcher (the private
    /// MariaDB), on the BtsServer stand-in and its line PLC.
    /// </summary>
    public class MiniCellMesTests
    {
        [MariaDbFact]
        public void TheTraysScannedCellsReadFromTheDispatcherAreTheOnesStartedOnTheChannel()
        {
            // Each test gets a new server rather than a class fixture: both tests CREATE TABLE
            // form_pief_table, which would fail on a database that already has it.
            using (MariaDb db = new MariaDb())
            {
                // The dispatcher's rows: this station's fixture 1 holds tray TRAY-7, scanned as one cell.
                db.Exec("CREATE TABLE form_pief_table (mac_no VARCHAR(64), fixture_no VARCHAR(64))");
                db.Exec("CREATE TABLE sc_barcode_table (tpbh VARCHAR(64), dcbh TEXT)");
                // The row is keyed by the machine number ComputerName gives for fixture 1.
                db.Exec("INSERT INTO form_pief_table VALUES (@p0, @p1)", ComputerName.GetIFactoryComputerMacno(1), "TRAY-7");
                db.Exec("INSERT INTO sc_barcode_table VALUES (@p0, @p1)", "TRAY-7", "CELL-0007");
                Run(db, false, (wnd, server, fix) =>
                {
                    // Allows 40 s for the fixture to report Free before a tray is put on.
                    Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.Free, 40));
                    // The server's threads work on the same device, so every change to it is made
                    // under its lock.
                    lock (server.Device)
                    {
                        // Putting a tray on position 0 is what should move the fixture to
                        // WaitStart.
                        server.Device.Plc.PutTray(0, true);
                    }
                    Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.WaitStart, 20));
                    lock (server.Device)
                    {
                        // After the bed call on fixture 1 the fixture should reach Running within
                        // 60 s; fix.Errorr is shown if it does not.
                        server.Device.Plc.BedOpenClose(1, false);
                    }
                    Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.Running, 60), fix.Errorr);
                    // The first barcode must be the one sc_barcode_table holds for TRAY-7.
                    Assert.Equal("CELL-0007", fix.ListBarcode[0].Barcode);
                    lock (server.Device)
                    {
                        // A non-zero test ID on the server's first channel shows a test was
                        // started there.
                        Assert.NotEqual(0u, server.Device.Channels[0].TestID);
                    }
                });
            }
        }

        [MariaDbFact]
        public void AFinishedTraysResultsAreWrittenBackToItsRowInTheDispatcher()
        {
            using (MariaDb db = new MariaDb())
            {
                // The dispatcher's rows: fixture 1 holds tray TRAY-9 in its formation stage (back_id 1).
                db.Exec("CREATE TABLE form_pief_table (mac_no VARCHAR(64), fixture_no VARCHAR(64))");
                // back_id sits in form_status_table, keyed by the same machine number.
                db.Exec("CREATE TABLE form_status_table (mac_no VARCHAR(64), back_id VARCHAR(8))");
                // iccsjg and the other result columns start empty and are filled by the
                // write-back.
                db.Exec("CREATE TABLE sc_barcode_table (tpbh VARCHAR(64), dcbh TEXT, iccsjg TEXT, icsj DATETIME, agcsjg TEXT, agsj DATETIME)");
                db.Exec("INSERT INTO form_pief_table VALUES (@p0, @p1)", ComputerName.GetIFactoryComputerMacno(1), "TRAY-9");
                db.Exec("INSERT INTO form_status_table VALUES (@p0, '1')", ComputerName.GetIFactoryComputerMacno(1));
                db.Exec("INSERT INTO sc_barcode_table (tpbh, dcbh) VALUES ('TRAY-9', 'CELL-0009')");
                Run(db, true, (wnd, server, fix) =>
                {
                    Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.Free, 40));
                    lock (server.Device)
                    {
                        server.Device.Plc.PutTray(0, true);
                    }
                    // The fixture's test over, its cell judged NG (code 2) as the result stage leaves it.
                    fix.ListTestResult.Add(new AutoLine.FormationResult { ChlNo = 1, strBarcode = "CELL-0009", TestResult = 2 });
                    // The fixture is moved straight to GetResult, so the result stage handles the
                    // entry added above.
                    wnd.AutoLinee.SaveProgress(fix, FixtureStatus.Progress.GetResult);
                    Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.TestFinish, 40), fix.Errorr);
                    // One cell judged 2 gives "2,": the code followed by a comma.
                    Assert.Equal("2,", Scalar(db, "SELECT iccsjg FROM sc_barcode_table WHERE tpbh = 'TRAY-9'"));
                });
            }
        }

        /// <summary>
        /// Queries the dispatcher directly through MySqlHelper with explicit connection values.
        /// Returns the first column of the first row as text, or null when no row comes back.
        /// </summary>
        private static string Scalar(MariaDb db, string sql)
        {
            DataView v = Common.MySqlHelper.Execute(MariaDb.Host, MariaDb.Database, MariaDb.User, MariaDb.Password, db.Port.ToString(), sql);
            return v.Count > 0 ? v[0][0].ToString() : null;
        }

        /// <summary>
        /// The window in the single-point line mode (the one the engine's fixture-online check
        /// serves on this PLC) with its line settings pointing at the dispatcher and at a step file
        /// (a 3 s rest), one fixture of one channel on the stand-in's device.
        /// </summary>
        private static void Run(MariaDb db, bool resultsToDispatcher, Action<MiniCell, BtsServer.BtsServer, FixtureStatus> body)
        {
            SysConfigParam sys = new SysConfigParam();
            sys.sysSet.StartModee = SystemSet.StartMode.CCD_SinglePoint;
            // A GUID in the name keeps runs apart and lets the finally find every file SaveConfig
            // wrote by this prefix.
            string configName = "MiniCellMesTests" + Guid.NewGuid().ToString("N");
            Common.Step step = new Common.Step();
            StepItem rest = new StepItem();
            rest.StepID = 1;
            rest.StepTypee = StepType.type.Rest;
            rest.Limit.limitTime = "3";
            step.ListStep.Add(rest);
            string stepFile = Path.Combine(Path.GetTempPath(), "FORM_A" + Guid.NewGuid().ToString("N") + ".xml");
            // XmlStep.ErrCode is shown when saving the step file fails.
            Assert.True(XmlStep.SaveStepFile(stepFile, step, "1.0"), XmlStep.ErrCode);
            AutoLineSysConfig cfg = new AutoLineSysConfig();
            cfg.DplIP = MariaDb.Host;
            cfg.DplPort = db.Port.ToString();
            cfg.DplDbName = MariaDb.Database;
            cfg.DplUserName = MariaDb.User;
            cfg.DplPwd = MariaDb.Password;
            // Only the write-back test turns IsBarcodesDispatch on.
            cfg.IsBarcodesDispatch = resultsToDispatcher;
            cfg.IsStepCustom = true;
            // StepFolder holds the step file's own path here, with IsStepCustom on.
            cfg.StepFolder = stepFile;
            AutoLineSysConfig.SaveConfig(cfg, configName);

            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            options.Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            options.Units = 1;
            options.RtPeriodMs = 200;
            options.DevType = (byte)DevType.type.Btscn;
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                Client client = new Client("127.0.0.1", null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
                client.Port = options.Port.ToString();
                MiniCell wnd = new MiniCell(configName, sys, false);
                try
                {
                    // The window gets the client before the client starts.
                    wnd.Client = client;
                    client.Start();
                    FixtureStatus fix = wnd.ListFixStatus[0];
                    // The first fixture's device list is replaced with just the server's device
                    // ID.
                    fix.ListDevID.Clear();
                    fix.ListDevID.Add(options.DevID);
                    wnd.AutoLineConfig.FloorCountEachFix = 1;
                    wnd.AutoLineConfig.FloorChlCount = 1;
                    wnd.AutoLineConfig.ListFixtureConfig.Add(new FixtureConfig { DevID = options.DevID, UnitID = 1, ChlID = 1 });
                    wnd.Show();
                    wnd.StartProcess();
                    body(wnd, server, fix);
                }
                finally
                {
                    // The process is stopped before the window is disposed, and the short sleep
                    // below gives the client time to wind down before the files go.
                    wnd.StopProcess();
                    wnd.Dispose();
                    client.Dispose();
                    Thread.Sleep(200);
                    File.Delete(stepFile);
                    // The channel barcodes the client keeps per server and device (BarcodeFile).
                    File.Delete(Path.Combine(BarcodeFile.TempBarcodeDir, string.Format("127.0.0.1_{0}_{1}.txt", options.DevType, options.DevID)));
                    // Every file whose name starts with the unique config name is removed from the
                    // config directory.
                    foreach (string f in Directory.GetFiles(Common.BTS.ConfigDir(), configName + "*"))
                    {
                        File.Delete(f);
                    }
                }
            }
        }

        /// <summary>
        /// Checks done before each wait, so a condition already true returns at once. Otherwise it
        /// pumps messages every 100 ms and returns false once the given seconds have passed.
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
