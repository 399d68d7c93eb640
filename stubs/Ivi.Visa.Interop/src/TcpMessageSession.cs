// Stand-in for a VISA LAN session of the VISA COM interop (no registry serves it): SCPI text over TCP.
using System.Net.Sockets;
using System.Text;

namespace Ivi.Visa.Interop
{
    internal class TcpMessageSession : IMessage
    {
        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private readonly char _termChar;

        public TcpMessageSession(string host, int port, int timeout, char termChar)
        {
            _client = new TcpClient();
            _client.Connect(host, port);
            _client.ReceiveTimeout = timeout;
            _stream = _client.GetStream();
            _termChar = termChar;
        }

        public void Clear()
        {
            while (_client.Available > 0)
            {
                byte[] buf = new byte[_client.Available];
                _stream.Read(buf, 0, buf.Length);
            }
        }

        public void Close()
        {
            _stream.Close();
            _client.Close();
        }

        public void WriteString(string data)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(data);
            _stream.Write(bytes, 0, bytes.Length);
        }

        public string ReadString(int count)
        {
            StringBuilder sb = new StringBuilder();
            while (sb.Length < count)
            {
                int b = _stream.ReadByte();
                // A reply ended by CR LF read up to CR leaves its LF for the next read: skipped.
                if (b == '\n' && sb.Length == 0 && _termChar != '\n')
                {
                    continue;
                }
                if (b < 0 || b == _termChar || b == '\n')
                {
                    break;
                }
                sb.Append((char)b);
            }
            return sb.ToString();
        }
    }
}
