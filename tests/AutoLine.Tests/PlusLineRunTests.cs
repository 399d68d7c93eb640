using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AutoLineLogistics.Offer.Plc.MitsubiShiPLC;
using AutoLineLogistics.Static;
using Common;
using Common.AutoLinePlusConfig;
using Common.AutoLinePlusConfig.ConfigInterface;
using Network;
using PlcServer;
using Xunit;
using P = Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress;

namespace AutoLineTests
{
    /// <summary>
    /// The Plus line run: MiniCell(..., true) in the CG mode (the start mode the program sets once
    /// the registration check has passed) builds the line's executor (003 AutoLineCg) over 002's
    /// stages; the line PLC is the MC-3E stand-in, the cabinet the BtsServer stand-in.
    /// </summary>
    [Collection("ConfigVariable")]
    public class PlusLineRunTests : IDisposable
    {
        /// <summary>
        /// A per-instance folder and config name let Dispose delete only what this test created.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "o-plus-" + Guid.NewGuid().ToString("N"));
        private readonly string _configName = "PlusLineRunTests" + Guid.NewGuid().ToString("N");
        private readonly McServer _plc = new McServer(0);
        /// <summary>
        /// Set by RunTray so Dispose can delete the protection file, which lives outside the
        /// temporary folder.
        /// </summary>
        private string _prtPath;

        public PlusLineRunTests()
        {
            Directory.CreateDirectory(_dir);
            _plc.Start();
        }

