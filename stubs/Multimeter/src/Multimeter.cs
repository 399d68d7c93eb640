// Stands in for the calibration multimeter (a device, not in this repository). It reads SCPI text
// on TCP: commands end with a line feed and may be joined by ';'. "CONF:VOLT:DC <range>" and
// "VOLT:DC:NPLC <n>" (34461A), "FUNC DCV <range>" and "NPLC <n>" (3458A) set the range and the
// integration time; "READ?" (34461A) answers "+d.dddddddddE+dd\n", "TRIG SGL" (3458A) answers
// " d.dddddddddE+d\r\n"; a value beyond the range is shown as the overload reading +9.9E+37.
// Other commands (PRESET, TRIG HOLD, OFORMAT ...) are taken without an answer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Multimeter
{
    public class Multimeter : IDisposable
    {
        private readonly TcpListener _listener;
        private Thread _thread;
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private readonly Func<double> _reading;

        /// <summary>
        /// The DC voltage range set by the last configuration (0: not set, no overload check).
        /// </summary>
        public double Range { get; private set; }

        public double Nplc { get; private set; } = 10;

        /// <summary>
        /// Every command taken, in order.
        /// </summary>
        public List<string> Commands { get; } = new List<string>();

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        /// <param name="reading">what the meter sees at its input when a reading is taken (V)</param>
        public Multimeter(IPAddress ip, int port, Func<double> reading)
        {
            _reading = reading;
            _listener = new TcpListener(ip, port);
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(AcceptLoop);
            _thread.IsBackground = true;
            _thread.Start();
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
                    _clients.Add(client);
                }
                Thread t = new Thread(() => Serve(client));
                t.IsBackground = true;
                t.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                StringBuilder line = new StringBuilder();
                byte[] buf = new byte[1024];
                int n;
                while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        char c = (char)buf[i];
                        if (c == '\n' || c == '\r' || c == ';')
                        {
                            string command = line.ToString().Trim();
                            line.Clear();
                            if (command.Length > 0)
                            {
                                string answer = Take(command);
                                if (answer != null)
                                {
                                    byte[] bytes = Encoding.ASCII.GetBytes(answer);
                                    stream.Write(bytes, 0, bytes.Length);
                                }
                            }
                        }
                        else
                        {
                            line.Append(c);
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>
        /// Takes one command; the answer to send, or null.
        /// </summary>
        public string Take(string command)
        {
            lock (Commands)
            {
                Commands.Add(command);
            }
            string upper = command.ToUpperInvariant();
            string[] words = upper.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (upper.StartsWith("CONF:VOLT:DC") || (words[0] == "FUNC" && words.Length > 1 && words[1] == "DCV"))
            {
                Range = ParseLast(words, Range);
                return null;
            }
            if (upper.StartsWith("VOLT:DC:NPLC") || words[0] == "NPLC")
            {
                Nplc = ParseLast(words, Nplc);
                return null;
            }
            if (upper == "READ?")
            {
                return Read().ToString("+0.00000000E+00;-0.00000000E+00", CultureInfo.InvariantCulture) + "\n";
            }
            if (upper == "TRIG SGL")
            {
                return " " + Read().ToString("0.000000000E+0;-0.000000000E+0", CultureInfo.InvariantCulture) + "\r\n";
            }
            return null;
        }

        private double Read()
        {
            double value = _reading();
            if (Range > 0 && Math.Abs(value) > Range * 1.2)
            {
                return 9.9E+37;
            }
            return value;
        }

        private static double ParseLast(string[] words, double old)
        {
            double value;
            if (words.Length > 1 && double.TryParse(words[words.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return old;
        }

        public void Dispose()
        {
            _listener.Stop();
            lock (_clients)
            {
                foreach (TcpClient client in _clients)
                {
                    client.Close();
                }
            }
        }
    }
}
