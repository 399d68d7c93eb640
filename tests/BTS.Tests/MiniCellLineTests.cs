using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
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
        public void AnL52TrayOnTheN2PlcIsRunAndItsResultsComeFromTheMesByItsBarcodeFileAndGoToTheDispatcher()
        {
            using (MariaDb db = new MariaDb())
            using (Mes mes = new Mes())
            {
                // The dispatcher's rows: this station's fixture 1 holds tray TRAY-52 of one cell,
                // its layer 1 in formation (status 1).
                db.Exec("CREATE TABLE form_pief_table (mac_no VARCHAR(64), fixture_no VARCHAR(64))");
                db.Exec("CREATE TABLE sc_barcode_table (tpbh VARCHAR(64), dcbh TEXT)");
                db.Exec("CREATE TABLE form_status_table (mac_no VARCHAR(64), floor_no INT, tray_code VARCHAR(64), battery_status INT, form_result INT, export_path TEXT)");
                db.Exec("CREATE TABLE cell_result (tray_code VARCHAR(64), battery_code VARCHAR(64), channel INT, result INT, uploadTime DATETIME)");
                db.Exec("INSERT INTO form_pief_table VALUES (@p0, @p1)", ComputerName.GetIFactoryComputerMacno(1), "TRAY-52");
                db.Exec("INSERT INTO sc_barcode_table VALUES (@p0, @p1)", "TRAY-52", "CELL-0052");
                db.Exec("INSERT INTO form_status_table (mac_no, floor_no, tray_code, battery_status) VALUES (@p0, 1, 'TRAY-52', 1)", ComputerName.GetMacID(1, true));
                // The MES judged the tray's cell CELL-0052 NG (3), and a cell the tray does not hold.
                mes.Results["TRAY-52"] = new Dictionary<string, int> { { "CELL-0052", 3 }, { "CELL-X", 0 } };
                Run(db, SystemSet.StartMode.MM352_L52_Form, "L52_Form", Device.PlcType.PLC_TSC750_N2, (sys, cfg) =>
                {
                    cfg.selectMesUrlConfigType = AutoLine.AutoLine.MesUrlConfigType.urlPrefix;
                    cfg.MesURL = mes.Url;
                    cfg.MesSite = "2002";
                    cfg.MesOperation = "FORMATION";
                    cfg.MesOperVersion = "A";
                    cfg.MesResource = "RES";
                    cfg.MesUserName = "line";
                    cfg.MesPasswd = "line";
                    cfg.CellMode = "ROW-FIRST";
                    cfg.MesTimeout = "10000";
                    cfg.IsMESFinish = true;
                }, (wnd, server, fix) =>
                {
                    // The L52 line reads the N2 PLC's bed status: online, and its fixture free.
                    // Each stage is seen in the window: the fixture grid's stage column.
                    Assert.True(Until(() => Shows(wnd, FixtureStatus.Progress.Free), 40), fix.Errorr);
                    lock (server.Device)
                    {
                        server.Device.Plc.PutTray(0, true);
                    }
                    Assert.True(Until(() => Shows(wnd, FixtureStatus.Progress.WaitStart), 20));
                    lock (server.Device)
                    {
                        server.Device.Plc.BedOpenClose(1, false);
                    }
                    Assert.True(Until(() => Shows(wnd, FixtureStatus.Progress.Running), 60), fix.Errorr);
                    Assert.Equal("CELL-0052", fix.ListBarcode[0].Barcode);
                    Assert.True(Until(() => Shows(wnd, FixtureStatus.Progress.Export), 40), fix.Errorr);
                    lock (server.Device)
                    {
                        Assert.True(server.Device.Channels[0].TotalTime >= 3);
                    }
                    // The export finds the channel's test in the server's database (without it the
                    // fixture waits in Export for the server); the results come from the MES.
                    Assert.True(Until(() => Shows(wnd, FixtureStatus.Progress.TestFinish), 180), fix.Errorr);
                    // The tray the dispatcher names was asked for and then reported complete
                    // (the station's resource: its device).
                    Assert.Equal(new[] { "result TRAY-52 1", "complete TRAY-52 1" }, mes.Calls.ToArray());
                    // The tray's completion and the MES's answer are seen in the window's MES pane.
                    Assert.True(Until(() => ((RichTextBox)wnd.Controls.Find("richTextBoxMES", true)[0]).Text.Contains(Common.Resource.ResourceN.IFactoryNLogMES8.Substring(0, Common.Resource.ResourceN.IFactoryNLogMES8.IndexOf('{'))), 10));
                    // The MES's judgements of the cells of the barcode file the engine wrote at the
                    // start went to the dispatcher's cell results, the layer's formation marked done.
                    Assert.Equal("CELL-0052 1 3", string.Join(";", Rows(db, "SELECT battery_code, channel, result FROM cell_result WHERE tray_code = 'TRAY-52' ORDER BY channel")));
                    Assert.Equal("1", string.Join(";", Rows(db, "SELECT form_result FROM form_status_table")));
                });
            }
        }

        [MariaDbFact]
        public void AnL52FixtureOnAPlcOfAnotherTypeIsOfflineWithThatTypeNamed()
        {
            using (MariaDb db = new MariaDb())
            {
                Run(db, SystemSet.StartMode.MM352_L52_Form, "L52_Form", Device.PlcType.MiniCell, null, (wnd, server, fix) =>
                {
                    string why = null;
                    Assert.True(Until(() =>
                    {
                        Device dev = wnd.Client.LookForDev(DevType.type.Btscn, 1);
                        return dev != null && dev.IsOnline && dev.PlcTypee == Device.PlcType.MiniCell;
                    }, 30));
                    Assert.False(wnd.AutoLinee.IsFixOnLine(0, ref why));
                    Assert.Equal(string.Format(Common.Resource.Resource2.PLCTypeError, (int)Device.PlcType.MiniCell, Device.PlcType.MiniCell), why);
                    // The reason names the PLC type by its number and name.
                    Assert.EndsWith(string.Format(" {0} {1}", (int)Device.PlcType.MiniCell, Device.PlcType.MiniCell), why);
                    Assert.Equal(FixtureStatus.Progress.Undefine, fix.Progres);
                });
            }
        }

        [MariaDbFact]
        public void AnFtwTrayOnTheM2PlcIsTakenOnceItsBedClosesAndRunToItsExport()
        {
            using (MariaDb db = new MariaDb())
            {
                db.Exec("CREATE TABLE form_pief_table (mac_no VARCHAR(64), fixture_no VARCHAR(64))");
                db.Exec("CREATE TABLE sc_barcode_table (tpbh VARCHAR(64), dcbh TEXT)");
                db.Exec("INSERT INTO form_pief_table VALUES (@p0, @p1)", ComputerName.GetIFactoryComputerMacno(1), "TRAY-9");
                db.Exec("INSERT INTO sc_barcode_table VALUES (@p0, @p1)", "TRAY-9", "CELL-0009");
                Run(db, SystemSet.StartMode.MM352C_9_FTW, "FTW", Device.PlcType.PLC_AutoLine_M2, null, (wnd, server, fix) =>
                {
                    // The FTW line reads the M2 PLC's fixture words: online, and its fixture free.
                    Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.Free, 40), fix.Errorr);
                    lock (server.Device)
                    {
                        server.Device.Plc.PutTray(0, true);
                    }
                    Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.WaitStart, 20));
                    // The bed stays open: the fixture waits.
                    Thread.Sleep(3000);
                    Assert.Equal(FixtureStatus.Progress.WaitStart, fix.Progres);
                    lock (server.Device)
                    {
                        server.Device.Plc.BedOpenClose(1, false);
                    }
                    Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.Export, 60), fix.Errorr);
                    Assert.Equal("CELL-0009", fix.ListBarcode[0].Barcode);
                });
            }
        }

        /// <summary>
        /// The window in a start mode (as MainFrame's MiniCellWndInit makes it for that mode) with
        /// its line settings pointing at the dispatcher and at a step file (a 3 s rest), one
        /// fixture of one channel on the stand-in's device, whose PLC is of the given type.
        /// </summary>
        private static void Run(MariaDb db, SystemSet.StartMode mode, string name, Device.PlcType plc, Action<SysConfigParam, AutoLineSysConfig> setup, Action<MiniCell, BtsServer.BtsServer, FixtureStatus> body)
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
            // The formations' folders (their step and barcode files) the engine writes.
            sys.sysSet.DefaultFormPath = Path.Combine(Path.GetTempPath(), "MiniCellLineForms" + Guid.NewGuid().ToString("N"));
            if (setup != null)
            {
                setup(sys, cfg);
            }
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
            options.DataDir = Path.Combine(Path.GetTempPath(), "MiniCellLine" + Guid.NewGuid().ToString("N"));
            options.MySqlConnection = "Database=" + MariaDb.Database + ";Data Source=" + MariaDb.Host + ";Port=" + db.Port
                + ";User Id=" + MariaDb.User + ";Password=" + MariaDb.Password + ";SslMode=None;charset=utf8";
            // The codes of the data file log the finish check reads (the test started, the test ended).
            DevLog.GetInstance().DicLogs[6] = new DevLogItem { LogCode = 6 };
            DevLog.GetInstance().DicLogs[1] = new DevLogItem { LogCode = 1 };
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
                    // The stage the fixture grid last drew for the first fixture (its cells ask
                    // for their values as they are drawn).
                    DataGridView grid = (DataGridView)wnd.Controls.Find("dataGridViewFixtureStatus", true)[0];
                    _drawn = null;
                    grid.CellValueNeeded += (s, e) =>
                    {
                        if (e.RowIndex == 0 && grid.Columns[e.ColumnIndex].Name == PlcStatus.type.LineStatus.ToString())
                        {
                            _drawn = e.Value;
                        }
                    };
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
                    DevLog.GetInstance().DicLogs.Remove(6);
                    DevLog.GetInstance().DicLogs.Remove(1);
                    File.Delete(stepFile);
                    foreach (string dir in new[] { options.DataDir, sys.sysSet.DefaultFormPath })
                    {
                        if (Directory.Exists(dir))
                        {
                            Directory.Delete(dir, true);
                        }
                    }
                    File.Delete(Path.Combine(BarcodeFile.TempBarcodeDir, string.Format("127.0.0.1_{0}_{1}.txt", options.DevType, options.DevID)));
                    foreach (string f in Directory.GetFiles(Common.BTS.ConfigDir(), configName + "*"))
                    {
                        File.Delete(f);
                    }
                }
            }
        }

        /// <summary>
        /// A query's rows, each its fields joined by spaces.
        /// </summary>
        private static IEnumerable<string> Rows(MariaDb db, string sql)
        {
            System.Data.DataView v = Common.MySqlHelper.Execute(MariaDb.Host, MariaDb.Database, MariaDb.User, MariaDb.Password, db.Port.ToString(), sql);
            return v.Cast<System.Data.DataRowView>().Select(r => string.Join(" ", r.Row.ItemArray.Select(o => o.ToString()))).ToList();
        }

        private static object _drawn;

        /// <summary>
        /// The window's fixture grid shows the first fixture at the stage: the stage column drew it.
        /// </summary>
        private static bool Shows(MiniCell wnd, FixtureStatus.Progress stage)
        {
            return FixtureStatus.Text(stage).Equals(_drawn);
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

        /// <summary>
        /// The CATL MES's cell-test and completion services as the line calls them (SOAP over
        /// HTTP): a tray's cell results are answered from Results, a completion is taken; each
        /// call is noted ("result|complete tray resource").
        /// </summary>
        private sealed class Mes : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            private readonly Thread _thread;
            public readonly Dictionary<string, Dictionary<string, int>> Results = new Dictionary<string, Dictionary<string, int>>();
            public readonly List<string> Calls = new List<string>();
            public readonly string Url;

            public Mes()
            {
                TcpListener l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                int port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                Url = "http://127.0.0.1:" + port;
                _listener.Prefixes.Add(Url + "/");
                _listener.Start();
                _thread = new Thread(Serve) { IsBackground = true };
                _thread.Start();
            }

            private void Serve()
            {
                while (true)
                {
                    HttpListenerContext ctx;
                    try
                    {
                        ctx = _listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    XElement call;
                    using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    {
                        call = XDocument.Parse(reader.ReadToEnd()).Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
                    }
                    XElement request = call.Elements().First();
                    string tray = (string)request.Element("processLot");
                    string resource = (string)request.Element("resource");
                    string body;
                    if (call.Name.LocalName == "getCellTestResultByTrayId")
                    {
                        Calls.Add("result " + tray + " " + resource);
                        Dictionary<string, int> cells;
                        body = Results.TryGetValue(tray ?? "", out cells)
                            ? "<code>0</code><message>ok</message>" + string.Concat(cells.Select(c => "<resultArray><sfc>" + c.Key + "</sfc><result>" + c.Value + "</result></resultArray>"))
                            : "<code>1</code><message>unknown tray</message>";
                    }
                    else
                    {
                        Calls.Add("complete " + tray + " " + resource);
                        body = "<code>0</code><message>ok</message>";
                    }
                    byte[] answer = Encoding.UTF8.GetBytes("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><ns2:"
                        + call.Name.LocalName + "Response xmlns:ns2=\"" + call.Name.NamespaceName + "\"><return>" + body + "</return></ns2:"
                        + call.Name.LocalName + "Response></soap:Body></soap:Envelope>");
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    ctx.Response.ContentLength64 = answer.Length;
                    ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                    ctx.Response.Close();
                }
            }

            public void Dispose()
            {
                _listener.Close();
            }
        }
    }
}
