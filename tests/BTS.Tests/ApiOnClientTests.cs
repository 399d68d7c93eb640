using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using BTS.PipeAPI;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The API for other programs on the running client: a started MainFrame on the BtsServer stand-in, with the
    /// managers MainFrame_Load starts when the registration allows it (the gate stays: the test starts them as
    /// MainFrame_Load does, with the frame's client list and settings). The frame's own window routes the devices'
    /// start replies back to the API caller that asked.
    /// </summary>
    public class ApiOnClientTests
    {
        const string Head = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><bts version=\"1.0\">";

        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Runs the window thread's messages until done (a modal loop of a hidden form, which checks between messages:
        /// Application.DoEvents under Mono returns only once no message is waiting, which a busy channel view never lets
        /// happen).
        /// </summary>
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

        /// <summary>
        /// A program's call blocks until the client answers; meanwhile the frame's window thread (this one) is pumped.
        /// </summary>
        static T Pumped<T>(Func<T> call, int timeoutMs = 60000)
        {
            T result = default(T);
            Exception error = null;
            // A thread of its own: the client's socket replies come on pool threads, which the API's waits already hold.
            System.Threading.Thread caller = new System.Threading.Thread(() =>
            {
                try
                {
                    result = call();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            caller.IsBackground = true;
            caller.Start();
            Assert.True(PumpUntil(() => !caller.IsAlive, timeoutMs), "no answer");
            if (error != null)
            {
                throw new InvalidOperationException("call failed", error);
            }
            return result;
        }

        /// <summary>
        /// The stand-in and a shown MainFrame logged in to it (MainFrameTests' start), with its first channel online
        /// and a one-step charge file.
        /// </summary>
        sealed class RunningClient : IDisposable
        {
            public readonly BtsServer.ServerOptions Options = new BtsServer.ServerOptions();
            public readonly BtsServer.BtsServer Server;
            public readonly MainFrame Frame;
            public readonly Client Client;
            public readonly Channel Chl;
            public readonly string StepPath = Path.Combine(Path.GetTempPath(), "ApiOnClient" + Guid.NewGuid().ToString("N") + ".xml");

            public RunningClient(DevType.type devType = DevType.type.None)
            {
                // The channel views' hover timers wait on the window from pool threads (Control.Invoke every 500 ms); the
                // socket and WCF callbacks need pool threads of their own.
                System.Threading.ThreadPool.SetMinThreads(100, 100);
                Options.Port = FreePort();
                Options.Units = 1;
                Options.RtPeriodMs = 1000;
                if (devType != DevType.type.None)
                {
                    Options.DevType = (byte)devType;
                }
                Server = new BtsServer.BtsServer(Options);
                Server.Start();
                Frame = new MainFrame(false, false);
                Frame.Show();
                Client = Frame.DicClient["127.0.0.1"];
                Client.Port = Options.Port.ToString();
                // No ATL protection file here: none is merged into an API start.
                Frame.SysConfig.sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.AdvancedNone;
                Channel chl = null;
                Assert.True(PumpUntil(() => (chl = Client.LookForChls((DevType.type)Options.DevType, Options.DevID).OrderBy(c => c.ChlID).FirstOrDefault()) != null
                    && chl.IsOnline && chl.WorkType == (uint)BTSPLUS.TChStatus.esIdle), "channel not online");
                Chl = chl;

                Step step = new Step();
                StepItem item = new StepItem(StepType.type.CCChg);
                item.StepID = 1;
                item.Limit.limitCurr = "0.5";
                item.Limit.cutoffVolt = "4.2";
                item.Limit.limitTime = "3600";
                step.ListStep.Add(item);
                StepItem end = new StepItem(StepType.type.END);
                end.StepID = 2;
                step.ListStep.Add(end);
                Assert.True(XmlStep.SaveStepFile(StepPath, step, "test"));
            }

            public bool WaitWork(BTSPLUS.TChStatus status)
            {
                return PumpUntil(() => Chl.WorkType == (uint)status, 20000);
            }

            public string ChlXml(string name, string text)
            {
                return string.Format("<{0} ip=\"127.0.0.1\" devtype=\"{1}\" devid=\"{2}\" subdevid=\"{3}\" chlid=\"{4}\">{5}</{0}>",
                    name, (int)Chl.DevType, Chl.DevID, (Chl.ChlID - 1) / 8 + 1, (Chl.ChlID - 1) % 8 + 1, text);
            }

            public string ListXml(string cmd, string element, string text)
            {
                return Head + "<cmd>" + cmd + "</cmd><list count=\"1\">" + ChlXml(element, text) + "</list></bts>";
            }

            public void Dispose()
            {
                MainFrameTests.Close(Frame);
                Server.Dispose();
                File.Delete(StepPath);
            }
        }

        static PacketBase Answer(string xml)
        {
            PacketBase answer = new PacketBase();
            answer.Decode(xml);
            return answer;
        }

        static string PipeCall(NamedPipeClientStream pipe, string xml)
        {
            byte[] data = Encoding.UTF8.GetBytes(xml);
            pipe.Write(data, 0, data.Length);
            pipe.Flush();
            byte[] buf = new byte[409600];
            int n = pipe.Read(buf, 0, buf.Length);
            return Encoding.UTF8.GetString(buf, 0, n);
        }

        /// <summary>
        /// The pipe API as MainFrame_Load starts it (PipeApiManager.Start with the frame's clients and settings), on a
        /// pipe name of its own.
        /// </summary>
        sealed class PipeApi : IDisposable
        {
            readonly PipeApiManager _api = new PipeApiManager();
            readonly string _name = "BramedorBtsAPI" + Guid.NewGuid().ToString("N");
            public readonly NamedPipeClientStream Pipe;

            public PipeApi(RunningClient running)
            {
                _api.Start(running.Frame.DicClient, running.Frame.SysConfig, _name);
                Pipe = new NamedPipeClientStream(".", _name, PipeDirection.InOut);
                Pipe.Connect(10000);
            }

            public PacketBase Call(string xml)
            {
                return Answer(Pumped(() => PipeCall(Pipe, xml)));
            }

            public void Dispose()
            {
                Pipe.Dispose();
                _api.Stop();
                File.Delete(Path.Combine(Common.BTS.ConfigDir(), _name + ".ini"));
            }
        }

        [Fact]
        public void PipeClientReadsTheRunningClientsDevicesAndStartsAndStopsAChannel()
        {
            using (RunningClient running = new RunningClient())
            using (PipeApi api = new PipeApi(running))
            {
                PacketBase devInfo = api.Call(Head + "<cmd>getdevinfo</cmd></bts>");
                Assert.Equal("getdevinfo_resp", devInfo.Cmd);
                Assert.Contains("127.0.0.1", devInfo.XmlDoc.OuterXml);

                PacketBase status = api.Call(running.ListXml("getchlstatus", "status", "true"));
                Assert.Equal("--", status.XmlDoc.SelectSingleNode("/bts/list/status").InnerText);

                // The start's reply from the device reaches the pipe through the frame's window.
                PacketBase start = api.Call(running.ListXml("start", "start", running.StepPath));
                Assert.Equal("ok", start.XmlDoc.SelectSingleNode("/bts/list/start").InnerText);
                Assert.True(running.WaitWork(BTSPLUS.TChStatus.esTesting), "not testing: " + running.Chl.WorkType);
                status = api.Call(running.ListXml("getchlstatus", "status", "true"));
                Assert.Equal("working", status.XmlDoc.SelectSingleNode("/bts/list/status").InnerText);

                // A stop pauses the running test.
                PacketBase stop = api.Call(running.ListXml("stop", "stop", "true"));
                Assert.Equal("stop_resp", stop.Cmd);
                Assert.True(running.WaitWork(BTSPLUS.TChStatus.esPause), "not paused: " + running.Chl.WorkType);
                status = api.Call(running.ListXml("getchlstatus", "status", "true"));
                Assert.Equal("pause", status.XmlDoc.SelectSingleNode("/bts/list/status").InnerText);
            }
        }

        [Fact]
        public void WcfClientReadsTheRunningClientsDevicesStartsAndStopsAChannelAndGetsTheErrorsOfBadCommands()
        {
            // The service's addresses come from its ini (written here as a user would, on free ports of 127.0.0.1).
            string ini = Path.Combine(Common.BTS.ConfigDir(), "BramedorBtsWCF.ini");
            string kept = File.Exists(ini) ? File.ReadAllText(ini) : null;
            string address = "net.tcp://127.0.0.1:" + FreePort() + "/BTSService";
            IniFile.Write(ini, "BTS", "BaseAddress", "http://127.0.0.1:" + FreePort() + "/BTSService");
            IniFile.Write(ini, "BTS", "ServiceAddress", address);
            try
            {
                using (RunningClient running = new RunningClient())
                {
                    new WCFApiManager().Start(running.Frame.DicClient, running.Frame.SysConfig);
                    Assert.True(PumpUntil(() => WcfServiceNotify.Instance.IsStartWCFServer, 20000), "WCF service not open");
                    NetTcpBinding binding = new NetTcpBinding();
                    binding.Security.Mode = SecurityMode.None;
                    // One connection for all calls (with a connection a call, Mono's net.tcp listener now and then reset a
                    // new connection before answering its preamble). Made on a thread of its own, as the calls are: Mono's
                    // factory leaves a transaction scope open on the thread that opens it, which later MySQL connections join.
                    ChannelFactory<IGetAPIStart> factory = new ChannelFactory<IGetAPIStart>(binding, address);
                    IGetAPIStart api = Pumped(() => factory.CreateChannel());
                    Func<string, string> call = xml => Pumped(() => api.GetData(xml));
                    try
                    {
                        PacketBase devInfo = Answer(call(Head + "<cmd>getdevinfo</cmd></bts>"));
                        Assert.Equal("getdevinfo_resp", devInfo.Cmd);
                        Assert.Equal(8, devInfo.XmlDoc.SelectNodes("/bts/middle/channel").Count);

                        PacketBase start = Answer(call(running.ListXml("start", "start", running.StepPath)));
                        Assert.Equal("ok", start.XmlDoc.SelectSingleNode("/bts/list/start").InnerText);
                        Assert.True(running.WaitWork(BTSPLUS.TChStatus.esTesting), "not testing: " + running.Chl.WorkType);
                        PacketBase status = Answer(call(running.ListXml("getchlstatus", "status", "true")));
                        Assert.NotEqual("--", status.XmlDoc.SelectSingleNode("/bts/list/status").InnerText);

                        Assert.Equal("stop_resp", Answer(call(running.ListXml("stop", "stop", "true"))).Cmd);
                        Assert.True(running.WaitWork(BTSPLUS.TChStatus.esPause), "not paused: " + running.Chl.WorkType);

                        // A command the API does not know is answered with its name; a text that is no XML with "false".
                        Assert.Equal("nosuch", call(Head + "<cmd>NoSuch</cmd></bts>"));
                        Assert.Equal("false", call("getdevinfo"));
                    }
                    finally
                    {
                        factory.Abort();
                        WcfServiceNotify.Instance.ColseWCFService();
                    }
                }
            }
            finally
            {
                if (kept == null)
                {
                    File.Delete(ini);
                }
                else
                {
                    File.WriteAllText(ini, kept);
                }
            }
        }

        /// <summary>
        /// One frame of the TCP API (ServerSocket's head, length, the payload, tail 0xEE 0xEE) and its answer's payload.
        /// </summary>
        static T TcpCall<T>(NetworkStream stream, NetworkBase.PacketFC request, T answer) where T : NetworkBase.PacketFC
        {
            System.Collections.Generic.List<byte> frame = new System.Collections.Generic.List<byte>(ServerSocket.hear) { 0x00, 1 };
            System.Collections.Generic.List<byte> payload = new System.Collections.Generic.List<byte>();
            request.Encode(payload);
            frame.AddRange(BitConverter.GetBytes((ushort)(payload.Count + 8)));
            frame.AddRange(new byte[] { 1, 1 });
            frame.AddRange(payload);
            frame.AddRange(new byte[] { 0xEE, 0xEE });
            stream.Write(frame.ToArray(), 0, frame.Count);
            // A start's answer waits for the devices' reply, which the frame's window hands on.
            Assert.True(PumpUntil(() => stream.DataAvailable, 30000), "no answer");
            byte[] head = new byte[14];
            Assert.Equal(14, stream.Read(head, 0, 14));
            byte[] rest = new byte[BitConverter.ToUInt16(head, 10) - 6];
            for (int got = 0; got < rest.Length; )
            {
                got += stream.Read(rest, got, rest.Length - got);
            }
            Assert.True(answer.Decode(rest.Take(rest.Length - 2).ToList()) > 0);
            Assert.Equal(request.Cmd, answer.Cmd);
            return answer;
        }

        [Fact]
        public void TcpClientReadsTheRunningClientsDevicesAndStartsPausesContinuesAndStopsAChannelWithStatusByUdp()
        {
            // The TCP API serves the 5 V cabinets; its ports are the settings' (ConfigC_LabAPI), here free ones.
            string ini = Path.Combine(Common.BTS.ConfigDir(), "CLabApi_Chnl2Guid.ini");
            string kept = File.Exists(ini) ? File.ReadAllText(ini) : null;
            using (RunningClient running = new RunningClient(DevType.type._5V_200A))
            {
                running.Frame.SysConfig.sysSet.PortTCP = FreePort();
                running.Frame.SysConfig.sysSet.PortUDP = FreePort();
                ServerManager api = new ServerManager();
                api.Start(running.Frame.DicClient, running.Frame.SysConfig, running.Frame.ProductVersion);
                using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, running.Frame.SysConfig.sysSet.PortUDP)))
                using (TcpClient tcp = new TcpClient())
                {
                    try
                    {
                        tcp.Connect(IPAddress.Loopback, running.Frame.SysConfig.sysSet.PortTCP);
                        NetworkStream stream = tcp.GetStream();
                        NetworkBase.PacketDevQuery query = TcpCall(stream, new NetworkBase.PacketDevQuery(), new NetworkBase.PacketDevQuery());
                        Assert.Equal(0, query.Code);
                        Assert.Equal(1, query.ZwjNums);

                        // The cabinet's first channel (index unit * 1000 + channel - 1) starts with the step file.
                        uint ip = StrChg.GetIpFromStr("127.0.0.1");
                        NetworkBase.DevStartPacket start = new NetworkBase.DevStartPacket();
                        start.Ip = ip;
                        start.FlowGuid = "flow1".ToCharArray();
                        start.Path = running.StepPath.ToCharArray();
                        start.ListChnlmes.Add(new NetworkBase.DevStartPacket.ChnlMesStruct { ChnlIndex = 0, BatteryCode = "B1" });
                        Assert.Single(TcpCall(stream, start, new NetworkBase.DevStartPacket()).ListChnlmes);
                        Assert.True(running.WaitWork(BTSPLUS.TChStatus.esTesting), "not testing: " + running.Chl.WorkType);

                        // The channel's status goes by UDP to the program's address while it runs.
                        Assert.True(PumpUntil(() => udp.Available > 0, 15000), "no status datagram");
                        IPEndPoint from = null;
                        byte[] datagram = udp.Receive(ref from);
                        Assert.Equal(ServerSocket.hear, datagram.Take(8).ToArray());
                        // Its real-time data name the channel by the index the start gave.
                        NetworkBase.PacketRealtimeData rt = new NetworkBase.PacketRealtimeData();
                        Assert.True(rt.Decode(datagram.Skip(14).Take(datagram.Length - 16).ToList()) > 0);
                        Assert.Equal(0, rt.ListRetMes.Single().ChnlIndex);

                        NetworkBase.DevPausePacket pause = new NetworkBase.DevPausePacket { Ip = ip };
                        pause.ListChnl.Add(0);
                        Assert.Empty(TcpCall(stream, pause, new NetworkBase.DevPausePacket()).ListErrChnl);
                        Assert.True(running.WaitWork(BTSPLUS.TChStatus.esPause), "not paused: " + running.Chl.WorkType);
                        NetworkBase.DevContinuePacket resume = new NetworkBase.DevContinuePacket { Ip = ip };
                        resume.ListChnl.Add(0);
                        Assert.Empty(TcpCall(stream, resume, new NetworkBase.DevContinuePacket()).ListErrChnl);
                        Assert.True(running.WaitWork(BTSPLUS.TChStatus.esTesting), "not continued: " + running.Chl.WorkType);

                        NetworkBase.DevStopPacket stop = new NetworkBase.DevStopPacket { Ip = ip };
                        stop.ListChnl.Add(0);
                        Assert.Empty(TcpCall(stream, stop, new NetworkBase.DevStopPacket()).ListErrChnl);
                        Assert.True(running.WaitWork(BTSPLUS.TChStatus.esIdle), "not stopped: " + running.Chl.WorkType);

                        // A continue asked of an idle channel is refused for that channel.
                        Assert.Equal(new short[] { 0 }, TcpCall(stream, resume, new NetworkBase.DevContinuePacket()).ListErrChnl);
                    }
                    finally
                    {
                        // The API stops while its caller is still connected (see ApiCommandTests.OnTcpApi).
                        api.Dispose();
                    }
                }
            }
            // The API keeps each channel's flow and the caller's address there; the file is left as it was.
            if (kept == null)
            {
                File.Delete(ini);
            }
            else
            {
                File.WriteAllText(ini, kept);
            }
        }

        [Fact]
        public void PipeClientContinuesAPausedChannelButNotARunningOne()
        {
            using (RunningClient running = new RunningClient())
            using (PipeApi api = new PipeApi(running))
            {
                Assert.Equal("ok", api.Call(running.ListXml("start", "start", running.StepPath)).XmlDoc.SelectSingleNode("/bts/list/start").InnerText);
                Assert.True(running.WaitWork(BTSPLUS.TChStatus.esTesting), "not testing: " + running.Chl.WorkType);
                api.Call(running.ListXml("stop", "stop", "true"));
                Assert.True(running.WaitWork(BTSPLUS.TChStatus.esPause), "not paused: " + running.Chl.WorkType);

                PacketBase resumed = api.Call(running.ListXml("continue", "continue", "true"));
                Assert.Equal("continue_resp", resumed.Cmd);
                Assert.Equal("ok", resumed.XmlDoc.SelectSingleNode("/bts/list/continue").InnerText);
                Assert.True(running.WaitWork(BTSPLUS.TChStatus.esTesting), "not continued: " + running.Chl.WorkType);

                // A running channel is not continued.
                Assert.NotEqual("ok", api.Call(running.ListXml("continue", "continue", "true")).XmlDoc.SelectSingleNode("/bts/list/continue").InnerText);
            }
        }
    }
}
