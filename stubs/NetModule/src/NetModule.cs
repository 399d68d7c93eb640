// Stands in for a serial-to-Ethernet network module (a device, not in this repository): it listens on
// UDP 9999, answers a search (command 0x0100) with its settings in the field order ZwjList.com2net
// decodes, and takes the addresses a write (command 0x0300) addressed to its MAC sends it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Network;
using ZwjList;

namespace NetModule
{
    /// <summary>
    /// Runs a background thread that reads UDP datagrams until the socket is closed. A datagram
    /// whose first decoded field is the search command is answered with EncodeSettings. A write
    /// whose destination MAC equals Mac replaces LocalIP, RemoteIP and DevID under _lock and then
    /// raises Written. Dispose closes the socket, which ends the receive loop.
    /// </summary>
    public class NetModule : IDisposable
    {
        private const ushort CmdSearch = 0x0100;
        private const ushort CmdWrite = 0x0300;

        private readonly UdpClient _udp;
        private Thread _thread;
        private readonly object _lock = new object();

        public byte[] Mac { get; private set; }
        public byte[] LocalIP { get; private set; }
        public byte[] Mask { get; private set; }
        public byte[] Gateway { get; private set; }
        public byte[] RemoteIP { get; private set; }
        public short LocalPort { get; set; }
        public short RemotePort { get; set; }
        public byte DevID { get; set; }

        /// <summary>
        /// Raised after a write addressed to this module has been taken.
        /// </summary>
        public event Action<NetModule> Written;

        public NetModule(IPAddress ip, int port, byte[] mac, IPAddress localIP, IPAddress remoteIP, byte devID)
        {
            Mac = mac;
            LocalIP = localIP.GetAddressBytes();
            Mask = new byte[] { 255, 255, 255, 0 };
            Gateway = localIP.GetAddressBytes().Take(3).Concat(new byte[] { 1 }).ToArray();
            RemoteIP = remoteIP.GetAddressBytes();
            LocalPort = 4001;
            RemotePort = 8001;
            DevID = devID;
            _udp = new UdpClient(new IPEndPoint(ip, port));
        }

        public void Start()
        {
            _thread = new Thread(Run);
            _thread.IsBackground = true;
            _thread.Start();
        }

        private void Run()
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try
                {
                    data = _udp.Receive(ref from);
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (SocketException)
                {
                    return;
                }
                Handle(data, from);
            }
        }

        private void Handle(byte[] data, IPEndPoint from)
        {
            ushort cmd = 0;
            if (Packet.DecodeValue(data, 0, ref cmd) == 0)
            {
                return;
            }
            if (cmd == CmdSearch)
            {
                byte[] reply = EncodeSettings();
                _udp.Send(reply, reply.Length, from);
                Console.WriteLine("search from {0}: answered as {1} {2}", from, BitConverter.ToString(Mac), new IPAddress(LocalIP));
            }
            else if (cmd == CmdWrite)
            {
                // A write carries the whole record; the destination MAC names the module.
                byte[] desMac = new byte[6];
                Packet.DecodeValue(data, 2, ref desMac);
                if (!desMac.SequenceEqual(Mac))
                {
                    return;
                }
                com2net written = new com2net();
                written.DecodeValue(data);
                lock (_lock)
                {
                    LocalIP = IPAddress.Parse(written.GetMidIP()).GetAddressBytes();
                    RemoteIP = IPAddress.Parse(written.GetServerIP()).GetAddressBytes();
                    DevID = written.Dev_ID;
                }
                Console.WriteLine("write from {0}: module IP {1}, server IP {2}, device {3}", from, written.GetMidIP(), written.GetServerIP(), written.Dev_ID);
                Written?.Invoke(this);
            }
        }

        /// <summary>
        /// The module's settings in the order com2net.DecodeValue reads them.
        /// </summary>
        public byte[] EncodeSettings()
        {
            List<byte> reply = new List<byte>();
            lock (_lock)
            {
                Packet.EncodeValue(reply, CmdSearch);
                Packet.EncodeValue(reply, new byte[6]);
                Packet.EncodeValue(reply, new byte[] { 0x55, 0xAA });
                Packet.EncodeValue(reply, Mac);
                Packet.EncodeValue(reply, LocalIP);
                Packet.EncodeValue(reply, Mask);
                Packet.EncodeValue(reply, Gateway);
                Packet.EncodeValue(reply, RemoteIP);
                Packet.EncodeValue(reply, LocalPort);
                Packet.EncodeValue(reply, RemotePort);
                Packet.EncodeValue(reply, (byte)7);
                Packet.EncodeValue(reply, (byte)1);
                Packet.EncodeValue(reply, (byte)0);
                Packet.EncodeValue(reply, DevID);
            }
            return reply.ToArray();
        }

        public void Dispose()
        {
            _udp.Close();
        }
    }
}
