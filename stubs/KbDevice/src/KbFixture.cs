// Stands in for the KB line's fixture device (TCP 8100) that KbClient talks to in text: it tells
// the client the tray it holds ("Inf:SN=...,Count=...,Mode=...,(channel flags)"), that the test may
// start ("TestStart"), that it is over ("TestOver:IsOver"), that it wants the test data
// ("TestData:Require"), and its reset and emergency stop ("Fixture:Reset", "Fixture:EMG"). The
// client's keep-alive ("TestConnect") is answered with the same word; any other text it sends is
// kept as it came.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace KbDevice
{
    public class KbFixture : IDisposable
    {
        public const string KeepAlive = "TestConnect";

        private readonly TcpListener _listener;
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private volatile bool _running;

        /// <summary>
        /// What the clients sent besides keep-alives, in order.
        /// </summary>
        public readonly List<string> Received = new List<string>();

        /// <summary>
        /// Raised for each text a client sent (keep-alives too).
        /// </summary>
        public event Action<string> TextReceived;

        public KbFixture(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        public int ClientCount
        {
            get
            {
                lock (_clients)
                {
                    return _clients.Count;
                }
            }
        }

        public void Start()
        {
            _listener.Start();
            _running = true;
            new Thread(AcceptLoop) { IsBackground = true, Name = "KbDevice accept" }.Start();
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
                lock (_clients)
                {
                    _clients.Add(tcp);
                }
                new Thread(() => ReceiveLoop(tcp)) { IsBackground = true, Name = "KbDevice client" }.Start();
            }
        }

        private void ReceiveLoop(TcpClient tcp)
        {
            byte[] buf = new byte[4096];
            try
            {
                NetworkStream stream = tcp.GetStream();
                int n;
                while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                {
                    string text = Encoding.UTF8.GetString(buf, 0, n);
                    if (text.IndexOf(KeepAlive, StringComparison.Ordinal) != -1)
                    {
                        Write(tcp, KeepAlive);
                    }
                    else
                    {
                        lock (Received)
                        {
                            Received.Add(text);
                        }
                    }
                    TextReceived?.Invoke(text);
                }
            }
            catch (Exception)
            {
            }
            lock (_clients)
            {
                _clients.Remove(tcp);
            }
            tcp.Close();
        }

        /// <summary>
        /// A tray put on the fixture: its SN, the mode it runs in and, per channel, whether a cell
        /// sits there (true) or not.
        /// </summary>
        public void PutTray(string sn, string mode, bool[] cells)
        {
            StringBuilder flags = new StringBuilder();
            foreach (bool c in cells)
            {
                flags.Append(c ? '1' : '0');
            }
            Send(string.Format("Inf:SN={0},Count={1},Mode={2},Chl=({3})", sn, cells.Length, mode, flags));
        }

        public void StartTest()
        {
            Send("TestStart");
        }

        public void TestOver()
        {
            Send("TestOver:IsOver");
        }

        public void RequireData()
        {
            Send("TestData:Require");
        }

        public void Reset()
        {
            Send("Fixture:Reset");
        }

        public void EmergencyStop()
        {
            Send("Fixture:EMG");
        }

        /// <summary>
        /// Sends a message to every connected client.
        /// </summary>
        public void Send(string message)
        {
            List<TcpClient> now;
            lock (_clients)
            {
                now = new List<TcpClient>(_clients);
            }
            foreach (TcpClient tcp in now)
            {
                Write(tcp, message);
            }
        }

        private static void Write(TcpClient tcp, string message)
        {
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(message);
                tcp.GetStream().Write(data, 0, data.Length);
            }
            catch (Exception)
            {
            }
        }

        public void Dispose()
        {
            _running = false;
            try
            {
                _listener.Stop();
            }
            catch (SocketException)
            {
            }
            lock (_clients)
            {
                foreach (TcpClient tcp in _clients)
                {
                    tcp.Close();
                }
                _clients.Clear();
            }
        }
    }
}
