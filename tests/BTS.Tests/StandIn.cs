/*
 * Starts a BtsServer on a free loopback port with one unit and a 200 ms real-time period, then a
 * Network.Client connected to it. Every online message the client raises is queued in Events.
 * WaitFor takes events until one matches, so any events that don't match are dropped for good.
 * Dispose closes the client before the server.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using Network;

namespace BTS.Tests
{
    /// <summary>
    /// The BtsServer stand-in on a free port of 127.0.0.1 with a Network.Client logged in to it.
    /// </summary>
    internal sealed class StandIn : IDisposable
    {
        public readonly BtsServer.ServerOptions Options = new BtsServer.ServerOptions();
        public readonly BlockingCollection<NetEvent> Events = new BlockingCollection<NetEvent>();
        public readonly BtsServer.BtsServer Server;
        public readonly Client Client;

        public StandIn() : this(null)
        {
        }

        /// <summary>A stand-in whose options (device type ...) the test sets first.</summary>
        public StandIn(Action<BtsServer.ServerOptions> setup)
        {
            // Binding port 0 makes the system choose a free port. The listener stops at once so
            // the server can bind that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Options.Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Options.Units = 1;
            Options.RtPeriodMs = 200;
            // setup runs after the defaults, so it can change the port, units or period before the
            // server starts.
            if (setup != null) setup(Options);
            Server = new BtsServer.BtsServer(Options);
            Server.Start();
            Client = new Client("127.0.0.1", null, Common.Version.ClientVersion.VerGuaDanFlgNormal, false);
            Client.Port = Options.Port.ToString();
            Client.OnLineMsg += e => Events.Add(e);
            Client.Start();
        }

        public NetEvent WaitFor(Func<NetEvent, bool> match, int timeoutMs = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            NetEvent e;
            // Each TryTake waits only for the time left until end, never less than zero. When that
            // time runs out TryTake returns false and WaitFor returns null.
            while (Events.TryTake(out e, Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds)))
            {
                if (match(e))
                {
                    return e;
                }
            }
            return null;
        }

        public void Dispose()
        {
            Client.Dispose();
            Server.Dispose();
        }
    }
}
