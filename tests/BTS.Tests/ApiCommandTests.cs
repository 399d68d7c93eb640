/*
 * Drives the client's command APIs end to end. Each test builds an Api fixture that starts a
 * simulated BtsServer device on a free loopback port and shows a MainFrame logged in to it. The
 * fixture waits for the lowest channel to be online and idle, saves a three-step step file and
 * opens the named-pipe API. Commands go in as XML packets and come back as decoded PacketBase
 * answers, after which the tests poll either the device's channel or the client's view of it. The
 * window must keep pumping messages whenever the test waits, which PumpUntil does with a hidden
 * modal form; the last two tests reach the TCP API through framed binary packets instead.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using BTS.PipeAPI;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The pipe API's command families beyond start, stop and continue, on a started MainFrame on the BtsServer
    /// stand-in (ApiOnClientTests' start: the managers as MainFrame_Load starts them behind the registration gate).
    /// Each checks the effect on the stand-in's channel or the answer's content.
    /// </summary>
    public class ApiCommandTests
    {
        /// <summary>
        /// Prefix of every pipe command; callers append cmd, list and the closing bts tag.
        /// </summary>
        const string Head = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><bts version=\"1.0\">";

        /// <summary>
        /// Polls done every 50 ms while a modal message loop runs, so window-thread work keeps
        /// going during the wait. Returns the last value seen, which is false on timeout.
        /// </summary>
        static bool PumpUntil(Func<bool> done, int timeoutMs = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            bool result = done();
            // The loop form sits off-screen at 1×1 and out of the taskbar; ShowDialog blocks below
            // until a tick closes it.
            using (Form loop = new Form { ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(-2000, -2000), Size = new System.Drawing.Size(1, 1) })
            using (Timer timer = new Timer { Interval = 50 })
            {
                // A Windows Forms timer ticks on the window thread, so done is evaluated there as
                // well.
                timer.Tick += (s, e) =>
                {
                    if ((result = done()) || DateTime.Now > end)
                    {
                        timer.Stop();
                        loop.Close();
                    }
                };
                // The timer starts only once the dialog is up, so its first tick and the Close it
                // may call land inside the modal loop.
                loop.Shown += (s, e) => timer.Start();
                // When done is already true the dialog is skipped and the result returned at once.
                if (!result)
                {
                    loop.ShowDialog();
                }
            }
            return result;
        }

        /// <summary>
        /// The stand-in, a shown MainFrame logged in to it with its first channel online and idle, a one-step charge
        /// file, and the pipe API started on a pipe name of its own.
        /// </summary>
        sealed class Api : IDisposable
        {
            public readonly BtsServer.BtsServer Server;
            public readonly MainFrame Frame;
            public readonly Channel Chl;
            public readonly BtsServer.SimChannel Sim;
            public readonly string StepPath = Path.Combine(Path.GetTempPath(), "ApiCommand" + Guid.NewGuid().ToString("N") + ".xml");
            readonly PipeApiManager _api = new PipeApiManager();
            /// <summary>
            /// A fresh pipe name per fixture, so each fixture's pipe is its own; Dispose deletes
            /// the ini kept under that name.
            /// </summary>
            readonly string _name = "BramedorBtsAPI" + Guid.NewGuid().ToString("N");
            readonly NamedPipeClientStream _pipe;

            public Api(DevType.type devType = DevType.type.None)
            {
                // Raises the thread pool's minimum to 100 worker and 100 I/O threads, so that many
                // can start on demand without the pool's gradual injection delay.
                System.Threading.ThreadPool.SetMinThreads(100, 100);
                // Binds port 0 to learn a free port for the server, then frees it before the
                // server takes it.
                TcpListener l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                BtsServer.ServerOptions options = new BtsServer.ServerOptions { Port = ((IPEndPoint)l.LocalEndpoint).Port, Units = 1, RtPeriodMs = 1000 };
                l.Stop();
                // None keeps the server's default device type; the TCP tests ask for a 5 V
                // cabinet.
                if (devType != DevType.type.None)
                {
                    options.DevType = (byte)devType;
                }
                Server = new BtsServer.BtsServer(options);
                Server.Start();
                Frame = new MainFrame(false, false);
                Frame.Show();
                Client client = Frame.DicClient["127.0.0.1"];
                client.Port = options.Port.ToString();
                Frame.SysConfig.sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.AdvancedNone;
                Channel chl = null;
                // Waits up to 30 s for the lowest-numbered channel of the server's device type and
                // ID to be online and idle on the client. chl is assigned inside the lambda and
                // kept from its last run.
                Assert.True(PumpUntil(() => (chl = client.LookForChls((DevType.type)options.DevType, options.DevID).OrderBy(c => c.ChlID).FirstOrDefault()) != null
                    && chl.IsOnline && chl.WorkType == (uint)BTSPLUS.TChStatus.esIdle, 30000), "channel not online");
                Chl = chl;
                // Sim is the server's own channel with the same number, where tests read the
                // device-side effect of a command.
                Sim = Server.Device.FindChannel((uint)chl.ChlID);

                // Two long charge steps (a jump goes from the first to the second) and the end.
                Step step = new Step();
                for (int id = 1; id <= 2; id++)
                {
                    StepItem item = new StepItem(StepType.type.CCChg);
                    item.StepID = id;
                    item.Limit.limitCurr = "0.5";
                    item.Limit.cutoffVolt = "4.2";
                    item.Limit.limitTime = "3600";
                    step.ListStep.Add(item);
                }
                StepItem end = new StepItem(StepType.type.END);
                end.StepID = 3;
                step.ListStep.Add(end);
                // Fails the fixture at once if the step file was not saved, before any command
                // uses its path.
                Assert.True(XmlStep.SaveStepFile(StepPath, step, "test"));

                // The API serves the frame's clients and settings, and the pipe must connect
                // within 10 s.
                _api.Start(Frame.DicClient, Frame.SysConfig, _name);
                _pipe = new NamedPipeClientStream(".", _name, PipeDirection.InOut);
                _pipe.Connect(10000);
            }

            /// <summary>One command on the pipe; the window thread is pumped while the caller waits.</summary>
            public PacketBase Call(string xml)
            {
                // The pipe is used on a separate thread so the window thread can pump the frame
                // while the API handles the command. As a background thread it cannot keep the
                // process alive.
                string text = null;
                System.Threading.Thread caller = new System.Threading.Thread(() =>
                {
                    byte[] data = Encoding.UTF8.GetBytes(xml);
                    _pipe.Write(data, 0, data.Length);
                    _pipe.Flush();
                    byte[] buf = new byte[409600];
                    // A single Read of up to 409600 bytes is taken as the whole answer.
                    int n = _pipe.Read(buf, 0, buf.Length);
                    text = Encoding.UTF8.GetString(buf, 0, n);
                });
                caller.IsBackground = true;
                caller.Start();
                // Waits up to 60 s for the thread to end; if it has not ended, the assertion stops
                // the test before the null text is decoded.
                Assert.True(PumpUntil(() => !caller.IsAlive, 60000), "no answer");
                PacketBase answer = new PacketBase();
                answer.Decode(text);
                return answer;
            }

            /// <summary>A command on the channel (display numbers, from 1), with the element's text and attributes.</summary>
            public PacketBase Cmd(string cmd, string text, string attrs = "")
            {
                // The channel's one-based number is split into eight-channel units: subdevid =
                // (ChlID − 1) / 8 + 1 and chlid = (ChlID − 1) % 8 + 1. So ChlID 11 becomes unit 2,
                // channel 3, and ChlID 1 becomes 1, 1. attrs is inserted raw and must begin with a
                // space.
                return Call(Head + "<cmd>" + cmd + "</cmd><list count=\"1\">" + string.Format("<{0} ip=\"127.0.0.1\" devtype=\"{1}\" devid=\"{2}\" subdevid=\"{3}\" chlid=\"{4}\"{5}>{6}</{0}>",
                    cmd, (int)Chl.DevType, Chl.DevID, (Chl.ChlID - 1) / 8 + 1, (Chl.ChlID - 1) % 8 + 1, attrs, text) + "</list></bts>");
            }

            /// <summary>
            /// Returns the text of the first element of that name under /bts/list; a missing
            /// element makes SelectSingleNode return null and this call throw.
            /// </summary>
            public string Result(PacketBase answer, string element)
            {
                return answer.XmlDoc.SelectSingleNode("/bts/list/" + element).InnerText;
            }

            /// <summary>
            /// Waits, with the default 20 s limit, for the client's view of the channel to reach
            /// the status; the device's own state is not consulted.
            /// </summary>
            public bool WaitWork(BTSPLUS.TChStatus status)
            {
                return PumpUntil(() => Chl.WorkType == (uint)status);
            }

            /// <summary>
            /// Starts the step file on the channel and waits until the client sees it testing;
            /// tests that need a running channel call this first.
            /// </summary>
            public void StartTest()
            {
                Assert.Equal("ok", Result(Cmd("start", StepPath), "start"));
                Assert.True(WaitWork(BTSPLUS.TChStatus.esTesting), "not testing: " + Chl.WorkType);
            }

            /// <summary>
            /// Teardown runs in reverse of setup: the pipe and its API first, then the API's ini,
            /// the window, the server and the step file.
            /// </summary>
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

        [Fact]
        public void LightLightsAnIdleChannelAndPutsItOut()
        {
            using (Api api = new Api())
            {
                // Each command answers with an element of its own name; light true and light false
                // move the device channel between lit and idle.
                Assert.Equal("ok", api.Result(api.Cmd("light", "true"), "light"));
                Assert.True(PumpUntil(() => api.Sim.Status == BTSPLUS.TChStatus.esLight), "not lit: " + api.Sim.Status);
                Assert.Equal("ok", api.Result(api.Cmd("light", "false"), "light"));
                Assert.True(PumpUntil(() => api.Sim.Status == BTSPLUS.TChStatus.esIdle), "still lit: " + api.Sim.Status);
            }
        }

        [Fact]
        public void GotoJumpsARunningChannelToTheStepAsked()
        {
            using (Api api = new Api())
            {
                api.StartTest();
                // The target step goes in a step attribute, and the device's current step is then
                // polled until it is step 2, the second charge step.
                Assert.Equal("ok", api.Result(api.Cmd("goto", "true", " step=\"2\""), "goto"));
                Assert.True(PumpUntil(() => api.Sim.CurrentStep != null && api.Sim.CurrentStep.StepID == 2), "not on step 2");
            }
        }

        [Fact]
        public void InquireAnswersTheChannelsStepAndWorkState()
        {
            using (Api api = new Api())
            {
                api.StartTest();
                // Waits until the client has read step 1, so the inquire answer reflects a running
                // step.
                Assert.True(PumpUntil(() => api.Chl.StepIDStr == "1"), "step not read");
                System.Xml.XmlNode chl = api.Cmd("inquire", "").XmlDoc.SelectSingleNode("/bts/list/inquire");
                // dev reads type-id-unit-channel-0, with the channel number split as in Cmd; for
                // example ChlID 9 gives unit 2, channel 1.
                Assert.Equal(string.Format("{0}-{1}-{2}-{3}-0", (int)api.Chl.DevType, api.Chl.DevID, (api.Chl.ChlID - 1) / 8 + 1, (api.Chl.ChlID - 1) % 8 + 1), chl.Attributes["dev"].Value);
                Assert.Equal("1", chl.Attributes["step_id"].Value);
                // Only the presence of a work state is checked, not its text.
                Assert.NotEqual("", chl.Attributes["workstatus"].Value);
            }
        }

        [Fact]
        public void BroadcastStopStopsTheDevicesRunningChannels()
        {
            using (Api api = new Api())
            {
                api.StartTest();
                // Broadcast commands address a whole device by type and ID, with no unit or
                // channel, and answer true rather than ok.
                PacketBase answer = api.Call(Head + "<cmd>broadcaststop</cmd><list count=\"1\">" + string.Format("<stop ip=\"127.0.0.1\" devtype=\"{0}\" devid=\"{1}\">true</stop>",
                    (int)api.Chl.DevType, api.Chl.DevID) + "</list></bts>");
                Assert.Equal("true", api.Result(answer, "stop"));
                Assert.True(PumpUntil(() => api.Sim.Status != BTSPLUS.TChStatus.esTesting), "still testing");
            }
        }

        [Fact]
        public void AReservedPauseIsSetOnTheDeviceAndCancelled()
        {
            // (getpause on a Plus device waits out its 120 s: the device's answer is not handed to the API caller.)
            using (Api api = new Api())
            {
                api.StartTest();
                // cycleid 1 and stepid 2 reserve a pause at step 2, which the test then requires
                // both on the device and in the client's channel flag.
                Assert.Equal("ok", api.Result(api.Cmd("setpause", "", " cycleid=\"1\" stepid=\"2\" timeout=\"0\""), "setpause"));
                Assert.True(PumpUntil(() => api.Sim.HasReserve && api.Sim.ReserveStep == 2), "no reserve on the device");
                Assert.True(PumpUntil(() => api.Chl.HaveReservePause), "reserve not seen by the client");
                Assert.Equal("ok", api.Result(api.Cmd("cancelpause", "", " cycleid=\"1\" stepid=\"2\""), "cancelpause"));
                Assert.True(PumpUntil(() => !api.Sim.HasReserve), "reserve not cancelled");
            }
        }

        [Fact]
        public void ChannelControlTakesOnlyTheTwoKnownControls()
        {
            using (Api api = new Api())
            {
                // The answer's command name carries a _resp suffix; control 1 is accepted and
                // control 2 is refused with false.
                PacketBase answer = api.Cmd("chl_ctrl", "1");
                Assert.Equal("chl_ctrl_resp", answer.Cmd);
                Assert.Equal("ok", api.Result(answer, "chl_ctrl"));
                Assert.Equal("false", api.Result(api.Cmd("chl_ctrl", "2"), "chl_ctrl"));
            }
        }

        [Fact]
        public void ResetAlarmResetsTheSoundAndLightAlarmOfTheDevicesChannels()
        {
            using (Api api = new Api())
            {
                // Setting VoiceLightState to 1 on the device first gives the reset an alarm to
                // clear.
                api.Sim.VoiceLightState = 1;
                PacketBase answer = api.Call(Head + "<cmd>resetalarm</cmd><list count=\"1\">" + string.Format("<resetalarm ip=\"127.0.0.1\" devtype=\"{0}\" devid=\"{1}\">true</resetalarm>",
                    (int)api.Chl.DevType, api.Chl.DevID) + "</list></bts>");
                Assert.Equal("true", api.Result(answer, "resetalarm"));
                Assert.True(PumpUntil(() => api.Sim.VoiceLightState == 0), "alarm not reset");
            }
        }

        [Fact]
        public void ClearFlagClearsAStoppedChannelButNotARunningOne()
        {
            using (Api api = new Api())
            {
                api.StartTest();
                // A running channel refuses the clear.
                Assert.Equal("false", api.Result(api.Cmd("clearflag", "true"), "clearflag"));
                api.Cmd("stop", "true");
                // The device may report either stop or pause, and the client must then show pause
                // before the clear is sent.
                Assert.True(PumpUntil(() => api.Sim.Status == BTSPLUS.TChStatus.esStop || api.Sim.Status == BTSPLUS.TChStatus.esPause), "not stopped: " + api.Sim.Status);
                Assert.True(api.WaitWork(BTSPLUS.TChStatus.esPause), "not paused: " + api.Chl.WorkType);
                Assert.Equal("ok", api.Result(api.Cmd("clearflag", "true"), "clearflag"));
                Assert.True(PumpUntil(() => api.Sim.Status == BTSPLUS.TChStatus.esIdle), "not cleared: " + api.Sim.Status);
            }
        }

        [Fact]
        public void ParallelRefusesChannelsThatHaveNotFinishedAndGetParallelFindsNoGroup()
        {
            // (No device state reads as a finished work type here, so a link is never sent; see the report.)
            using (Api api = new Api())
            {
                // The second-lowest channel of the same device, to be linked with the first.
                Channel second = api.Frame.DicClient["127.0.0.1"].LookForChls(api.Chl.DevType, api.Chl.DevID).OrderBy(c => c.ChlID).ElementAt(1);
                Func<Channel, string> element = c => string.Format("<parallel ip=\"127.0.0.1\" devtype=\"{0}\" devid=\"{1}\" subdevid=\"{2}\" chlid=\"{3}\"/>",
                    (int)c.DevType, c.DevID, (c.ChlID - 1) / 8 + 1, (c.ChlID - 1) % 8 + 1);
                // Both channels are idle rather than finished, so each is refused with false and
                // the server records no parallel group; getparallel then succeeds with a count of
                // 0.
                PacketBase set = api.Call(Head + "<cmd>parallel</cmd><list count=\"2\" paralleltype=\"0\">" + element(api.Chl) + element(second) + "</list></bts>");
                Assert.Equal("parallel_resp", set.Cmd);
                Assert.Equal(new[] { "false", "false" }, set.XmlDoc.SelectNodes("/bts/list/parallel").Cast<System.Xml.XmlNode>().Select(n => n.InnerText).ToArray());
                Assert.Empty(api.Server.Device.Parallels);
                PacketBase got = api.Call(Head + "<cmd>getparallel</cmd><list count=\"1\">" + string.Format("<getparallel ip=\"127.0.0.1\" devtype=\"{0}\" devid=\"{1}\"/>",
                    (int)api.Chl.DevType, api.Chl.DevID) + "</list></bts>");
                System.Xml.XmlNode dev = got.XmlDoc.SelectSingleNode("/bts/list");
                Assert.Equal("true", dev.Attributes["result"].Value);
                Assert.Equal("0", dev.Attributes["count"].Value);
            }
        }

        /// <summary>One frame of the TCP API (ServerSocket's head, length, payload, tail) and its answer's payload.</summary>
        static T TcpCall<T>(NetworkStream stream, NetworkBase.PacketFC request, T answer) where T : NetworkBase.PacketFC
        {
            // Frame layout: the server's header bytes, then 0x00 and 1, a two-byte length, 1 and
            // 1, the encoded payload and a 0xEE 0xEE tail.
            System.Collections.Generic.List<byte> frame = new System.Collections.Generic.List<byte>(ServerSocket.hear) { 0x00, 1 };
            System.Collections.Generic.List<byte> payload = new System.Collections.Generic.List<byte>();
            request.Encode(payload);
            // The length counts the payload plus 8, so a 20-byte payload gives 28; BitConverter
            // writes it in machine byte order.
            frame.AddRange(BitConverter.GetBytes((ushort)(payload.Count + 8)));
            frame.AddRange(new byte[] { 1, 1 });
            frame.AddRange(payload);
            frame.AddRange(new byte[] { 0xEE, 0xEE });
            stream.Write(frame.ToArray(), 0, frame.Count);
            // Keeps the window pumping for up to 30 s until the first answer bytes arrive.
            Assert.True(PumpUntil(() => stream.DataAvailable, 30000), "no answer");
            byte[] head = new byte[14];
            Assert.Equal(14, stream.Read(head, 0, 14));
            // The answer's length sits at offset 10 of its first 14 bytes, and with the same
            // payload + 8 count the rest is length − 6: the payload and the two tail bytes. For
            // example, length 28 leaves 22 bytes to read, 20 of them payload.
            byte[] rest = new byte[BitConverter.ToUInt16(head, 10) - 6];
            // Read may return fewer bytes than asked, so it loops until the rest is complete.
            for (int got = 0; got < rest.Length; )
            {
                got += stream.Read(rest, got, rest.Length - got);
            }
            // The tail is dropped before decoding, and Decode must report a positive count for the
            // answer to count as read.
            Assert.True(answer.Decode(rest.Take(rest.Length - 2).ToList()) > 0);
            return answer;
        }

        [Fact]
        public void TcpJumpMovesARunningChannelOfTheCabinetToTheStepAsked()
        {
            OnTcpApi((api, stream) =>
            {
                        uint ip = StrChg.GetIpFromStr("127.0.0.1");
                        // The start packet names the step file by path along with a flow ID;
                        // channel index 0 is the fixture's channel, the one waited on below.
                        NetworkBase.DevStartPacket start = new NetworkBase.DevStartPacket { Ip = ip, FlowGuid = "flow1".ToCharArray(), Path = api.StepPath.ToCharArray() };
                        start.ListChnlmes.Add(new NetworkBase.DevStartPacket.ChnlMesStruct { ChnlIndex = 0, BatteryCode = "B1" });
                        TcpCall(stream, start, new NetworkBase.DevStartPacket());
                        Assert.True(api.WaitWork(BTSPLUS.TChStatus.esTesting), "not testing: " + api.Chl.WorkType);

                        // StepIndex 2 targets the second charge step; an empty error-channel list
                        // in the answer means no channel refused the jump.
                        NetworkBase.DevJumpPacket jump = new NetworkBase.DevJumpPacket { Ip = ip, StepIndex = 2 };
                        jump.ListChnl.Add(0);
                        Assert.Empty(TcpCall(stream, jump, new NetworkBase.DevJumpPacket()).ListErrChnl);
                        Assert.True(PumpUntil(() => api.Sim.CurrentStep != null && api.Sim.CurrentStep.StepID == 2), "not on step 2");
            });
        }

        [Fact]
        public void TcpAlarmClearIsRefusedForAChannelThatIsNotProtected()
        {
            OnTcpApi((api, stream) =>
            {
                NetworkBase.AlarmClearPacket clear = new NetworkBase.AlarmClearPacket { Ip = StrChg.GetIpFromStr("127.0.0.1") };
                clear.ListChnl.Add(0);
                // An idle channel is not protected, so the clear lists channel 0 as failed.
                Assert.Equal(new short[] { 0 }, TcpCall(stream, clear, new NetworkBase.AlarmClearPacket()).ListErrChnl);
                // Putting the device channel in the protected state, and waiting until the client
                // sees it, makes the same clear succeed.
                api.Sim.Status = BTSPLUS.TChStatus.esProtected;
                Assert.True(api.WaitWork(BTSPLUS.TChStatus.esProtected), "not protected: " + api.Chl.WorkType);
                Assert.Empty(TcpCall(stream, clear, new NetworkBase.AlarmClearPacket()).ListErrChnl);
            });
        }

        /// <summary>
        /// The TCP API (5 V cabinets) on the running client, on free ports; its ini of flows and the caller's address
        /// is left as it was.
        /// </summary>
        static void OnTcpApi(Action<Api, NetworkStream> test)
        {
            // The TCP API's channel-to-flow ini lives in the shared config directory, so its
            // contents are saved here and restored after the test.
            string ini = Path.Combine(Common.BTS.ConfigDir(), "CLabApi_Chnl2Guid.ini");
            string kept = File.Exists(ini) ? File.ReadAllText(ini) : null;
            using (Api api = new Api(DevType.type._5V_200A))
            {
                // Each pass binds port 0 to find a free port, first for TCP and then for UDP, and
                // stores it in the frame's settings before the TCP API starts on them.
                foreach (bool tcpPort in new[] { true, false })
                {
                    TcpListener l = new TcpListener(IPAddress.Loopback, 0);
                    l.Start();
                    if (tcpPort)
                    {
                        api.Frame.SysConfig.sysSet.PortTCP = ((IPEndPoint)l.LocalEndpoint).Port;
                    }
                    else
                    {
                        api.Frame.SysConfig.sysSet.PortUDP = ((IPEndPoint)l.LocalEndpoint).Port;
                    }
                    l.Stop();
                }
                ServerManager tcpApi = new ServerManager();
                tcpApi.Start(api.Frame.DicClient, api.Frame.SysConfig, api.Frame.ProductVersion);
                using (TcpClient tcp = new TcpClient())
                {
                    try
                    {
                        tcp.Connect(IPAddress.Loopback, api.Frame.SysConfig.sysSet.PortTCP);
                        test(api, tcp.GetStream());
                    }
                    finally
                    {
                        // The API stops while its caller is still connected, as the program closes it (a caller hanging up
                        // just as the API stopped raced its receive thread's end with the stop's abort of that thread, which
                        // Mono's runtime answered by aborting the whole process).
                        tcpApi.Dispose();
                    }
                }
            }
            // A file that did not exist before the test is removed; otherwise its saved text is
            // written back.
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
}
