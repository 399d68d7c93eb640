// Stand-in for Tftp.Net.TftpServer: listens for TFTP read and write requests (RFC 1350) on a UDP port and hands
// each one to OnReadRequest or OnWriteRequest as a transfer on its own socket.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tftp.Net
{
    public class TftpServer : IDisposable
    {
        public const int DEFAULT_SERVER_PORT = 69;

        private const ushort OP_RRQ = 1;
        private const ushort OP_WRQ = 2;

        private readonly int _port;
        private UdpClient _socket;
        private Thread _thread;
        private volatile bool _running;

        public event TftpServerEventHandler OnReadRequest;
        public event TftpServerEventHandler OnWriteRequest;

        public TftpServer(int port)
        {
            _port = port;
        }

        public TftpServer() : this(DEFAULT_SERVER_PORT)
        {
        }

        /// <summary>Opens the port and starts taking requests.</summary>
        public void Start()
        {
            _socket = new UdpClient(new IPEndPoint(IPAddress.Any, _port));
            _running = true;
            _thread = new Thread(Receive) { IsBackground = true, Name = "TftpServer" };
            _thread.Start();
        }

        private void Receive()
        {
            while (_running)
            {
                IPEndPoint peer = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try
                {
                    data = _socket.Receive(ref peer);
                }
                catch (SocketException)
                {
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                if (data.Length < 4)
                {
                    continue;
                }
                ushort op = (ushort)((data[0] << 8) | data[1]);
                if (op != OP_RRQ && op != OP_WRQ)
                {
                    continue;
                }
                // The request is opcode, file name, 0, mode, 0.
                int end = Array.IndexOf(data, (byte)0, 2);
                if (end < 0)
                {
                    continue;
                }
                // Only the file name is taken; the mode and any option fields after it are
                // ignored. Tftp.Net reads the mode and negotiates options such as the block size.
                string filename = Encoding.ASCII.GetString(data, 2, end - 2);
                var transfer = new TftpTransfer(filename, op == OP_RRQ, peer);
                var handler = op == OP_RRQ ? OnReadRequest : OnWriteRequest;
                if (handler != null)
                {
                    handler(transfer, peer);
                }
                else
                {
                    transfer.Cancel(TftpErrorPacket.AccessViolation);
                }
            }
        }

        public void Dispose()
        {
            _running = false;
            if (_socket != null)
            {
                _socket.Close();
                _socket = null;
            }
        }
    }
}
