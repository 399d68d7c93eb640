using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using AutoLine;
using Common;
using Network;
using Xunit;

namespace AutoLineTests
{
    /// <summary>
    /// A fixture's run through the engine's loop (AutoLine.Start, OnTimerRunProcess) on the
    /// BtsServer stand-in and its line PLC, begun behind the registration check: the engine is
    /// given the start mode the program sets once the check has passed.
    /// </summary>
    public class EngineLoopTests
    {
        [Fact]
        public void TheLoopSendsAFinishedFixturesResultsToItsPlc()
        {
            SysConfigParam sys = new SysConfigParam();
            sys.sysSet.StartModee = SystemSet.StartMode.CCD_SinglePoint;
            string configName = "EngineLoopTests" + Guid.NewGuid().ToString("N");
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
                    fix.ListTestResult.Add(new AutoLine.FormationResult { TestResult = 0 });
                    fix.ListTestResult.Add(new AutoLine.FormationResult { TestResult = 2 });
                    engine.SaveProgress(fix, FixtureStatus.Progress.SendResult);
                    engine.Start();

                    DateTime end = DateTime.Now.AddSeconds(20);
                    while (!fix.SendResultFinished && DateTime.Now < end)
                    {
                        Thread.Sleep(100);
                    }
                    Assert.True(fix.SendResultFinished, fix.Errorr);

                    // The results reached the fixture's PLC through the server as they were judged
                    // (signal type 10 of this line: the words as given).
                    DateTime until = DateTime.Now.AddSeconds(10);
                    List<int> atPlc = null;
                    while (atPlc == null && DateTime.Now < until)
                    {
                        lock (server.Device)
                        {
                            Dictionary<int, List<int>> byType;
                            if (server.Device.Plc.Results.TryGetValue(1, out byType))
                            {
                                byType.TryGetValue(10, out atPlc);
                            }
                        }
                        Thread.Sleep(50);
                    }
                    // One word a channel of the fixture, in channel order; channels without a result
                    // stay 0.
                    Assert.NotNull(atPlc);
                    Assert.Equal(engine.Config.TotalChlCountEachFix, atPlc.Count);
                    Assert.Equal(new[] { 0, 2 }, atPlc.GetRange(0, 2));
                    Assert.All(atPlc.GetRange(2, atPlc.Count - 2), w => Assert.Equal(0, w));
                }
                finally
                {
                    engine.Stop();
                    client.Dispose();
                    // The fixture's stage the engine keeps in its ini.
                    Thread.Sleep(200);
                    File.Delete(Common.BTS.ConfigDir() + "\\" + configName + ".ini");
                }
            }
        }
    }
}
