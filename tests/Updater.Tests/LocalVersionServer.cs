/*
 * Runs an HttpListener on a free loopback port with a background thread that answers requests one
 * at a time. Each request's URL is recorded in Requests, then the handler's bytes are sent as the
 * body. Tests set GlobalCache.ServerHost to Host so the updater's calls land here, then read
 * Requests to check what was asked.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Updater.Tests
{
    /// <summary>
    /// A version server on 127.0.0.1 for the tests: answers each request with what the test's handler gives
    /// for its path and query, and keeps the URLs it was asked for.
    /// </summary>
    internal sealed class LocalVersionServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<HttpListenerRequest, byte[]> _handler;
        private readonly Thread _thread;

        public List<Uri> Requests { get; } = new List<Uri>();

        public string Host { get; }

        public LocalVersionServer(Func<HttpListenerRequest, byte[]> handler)
        {
            _handler = handler;
            // A TcpListener on port 0 obtains a free port from the operating system and is stopped
            // at once so HttpListener can register the same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Host = "127.0.0.1:" + port;
            _listener.Prefixes.Add("http://" + Host + "/");
            _listener.Start();
            // As a background thread, a loop still blocked in GetContext does not keep the test
            // process alive.
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    // GetContext blocks until a request arrives; Stop and Close in Dispose make it
                    // throw, and the catch then ends the loop.
                    ctx = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                // Requests is written on this thread and read by the test thread, hence the lock
                // around the add.
                lock (Requests)
                {
                    Requests.Add(ctx.Request.Url);
                }
                // A null from the handler is sent as an empty body, and the length is set before
                // any byte is written.
                byte[] body = _handler(ctx.Request) ?? new byte[0];
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                // Closing the output stream completes the response, which lets the caller's
                // request return.
                ctx.Response.OutputStream.Close();
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            _listener.Close();
        }
    }
}