        public void Dispose()
        {
            // The line leaves its PLC client on the singleton. Stopping it and setting it to null
            // lets the next test's line start its own.
            if (ConfigVariable.Instance.TcpClient != null)
            {
                ConfigVariable.Instance.TcpClient.StopRecvThread();
                ConfigVariable.Instance.TcpClient = null;
            }
            _plc.Stop();
            // Deletes every file under the config folder that starts with this test's config name.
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

        /// <summary>The line's settings as the configuration window saves them.</summary>
        private AutoLineConfigPlus LineConfig(BtsServer.ServerOptions options)
        {
            // The fixture maps to the server's default device id with its cell on unit 1, channel
            // 1. The stage list stops at the test finish, after the export.
            AutoLineConfigPlus config = new AutoLineConfigPlus();
            config.DevType = DevType.Text((DevType.type)options.DevType);
            config.devPlcType = Device.PlcType.plcGZgyy;
            config.plcTcpClientIp = "127.0.0.1";
            config.plcTcpClientProt = _plc.Port;
            config.listFixDeviceMapping.Add(new FixDeviceMapping { nIndex = 0, FixID = 1, DevID = options.DevID, ExtensionName = 1 });
            config.ListFixtureConfig.Add(new FixtureConfig { FixID = 1, DevID = 1, UnitID = 1, ChlID = 1, Index = 0, Remark = "1-1" });
            config.listalStatusProgress.AddRange(new[]
            {
                P.alStatusProgress_1PutIn, P.alStatusProgress_2WaitStart, P.alStatusProgress_3GetBarcode, P.alStatusProgress_4GetStep,
                P.alStatusProgress_5CheckCanStart, P.alStatusProgress_6Starting, P.alStatusProgress_7Runing,
                P.alStatusProgress_8CheckBarcodeFinish, P.alStatusProgress_9Export, P.alStatusProgress_13TestFinish,
            });
            config.GetBarcodeMethodOfObta = MethodOfObta.GetBarcodeTheWay.LocalGetBarcode;
            config.LocalbarcodePath = Path.Combine(_dir, "barcode");
            config.GetBarcodeTemplateContent = GetTemplate.GetBarcodeTemplate.default_csv;
            config.GetStepMethodOfObta = MethodOfObta.GetStepTheWay.LocalGetStep;
            config.LocalStepPath = Path.Combine(_dir, "step");
            config.GetStepTemplateContent = GetTemplate.GetStepTemplate.R7;
            // Process-type and step-count checks are on, so the step file must pass both before
            // the start.
            config.anti_IsProcessTypeDefensive = true;
            config.anti_IsCheckNumberSteps = true;
            // The FixID column added here is the column the menu test selects by name.
            config.listPlcStatustype.Add(PlcStatus.type.FixID);
            config.listPlcStatustype.Add(PlcStatus.type.ProcessStatus);
            config.listPlcStatusDisplay.AddRange(config.listPlcStatustype);
            return config;
        }

        /// <summary>A one-minute charge.</summary>
        private static Step OneStep()
        {
            // The END item closes the list after the single charge step. Both the local step file
            // and the MES step file are written from this.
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
            return step;
        }

        /// <summary>
        /// Runs one tray on the line set up by config and gives the cell barcodes the line backed up
        /// before the start.
        /// </summary>
        private string RunTray(Action<AutoLineConfigPlus> config)
        {
            // Unlike the export tests, the server keeps its default device type and no database or
            // data folder is set.
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            options.Port = LinePlcCommandTests.FreePort();
            options.Units = 1;
            options.RtPeriodMs = 200;
            options.Speed = 5;

            Directory.CreateDirectory(Path.Combine(_dir, "step"));
            // The step file is saved as CG_1.xml in the local step folder that the config points
            // at.
            Assert.True(XmlStep.SaveStepFile(Path.Combine(_dir, "step", "CG_1.xml"), OneStep(), "test"));

            // The device's protection settings, saved as the protection window saves them.
            _prtPath = XmlProtect.GetPath(false, ValueValidate.MakeDevUid(options.DevType, options.DevID).ToString(), false);
            Assert.True(new XmlProtect().SaveFile(_prtPath, new StepAtlPrt(), new StepAtlPrt()));

            // The config name is set before the caller's changes and the save, because the line is
            // built from it below.
            ConfigVariable.Instance.ConfigFileName = _configName;
            AutoLineConfigPlus lineConfig = LineConfig(options);
            // The caller's changes are applied before the save, so the line starts with them.
            config(lineConfig);
            AutoLineConfigPlus.SaveConfig(lineConfig, _configName);

            SysConfigParam sys = new SysConfigParam();
            sys.sysSet.StartModee = SystemSet.StartMode.HpCgModeValue;
            sys.sysSet.DefaultFormPath = _dir + "\\";

            BlockingCollection<NetEvent> events = new BlockingCollection<NetEvent>();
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
                    Assert.NotNull(LinePlcCommandTests.WaitFor(events, e => e.MsgType == NetEvent.type.OnGetDevList, 20000));
                    // The line is given the client only after the device list has arrived, so it
                    // can find the cabinet.
                    line.Client = client;
                    FixStatusPlus fix = ConfigVariable.Instance.ListFixStatusPlus[0];
                    // The fixture's product mode (the mode column's setting): started in turn.
                    line.AutoLinePlus.SetFixProductMode(1, FixMode.Mode.Mode_hekun);

                    // The tray arrives: its request word and its scanned start barcode.
                    _plc.SetWord((int)PLCDeviceType.D, 702, 1);
                    _plc.SetWord((int)PLCDeviceType.D, 736, 1);
                    // The two PLC words are already set, so the line sees the tray on its first
                    // poll.
                    line.StartProcess();

                    // The tray is scanned, its step got, checked and started; once its channel has
                    // run to the end the line checks the finish flags before the export.
                    DateTime until = DateTime.Now.AddSeconds(90);
                    // The poll stops at the finish check rather than the test finish, so the
                    // export that follows is outside this test's run.
                    while (fix.Progres != P.alStatusProgress_8CheckBarcodeFinish && DateTime.Now < until)
                    {
                        Thread.Sleep(200);
                    }
                    Assert.True(fix.Progres == P.alStatusProgress_8CheckBarcodeFinish, fix.Progres + " " + fix.Errorr);
                    // The cabinet's channel ran a test, with the tray's cell backed up before its start.
                    Assert.NotEqual(0u, server.Device.Channels[0].TestID);
                    // By the finish check the channel must have stopped, not just have started.
                    Assert.False(client.LookForChl((DevType.type)options.DevType, options.DevID, 1, 1).IsRunning);
                    // The backup is searched for anywhere under the temporary folder, and
                    // Assert.Single requires exactly one.
                    string[] backup = Directory.GetFiles(_dir, "Fixture_source1.csv", SearchOption.AllDirectories);
                    return File.ReadAllText(Assert.Single(backup));
                }
                finally
                {
                    line.StopProcess();
                    client.Dispose();
                }
            }
        }
    
