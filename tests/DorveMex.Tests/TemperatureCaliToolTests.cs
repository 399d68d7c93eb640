/*
 * Accepts TemperatureCaliTool's connection on loopback port 8080, sends a set point of 25.37 and
 * checks the exact ten bytes the tool writes.
 */
using System.Net;
using System.Net.Sockets;
using Common;
using Common.Cail;
using Common.Log;
using DorveMex.BLL;
using Xunit;

namespace DorveMex.Tests
{
    public class TemperatureCaliToolTests
    {
        private class NoTip : ITipLog
        {
            public void SendTip(Leaver leaver, string strMsg)
            {
            }
        }

        [Fact]
        public void SetPointReachesTheToolAsItsFrame()
        {
            // The tool listens on TCP 8080; this listener stands for it on 127.0.0.1.
            TcpListener tool = new TcpListener(IPAddress.Loopback, 8080);
            tool.Start();
            TemperatureCaliTool caliTool = new TemperatureCaliTool(new CaliSystemConfig(), new NoTip());
            try
            {
                Assert.True(caliTool.Connect("127.0.0.1"));
                using (TcpClient peer = tool.AcceptTcpClient())
                {
                    // 25.37 times 100 is 2537, which is 0x09E9, so the bytes 0x09 and 0xE9 are
                    // expected in that order.
                    caliTool.SetTempValue(25.37);

                    byte[] frame = new byte[10];
                    int n = 0;
                    NetworkStream stream = peer.GetStream();
                    stream.ReadTimeout = 5000;
                    // Read can return fewer bytes than asked for, so the loop keeps reading until
                    // all ten have arrived; ReadTimeout 5000 makes a missing frame fail instead of
                    // blocking forever.
                    while (n < frame.Length)
                    {
                        n += stream.Read(frame, n, frame.Length - n);
                    }
                    // 01 03 00, inner probe 3, 2537 hundredths in network order, zero padding.
                    Assert.Equal(new byte[] { 0x01, 0x03, 0x00, 0x03, 0x00, 0x00, 0x09, 0xE9, 0x00, 0x00 }, frame);
                }
            }
            finally
            {
                // Close and Stop run even when the read times out.
                caliTool.Close();
                tool.Stop();
            }
        }
    }
}
