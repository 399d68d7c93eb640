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
    /// The classic auto line's window in the MM352 modes MainFrame opens it in (begun behind the
    /// registration check), on the BtsServer stand-in whose line PLC is of the type those modes
    /// read.
    /// </summary>
    public class MiniCellLineTests
    {
        [MariaDbFact]
        public void AnL52TrayOnTheN2PlcIsTakenGivenItsCellsStartedAndRunToItsExport()
        {
            using (MariaDb db = new MariaDb())
            {
                // The dispatcher's rows: this station's fixture 1 holds tray TRAY-52 of one cell.
                db.Exec("CREATE TABLE form_pief_table (mac_no VARCHAR(64), fixture_no VARCHAR(64))");
                db.Exec("CREATE TABLE sc_barcode_table (tpbh VARCHAR(64), dcbh TEXT)");
                db.Exec("INSERT INTO form_pief_table VALUES (@p0, @p1)", ComputerName.GetIFactoryComputerMacno(1), "TRAY-52");
                db.Exec("INSERT INTO sc_barcode_table VALUES (@p0, @p1)", "TRAY-52", "CELL-0052");
                Run(db, SystemSet.StartMode.MM352_L52_Form, "L52_Form", Device.PlcType.PLC_TSC750_N2, (wnd, server, fix) =>
                {
                    // The L52 line reads the N2 PLC's bed status: online, and its fixture free.
                    Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.Free, 40), fix.Errorr);
                    lock (server.Device)
                    {
                        server.Device.Plc.PutTray(0, true);
                    }
                    Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.WaitStart, 20));
                    lock (server.Device)
                    {
                        server.Device.Plc.BedOpenClose(1, false);
                    }
                    Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.Running, 60), fix.Errorr);
                    Assert.Equal("CELL-0052", fix.ListBarcode[0].Barcode);
                    Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.Export, 40), fix.Errorr);
                    lock (server.Device)
                    {
                        Assert.True(server.Device.Channels[0].TotalTime >= 3);
                    }
                });
            }
        }

        /// <summary>
        /// The window in a start mode (as MainFrame's MiniCellWndInit makes it for that mode) with
        /// its line settings pointing at the dispatcher and at a step file (a 3 s rest), one
        /// fixture of one channel on the stand-in's device, whose PLC is of the given type.
        /// </summary>
        private static void Run(MariaDb db, SystemSet.StartMode mode, string name, Device.PlcType plc, Action<MiniCell, BtsServer.BtsServer, FixtureStatus> body)
        {
            SysConfigParam sys = new SysConfigParam();
            sys.sysSet.StartModee = mode;
            string configName = name + Guid.NewGuid().ToString("N");
            Common.Step step = new Common.Step();
            StepItem rest = new StepItem();
            rest.StepID = 1;
            rest.StepTypee = StepType.type.Rest;
            rest.Limit.limitTime = "3";
            step.ListStep.Add(rest);
            string stepFile = Path.Combine(Path.GetTempPath(), "FORM_A" + Guid.NewGuid().ToString("N") + ".xml");
            Assert.True(XmlStep.SaveStepFile(stepFile, step, "1.0"), XmlStep.ErrCode);
            AutoLineSysConfig cfg = new AutoLineSysConfig();
            cfg.DplIP = MariaDb.Host;
            cfg.DplPort = db.Port.ToString();
            cfg.DplDbName = MariaDb.Database;
            cfg.DplUserName = MariaDb.User;
            cfg.DplPwd = MariaDb.Password;
            cfg.IsStepCustom = true;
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
            options.PlcType = plc;
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                Client client = new Client("127.0.0.1", null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
                client.Port = options.Port.ToString();
                MiniCell wnd = new MiniCell(configName, sys, false);
                try
                {
                    wnd.Client = client;
                    client.Start();
                    FixtureStatus fix = wnd.ListFixStatus[0];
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
                    wnd.StopProcess();
                    wnd.Dispose();
                    client.Dispose();
                    Thread.Sleep(200);
                    File.Delete(stepFile);
                    File.Delete(Path.Combine(BarcodeFile.TempBarcodeDir, string.Format("127.0.0.1_{0}_{1}.txt", options.DevType, options.DevID)));
                    foreach (string f in Directory.GetFiles(Common.BTS.ConfigDir(), configName + "*"))
                    {
                        File.Delete(f);
                    }
                }
            }
        }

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
