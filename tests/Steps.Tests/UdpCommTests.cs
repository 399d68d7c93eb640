/*
 * Checks a UDP round trip with a loopback socket standing in for the box. UdpComm is pointed at
 * that socket and sends a command. The box echoes a reply to whatever endpoint the command came
 * from. That reply must raise ReceiveEvent with the reply text and the loopback address as the
 * sender.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Common;
using Xunit;

namespace Steps.Tests
{
    /// <summary>
    /// The communication-box link: a command goes to the box set with SetIPEndPoint, and the
    /// box's answer comes back as ReceiveEvent with the box's IP.
    /// </summary>
    public class UdpCommTests
    {
        [Fact]
        public void ACommandReachesTheBoxAndItsAnswerComesBack()
        {
            // Binding to port 0 lets the operating system pick a free port, so parallel runs never
            // collide on a fixed number.
            using (UdpClient box = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // UdpComm is built with the box's port, so its sends to the address set below land
                // on this socket.
                int port = ((IPEndPoint)box.Client.LocalEndPoint).Port;
                UdpComm comm = new UdpComm(port);
                string answer = null;
                string from = null;
                // ReceiveEvent fires on UdpComm's receive side, so the test waits on this event
                // before reading answer and from.
                ManualResetEvent got = new ManualResetEvent(false);
                comm.ReceiveEvent += (text, ip) => { answer = text; from = ip; got.Set(); };
                try
                {
                    comm.SetIPEndPoint("127.0.0.1");
                    comm.Send("AT+VER");

                    // With a 5000 ms timeout, Receive throws instead of blocking forever when the
                    // command never arrives.
                    box.Client.ReceiveTimeout = 5000;
                    IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                    Assert.Equal("AT+VER", Encoding.ASCII.GetString(box.Receive(ref sender)));
                    byte[] reply = Encoding.ASCII.GetBytes("+OK");
                    // The reply goes back to the endpoint captured by Receive, which is UdpComm's
                    // own socket.
                    box.Send(reply, reply.Length, sender);

                    Assert.True(got.WaitOne(5000));
                    Assert.Equal("+OK", answer);
                    Assert.Equal("127.0.0.1", from);
                }
                finally
                {
                    // StopReceive sits in finally so it runs even when an assertion above fails.
                    comm.StopReceive();
                }
            }
        }
    }
}
