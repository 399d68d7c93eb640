/*
 * Tests the binary MC-3E request builders and the McCommand reply parser against an McServer on a
 * free loopback port. The constructor starts the server, connects a TcpNega client and waits until
 * it is connected. Exchange sends one request and gathers the reply bytes that the client's
 * receive callback appends to a shared buffer. A write followed by a block read checks where the
 * words land and their byte order. A malformed read checks the error end code.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using AutoLineLogistics.Offer.Plc.MitsubiShiPLC;
using Common;
using PlcServer;
using Xunit;

namespace AutoLineTests
{
    /// <summary>
    /// The Plus line's MC-3E client (McProtocolBinary, McCommand over TcpNega) against the PLC
    /// stand-in on 127.0.0.1.
    /// </summary>
    public class McProtocolTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the server pick a free port, which is read from _plc.Port after Start.
        /// </summary>
        private readonly McServer _plc = new McServer(0);
        private readonly TcpNega _client;
        /// <summary>
        /// The receive callback may deliver a reply in more than one piece, so the pieces are
        /// appended here under a lock and read back as a whole.
        /// </summary>
        private readonly List<byte> _received = new List<byte>();
        private readonly AutoResetEvent _gotReply = new AutoResetEvent(false);

        public McProtocolTests()
        {
            _plc.Start();
            _client = new TcpNega("127.0.0.1", _plc.Port);
            _client.ClientAppEvent += msg =>
            {
                lock (_received)
                {
                    _received.AddRange(msg);
                }
                _gotReply.Set();
            };
            _client.StartRecv();
            DateTime until = DateTime.Now.AddSeconds(5);
            // Connecting runs on the receive thread, so the constructor polls IsTcpConnect for up
            // to 5 s before any test sends.
            while (!_client.IsTcpConnect && DateTime.Now < until)
            {
                Thread.Sleep(10);
            }
            Assert.True(_client.IsTcpConnect);
        }

        public void Dispose()
        {
            // The receive thread is stopped before the server so the client does not keep reading
            // from a closed peer.
            _client.StopRecvThread();
            _plc.Stop();
        }

        /// <summary>
        /// The buffer is cleared first so only this request's reply is returned. The wait ends on
        /// the first piece, and the short sleep gives any later pieces time to arrive before the
        /// copy is taken.
        /// </summary>
        private byte[] Exchange(byte[] request)
        {
            lock (_received)
            {
                _received.Clear();
            }
            _client.Send(request);
            Assert.True(_gotReply.WaitOne(5000), "no reply from the PLC");
            Thread.Sleep(50);
            lock (_received)
            {
                return _received.ToArray();
            }
        }

        [Fact]
        public void WrittenResultWordsAreReadBackFromTheDRegisters()
        {
            // SendResult writes each channel's result and the constant 8 from D718 on.
            byte[] write = McProtocolBinary.WriteDeviceBlock(PLCDeviceType.D, 718, 4, new int[] { 1, 8, 2, 8 });
            McCommand reply = new McCommand(McFrame.MC3E);
            // SetResponse returns the end code, 0 here, and a write reply carries no data.
            Assert.Equal(0, reply.SetResponse(Exchange(write)));
            Assert.Empty(reply.Response);
            // The words go to D718 upward in order, 1, 8, 2, 8, so D720 holds the third word, 2.
            Assert.Equal((ushort)2, _plc.GetWord((int)PLCDeviceType.D, 720));

            // PlcState polls D700.. and reads the words little-endian.
            _plc.SetWord((int)PLCDeviceType.D, 700, 0x1234);
            // 22 words from D700 cover D700 to D721, which includes the four words written above.
            byte[] read = McProtocolBinary.ReadDeviceBlock(PLCDeviceType.D, 700, 22);
            Assert.Equal(0, reply.SetResponse(Exchange(read)));
            // Worked offsets: 22 words × 2 bytes = 44. Word D700 is at byte 0, and D718 is word
            // 18, at byte 36, holding 1. D719 is at byte 38, holding 8.
            Assert.Equal(44, reply.Response.Length);
            Assert.Equal(0x1234, BitConverter.ToInt16(reply.Response, 0));
            Assert.Equal(1, BitConverter.ToInt16(reply.Response, 36));
            Assert.Equal(8, BitConverter.ToInt16(reply.Response, 38));
        }

        [Fact]
        public void AnAbnormalEndLeavesNoData()
        {
            // A device the PLC does not keep is answered with an error end code.
            byte[] read = new McCommand(McFrame.MC3E).SetCommand(0x0401, 0, new byte[] { 0, 0, 0, 0x01, 1, 0 });
            McCommand reply = new McCommand(McFrame.MC3E);
            // A non-zero end code must leave Response empty, so callers never read data from a
            // failed request.
            Assert.Equal(McServer.EndCodeDeviceError, reply.SetResponse(Exchange(read)));
            Assert.Empty(reply.Response);
        }
    }
}
