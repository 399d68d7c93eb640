/*
 * Starts an in-process BtsServer with one unit holding a tray, then connects a Client to it over
 * loopback. The test steps one bed through a full cycle and, after each command, waits for a PLC
 * data event that shows the new state: close, vacuum on, vacuum off, formation result, then open
 * again. Every wait goes through WaitFor, which reads the shared event queue that the client's
 * OnLineMsg handler fills. The PlusLine tests reuse FreePort and WaitFor.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using Common;
using Network;
using Xunit;

namespace AutoLineTests
{
    /// <summary>
    /// The line's PLC commands through the server (Client.SendBedOpenClose, SendBedCtrl,
    /// SendFormationResult) against the BtsServer stand-in, whose PLC status (0x80CA) follows them.
    /// </summary>
    public class LinePlcCommandTests
    {
        [Fact]
        public void TheBedClosesRunsVacuumTakesTheResultsAndOpensAgain()
        {
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            // FreePort gives a port that was free a moment ago, so tests run side by side do not
            // clash on a fixed port.
            options.Port = FreePort();
            options.Units = 1;
            // A short status period keeps PLC data events arriving often enough for each 20 s wait
            // to see the change.
            options.RtPeriodMs = 200;
            BlockingCollection<NetEvent> events = new BlockingCollection<NetEvent>();
            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                // The tray is placed while holding the device lock, the same lock the test takes
                // later to read the stored results.
                lock (server.Device)
                {
                    server.Device.Plc.PutTray(0, true);
                }
                Client client = new Client("127.0.0.1", null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
                client.Port = options.Port.ToString();
                client.OnLineMsg += e => events.Add(e);
                try
                {
                    client.Start();
                    // The device list must arrive before LookForDev can find the cabinet, so this
                    // wait comes first.
                    Assert.NotNull(WaitFor(events, e => e.MsgType == NetEvent.type.OnGetDevList, 20000));
                    DevType.type devType = (DevType.type)options.DevType;
                    Device dev = null;
                    // The predicate assigns dev as it runs, so the wait ends only once the device
                    // is known and reports material at index 0. dev is therefore non-null for
                    // every later check.
                    Assert.NotNull(WaitFor(events, e => e.MsgType == NetEvent.type.RecPlcData
                        && (dev = client.LookForDev(devType, options.DevID)) != null
                        && dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.haveMaterial, 0), 20000));
                    // The bed starts open, so the close flag seen later must come from the command
                    // below.
                    Assert.False(dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.close, 0));

                    // The final argument false closes bed 1, which shows up as index 0 in the PLC
                    // status flags.
                    client.SendBedOpenClose(devType, options.DevID, 1, false);
                    Assert.NotNull(WaitFor(events, e => e.MsgType == NetEvent.type.RecPlcData
                        && dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.close, 0), 20000));

                    // With HIGH switched on, the reported pressure of slot 0,0 must fall below
                    // zero. Switching it off must bring the pressure back to exactly 0.
                    client.SendBedCtrl(devType, options.DevID, 1, PlcStatus.CtrlType.HIGH, true);
                    Assert.NotNull(WaitFor(events, e => e.MsgType == NetEvent.type.RecPlcData
                        && dev.PlcMiniCellStatus.GetPressure(0, 0) < 0, 20000));
                    client.SendBedCtrl(devType, options.DevID, 1, PlcStatus.CtrlType.HIGH, false);
                    Assert.NotNull(WaitFor(events, e => e.MsgType == NetEvent.type.RecPlcData
                        && dev.PlcMiniCellStatus.GetPressure(0, 0) == 0, 20000));

                    // The three results are sent for bed 1 under 15. The server must both answer
                    // with a FormationResult event and store the array under Results[1][15].
                    client.SendFormationResult(devType, options.DevID, 1, 15, false, new[] { 1, 2, 1 });
                    NetEvent answered = WaitFor(events, e => e.MsgType == NetEvent.type.FormationResult, 20000);
                    Assert.NotNull(answered);
                    lock (server.Device)
                    {
                        Assert.Equal(new[] { 1, 2, 1 }, server.Device.Plc.Results[1][15].ToArray());
                    }
                    // Taking the results must also raise the fixture-finish flag in the next PLC
                    // status.
                    Assert.NotNull(WaitFor(events, e => e.MsgType == NetEvent.type.RecPlcData
                        && dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.FixFinish, 0), 20000));

                    // true opens the bed, so the close flag must clear.
                    client.SendBedOpenClose(devType, options.DevID, 1, true);
                    Assert.NotNull(WaitFor(events, e => e.MsgType == NetEvent.type.RecPlcData
                        && !dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.close, 0), 20000));
                }
                finally
                {
                    // The client is disposed even when an assert fails. The server is stopped by
                    // its using block.
                    client.Dispose();
                }
            }
        }

        /// <summary>
        /// Binding to port 0 lets the OS pick a free loopback port. The listener is stopped at once
        /// so the port can be handed to the server.
        /// </summary>
        internal static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Takes events in order and drops any that do not match, until one matches or the deadline
        /// passes. On timeout it returns null, which callers turn into a failed Assert.NotNull.
        /// </summary>
        internal static NetEvent WaitFor(BlockingCollection<NetEvent> events, Func<NetEvent, bool> match, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            NetEvent e;
            // The remaining time is clamped at 0 because TryTake treats -1 as an endless wait and
            // throws on other negative timeouts. Once the deadline has passed, each call only
            // takes events already queued.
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
