/*
 * Checks the newer module reply format, which adds a DHCP byte at the end. The first test sends a
 * search through Udp to a loopback socket standing in for the module. It replies from the port the
 * search came from and decodes the event's message. A modify packet carrying mask, gateway and
 * DHCP off is then sent and decoded again. The second test drops the last byte to show an older
 * reply decodes with DHCP read as 0 and Dev_ID still read.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Common;
using Network;
using Xunit;
using ZwjList;

namespace ZwjList.Tests
{
    public class Com2NetDhcpTests
    {
        /// <summary>
        /// A newer module's reply: the older fields, then its DHCP byte.
        /// </summary>
        private static byte[] Reply(byte dhcp)
        {
            List<byte> reply = new List<byte>();
            // 0x0100 is the search command; the write checked below uses 0x0300.
            Packet.EncodeValue(reply, (ushort)0x0100);
            Packet.EncodeValue(reply, new byte[6]);
            Packet.EncodeValue(reply, new byte[] { 0x55, 0xAA });
            // The six MAC bytes.
            Packet.EncodeValue(reply, new byte[] { 0x00, 0x1B, 0x2C, 0x3D, 0x4E, 0x5F });
            // Then the module IP, mask, gateway and server IP, which the getters read back in this
            // order.
            Packet.EncodeValue(reply, new byte[] { 192, 0, 2, 20 });
            Packet.EncodeValue(reply, new byte[] { 255, 255, 255, 0 });
            Packet.EncodeValue(reply, new byte[] { 192, 0, 2, 1 });
            Packet.EncodeValue(reply, new byte[] { 192, 0, 2, 5 });
            Packet.EncodeValue(reply, (short)4001);
            Packet.EncodeValue(reply, (short)8001);
            // The fourth of these bytes, 7, is what Dev_ID reads; the DHCP byte comes last.
            foreach (byte b in new byte[] { 3, 0, 1, 7, dhcp })
            {
                Packet.EncodeValue(reply, b);
            }
            return reply.ToArray();
        }

        [Fact]
        public void NewerModuleSettingsAreReadAndWrittenFromAnyPort()
        {
            // The broadcast address comes from ZwjList.ini; pointing it at loopback sends the
            // search to the socket on port 9999.
            Assert.True(IniFile.WriteLocal("ZwjList.ini", "UDP", "BroadcastIP", "127.0.0.1"));
            using (UdpClient module = new UdpClient(new IPEndPoint(IPAddress.Loopback, 9999)))
            using (Udp udp = new Udp())
            {
                module.Client.ReceiveTimeout = 5000;
                com2net found = null;
                // The reply event is awaited through this flag, with a timeout, instead of being
                // read at once.
                ManualResetEvent got = new ManualResetEvent(false);
                udp.ClientAppEvent += (msg, ip) =>
                {
                    found = new com2net();
                    found.DecodeValue(msg);
                    got.Set();
                };
                List<byte> search = new List<byte>();
                new com2net().EncodeSearch(search);
                udp.Send(search.ToArray());
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                module.Receive(ref from);
                // A non-zero source port means the search left from a bound socket, so the reply
                // can be sent back to it.
                Assert.NotEqual(0, from.Port);
                byte[] reply = Reply(1);
                module.Send(reply, reply.Length, from);
                Assert.True(got.WaitOne(5000));
                Assert.Equal(0x0100, found.CmdID);
                Assert.Equal("255.255.255.0", found.GetSubnetmask());
                Assert.Equal("192.0.2.1", found.GetGateway());
                Assert.Equal(1, found.GetDHCPSet());

                List<byte> write = new List<byte>();
                // DHCP 0 here must come back as 0 after decoding; Dev_ID is carried over from the
                // decoded reply.
                found.EncodeModify(write, "192.0.2.30", "192.0.2.6", "255.255.0.0", "192.0.2.254", 0);
                udp.Send(write.ToArray());
                com2net sent = new com2net();
                sent.DecodeValue(module.Receive(ref from));
                Assert.Equal(0x0300, sent.CmdID);
                Assert.Equal("192.0.2.30", sent.GetMidIP());
                Assert.Equal("255.255.0.0", sent.GetSubnetmask());
                Assert.Equal("192.0.2.254", sent.GetGateway());
                Assert.Equal(0, sent.GetDHCPSet());
                Assert.Equal(7, sent.Dev_ID);
            }
        }

        [Fact]
        public void OlderModuleWithoutDhcpByteReadsAsManual()
        {
            byte[] reply = Reply(1);
            com2net com = new com2net();
            com.DecodeValue(reply);
            com2net older = new com2net();
            // Dropping the last byte leaves the older layout: no DHCP byte, so it reads as 0,
            // while Dev_ID is still decoded.
            older.DecodeValue(new List<byte>(reply).GetRange(0, reply.Length - 1).ToArray());
            Assert.Equal(1, com.GetDHCPSet());
            Assert.Equal(0, older.GetDHCPSet());
            Assert.Equal(7, older.Dev_ID);
        }
    }
}
