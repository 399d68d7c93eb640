using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BTS.PipeAPI;
using Common;
using Network;
using NetworkBase;
using Xunit;

namespace BTSPipeAPI.Tests
{
    /// <summary>
    /// A program talking to the running client over the TCP API (ServerManager on PortTCP): its
    /// device query is answered from the client's devices on the BtsServer stand-in, a channel is
    /// started with a step file, its real-time data come by UDP, and it is stopped; a frame that is
    /// not one is dropped, and the connection still answers a frame that comes in two reads.
    /// </summary>
    public class TcpServerTests
    {
        /// <summary>
        /// Binding port 0 lets the OS pick a free loopback port; the listener is stopped at once so
        /// the server, the TCP API and the UDP socket can each bind their own.
        /// </summary>
        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// The length field counts everything after the header (six fixed bytes, the payload and
        /// the two tail bytes), hence payload.Count + 8; a two-byte command gives 10 and an 18-byte
        /// frame.
        /// </summary>
        static byte[] Frame(List<byte> payload)
        {
            List<byte> frame = new List<byte>(ServerSocket.hear);
            frame.Add(0x00);
            frame.Add(1);
            frame.AddRange(BitConverter.GetBytes((ushort)(payload.Count + 8)));
            frame.Add(1);
            frame.Add(1);
            frame.AddRange(payload);
            frame.Add(0xEE);
            frame.Add(0xEE);
            return frame.ToArray();
        }

        static List<byte> ReadFrame(NetworkStream stream)
        {
            // The 14 bytes run through the fixed fields after the header, so the length at offset
            // 10 is known; with a length of 10, 4 more bytes are read, and Take keeps the first 2
            // (the payload) and drops the tail.
            byte[] head = ReadExactly(stream, 14);
            ushort len = BitConverter.ToUInt16(head, 10);
            byte[] rest = ReadExactly(stream, len - 6);
            return rest.Take(len - 8).ToList();
        }

        /// <summary>
        /// Read may return fewer bytes than asked, so it loops until n have come; a read of 0 means
        /// the peer closed and ends in EndOfStreamException instead of spinning.
        /// </summary>
        static byte[] ReadExactly(NetworkStream stream, int n)
        {
            byte[] buf = new byte[n];
            int got = 0;
            while (got < n)
            {
                int r = stream.Read(buf, got, n - got);
                if (r <= 0)
                {
                    throw new System.IO.EndOfStreamException();
                }
                got += r;
            }
            return buf;
        }

        /// <summary>
        /// Events that do not match are taken and dropped, so a later wait never sees them; the
        /// time left is worked out again on each pass and clamped at 0, and null means the timeout
        /// ran out.
        /// </summary>
        static NetEvent WaitFor(BlockingCollection<NetEvent> events, Func<NetEvent, bool> match, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            NetEvent e;
            while (events.TryTake(out e, Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds)))
            {
                if (match(e))
                {
                    return e;
                }
            }
            return null;
        }

        /// <summary>
        /// The decoded answer must carry the request's command, so a reply to some other command
        /// fails here rather than passing as this one.
        /// </summary>
        static PacketFC Send(NetworkStream stream, PacketFC request, PacketFC answer)
        {
            List<byte> payload = new List<byte>();
            request.Encode(payload);
            byte[] frame = Frame(payload);
            stream.Write(frame, 0, frame.Length);
            WaitData(stream);
            Assert.True(answer.Decode(ReadFrame(stream)) > 0);
            Assert.Equal(request.Cmd, answer.Cmd);
            return answer;
        }

        /// <summary>
        /// Polls Available every 50 ms for up to 15 s, because Receive alone would block with no
        /// timeout.
        /// </summary>
        static byte[] WaitDatagram(UdpClient udp)
        {
            DateTime until = DateTime.Now.AddSeconds(15);
            while (udp.Available == 0 && DateTime.Now < until)
            {
                Thread.Sleep(50);
            }
            Assert.True(udp.Available > 0, "no datagram");
            IPEndPoint from = null;
            return udp.Receive(ref from);
        }

        /// <summary>
        /// Same polling for the TCP side, up to 10 s, so ReadFrame is only called once bytes have
        /// arrived.
        /// </summary>
        static void WaitData(NetworkStream stream)
        {
            DateTime until = DateTime.Now.AddSeconds(10);
            while (!stream.DataAvailable && DateTime.Now < until)
            {
                Thread.Sleep(50);
            }
            Assert.True(stream.DataAvailable, "no answer");
        }

