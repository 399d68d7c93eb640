using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using AutoLine;
using Common;
using Network;
using Xunit;

namespace AutoLineTests
{
    /// <summary>
    /// A fixture's stages as the engine's loop moves them (AutoLine.Start, OnTimerRunProcess,
    /// RunProgress) on the BtsServer stand-in and its line PLC (status 0x80CA), begun behind the
    /// registration check: the engine is given the start mode the program sets once the check
    /// has passed.
    /// </summary>
    public class FixtureRunTests
    {
        [Fact]
        public void ATrayPutInTheBedIsTakenAndItsBarcodesAskedOnceTheBedCloses()
        {
            Run((engine, server, fix) =>
            {
                // A fixture with no saved stage starts free (once its device has been online 10 s).
                Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.Free, 30));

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
                Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.GetBarcode, 20));
            });
        }

        [Fact]
        public void AFinishedFixtureIsFreeAgainOnlyOnceItsTrayIsTakenOut()
        {
            Run((engine, server, fix) =>
            {
                lock (server.Device)
                {
                    server.Device.Plc.PutTray(0, true);
                }
                fix.ListTestResult.Add(new AutoLine.FormationResult { TestResult = 1 });
                engine.SaveProgress(fix, FixtureStatus.Progress.SendResult);

                Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.TestFinish, 20), fix.Errorr);
                // The results reached the PLC, which marks the fixture finished; the tray is
                // still in the bed, so the fixture stays.
                Thread.Sleep(2000);
                Assert.Equal(FixtureStatus.Progress.TestFinish, fix.Progres);

                lock (server.Device)
                {
                    server.Device.Plc.PutTray(0, false);
                }
                Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.Free, 20));
            });
        }

        [Fact]
        public void AFixtureWithItsBarcodesTakesItsStepIsStartedRunsToItsEndAndGoesOnToExport()
        {
            Run((engine, server, fix) =>
            {
                // The line's own step file (a 3 s rest), named by the step-folder setting.
                Common.Step step = new Common.Step();
                StepItem rest = new StepItem();
                rest.StepID = 1;
                rest.StepTypee = StepType.type.Rest;
                rest.Limit.limitTime = "3";
                step.ListStep.Add(rest);
                string stepFile = Path.Combine(Path.GetTempPath(), "FORM_A" + Guid.NewGuid().ToString("N") + ".xml");
                Assert.True(XmlStep.SaveStepFile(stepFile, step, "1.0"), XmlStep.ErrCode);
                engine.Config.IsStepCustom = true;
                engine.Config.StepFolder = stepFile;
                try
                {
                    BarcodeDefine cell = new BarcodeDefine();
                    cell.DevID = 1;
                    cell.UnitID = 1;
                    cell.ChlID = 1;
                    cell.Barcode = "CELL-0001";
                    fix.FormationName = "FORM_A";
                    fix.ListBarcode = new System.Collections.Generic.List<BarcodeDefine> { cell };
                    fix.DicBarcode[1] = new System.Collections.Generic.List<BarcodeDefine> { cell };
                    engine.SaveProgress(fix, FixtureStatus.Progress.GetStep);

                    Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.Running, 40), fix.Errorr);
                    lock (server.Device)
                    {
                        Assert.NotEqual(0u, server.Device.Channels[0].TestID);
                    }
                    Assert.True(Until(() => fix.Progres == FixtureStatus.Progress.Export, 40), fix.Errorr);
                    lock (server.Device)
                    {
                        // The channel ran the file's rest step to the end before the fixture went on.
                        Assert.False(server.Device.Channels[0].Status == BTSPLUS.TChStatus.esTesting);
                        Assert.True(server.Device.Channels[0].TotalTime >= 3);
                    }
                }
                finally
                {
                    File.Delete(stepFile);
                }
            });
        }

        [Fact]
        public void AnExportedValueKeepsItsLastDecimalPlace()
        {
            SysConfigParam sys = new SysConfigParam();
            sys.sysSet.StartModee = SystemSet.StartMode.CCD_SinglePoint;
            string configName = "FixtureRunTests" + Guid.NewGuid().ToString("N");
            AutoLine.AutoLine engine = new AutoLine.AutoLine(configName, sys);
            try
            {
                // 3.0018 V at four decimals: 3.0018 x 10^4 lies just below 30018 as a double.
                Assert.Equal(3.0018, (double)engine.AccuracyProcess<double>(3.0018, "4", Unit.type.Volt));
            }
            finally
            {
                File.Delete(Common.BTS.ConfigDir() + "\\" + configName + ".ini");
            }
        }

        /// <summary>
        /// The stand-in with one device of the engine's type, a client logged in to it, and the
        /// engine's loop started on the client; the fixture is the engine's first.
        /// </summary>
        [Fact]
        public void TheLastChannelOfTheTrayCanBeGivenForTheBarcodeCheck()
        {
            SysConfigParam sys = new SysConfigParam();
            sys.sysSet.StartModee = SystemSet.StartMode.CCD_SinglePoint;
            AutoLine.AutoLine engine = new AutoLine.AutoLine("FixtureRunTests" + Guid.NewGuid().ToString("N"), sys);
            engine.Config.DicBarcodeMap = new System.Collections.Generic.Dictionary<int, int> { { 1, 1 }, { 2, 2 } };
            FixtureStatus fix = engine.ListFixStatus[0];
            fix.ListBarcode.Add(new BarcodeDefine { ChlID = 1, Barcode = "CELL00001AAAAA01" });
            fix.ListBarcode.Add(new BarcodeDefine { ChlID = 2, Barcode = "CELL00002BBBBB02" });

            // The operator checks channel 2 of 2 with the five characters from the tenth on.
            fix.TrayCodeWnd.CellVerify.CellNum = "2";
            fix.TrayCodeWnd.CellVerify.Verify = "bbbbb";
            Assert.True(engine.CheckBarcodeInfo(fix), fix.Errorr);
        }

        [Fact]
        public void ATrayTheDispatchGivesNoBarcodesForFailsTheBarcodeFetch()
        {
            SysConfigParam sys = new SysConfigParam();
            sys.sysSet.StartModee = SystemSet.StartMode.CCD_SinglePoint;
            string configName = "FixtureRunTests" + Guid.NewGuid().ToString("N");
            AutoLine.AutoLine engine = new AutoLine.AutoLine(configName, sys);
            try
            {
                // No dispatch service address is set: the dispatch cannot be asked for the tray.
                System.Collections.Generic.List<BarcodeDefine> listBarcode = new System.Collections.Generic.List<BarcodeDefine>();
                Assert.False(engine.PRIRALOR_MesInterFace(engine.ListFixStatus[0], ref listBarcode, "TRAY-1", 0));
                Assert.Empty(listBarcode);
            }
            finally
            {
                File.Delete(Common.BTS.ConfigDir() + "\\" + configName + ".ini");
            }
        }

        private static void Run(Action<AutoLine.AutoLine, BtsServer.BtsServer, FixtureStatus> body)
        {
            SysConfigParam sys = new SysConfigParam();
            sys.sysSet.StartModee = SystemSet.StartMode.CCD_SinglePoint;
            string configName = "FixtureRunTests" + Guid.NewGuid().ToString("N");
            AutoLine.AutoLine engine = new AutoLine.AutoLine(configName, sys);

            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            options.Port = LinePlcCommandTests.FreePort();
            options.Units = 1;
            options.RtPeriodMs = 200;
            options.DevType = (byte)engine.DeviceType;
            BlockingCollection<NetEvent> events = new BlockingCollection<NetEvent>();
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                Client client = new Client("127.0.0.1", null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
                client.Port = options.Port.ToString();
                client.OnLineMsg += e => events.Add(e);
                try
                {
                    client.Start();
                    Assert.NotNull(LinePlcCommandTests.WaitFor(events, e => e.MsgType == NetEvent.type.OnGetDevList, 20000));
                    engine.Client = client;
                    FixtureStatus fix = engine.ListFixStatus[0];
                    fix.ListDevID.Clear();
                    fix.ListDevID.Add(options.DevID);
                    // The line's fixture 1: one floor of one channel, channel 1 of the device's unit 1.
                    engine.Config.FloorCountEachFix = 1;
                    engine.Config.FloorChlCount = 1;
                    engine.Config.ListFixtureConfig.Add(new AutoLine.FixtureConfig { DevID = options.DevID, UnitID = 1, ChlID = 1 });
                    engine.Start();
                    body(engine, server, fix);
                }
                finally
                {
                    engine.Stop();
                    client.Dispose();
                    Thread.Sleep(200);
                    File.Delete(Common.BTS.ConfigDir() + "\\" + configName + ".ini");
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
                Thread.Sleep(100);
            }
            return true;
        }
    }
}
