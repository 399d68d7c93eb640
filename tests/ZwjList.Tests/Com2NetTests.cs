using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Common;
using Network;
using Xunit;
using ZwjList;

namespace ZwjList.Tests
{
    public class Com2NetTests
    {
        /// <summary>
        /// A plain stand-in for one serial-to-Ethernet module on 127.0.0.1:9999: it answers a
        /// search with its settings, in the field order the client decodes, and keeps what it is sent.
        /// </summary>
        private sealed class ModuleStandIn : IDisposable
        {
            public static readonly byte[] Mac = { 0x00, 0x1B, 0x2C, 0x3D, 0x4E, 0x5F };
            /// <summary>
            /// Binds loopback port 9999, the port the search is sent to.
            /// </summary>
            private readonly UdpClient _udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 9999));

            public byte[] Receive()
            {
                // A 5 s timeout makes a missing packet fail the test with an exception instead of
                // hanging it.
                _udp.Client.ReceiveTimeout = 5000;
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data = _udp.Receive(ref from);
                // AnswerSearch replies to this endpoint, so Receive must be called before it.
                LastSender = from;
                return data;
            }

            public IPEndPoint LastSender { get; private set; }

            public void AnswerSearch()
            {
                List<byte> reply = new List<byte>();
                Packet.EncodeValue(reply, (ushort)0x0100);
                Packet.EncodeValue(reply, new byte[6]);
                Packet.EncodeValue(reply, new byte[] { 0x55, 0xAA });
                Packet.EncodeValue(reply, Mac);
                Packet.EncodeValue(reply, new byte[] { 192, 0, 2, 20 });
                Packet.EncodeValue(reply, new byte[] { 255, 255, 255, 0 });
                Packet.EncodeValue(reply, new byte[] { 192, 0, 2, 1 });
                Packet.EncodeValue(reply, new byte[] { 192, 0, 2, 5 });
                Packet.EncodeValue(reply, (short)4001);
                Packet.EncodeValue(reply, (short)8001);
                // The fourth of these bytes, 7, is what Dev_ID reads.
                Packet.EncodeValue(reply, (byte)3);
                Packet.EncodeValue(reply, (byte)0);
                Packet.EncodeValue(reply, (byte)1);
                Packet.EncodeValue(reply, (byte)7);
                _udp.Send(reply.ToArray(), reply.Count, LastSender);
            }

            public void Dispose()
            {
                _udp.Close();
            }
        }

        [Fact]
        public void ModuleIsFoundAndItsIpWritten()
        {
            // The broadcast address comes from the setting, pointed at this machine.
            Assert.True(IniFile.WriteLocal("ZwjList.ini", "UDP", "BroadcastIP", "127.0.0.1"));
            using (ModuleStandIn module = new ModuleStandIn())
            using (Udp udp = new Udp(8384))
            {
                com2net found = null;
                ManualResetEvent got = new ManualResetEvent(false);
                udp.ClientAppEvent += (msg, ip) =>
                {
                    com2net com = new com2net();
                    com.DecodeValue(msg);
                    found = com;
                    got.Set();
                };

                List<byte> search = new List<byte>();
                new com2net().EncodeSearch(search);
                udp.Send(search.ToArray());

                byte[] request = module.Receive();
                ushort cmd = 0;
                Packet.DecodeValue(request, 0, ref cmd);
                Assert.Equal(0x0100, cmd);
                // The search packet ends with a fixed 31-byte ASCII tail.
                Assert.Equal("0123456789:;<=>?@ABCDEFGHIJKLMN", Encoding.ASCII.GetString(request, request.Length - 31, 31));

                module.AnswerSearch();
                Assert.True(got.WaitOne(5000));
                Assert.Equal("00-1B-2C-3D-4E-5F", found.GetMac());
                Assert.Equal("192.0.2.20", found.GetMidIP());
                Assert.Equal("192.0.2.5", found.GetServerIP());
                Assert.Equal(7, found.Dev_ID);

                List<byte> write = new List<byte>();
                // This overload takes only the module IP and server IP; the MAC and Dev_ID from
                // the decoded reply must still appear in the write.
                found.EncodeModify(write, "192.0.2.30", "192.0.2.6");
                udp.Send(write.ToArray());

                byte[] written = module.Receive();
                ushort writeCmd = 0;
                Packet.DecodeValue(written, 0, ref writeCmd);
                Assert.Equal(0x0300, writeCmd);
                com2net sent = new com2net();
                sent.DecodeValue(written);
                Assert.Equal("192.0.2.30", sent.GetMidIP());
                Assert.Equal("192.0.2.6", sent.GetServerIP());
                Assert.Equal("00-1B-2C-3D-4E-5F", sent.GetMac());
                Assert.Equal(7, sent.Dev_ID);
            }
        }

        [Fact]
        public void TwoAddressedSendsEachReachTheirOwnHost()
        {
            // Two sockets on the same port, told apart only by their loopback addresses.
            using (UdpClient first = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 9999)))
            using (UdpClient second = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.3"), 9999)))
            using (Udp udp = new Udp())
            {
                first.Client.ReceiveTimeout = 2000;
                second.Client.ReceiveTimeout = 2000;
                // The two addresses are sent to in turn, ten times each; each host must receive
                // only its own byte, in order.
                for (int i = 0; i < 10; i++)
                {
                    udp.Send(new byte[] { 1 }, "127.0.0.2");
                    udp.Send(new byte[] { 2 }, "127.0.0.3");
                }

                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                for (int i = 0; i < 10; i++)
                {
                    Assert.Equal(new byte[] { 1 }, first.Receive(ref from));
                    Assert.Equal(new byte[] { 2 }, second.Receive(ref from));
                }
            }
        }

        [Fact]
        public void WriteWithAMalformedIpEncodesNothing()
        {
            com2net com = new com2net();
            List<byte> data = new List<byte>();
            // "300x" is not a valid address, so FormatException is thrown and the list stays
            // empty: nothing is appended before the address is parsed.
            Assert.Throws<FormatException>(() => com.EncodeModify(data, "192.0.2.300x", "192.0.2.6"));
            Assert.Empty(data);
        }
    }
}
