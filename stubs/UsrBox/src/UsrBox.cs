// Stands in for the USR communication box (a device, not in this repository): it listens on UDP at the
// port the client searches (Common.CommBoxParam.SEARCH_PORT) and answers in the text form Common's
// CommBoxParam writes: "AT+SEARCH" with "<ip>,<mac>,<name>,<version>", a query "AT+NAME?" with the
// command echoed and "+OK=<value>", a setting "AT+NAME=<value>" with the command echoed and "+OK"
// (the value kept), "AT+INTPORT" with "+OK"; a name it does not have is answered "+ERR".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Common;

namespace UsrBox
{
    public class UsrBox : IDisposable
    {
        private const string AtHead = "AT+";
        private const string SocketClient = "SOCKCLIENT";
        private const string IntPort = "INTPORT";

        private readonly UdpClient _udp;
        private readonly IPAddress _ip;
        private Thread _thread;
        private readonly object _lock = new object();
        private readonly Dictionary<string, string> _param = new Dictionary<string, string>();

        public string Mac = "D8-B0-4C-00-00-01";
        public string Name = "USR-CANET200";
        public string Version = "V1.0";

        /// <summary>
        /// The IPs of the devices (cabinets) connected to the box's sockets.
        /// </summary>
        public List<string> SocketClients = new List<string>();

        /// <summary>
        /// How many times the box started its ports again with the settings written.
        /// </summary>
        public int Restarts;

        public UsrBox(IPAddress ip, int port)
        {
            _ip = ip;
            _udp = new UdpClient(new IPEndPoint(ip, port));
            // The ports' settings as the box leaves the factory, by the names the client's
            // queries ask for.
            foreach (string cmd in new CommBoxParam().GetQueryAtCmd())
            {
                string name = NameOf(cmd);
                if (name == SocketClient)
                {
                    continue;
                }
                _param[name] = DefaultOf(name);
            }
        }

        public int Port
        {
            get { return ((IPEndPoint)_udp.Client.LocalEndPoint).Port; }
        }

        /// <summary>
        /// A setting of the box by its name (e.g. CAN_1_BAUD); null: the box has none.
        /// </summary>
        public string this[string name]
        {
            get
            {
                lock (_lock)
                {
                    string value;
                    return _param.TryGetValue(name, out value) ? value : null;
                }
            }
            set
            {
                lock (_lock)
                {
                    _param[name] = value;
                }
            }
        }

        public void Start()
        {
            _thread = new Thread(Loop);
            _thread.IsBackground = true;
            _thread.Start();
        }

        private void Loop()
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try
                {
                    data = _udp.Receive(ref from);
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (SocketException)
                {
                    if (_udp.Client == null)
                    {
                        return;
                    }
                    continue;
                }
                string reply = Answer(Encoding.ASCII.GetString(data).Trim());
                if (reply != null)
                {
                    byte[] bytes = Encoding.ASCII.GetBytes(reply);
                    try
                    {
                        _udp.Send(bytes, bytes.Length, from);
                    }
                    catch (SocketException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// The box's answer to one command; null: not a command of the box.
        /// </summary>
        public string Answer(string cmd)
        {
            if (cmd == CommBoxParam.SEARCH_KEYWORDS)
            {
                return string.Format("{0},{1},{2},{3}", _ip, Mac, Name, Version);
            }
            if (!cmd.StartsWith(AtHead))
            {
                return null;
            }
            lock (_lock)
            {
                string name = NameOf(cmd);
                if (cmd.EndsWith("?"))
                {
                    string value;
                    if (name == SocketClient)
                    {
                        value = string.Join(",", SocketClients);
                    }
                    else if (!_param.TryGetValue(name, out value))
                    {
                        return cmd + "\r\n+ERR";
                    }
                    return cmd + "\r\n+OK=" + value;
                }
                int eq = cmd.IndexOf('=');
                if (eq >= 0)
                {
                    string value = cmd.Substring(eq + 1).Trim();
                    if (!_param.ContainsKey(name) || value.Length == 0)
                    {
                        return cmd + "\r\n+ERR";
                    }
                    _param[name] = value;
                    return cmd + "\r\n+OK";
                }
                if (name == IntPort)
                {
                    Restarts++;
                    return cmd + "\r\n+OK";
                }
                return cmd + "\r\n+ERR";
            }
        }

        // "AT+CAN_1_BAUD?" and "AT+CAN_1_BAUD=500000" name CAN_1_BAUD
        private static string NameOf(string cmd)
        {
            string name = cmd.Substring(AtHead.Length);
            int eq = name.IndexOf('=');
            if (eq >= 0)
            {
                name = name.Substring(0, eq);
            }
            return name.TrimEnd('?').Trim();
        }

        private static string DefaultOf(string name)
        {
            bool can = name.StartsWith("CAN");
            if (name.EndsWith("_" + InterfaceParam.Type.BAUD))
            {
                return can ? "500000" : "9600";
            }
            if (name.EndsWith("_" + InterfaceParam.Type.BULIDLEN))
            {
                return can ? "1" : "64";
            }
            if (name.EndsWith("_" + InterfaceParam.Type.BULIDTIME))
            {
                return "10";
            }
            if (name.EndsWith("_" + InterfaceParam.Type.DATABIT))
            {
                return "8";
            }
            if (name.EndsWith("_" + InterfaceParam.Type.CHECKBIT))
            {
                return InterfaceParam.CheckType.NONE.ToString();
            }
            return "1";
        }

        public void Dispose()
        {
            _udp.Close();
        }
    }
}
