// Own code for the TCP server TCPApiManager listens with (no library in the repository or the
// registry provides it): listens on ServerIp:ServerPort (an empty address: every address), reads
// each client on its own thread and hands every read on through OnRecevice; SendData answers a
// client.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// Start opens the listener and one background accept thread. Each client then gets its own
    /// background reader, which raises OnRecevice for every Read and, when the stream ends or
    /// fails, removes the client and closes it.
    /// </summary>
    public class PPTcpServer
    {
        private TcpListener _listener;
        /// <summary>
        /// Shared by the accept thread, the reader threads and Stop. Every access locks the list
        /// itself.
        /// </summary>
        private readonly List<TClient> _clients = new List<TClient>();
        /// <summary>
        /// Marked volatile so the accept thread sees Stop's false without taking a lock.
        /// </summary>
        private volatile bool _running;

        public string ServerIp { get; set; } = "";

        public int ServerPort { get; set; }

        public event EventHandler<TcpServerReceviceaEventArgs> OnRecevice;

        public void Start()
        {
            // An empty or whitespace address binds to every interface. Any other text must parse
            // as an IP address, or Parse throws.
            IPAddress ip = string.IsNullOrWhiteSpace(ServerIp) ? IPAddress.Any : IPAddress.Parse(ServerIp);
            _listener = new TcpListener(ip, ServerPort);
            _listener.Start();
            _running = true;
            Thread accept = new Thread(AcceptLoop);
            accept.IsBackground = true;
            accept.Start();
        }

        public void Stop()
        {
            _running = false;
            // Stopping the listener makes a blocked AcceptTcpClient throw, and the accept loop
            // then returns.
            _listener?.Stop();
            lock (_clients)
            {
                foreach (TClient c in _clients)
                {
                    // Closing makes each reader's Read end or fail. Each reader thread then
                    // removes its client from a list that is already empty.
                    c.Tcp.Close();
                }
                _clients.Clear();
            }
        }

        public void SendData(TClient client, byte[] data)
        {
            // Locking the client keeps two callers' bytes from interleaving on one stream. The
            // reader thread does not take this lock.
            lock (client)
            {
                // Write exceptions, for example on a client that has gone, reach the caller.
                client.Tcp.GetStream().Write(data, 0, data.Length);
            }
        }

        private void AcceptLoop()
        {
            while (_running)
            {
                TcpClient tcp;
                try
                {
                    tcp = _listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                TClient client = new TClient(tcp);
                lock (_clients)
                {
                    _clients.Add(client);
                }
                Thread read = new Thread(() => ReadLoop(client));
                read.IsBackground = true;
                read.Start();
            }
        }

        private void ReadLoop(TClient client)
        {
            // One 64 KiB buffer per client. A read returns whatever has arrived, so one message
            // may span several events, or several messages may share one.
            byte[] buf = new byte[65536];
            try
            {
                NetworkStream stream = client.Tcp.GetStream();
                int n;
                // Read returns 0 when the client closes its side, which ends the loop.
                while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                {
                    // The bytes are copied so the handler keeps its own array while buf is reused
                    // by the next Read.
                    byte[] data = new byte[n];
                    Array.Copy(buf, data, n);
                    // Handlers run on this reader thread. An exception thrown by a handler ends
                    // this client's loop through the catch below.
                    OnRecevice?.Invoke(this, new TcpServerReceviceaEventArgs(client, data));
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("PPTcpServer {0}: {1}", client, e.Message));
            }
            lock (_clients)
            {
                _clients.Remove(client);
            }
            client.Tcp.Close();
        }
    }
}
