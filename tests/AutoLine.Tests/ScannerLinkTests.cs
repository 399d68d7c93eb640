/*
 * Checks that the scanner client hands a peer's short reply to its ReceiveMsg handler unchanged. A
 * loopback listener on a free port accepts the client's connection, writes one reply, and the test
 * polls until the handler has stored it.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace AutoLineTests
{
    /// <summary>
    /// The line's scanner link (ElnoVio.TCPClient) against a plain TCP peer on 127.0.0.1.
    /// </summary>
    public class ScannerLinkTests
    {
        [Fact]
        public void AShortReplyReachesTheListenerAsSent()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            ElnoVio.TCPClient client = new ElnoVio.TCPClient();
            try
            {
                string received = null;
                client.ReceiveMsg += msg => received = msg;
                string message;
                Assert.True(client.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, out message), message);
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    // A true result from Connect is not taken as the link being up; the loop waits
                    // up to 100 × 50 ms = 5 s for IsConnected before the peer writes.
                    for (int i = 0; i < 100 && !client.IsConnected; i++) Thread.Sleep(50);
                    byte[] reply = Encoding.Default.GetBytes("TRAY01\r");
                    peer.GetStream().Write(reply, 0, reply.Length);
                    for (int i = 0; i < 100 && received == null; i++) Thread.Sleep(50);
                    // The trailing carriage return must arrive too, so the reply reaches the
                    // handler with nothing trimmed.
                    Assert.Equal("TRAY01\r", received);
                }
            }
            finally
            {
                client.Close();
                listener.Stop();
            }
        }
    }
}
