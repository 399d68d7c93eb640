/*
 * Connects a Network.Client to a BtsServer on a free loopback port and sends calibration occupy
 * and check-occupy commands directly through the client. After each command the test waits for a
 * CaliOk event. The occupancy the client then reports for each channel is compared with the bit
 * masks sent, first when channels are taken and then when one is given back.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Common;
using Common.Cail;
using Xunit;

namespace Network.Tests
{
    /// <summary>
    /// Calibration frames the client sends through the server (CmdSendCailMsg) and the middle
    /// machine's answers: channels taken for calibration, then the question which channels are taken.
    /// </summary>
    public class CalibrationServerTests
    {
        [Fact]
        public void ChannelsTakenForCalibrationAreReportedTakenAndFreeAgainWhenGivenBack()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            options.Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            options.Units = 1;
            BlockingCollection<NetEvent> events = new BlockingCollection<NetEvent>();
            // The server's DevType is cast to the enum so the client's lookups name the device the
            // server reports.
            DevType.type devType = (DevType.type)options.DevType;

            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                Client client = new Client("127.0.0.1", null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
                client.Port = options.Port.ToString();
                client.OnLineMsg += e => events.Add(e);
                try
                {
                    client.Start();
                    Assert.NotNull(WaitFor(events, e => e.MsgType == NetEvent.type.updateChlMap));

                    // Real channels 0 and 2 taken, then the question: a set bit is a taken channel.
                    client.CailZWJOccupy(devType, options.DevID, 1, new Dictionary<int, byte> { { 0, 0x05 } }, new CailMessage());
                    Assert.NotNull(WaitFor(events, e => e.MsgType == NetEvent.type.CaliOk));
                    // The check-occupy reply is what updates the client's per-channel IsOccupy
                    // values that the following asserts read.
                    client.CailZWJCheckOccupy(devType, options.DevID, new CailMessage());
                    Assert.NotNull(WaitFor(events, e => e.MsgType == NetEvent.type.CaliOk));
                    Assert.True(client.GetCailChannel(devType, options.DevID, 0).IsOccupy);
                    Assert.False(client.GetCailChannel(devType, options.DevID, 1).IsOccupy);
                    Assert.True(client.GetCailChannel(devType, options.DevID, 2).IsOccupy);

                    // Channel 0 given back: a cleared bit marks it free again.
                    client.CailZWJOccupy(devType, options.DevID, 0, new Dictionary<int, byte> { { 0, 0x01 } }, new CailMessage());
                    Assert.NotNull(WaitFor(events, e => e.MsgType == NetEvent.type.CaliOk));
                    client.CailZWJCheckOccupy(devType, options.DevID, new CailMessage());
                    Assert.NotNull(WaitFor(events, e => e.MsgType == NetEvent.type.CaliOk));
                    Assert.False(client.GetCailChannel(devType, options.DevID, 0).IsOccupy);
                    Assert.True(client.GetCailChannel(devType, options.DevID, 2).IsOccupy);
                }
                finally
                {
                    client.Dispose();
                }
            }
        }

        /// <summary>
        /// Takes events until one matches and returns it, or returns null once a 20 s deadline
        /// passes; each TryTake is given the time left, clamped at zero. Events that don't match
        /// are consumed, so a later wait can't see them.
        /// </summary>
        private static NetEvent WaitFor(BlockingCollection<NetEvent> events, Func<NetEvent, bool> match)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            NetEvent e;
            while (events.TryTake(out e, Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds)))
            {
                if (match(e))
                {
                    return e;
                }
            }
            return null;
        }
    }
}