        [Fact]
        public void DevicesAreListedAChannelIsStartedAndStoppedAndABrokenFrameIsDropped()
        {
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            options.Port = FreePort();
            options.Units = 1;
            options.RtPeriodMs = 200;
            // The TCP API serves the 5 V cabinets.
            options.DevType = (byte)DevType.type._5V_200A;
            BlockingCollection<NetEvent> events = new BlockingCollection<NetEvent>();
            string stepPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "TcpApi" + Guid.NewGuid().ToString("N") + ".xml");
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                Client client = new Client("127.0.0.1", null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
                client.Port = options.Port.ToString();
                client.OnLineMsg += e => events.Add(e);
                // As the client's main window does: a start's reply goes back to the API that asked.
                client.OnLineMsg += e =>
                {
                    // Only a successful start whose Msg4 is an API manager is handed back to it,
                    // with Msg2 and true as the result.
                    if (e.MsgType == NetEvent.type.successSendStart && e.Msg4 is ApiManagerBase)
                    {
                        ((ApiManagerBase)e.Msg4).OnActionResult(e.Msg2, true);
                    }
                };
                try
                {
                    client.Start();
                    DateTime end = DateTime.Now.AddSeconds(20);
                    // Waits up to 20 s, in 100 ms steps, until the client sees at least one online
                    // device of any type, before the API is started on it.
                    while (DateTime.Now < end && client.LookForAllOnlineDev(DevType.type.None).Count == 0)
                    {
                        Thread.Sleep(100);
                    }
                    Assert.NotEmpty(client.LookForAllOnlineDev(DevType.type.None));

                    SysConfigParam config = new SysConfigParam();
                    config.sysSet.PortTCP = FreePort();
                    config.sysSet.PortUDP = FreePort();
                    // No ATL protection is merged into a start (no protection file here).
                    config.sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.AdvancedNone;
                    ServerManager api = new ServerManager();
                    api.Start(new Dictionary<string, Client> { { "127.0.0.1", client } }, config, "8.1.2.3");

                    // Binding the UdpClient to PortUDP is how the test receives the real-time
                    // datagrams the API sends to that port.
                    using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, config.sysSet.PortUDP)))
                    using (TcpClient tcp = new TcpClient())
                    {
                        tcp.Connect(IPAddress.Loopback, config.sysSet.PortTCP);
                        NetworkStream stream = tcp.GetStream();

                        // A frame whose tail is wrong is no frame: nothing answers it.
                        List<byte> query = new List<byte> { PacketDevQuery.CMD >> 8, PacketDevQuery.CMD & 0xFF };
                        byte[] broken = Frame(query);
                        // Changes the last tail byte from 0xEE to 0x00; 300 ms later nothing may
                        // be waiting on the stream.
                        broken[broken.Length - 1] = 0x00;
                        stream.Write(broken, 0, broken.Length);
                        Thread.Sleep(300);
                        Assert.False(stream.DataAvailable);

                        // A good frame that comes in two reads is answered once it is whole.
                        byte[] good = Frame(query);
                        // The first 9 bytes end before the length field, so the server must hold
                        // this part and join it with the rest sent 300 ms later.
                        stream.Write(good, 0, 9);
                        Thread.Sleep(300);
                        stream.Write(good, 9, good.Length - 9);
                        WaitData(stream);
                        PacketDevQuery answer = new PacketDevQuery();
                        Assert.True(answer.Decode(ReadFrame(stream)) > 0);
                        Assert.Equal(PacketDevQuery.CMD, answer.Cmd);
                        // Code 0 with one device, at the loopback address the client connected to.
                        Assert.Equal(0, answer.Code);
                        Assert.Equal(1, answer.ZwjNums);
                        Assert.Equal((int)StrChg.GetIpFromStr("127.0.0.1"), answer.ListzwjInfo[0].IpAddr);

                        // Start the cabinet's first channel (index unit * 1000 + channel - 1) with a step file.
                        Step step = new Step();
                        StepItem item = new StepItem(StepType.type.CCChg);
                        item.StepID = 1;
                        item.Limit.limitCurr = "0.5";
                        item.Limit.cutoffVolt = "4.2";
                        item.Limit.limitTime = "3600";
                        step.ListStep.Add(item);
                        StepItem last = new StepItem(StepType.type.END);
                        last.StepID = 2;
                        step.ListStep.Add(last);
                        Assert.True(XmlStep.SaveStepFile(stepPath, step, "test"));
                        // Kept so its WorkType can be read after the start and after the stop.
                        Channel chl = client.LookForChl((DevType.type)options.DevType, options.DevID, 0, 1);
                        DevStartPacket start = new DevStartPacket();
                        start.Ip = StrChg.GetIpFromStr("127.0.0.1");
                        start.FlowGuid = "flow1".ToCharArray();
                        start.Path = stepPath.ToCharArray();
                        start.ListChnlmes.Add(new DevStartPacket.ChnlMesStruct { ChnlIndex = 0, BatteryCode = "B1" });
                        DevStartPacket started = (DevStartPacket)Send(stream, start, new DevStartPacket());
                        Assert.Single(started.ListChnlmes);
                        // A start answer alone does not show the channel runs, so the test waits
                        // for a real-time data event after which the channel reports esTesting.
                        Assert.True(WaitFor(events, e => e.MsgType == NetEvent.type.RecRtData
                            && chl.WorkType == (uint)BTSPLUS.TChStatus.esTesting, 20000) != null, "not testing: " + chl.WorkType);

                        // While it runs, its real-time data go by UDP to the program's address, with the
                        // flow the start named.
                        byte[] datagram = WaitDatagram(udp);
                        // The datagram opens with the same 8-byte header as the TCP frames and
                        // carries the flow id from the start as text.
                        Assert.Equal(ServerSocket.hear, datagram.Take(8).ToArray());
                        Assert.Contains("flow1", System.Text.Encoding.UTF8.GetString(datagram));

                        DevStopPacket stop = new DevStopPacket();
                        stop.Ip = start.Ip;
                        stop.ListChnl.Add(0);
                        // An empty ListErrChnl in the answer means no listed channel failed to
                        // stop.
                        DevStopPacket stopped = (DevStopPacket)Send(stream, stop, new DevStopPacket());
                        Assert.Empty(stopped.ListErrChnl);
                        // The TCP API's stop also resets the channel's status: it ends idle.
                        Assert.True(WaitFor(events, e => e.MsgType == NetEvent.type.RecRtData
                            && chl.WorkType == (uint)BTSPLUS.TChStatus.esIdle, 20000) != null, "not stopped: " + chl.WorkType);
                    }
                }
                finally
                {
                    // Runs even when an assertion fails; the BtsServer is closed by its using
                    // block afterwards.
                    client.Dispose();
                    System.IO.File.Delete(stepPath);
                }
            }
        }
    }
}
