// Stands in for the line's tray code scanner (a device, not in this repository: a Keyence barcode reader). It
// reads the reader's command text on TCP, each command ending with "\r": "LON" (read) answers the next tray code
// and "\r", or "ERROR\r" when it has none to give; "LOFF" (stop reading) gets no answer; any other command
// answers "ER,<command>,00\r". It also answers the reader search of the reader SDK: a UDP "SEARCH" on the
// search port gets "<model>,<name>".
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CodeScanner
{
    public class CodeScanner : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly UdpClient _search;
        private readonly Func<string> _nextCode;
        private readonly string _model;
        private readonly string _name;
        private readonly List<TcpClient> _clients = new List<TcpClient>();

        /// <summary>Every command taken, in order.</summary>
        public List<string> Commands { get; } = new List<string>();

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        /// <param name="nextCode">the code the reader sees when a read is asked (null or empty: nothing read)</param>
        /// <param name="searchPort">UDP port of the reader search (0: no search answer)</param>
        public CodeScanner(IPAddress ip, int port, int searchPort, Func<string> nextCode, string model, string name)
        {
            _nextCode = nextCode;
            _model = model;
            _name = name;
            _listener = new TcpListener(ip, port);
            if (searchPort > 0)
            {
                _search = new UdpClient(new IPEndPoint(IPAddress.Any, searchPort));
            }
        }

        public void Start()
        {
            _listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
            if (_search != null)
            {
                new Thread(SearchLoop) { IsBackground = true }.Start();
            }
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (_clients)
                {
                    _clients.Add(client);
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                StringBuilder command = new StringBuilder();
                byte[] buffer = new byte[1024];
                int n;
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    foreach (char c in Encoding.ASCII.GetString(buffer, 0, n))
                    {
                        if (c == '\r' || c == '\n')
                        {
                            string text = command.ToString().Trim();
                            command.Clear();
                            if (text.Length == 0) continue;
                            string answer = Answer(text);
                            if (answer != null)
                            {
                                byte[] data = Encoding.ASCII.GetBytes(answer);
                                stream.Write(data, 0, data.Length);
                            }
                        }
                        else
                        {
                            command.Append(c);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                client.Close();
                lock (_clients)
                {
                    _clients.Remove(client);
                }
            }
        }

        /// <summary>The reader's answer to one command, or null when it gives none.</summary>
        public string Answer(string command)
        {
            lock (Commands)
            {
                Commands.Add(command);
            }
            switch (command.ToUpperInvariant())
            {
                case "LON":
                    string code = _nextCode();
                    return string.IsNullOrEmpty(code) ? "ERROR\r" : code + "\r";
                case "LOFF":
                    return null;
                default:
                    return "ER," + command + ",00\r";
            }
        }

        private void SearchLoop()
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] query;
                try
                {
                    query = _search.Receive(ref from);
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (SocketException)
                {
                    continue;
                }
                if (Encoding.ASCII.GetString(query).Trim() != "SEARCH") continue;
                byte[] answer = Encoding.ASCII.GetBytes(_model + "," + _name);
                try
                {
                    _search.Send(answer, answer.Length, from);
                }
                catch (SocketException)
                {
                }
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            if (_search != null) _search.Close();
            lock (_clients)
            {
                foreach (TcpClient c in _clients) c.Close();
                _clients.Clear();
            }
        }
    }
}