        [Fact]
        public void ATrayRunsFromTheLocalBarcodeAndStepToItsFinishCheck()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "barcode"));
            File.WriteAllText(Path.Combine(_dir, "barcode", "Fixture1.csv"), "1,1,CELL0001\r\n");

            // The barcode from the local file must be in the backup written before the start.
            Assert.Contains("CELL0001", RunTray(c => { }));
        }

        [Fact]
        public void TheMesGivesTheTraysCellsAndStepForTheRun()
        {
            // The MES (the BatMes stand-in) holds tray TRAY7's cells and operation 31's step file;
            // the line keeps the tray code it was given in its ini.
            Directory.CreateDirectory(Path.Combine(_dir, "mes", "trays"));
            // The tray file holds the one cell barcode the MES gives for TRAY7.
            File.WriteAllLines(Path.Combine(_dir, "mes", "trays", "TRAY7.txt"), new[] { "CELLMES7" });
            Directory.CreateDirectory(Path.Combine(_dir, "mes", "process"));
            Assert.True(XmlStep.SaveStepFile(Path.Combine(_dir, "mes", "process", "31-1.xml"), OneStep(), "mes"));
            Environment.SetEnvironmentVariable("BATMES_STANDIN_DIR", Path.Combine(_dir, "mes"));
            try
            {
                ConfigVariable.Instance.ConfigFileName = _configName;
                // TrayCode1 is written before the run so the line can ask the MES for that tray's
                // cells.
                ConfigVariable.Instance.WriteIni("TrayCode1", "TRAY7");
                string cells = RunTray(c =>
                {
                    c.GetBarcodeMethodOfObta = MethodOfObta.GetBarcodeTheWay.GetBarcodeFromMES;
                    c.GetStepMethodOfObta = MethodOfObta.GetStepTheWay.GetStepFromMES;
                    c.currMesType = MethodOfObta.MESType.R7MES;
                    c.nOperationID_R7MES = 31;
                });
                Assert.Contains("CELLMES7", cells);
                Assert.Single(Directory.GetFiles(_dir, "31-1.xml", SearchOption.AllDirectories).Where(f => !f.Contains("mes")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("BATMES_STANDIN_DIR", null);
            }
        }
    
        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null, and the
        /// GetValue call then throws.
        /// </summary>
        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        [Fact]
        public void TheFixtureMenuOpensTheHistoryExportAndLeakRateDialogs()
        {
            // Only the default device id and type are used here. No server or PLC client is
            // started, since the dialogs open without a run.
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            AutoLineConfigPlus config = LineConfig(options);
            // The history export flag and the leak-rate stage are set so the line builds both menu
            // targets.
            config.IsHistoryExport = true;
            config.listalStatusProgress.Add(P.alStatusProgress_14LeakRate);
            ConfigVariable.Instance.ConfigFileName = _configName;
            AutoLineConfigPlus.SaveConfig(config, _configName);
            SysConfigParam sys = new SysConfigParam();
            sys.sysSet.StartModee = SystemSet.StartMode.HpCgModeValue;

            using (BTS.MiniCell352.MiniCell line = new BTS.MiniCell352.MiniCell(_configName, sys, true))
            {
                // Showing the window and pumping messages lets the grid fill its rows before a
                // cell is selected.
                line.Show();
                Application.DoEvents();
                DataGridView grid = (DataGridView)Field(line, "dataGridViewFixtureStatus");
                // The selected cell in row 0 tells the menu handlers which fixture to act on.
                grid.CurrentCell = grid.Rows[0].Cells[grid.Columns[PlcStatus.type.FixID.ToString()].Index];

                // The fixture menu's history export opens 019's HistoryExport on the fixture.
                typeof(BTS.MiniCell352.MiniCell).GetMethod("contextMenuStrip_Single_ExportHistory", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(line, new object[] { null, EventArgs.Empty });
                Interface.History.HistoryExport history = (Interface.History.HistoryExport)Field(line, "_historyExportWnd");
                Assert.True(history.Visible);
                // The history dialog is given fixture 1, the fixture in the selected row.
                Assert.Equal("1", ((TextBox)Field(history, "txtFixID")).Text);

                // A line with the leak-rate stage keeps a leak-rate window for the fixture; its menu
                // item shows it.
                typeof(BTS.MiniCell352.MiniCell).GetMethod("contextMenuStrip_Single_LeakRat", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(line, new object[] { null, EventArgs.Empty });
                // The leak-rate window belongs to the fixture's status, not to the MiniCell, so it
                // is read from there.
                Interface.LeakRate.LeakRate leak = (Interface.LeakRate.LeakRate)ConfigVariable.Instance.ListFixStatusPlus[0].LeakRateWnd;
                Assert.True(leak.Visible);
                Assert.Equal(1, leak.FixID);
                // The dialogs are closed before the using block disposes the line.
                history.AllowDispose = true;
                history.Close();
                leak.Close();
                line.Close();
            }
        }
    }
}
