/*
 * Runs Network.Client against an in-process BtsServer on the loopback address, and separately
 * checks ServerSocket's close notice. The OnLineMsg handler puts each client event into a
 * BlockingCollection. WaitFor takes events in arrival order until one matches and drops the rest,
 * so each wait must name an event that comes after the one before it. The main test keeps this
 * order: start the server, start the client, wait for the device list and channel map, read the
 * channels, then send a start and a stop and watch the channel's state.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Common;
using Network;
using Xunit;

namespace Network.Tests
{
    /// <summary>
    /// The client's job from the server's side: Network.Client connects to the BtsServer
    /// stand-in on 127.0.0.1, logs in, gets the device with its channels, receives the
    /// channels' real-time data, and starts a step on a channel and stops it.
    /// </summary>
    public class ClientServerTests
    {
        /// <summary>
        /// Binds a listener to port 0 so the system picks an unused loopback port, reads the number
        /// it got, and stops the listener so the code under test can bind that port.
        /// </summary>
        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void ClientLogsInGetsTheDeviceAndRunsAStepOnAChannel()
        {
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            options.Port = FreePort();
            options.Units = 1;
            options.RtPeriodMs = 200;
            // A thread-safe queue, filled from the client's side by the OnLineMsg handler and
            // drained on the test thread by WaitFor.
            BlockingCollection<NetEvent> events = new BlockingCollection<NetEvent>();

            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                Client client = new Client("127.0.0.1", null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
                // The port is set before Start, so the client connects to this server's port.
                client.Port = options.Port.ToString();
                client.OnLineMsg += e => events.Add(e);
                try
                {
                    client.Start();

                    // The device list, then the device's channel map, then data for its channels.
                    Assert.NotNull(WaitFor(events, e => e.MsgType == NetEvent.type.OnGetDevList, 20000));
                    Assert.NotNull(WaitFor(events, e => e.MsgType == NetEvent.type.updateChlMap, 20000));
                    Assert.True(client.Connected);

                    DevType.type devType = (DevType.type)options.DevType;
                    List<Channel> channels = client.LookForChls(devType, options.DevID);
                    Assert.Equal(8, channels.Count);
                    Assert.All(channels, c => Assert.True(c.IsOnline));
                    // The device's lower machine (unit 1) keeps its language under its index.
                    Assert.Equal(SysConfigParam.Language_Tpye.Normal, client.LookForDev(devType, options.DevID).XwjLanguage[0]);

                    NetEvent rt = WaitFor(events, e => e.MsgType == NetEvent.type.RecRtData
                        && ((List<Channel>)e.Msg1).Count > 0, 20000);
                    Assert.NotNull(rt);
                    List<Channel> received = (List<Channel>)rt.Msg1;
                    Assert.All(received, c => Assert.Contains(c, channels));

                    // A charge step started on the first channel runs there, then stops.
                    Channel chl = channels.OrderBy(c => c.ChlID).First();
                    // The step has one CCChg item with current, cutoff voltage and time limits.
                    // The barcode names the chosen channel by device type, device, unit and
                    // channel IDs and is the start's only target.
                    Step step = new Step();
                    StepItem item = new StepItem();
                    item.StepID = 1;
                    item.StepTypee = StepType.type.CCChg;
                    item.Limit.limitCurr = "1000";
                    item.Limit.cutoffVolt = "4200";
                    item.Limit.limitTime = "3600";
                    step.ListStep.Add(item);
                    BarcodeDefine barcode = new BarcodeDefine();
                    barcode.DevType = (byte)chl.DevType;
                    barcode.DevID = chl.DevID;
                    barcode.UnitID = chl.UnitID;
                    barcode.ChlID = chl.ChlID;
                    client.SendStartStep(chl.DevType, chl.DevID, step, new List<BarcodeDefine> { barcode });
                    Assert.NotNull(WaitFor(events, e => e.MsgType == NetEvent.type.successSendStart, 20000));
                    // The predicate reads chl, not the event, so it passes on the first real-time
                    // event after the client has marked that channel as testing with a test time
                    // above zero.
                    Assert.NotNull(WaitFor(events, e => e.MsgType == NetEvent.type.RecRtData
                        && chl.WorkType == (uint)BTSPLUS.TChStatus.esTesting && chl.TestTime > 0, 20000));

                    client.SendStop(new List<Channel> { chl }, false);
                    // After the stop, chl must reach esPause, again read from the object the
                    // client updates.
                    Assert.NotNull(WaitFor(events, e => e.MsgType == NetEvent.type.RecRtData
                        && chl.WorkType == (uint)BTSPLUS.TChStatus.esPause, 20000));
                }
                finally
                {
                    // Disposed in finally so the client's connection ends even when an assertion
                    // throws, before the using block disposes the server.
                    client.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the first queued event that satisfies match, or null once timeoutMs has passed.
        /// Each non-matching event is removed and lost, so later waits see only newer events.
        /// </summary>
        private static NetEvent WaitFor(BlockingCollection<NetEvent> events, Func<NetEvent, bool> match, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            NetEvent e;
            // The remaining time is worked out again on each pass and clamped at 0. TryTake treats
            // -1 as an infinite wait and throws on other negatives, while 0 takes only an event
            // already queued.
            while (events.TryTake(out e, Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds)))
            {
                if (match(e))
                {
                    return e;
                }
            }
            return null;
        }

        /// <summary>
        /// One peer connects and then closes; CloseSocket must fire exactly once for that
        /// connection.
        /// </summary>
        [Fact]
        public void TheApiSocketTellsOnceOfAConnectionItsPeerClosed()
        {
            int port = FreePort();
            ServerSocket server = new ServerSocket(port.ToString());
            int closed = 0;
            server.CloseSocket += so => Interlocked.Increment(ref closed);
            try
            {
                using (TcpClient peer = new TcpClient())
                {
                    peer.Connect(IPAddress.Loopback, port);
                    // The pause lets the server accept the connection before disposing the
                    // TcpClient closes it.
                    Thread.Sleep(300);
                }
                DateTime until = DateTime.Now.AddSeconds(5);
                // Polls every 50 ms, for up to 5 s, until the first close is counted.
                while (closed == 0 && DateTime.Now < until)
                {
                    Thread.Sleep(50);
                }
                // Waits another 500 ms so that a second CloseSocket for the same connection would
                // be counted before the check.
                Thread.Sleep(500);
                Assert.Equal(1, closed);
            }
            finally
            {
                server.Dispose();
            }
        }
    }
}
