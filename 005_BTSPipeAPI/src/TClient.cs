// Own code for the TCP server TCPApiManager listens with (no library in the repository or the
// registry provides it): one connected client.
using System.Net;
using System.Net.Sockets;

namespace BTS.PipeAPI
{
    public class TClient
    {
        public TClient(TcpClient tcp)
        {
            Tcp = tcp;
            EndPoint = tcp.Client.RemoteEndPoint as IPEndPoint;
        }

        public TcpClient Tcp { get; private set; }

        public IPEndPoint EndPoint { get; private set; }

        public override string ToString()
        {
            return EndPoint != null ? EndPoint.ToString() : base.ToString();
        }
    }
}
