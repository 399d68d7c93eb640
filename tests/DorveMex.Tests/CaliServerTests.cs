/*
 * Starts a BtsServer on a free loopback port and connects a Network.Client to it. After waiting
 * for the channel-map update, the test drives a CaliCommunicateThread with task ID 7 over that
 * client. It occupies channels with mask 0x02 on byte 0, then asks which channels are taken.
 * Through the task, bit 1 of the mask is expected to read back as channel 2 taken and channel 1
 * free.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Common;
using Common.Cail;
using DorveMex.BLL;
using Network;
using Xunit;

namespace DorveMex.Tests
{
    /// <summary>
    /// A calibration task's commands to a device through the server (the BtsServer stand-in): each
    /// waits for its own answer, which the client routes back by the task's and command's IDs.
    /// </summary>
    public class CaliServerTests
    {
        [Fact]
        public void ACalibrationTaskTakesABoxsChannelsAndFindsThemTaken()
        {
            // Binding port 0 lets the OS pick a free port; the listener is stopped at once so the
            // server can bind that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            BtsServer.ServerOptions options = new BtsServer.ServerOptions();
            options.Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            options.Units = 1;
            DevType.type devType = (DevType.type)options.DevType;
            BlockingCollection<NetEvent> events = new BlockingCollection<NetEvent>();

            using (BtsServer.BtsServer server = new BtsServer.BtsServer(options))
            {
                server.Start();
                Client client = new Client("127.0.0.1", null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
                client.Port = options.Port.ToString();
                client.OnLineMsg += e => events.Add(e);
                try
                {
                    client.Start();
                    NetEvent e;
                    DateTime end = DateTime.Now.AddSeconds(20);
                    do
                    {
                        // Each wait gets the time left until one shared 20 s deadline, clamped at
                        // zero, so the loop fails once the deadline passes; events that come
                        // before updateChlMap are skipped.
                        Assert.True(events.TryTake(out e, Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds)));
                    }
                    while (e.MsgType != NetEvent.type.updateChlMap);

                    CaliCommunicateThread task = new CaliCommunicateThread(new List<Client> { client }, 7);
                    Device dev = client.LookForDev(devType, options.DevID);
                    CailBox box = client.GetCailBox(devType, options.DevID, 0);

                    // Both calls must be answered with ack before the occupancy read by the next
                    // lines is meaningful.
                    Assert.Equal(CailEnum.Reply.ack, task.ZWJOccupy(box, 1, new Dictionary<int, byte> { { 0, 0x02 } }));
                    Assert.Equal(CailEnum.Reply.ack, task.ZWJCheckOccupy(dev));
                    Assert.True(task.GetCailChannel(box, 2).IsOccupy);
                    Assert.False(task.GetCailChannel(box, 1).IsOccupy);
                }
                finally
                {
                    // The client is disposed inside the server's using block, so the connection
                    // closes before the server stops.
                    client.Dispose();
                }
            }
        }
    }
}
