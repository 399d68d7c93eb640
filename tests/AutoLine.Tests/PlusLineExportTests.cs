/*
 * Runs a whole Plus line tray through finish, export and, optionally, MES upload. The cabinet is a
 * BtsServer backed by the MariaDb fixture's database, and the line PLC is an McServer. RunTray
 * writes a one-step charge, a protection file and a line config whose stages are the fixed run
 * stages, then the caller's stages, then the test finish. It then starts the line and polls the
 * first fixture until it reaches the test finish. The tests share the ConfigVariable singleton, so
 * the collection attribute keeps them from running in parallel, and Dispose resets what the
 * singleton and static caches hold.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using AutoLineLogistics.Offer.Plc.MitsubiShiPLC;
using AutoLineLogistics.Static;
using BTS.Tests;
using Common;
using Common.AutoLinePlusConfig;
using Common.AutoLinePlusConfig.ConfigInterface;
using Common.AutoLinePlusConfig.ExportData;
using Network;
using PlcServer;
using Xunit;
using P = Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress;

namespace AutoLineTests
{
    /// <summary>
    /// The Plus line past the finish check: the BtsServer stand-in keeps the test's rows in a
    /// private bts63 (MariaDB) and logs its start and end in the data file, so the line checks the
    /// finish, exports the fixture's result and hands it on to the MES.
    /// </summary>
    [Collection("ConfigVariable")]
    public class PlusLineExportTests : IClassFixture<MariaDb>, IDisposable
    {
        private readonly MariaDb _db;
        /// <summary>
        /// Each instance works in its own temporary folder, and every config file carries its own
        /// name prefix. Dispose can then delete exactly what this test wrote.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "o-export-" + Guid.NewGuid().ToString("N"));
        private readonly string _configName = "PlusLineExportTests" + Guid.NewGuid().ToString("N");
        private readonly McServer _plc = new McServer(0);
        /// <summary>
        /// Set by RunTray so Dispose can delete the protection file, which lives outside the
        /// temporary folder.
        /// </summary>
        private string _prtPath;
        /// <summary>The cabinet's type, and the unit its channel 1 stands on in the line's channel list.</summary>
        private byte _devType = new BtsServer.ServerOptions().DevType;
        /// <summary>
        /// 0 for the default cabinet. A test sets it, and _devType, before calling RunTray, because
        /// RunTray reads both when it builds the options and the config.
        /// </summary>
        private byte _unitID = 0;

        public PlusLineExportTests(MariaDb db)
        {
            _db = db;
            Directory.CreateDirectory(_dir);
            _plc.Start();
        }

        public void Dispose()
        {
            // The client's caches of the server's version and tables are for this database only.
            foreach (string cache in new[] { "_dicSvrVersion", "_dicTableName" })
            {
                ((System.Collections.IDictionary)typeof(Common.MySql).GetField(cache, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                    .GetValue(null)).Clear();
            }
            // The line leaves its PLC client on the singleton. Stopping it and setting it to null
            // lets the next test's line start its own client.
            if (ConfigVariable.Instance.TcpClient != null)
            {
                ConfigVariable.Instance.TcpClient.StopRecvThread();
                ConfigVariable.Instance.TcpClient = null;
            }
            _plc.Stop();
            // Every file in the config folder with this test's prefix is deleted, which covers the
            // config and any ini the line wrote.
            foreach (string f in Directory.GetFiles(Common.BTS.ConfigDir(), _configName + "*"))
            {
                File.Delete(f);
            }
            Directory.Delete(_dir, true);
            if (_prtPath != null)
            {
                File.Delete(_prtPath);
            }
        }

        /// <summary>
        /// Runs one tray (its cell on channel 1-1, a one-minute charge) through the stages given,
        /// with the export of the cell's barcode; gives the fixture when it reached the test finish.
        /// </summary>
        private FixStatusPlus RunTray(Action<AutoLineConfigPlus> setup, params P[] stages)
        {
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            options.Port = LinePlcCommandTests.FreePort();
            options.Units = 1;
            options.DevType = _devType;
            options.RtPeriodMs = 200;
            options.Speed = 5;
            options.DataDir = Path.Combine(_dir, "server");
            // The connection string points the server at the fixture's database on its own port,
            // so the test's rows stay there.
            options.MySqlConnection = "Database=" + MariaDb.Database + ";Data Source=" + MariaDb.Host + ";Port=" + _db.Port
                + ";User Id=" + MariaDb.User + ";Password=" + MariaDb.Password + ";SslMode=None;charset=utf8";

            Step step = new Step();
            StepItem item = new StepItem(StepType.type.CCChg);
            item.StepID = 1;
            item.Limit.limitCurr = "0.5";
            item.Limit.cutoffVolt = "4.2";
            item.Limit.limitTime = "60";
            step.ListStep.Add(item);
            StepItem end = new StepItem(StepType.type.END);
            end.StepID = 2;
            step.ListStep.Add(end);
            Directory.CreateDirectory(Path.Combine(_dir, "step"));
            Assert.True(XmlStep.SaveStepFile(Path.Combine(_dir, "step", "CG_1.xml"), step, "test"));
            // The protection file's path is derived from the cabinet's device id, so it must be
            // written for the same type and id the server reports.
            _prtPath = XmlProtect.GetPath(false, ValueValidate.MakeDevUid(options.DevType, options.DevID).ToString(), false);
            Assert.True(new XmlProtect().SaveFile(_prtPath, new StepAtlPrt(), new StepAtlPrt()));

            AutoLineConfigPlus config = new AutoLineConfigPlus();
            config.DevType = DevType.Text((DevType.type)options.DevType);
            config.devPlcType = Device.PlcType.plcGZgyy;
            config.plcTcpClientIp = "127.0.0.1";
            config.plcTcpClientProt = _plc.Port;
            config.listFixDeviceMapping.Add(new FixDeviceMapping { nIndex = 0, FixID = 1, DevID = options.DevID, ExtensionName = 1 });
            config.ListFixtureConfig.Add(new FixtureConfig { FixID = 1, DevID = 1, UnitID = _unitID, ChlID = 1, Index = 0, Remark = "1-1" });
            // The stages always run from put-in to the finish check. The caller's stages are
            // inserted next, and the test finish is always last, which is the stage the poll below
            // waits for.
            config.listalStatusProgress.AddRange(new[]
            {
                P.alStatusProgress_1PutIn, P.alStatusProgress_2WaitStart, P.alStatusProgress_3GetBarcode, P.alStatusProgress_4GetStep,
                P.alStatusProgress_5CheckCanStart, P.alStatusProgress_6Starting, P.alStatusProgress_7Runing,
                P.alStatusProgress_8CheckBarcodeFinish,
            });
            config.listalStatusProgress.AddRange(stages);
            config.listalStatusProgress.Add(P.alStatusProgress_13TestFinish);
            config.GetBarcodeMethodOfObta = MethodOfObta.GetBarcodeTheWay.LocalGetBarcode;
            config.LocalbarcodePath = Path.Combine(_dir, "barcode");
            config.GetBarcodeTemplateContent = GetTemplate.GetBarcodeTemplate.default_csv;
            config.GetStepMethodOfObta = MethodOfObta.GetStepTheWay.LocalGetStep;
            config.LocalStepPath = Path.Combine(_dir, "step");
            config.GetStepTemplateContent = GetTemplate.GetStepTemplate.R7;
            config.anti_IsProcessTypeDefensive = true;
            config.anti_IsCheckNumberSteps = true;
            config.listPlcStatustype.Add(PlcStatus.type.FixID);
            config.listPlcStatustype.Add(PlcStatus.type.ProcessStatus);
            config.listPlcStatusDisplay.AddRange(config.listPlcStatustype);
            CustomExportData export = new CustomExportData { strDirName = Path.Combine(_dir, "export"), strFileName = "result" };
            export.ctReportConfig.listreportSetType.Add(CustomReportEnum.reportSetType.ChlInfo);
            export.ctReportConfig.ListChlInfo.Add(CustomReportEnum.ChlInfo.BatID);
            config.listCustomExportData.Add(export);
            // setup runs after every default is set, so a test can override any of them, such as
            // the MES settings.
            setup(config);
            // ConfigFileName is set and the config saved before the MiniCell is built, because the
            // window is constructed from that config name.
            ConfigVariable.Instance.ConfigFileName = _configName;
            AutoLineConfigPlus.SaveConfig(config, _configName);

            SysConfigParam sys = new SysConfigParam();
            sys.sysSet.StartModee = SystemSet.StartMode.HpCgModeValue;
            sys.sysSet.DefaultFormPath = _dir + "\\";

            BlockingCollection<NetEvent> events = new BlockingCollection<NetEvent>();
            // Both using blocks dispose the server and the line even when an assert fails. The
            // line is disposed first because it was created last.
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            using (BTS.MiniCell352.MiniCell line = new BTS.MiniCell352.MiniCell(_configName, sys, true))
            {
                server.Start();
                Client client = new Client("127.0.0.1", null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
                client.Port = options.Port.ToString();
                client.OnLineMsg += e => events.Add(e);
                try
                {
                    client.Start();
                    // The line is given the client only after the device list has arrived.
                    Assert.NotNull(LinePlcCommandTests.WaitFor(events, e => e.MsgType == NetEvent.type.OnGetDevList, 20000));
                    line.Client = client;
                    // The single fixture configured above is entry 0 of the status list.
                    FixStatusPlus fix = ConfigVariable.Instance.ListFixStatusPlus[0];
                    line.AutoLinePlus.SetFixProductMode(1, FixMode.Mode.Mode_hekun);
                    // Both words are set before StartProcess, so the line finds them on its first
                    // PLC poll.
                    _plc.SetWord((int)PLCDeviceType.D, 702, 1);
                    _plc.SetWord((int)PLCDeviceType.D, 736, 1);
                    line.StartProcess();

                    DateTime until = DateTime.Now.AddSeconds(60);
                    // The 200 ms sleep keeps the poll cheap. The deadline covers the run through
                    // the finish stage.
                    while (fix.Progres != P.alStatusProgress_13TestFinish && DateTime.Now < until)
                    {
                        Thread.Sleep(200);
                    }
                    Assert.True(fix.Progres == P.alStatusProgress_13TestFinish, fix.Progres + " " + fix.Errorr);
                    return fix;
                }
                finally
                {
                    // The line is stopped before the client is disposed, so nothing is sent on a
                    // closed client.
                    line.StopProcess();
                    client.Dispose();
                }
            }
        }

        [MariaDbFact]
        public void AFinishedTrayIsExportedWithItsCellsBarcode()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "barcode"));
            // The local barcode file gives the cell whose barcode must appear in the export.
            File.WriteAllText(Path.Combine(_dir, "barcode", "Fixture1.csv"), "1,1,CELL0001\r\n");

            // Export is the only stage between the finish check and the test finish.
            RunTray(c => { }, P.alStatusProgress_9Export);

            // Assert.Single also fails if the run wrote more than one result file anywhere under
            // the temporary folder.
            string result = Assert.Single(Directory.GetFiles(_dir, "*result.csv", SearchOption.AllDirectories));
            Assert.Contains("CELL0001", File.ReadAllText(result));
        }

        [MariaDbFact]
        public void ATrayOnAnOlderProtocolsCabinetRunsItsStepsAndIsExported()
        {
            // The Btscn cabinet takes the start in the older protocol (CmdStart76) and numbers its
            // channels by lower machine and place: the tray's cell is on 1-1.
            _devType = (byte)DevType.type.Btscn;
            // On this cabinet the tray's cell stands on unit 1, so the fixture config must name
            // that unit.
            _unitID = 1;
            Directory.CreateDirectory(Path.Combine(_dir, "barcode"));
            File.WriteAllText(Path.Combine(_dir, "barcode", "Fixture1.csv"), "1,1,CELL0029\r\n");

            RunTray(c => { }, P.alStatusProgress_9Export);

            string result = Assert.Single(Directory.GetFiles(_dir, "*result.csv", SearchOption.AllDirectories));
            Assert.Contains("CELL0029", File.ReadAllText(result));
        }

        [MariaDbFact]
        public void TheMesGetsTheExportedTraysResult()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "barcode"));
            File.WriteAllText(Path.Combine(_dir, "barcode", "Fixture1.csv"), "1,1,CELLMES8\r\n");
            Environment.SetEnvironmentVariable("BATMES_STANDIN_DIR", Path.Combine(_dir, "mes"));
            try
            {
                RunTray(c =>
                {
                    c.currThrowUpType = MethodOfObta.ThrowUpType.ETH;
                    c.currMesType = MethodOfObta.MESType.R7MES;
                    // The operation id picks the results folder the upload is expected in, 31
                    // here.
                    c.nOperationID_R7MES = 31;
                }, P.alStatusProgress_9Export, P.alStatusProgress_10AnalyticThrow);

                // The upload is found by the cell's barcode as the file name under the operation's
                // folder.
                Assert.True(File.Exists(Path.Combine(_dir, "mes", "results", "31", "CELLMES8.txt")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("BATMES_STANDIN_DIR", null);
            }
        }
    }
}
