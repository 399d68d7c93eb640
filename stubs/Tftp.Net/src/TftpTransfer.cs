// Stand-in for the transfer class of Tftp.Net behind ITftpTransfer: one read (the server sends the stream) or write
// (the server receives into the stream) request, run on its own UDP socket in 512-byte blocks, each acknowledged.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tftp.Net
{
    internal class TftpTransfer : ITftpTransfer
    {
        private const byte OP_DATA = 3;
        private const byte OP_ACK = 4;
        private const byte OP_ERROR = 5;
        /// <summary>
        /// Block size, timeout and retry count are fixed here. Tftp.Net's transfer exposes them as
        /// settable properties and can agree a different block size with the peer.
        /// </summary>
        private const int BLOCK_SIZE = 512;
        private const int TIMEOUT_MS = 5000;
        private const int RETRIES = 5;

        private readonly bool _isRead;
        private readonly IPEndPoint _peer;
        private readonly UdpClient _socket;

        public event TftpProgressHandler OnProgress;
        public event TftpEventHandler OnFinished;
        public event TftpErrorHandler OnError;

        public string Filename { get; private set; }
        public Stream InputOutputStream { get; private set; }

        public TftpTransfer(string filename, bool isRead, IPEndPoint peer)
        {
            Filename = filename;
            _isRead = isRead;
            _peer = peer;
            _socket = new UdpClient(new IPEndPoint(IPAddress.Any, 0));
            _socket.Client.ReceiveTimeout = TIMEOUT_MS;
        }

        public void Start(Stream data)
        {
            InputOutputStream = data;
            new Thread(Run) { IsBackground = true, Name = "TftpTransfer" }.Start();
        }

        public void Cancel(TftpErrorPacket reason)
        {
            byte[] msg = Encoding.ASCII.GetBytes(reason.ErrorMessage);
            byte[] packet = new byte[5 + msg.Length];
            packet[1] = OP_ERROR;
            packet[2] = (byte)(reason.ErrorCode >> 8);
            packet[3] = (byte)reason.ErrorCode;
            Array.Copy(msg, 0, packet, 4, msg.Length);
            try
            {
                _socket.Send(packet, packet.Length, _peer);
            }
            finally
            {
                _socket.Close();
            }
        }

        private void Run()
        {
            try
            {
                bool ok = _isRead ? SendFile() : ReceiveFile();
                if (ok)
                {
                    OnFinished?.Invoke(this);
                }
            }
            catch (Exception ex)
            {
                OnError?.Invoke(this, new TftpTransferError(ex.Message));
            }
            finally
            {
                _socket.Close();
            }
        }

        private bool SendFile()
        {
            long total = InputOutputStream.CanSeek ? InputOutputStream.Length : 0;
            long sent = 0;
            ushort block = 1;
            byte[] buf = new byte[BLOCK_SIZE];
            while (true)
            {
                int n = ReadBlock(buf);
                byte[] packet = new byte[4 + n];
                packet[1] = OP_DATA;
                packet[2] = (byte)(block >> 8);
                packet[3] = (byte)block;
                Array.Copy(buf, 0, packet, 4, n);
                if (!SendAndWait(packet, OP_ACK, block))
                {
                    return false;
                }
                sent += n;
                OnProgress?.Invoke(this, new TftpTransferProgress(sent, total));
                if (n < BLOCK_SIZE)
                {
                    return true;
                }
                block++;
            }
        }

        private int ReadBlock(byte[] buf)
        {
            int n = 0;
            while (n < buf.Length)
            {
                int r = InputOutputStream.Read(buf, n, buf.Length - n);
                if (r <= 0)
                {
                    break;
                }
                n += r;
            }
            return n;
        }

        private bool ReceiveFile()
        {
            long received = 0;
            ushort expected = 1;
            byte[] ack = Ack(0);
            while (true)
            {
                byte[] data = null;
                for (int i = 0; i < RETRIES && data == null; i++)
                {
                    _socket.Send(ack, ack.Length, _peer);
                    data = Wait(OP_DATA, expected);
                }
                if (data == null)
                {
                    return false;
                }
                int n = data.Length - 4;
                InputOutputStream.Write(data, 4, n);
                received += n;
                OnProgress?.Invoke(this, new TftpTransferProgress(received, 0));
                ack = Ack(expected);
                if (n < BLOCK_SIZE)
                {
                    _socket.Send(ack, ack.Length, _peer);
                    return true;
                }
                expected++;
            }
        }

        private static byte[] Ack(ushort block)
        {
            return new byte[] { 0, OP_ACK, (byte)(block >> 8), (byte)block };
        }

        private bool SendAndWait(byte[] packet, ushort op, ushort block)
        {
            for (int i = 0; i < RETRIES; i++)
            {
                _socket.Send(packet, packet.Length, _peer);
                if (Wait(op, block) != null)
                {
                    return true;
                }
            }
            OnError?.Invoke(this, new TftpTransferError("Timeout"));
            return false;
        }

        /// <summary>
        /// Waits for a packet of the peer with this opcode and block number; null on timeout. An error packet from
        /// the peer ends the transfer with OnError.
        /// </summary>
        private byte[] Wait(ushort op, ushort block)
        {
            DateTime until = DateTime.Now.AddMilliseconds(TIMEOUT_MS);
            while (DateTime.Now < until)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try
                {
                    data = _socket.Receive(ref from);
                }
                catch (SocketException)
                {
                    return null;
                }
                if (!from.Equals(_peer) || data.Length < 4)
                {
                    continue;
                }
                ushort gotOp = (ushort)((data[0] << 8) | data[1]);
                ushort gotBlock = (ushort)((data[2] << 8) | data[3]);
                if (gotOp == OP_ERROR)
                {
                    string msg = Encoding.ASCII.GetString(data, 4, Math.Max(0, data.Length - 5));
                    throw new IOException(gotBlock + " - " + msg);
                }
                if (gotOp == op && gotBlock == block)
                {
                    return data;
                }
            }
            return null;
        }
    }
}
