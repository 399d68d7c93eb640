using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BTS.PipeAPI;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The API commands ApiCommandTests and ApiOnClientTests leave: the download of a test's data, its steps and
    /// its record count (from the server's data file, which the server's database names), the reserved pause asked
    /// back, the reset of a running test's steps and the TCP API's time sync. As there, a shown MainFrame on the
    /// BtsServer stand-in with the managers started as MainFrame_Load starts them behind the registration gate.
    /// </summary>
    public class ApiLeftTests
    {
        const string Head = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><bts version=\"1.0\">";

        static bool PumpUntil(Func<bool> done, int timeoutMs = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            bool result = done();
            using (Form loop = new Form { ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(-2000, -2000), Size = new System.Drawing.Size(1, 1) })
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    if ((result = done()) || DateTime.Now > end)
                    {
                        timer.Stop();
                        loop.Close();
                    }
                };
                loop.Shown += (s, e) => timer.Start();
                if (!result)
                {
                    loop.ShowDialog();
                }
            }
            return result;
        }

        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// The stand-in (its options set by the test), a shown MainFrame logged in to it with its first channel online
        /// and idle, a step file (a charge of chargeSeconds, a rest of 1 s, the end) and the pipe API on a name of its own.
        /// </summary>
        sealed class Api : IDisposable
        {
            public readonly BtsServer.BtsServer Server;
            public readonly MainFrame Frame;
            public readonly Channel Chl;
            public readonly BtsServer.SimChannel Sim;
            public readonly string StepPath = Path.Combine(Path.GetTempPath(), "ApiLeft" + Guid.NewGuid().ToString("N") + ".xml");
            readonly PipeApiManager _api = new PipeApiManager();
            readonly string _name = "BramedorBtsAPI" + Guid.NewGuid().ToString("N");
            readonly NamedPipeClientStream _pipe;

            public Api(Action<BtsServer.ServerOptions> setup = null, int chargeSeconds = 3600)
            {
                System.Threading.ThreadPool.SetMinThreads(100, 100);
                BtsServer.ServerOptions options = new BtsServer.ServerOptions { Port = FreePort(), Units = 1, RtPeriodMs = 1000 };
                if (setup != null)
                {
                    setup(options);
                }
                Server = new BtsServer.BtsServer(options);
                Server.Start();
                Frame = new MainFrame(false, false);
                Frame.Show();
                Client client = Frame.DicClient["127.0.0.1"];
                client.Port = options.Port.ToString();
                Frame.SysConfig.sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.AdvancedNone;
                Channel chl = null;
                Assert.True(PumpUntil(() => (chl = client.LookForChls((DevType.type)options.DevType, options.DevID).OrderBy(c => c.ChlID).FirstOrDefault()) != null
                    && chl.IsOnline && chl.WorkType == (uint)BTSPLUS.TChStatus.esIdle), "channel not online");
                Chl = chl;
                Sim = Server.Device.FindChannel((uint)chl.ChlID);

                Step step = new Step();
                StepItem charge = new StepItem(StepType.type.CCChg);
                charge.StepID = 1;
                charge.Limit.limitCurr = "0.5";
                charge.Limit.cutoffVolt = "4.2";
                charge.Limit.limitTime = chargeSeconds.ToString();
                step.ListStep.Add(charge);
                StepItem rest = new StepItem(StepType.type.Rest);
                rest.StepID = 2;
                rest.Limit.limitTime = "1";
                step.ListStep.Add(rest);
                StepItem end = new StepItem(StepType.type.END);
                end.StepID = 3;
                step.ListStep.Add(end);
                Assert.True(XmlStep.SaveStepFile(StepPath, step, "test"));

                _api.Start(Frame.DicClient, Frame.SysConfig, _name);
                _pipe = new NamedPipeClientStream(".", _name, PipeDirection.InOut);
                _pipe.Connect(10000);
            }

            /// <summary>
            /// One command on the pipe, sent from a thread of its own while the window thread is pumped until it is
            /// answered or until the caller's condition holds (null then: not answered).
            /// </summary>
            public PacketBase Call(string xml, Func<bool> until = null)
            {
                string text = null;
                System.Threading.Thread caller = new System.Threading.Thread(() =>
                {
                    byte[] data = Encoding.UTF8.GetBytes(xml);
                    _pipe.Write(data, 0, data.Length);
                    _pipe.Flush();
                    byte[] buf = new byte[409600];
                    try
                    {
                        int n = _pipe.Read(buf, 0, buf.Length);
                        text = Encoding.UTF8.GetString(buf, 0, n);
                    }
                    catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
                    {
                        // A call left unanswered (the caller's condition held first) ends as the pipe is closed.
                    }
                });
                caller.IsBackground = true;
                caller.Start();
                Assert.True(PumpUntil(() => !caller.IsAlive || (until != null && until()), 60000), "no answer");
                if (caller.IsAlive)
                {
                    return null;
                }
                PacketBase answer = new PacketBase();
                answer.Decode(text);
                return answer;
            }

            /// <summary>The channel's address attributes (the numbers the user sees).</summary>
            public string At
            {
                get
                {
                    return string.Format(" ip=\"127.0.0.1\" devtype=\"{0}\" devid=\"{1}\" subdevid=\"{2}\" chlid=\"{3}\"", (int)Chl.DevType, Chl.DevID, Chl.UnitIDDisplay, Chl.ChlIDDisplay);
                }
            }

            /// <summary>A command on the channel in a list, with the element's text and further attributes.</summary>
            public PacketBase Cmd(string cmd, string text, string attrs = "")
            {
                return Call(Head + "<cmd>" + cmd + "</cmd><list count=\"1\"><" + cmd + At + attrs + ">" + text + "</" + cmd + "></list></bts>");
            }

            public XmlNode Node(PacketBase answer, string path)
            {
                return answer.XmlDoc.SelectSingleNode("/bts/" + path);
            }

            public void StartTest()
            {
                Assert.Equal("ok", Node(Cmd("start", StepPath), "list/start").InnerText);
                Assert.True(PumpUntil(() => Chl.WorkType == (uint)BTSPLUS.TChStatus.esTesting), "not testing: " + Chl.WorkType);
            }

            public void Dispose()
            {
                _pipe.Dispose();
                _api.Stop();
                File.Delete(Path.Combine(Common.BTS.ConfigDir(), _name + ".ini"));
                MainFrameTests.Close(Frame);
                Server.Dispose();
                File.Delete(StepPath);
            }
        }

        /// <summary>
        /// A test of a few seconds run to its end on the stand-in, which keeps its records in a data file and its rows
        /// in the private MariaDB (as the server does); the test then asks the API.
        /// </summary>
        static void OnEndedTest(Action<Api> test)
        {
            string dir = Path.Combine(Path.GetTempPath(), "ApiLeft" + Guid.NewGuid().ToString("N"));
            try
            {
                using (MariaDb db = new MariaDb())
                using (Api api = new Api(o =>
                {
                    o.RtPeriodMs = 200;
                    o.DataDir = dir;
                    o.MySqlConnection = "Database=" + MariaDb.Database + ";Data Source=" + MariaDb.Host + ";Port=" + db.Port
                        + ";User Id=" + MariaDb.User + ";Password=" + MariaDb.Password + ";SslMode=None;charset=utf8";
                }, 2))
                {
                    api.StartTest();
                    Assert.True(PumpUntil(() => api.Sim.Status == BTSPLUS.TChStatus.esStop), "test not ended: " + api.Sim.Status);
                    test(api);
                }
            }
            finally
            {
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
        }

        [MariaDbFact]
        public void DownloadGivesTheRecordsAskedForFromTheTestsDataFile()
        {
            OnEndedTest(api =>
            {
                PacketBase answer = api.Call(Head + "<cmd>download</cmd><download" + api.At + " testid=\"0\" startpos=\"2\" count=\"3\" auxid=\"0\"/></bts>");
                // (The reply's name is spelt so by the API: callers know it by it.)
                Assert.Equal("donwload_resp", answer.Cmd);
                Assert.Equal(api.Sim.TestID.ToString(), api.Node(answer, "download").Attributes["testid"].Value);
                XmlNodeList data = answer.XmlDoc.SelectNodes("/bts/list/data");
                Assert.Equal(new[] { "2", "3", "4" }, data.Cast<XmlNode>().Select(d => d.Attributes["seqid"].Value).ToArray());
                Assert.Equal("1", data[0].Attributes["stepid"].Value);
                Assert.Equal(api.Sim.Data.Records[1].iVol / 10000.0, double.Parse(data[0].Attributes["volt"].Value), 3);
            });
        }

        [MariaDbFact]
        public void DownloadStepLayerGivesEachStepOfTheTestWithItsRecords()
        {
            OnEndedTest(api =>
            {
                PacketBase answer = api.Call(Head + "<cmd>downloadsteplayer</cmd><downloadStepLayer" + api.At + " testid=\"0\" dcir=\"0\"/></bts>");
                XmlNodeList steps = answer.XmlDoc.SelectNodes("/bts/list/data");
                Assert.Equal(new[] { "1", "2" }, steps.Cast<XmlNode>().Select(s => s.Attributes["stepid"].Value).ToArray());
                Assert.Equal("1", steps[0].Attributes["startseqid"].Value);
                Assert.Equal(api.Sim.Data.Count.ToString(), steps[1].Attributes["endseqid"].Value);
            });
        }

        [MariaDbFact]
        public void InquireDfGivesTheEndedTestsRecordCount()
        {
            OnEndedTest(api =>
            {
                PacketBase answer = api.Call(Head + "<cmd>inquiredf</cmd><list count=\"1\"><chl" + api.At + " testid=\"0\"/></list></bts>");
                XmlNode chl = api.Node(answer, "list/chl");
                Assert.Equal(api.Sim.TestID.ToString(), chl.Attributes["testid"].Value);
                Assert.Equal(api.Sim.Data.Count.ToString(), chl.Attributes["count"].Value);
                Assert.Equal("true", chl.InnerText);
            });
        }

        [Fact]
        public void GetPauseAnswersAtOnceForAChannelWithNoReservedPause()
        {
            // (With a reserve set, the Plus device's answer goes to the client's own reserve window, and the caller is
            // answered only after the API's 120 s wait: see the report.)
            using (Api api = new Api())
            {
                DateTime sent = DateTime.Now;
                XmlNode chl = api.Node(api.Cmd("getpause", ""), "list/getpause");
                Assert.True(DateTime.Now - sent < TimeSpan.FromSeconds(10), "answered late");
                Assert.Equal("0", chl.Attributes["count"].Value);
                Assert.Empty(chl.ChildNodes);
            }
        }

        /// <summary>A charge step (jumping to jumpStepID when given) and the end, saved as a step file of its own.</summary>
        static string StepFile(string jumpStepID)
        {
            Step step = new Step();
            StepItem charge = new StepItem(StepType.type.CCChg);
            charge.StepID = 1;
            charge.Limit.limitCurr = "0.5";
            charge.Limit.cutoffVolt = "4.2";
            charge.Limit.limitTime = "3600";
            charge.Limit.jumpStepID = jumpStepID;
            step.ListStep.Add(charge);
            StepItem end = new StepItem(StepType.type.END);
            end.StepID = 2;
            step.ListStep.Add(end);
            string path = Path.Combine(Path.GetTempPath(), "ApiLeftReset" + Guid.NewGuid().ToString("N") + ".xml");
            Assert.True(XmlStep.SaveStepFile(path, step, "test"));
            return path;
        }

        [Fact]
        public void ResetGivesARunningTestTheFilesStepsButRefusesAFileWithABadStep()
        {
            // The 85-generation cabinet, whose steps the client resets (CmdResetStep85).
            using (Api api = new Api(o => o.DevType = (byte)DevType.type.TYPE_5V100A))
            {
                string bad = StepFile("9");
                string good = StepFile("");
                try
                {
                    api.StartTest();
                    Assert.Equal(3, api.Sim.Steps.Count);
                    // A step jumping to a step the file lacks: refused before anything is sent.
                    PacketBase refused = api.Call(Head + "<cmd>reset</cmd><reset" + api.At + ">" + bad + "</reset></bts>");
                    Assert.Equal("false", api.Node(refused, "reset").InnerText);
                    Assert.Equal(3, api.Sim.Steps.Count);
                    // A valid file (no start step chosen: StartStepID 0) reaches the device, which runs on with its steps.
                    // (The caller is answered after the API's wait: this client raises no reset reply for it.)
                    api.Call(Head + "<cmd>reset</cmd><reset" + api.At + ">" + good + "</reset></bts>", () => api.Sim.Steps.Count == 2);
                    Assert.Equal(2, api.Sim.Steps.Count);
                    Assert.Equal(BTSPLUS.TChStatus.esTesting, api.Sim.Status);
                }
                finally
                {
                    File.Delete(bad);
                    File.Delete(good);
                }
            }
        }

        [Fact]
        public void AResetCheckRefusesAStartStepTheFileLacksAndTakesNoneChosen()
        {
            Step step = new Step();
            StepItem rest = new StepItem(StepType.type.Rest);
            rest.StepID = 1;
            rest.Limit.limitTime = "10";
            step.ListStep.Add(rest);
            StepCheckCnd cnd = new StepCheckCnd { IsStepReset = true };
            step.StartStepID = 0;
            step.CheckStep(cnd);
            Assert.Empty(step.ListCheckErr);
            step.StartStepID = 5;
            step.CheckStep(cnd);
            Assert.Single(step.ListCheckErr);
        }

        [Fact]
        public void TcpTimeSyncIsAnsweredAsNotSetWhereTheClockCannotBeSet()
        {
            using (Api api = new Api())
            {
                api.Frame.SysConfig.sysSet.PortTCP = FreePort();
                api.Frame.SysConfig.sysSet.PortUDP = FreePort();
                ServerManager tcpApi = new ServerManager();
                tcpApi.Start(api.Frame.DicClient, api.Frame.SysConfig, api.Frame.ProductVersion);
                using (TcpClient tcp = new TcpClient())
                {
                    try
                    {
                        tcp.Connect(IPAddress.Loopback, api.Frame.SysConfig.sysSet.PortTCP);
                        NetworkStream stream = tcp.GetStream();
                        // The time now, so a machine that can set its clock keeps it.
                        NetworkBase.PacketTimeSync sync = new NetworkBase.PacketTimeSync { Time = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds, Code = 0 };
                        List<byte> payload = new List<byte>();
                        sync.Encode(payload);
                        List<byte> frame = new List<byte>(ServerSocket.hear) { 0x00, 1 };
                        frame.AddRange(BitConverter.GetBytes((ushort)(payload.Count + 8)));
                        frame.AddRange(new byte[] { 1, 1 });
                        frame.AddRange(payload);
                        frame.AddRange(new byte[] { 0xEE, 0xEE });
                        stream.Write(frame.ToArray(), 0, frame.Count);
                        Assert.True(PumpUntil(() => stream.DataAvailable, 15000), "no answer");
                        byte[] head = new byte[14];
                        Assert.Equal(14, stream.Read(head, 0, 14));
                        byte[] rest = new byte[BitConverter.ToUInt16(head, 10) - 6];
                        for (int got = 0; got < rest.Length; )
                        {
                            got += stream.Read(rest, got, rest.Length - got);
                        }
                        NetworkBase.PacketTimeSync answer = new NetworkBase.PacketTimeSync();
                        Assert.True(answer.Decode(rest.Take(rest.Length - 2).ToList()) > 0);
                        Assert.Equal(sync.Time, answer.Time);
                        // No Kernel32 under Mono: the clock is not set, which the answer says.
                        Assert.Equal(-1, answer.Code);
                    }
                    finally
                    {
                        // The API stops while its caller is still connected (see ApiCommandTests.OnTcpApi).
                        tcpApi.Dispose();
                    }
                }
            }
        }
    }
}
