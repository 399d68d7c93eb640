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
    /// device query is answered from the client's devices on the BtsServer stand-in; a frame that
    /// is not one is dropped and the connection still answers.
    /// </summary>
    public class TcpServerTests
    {
        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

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
            byte[] head = ReadExactly(stream, 14);
            ushort len = BitConverter.ToUInt16(head, 10);
            byte[] rest = ReadExactly(stream, len - 6);
            return rest.Take(len - 8).ToList();
        }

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

        [Fact]
        public void DeviceQueryIsAnsweredAndABrokenFrameIsDropped()
        {
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            options.Port = FreePort();
            options.Units = 1;
            options.RtPeriodMs = 200;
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
                    DateTime end = DateTime.Now.AddSeconds(20);
                    while (DateTime.Now < end && client.LookForAllOnlineDev(DevType.type.None).Count == 0)
                    {
                        Thread.Sleep(100);
                    }
                    Assert.NotEmpty(client.LookForAllOnlineDev(DevType.type.None));

                    SysConfigParam config = new SysConfigParam();
                    config.sysSet.PortTCP = FreePort();
                    config.sysSet.PortUDP = FreePort();
                    ServerManager api = new ServerManager();
                    api.Start(new Dictionary<string, Client> { { "127.0.0.1", client } }, config, "8.1.2.3");

                    using (TcpClient tcp = new TcpClient())
                    {
                        tcp.Connect(IPAddress.Loopback, config.sysSet.PortTCP);
                        NetworkStream stream = tcp.GetStream();

                        // A frame whose tail is wrong is no frame: nothing answers it.
                        List<byte> query = new List<byte> { PacketDevQuery.CMD >> 8, PacketDevQuery.CMD & 0xFF };
                        byte[] broken = Frame(query);
                        broken[broken.Length - 1] = 0x00;
                        stream.Write(broken, 0, broken.Length);
                        Thread.Sleep(300);
                        Assert.False(stream.DataAvailable);

                        byte[] good = Frame(query);
                        stream.Write(good, 0, good.Length);
                        DateTime until = DateTime.Now.AddSeconds(10);
                        while (!stream.DataAvailable && DateTime.Now < until)
                        {
                            Thread.Sleep(50);
                        }
                        Assert.True(stream.DataAvailable, "no answer");
                        PacketDevQuery answer = new PacketDevQuery();
                        Assert.True(answer.Decode(ReadFrame(stream)) > 0);
                        Assert.Equal(PacketDevQuery.CMD, answer.Cmd);
                        // The stand-in's cabinet is a Plus device, not the 5 V cabinet the TCP API
                        // lists: none is listed, so the code is -1.
                        Assert.Equal(0, answer.ZwjNums);
                        Assert.Equal(-1, answer.Code);
                    }
                }
                finally
                {
                    client.Dispose();
                }
            }
        }
    }
}
