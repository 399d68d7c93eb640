// Stands in for the BtsServer service (not in this repository): listens on TCP (8001), serves one
// device to every client that logs in, runs the started tests and pushes their real-time data.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BtsServer
{
    public partial class BtsServer : IDisposable
    {
        private readonly ServerOptions _options;
        private TcpListener _listener;
        private Thread _acceptThread;
        private Thread _tickThread;
        private volatile bool _running;
        private readonly List<SvrSession> _sessions = new List<SvrSession>();

        /// <summary>
        /// The device; lock it while reading or changing it.
        /// </summary>
        public SimDevice Device { get; private set; }

        /// <summary>
        /// The users and user groups; lock it while reading or changing it.
        /// </summary>
        public UserStore Users { get; private set; }

        public ServerOptions Options
        {
            get { return _options; }
        }

        public BtsServer(ServerOptions options)
        {
            _options = options;
            Device = new SimDevice(options.DevType, options.DevID, options.Units);
            Device.AuxTempCount = options.AuxTemps;
            Device.EnglishXwj = options.EnglishXwj;
            Device.DataDir = options.DataDir;
            Device.PlcType = options.PlcType;
            Device.Bts63 = options.MySqlConnection != null ? new Bts63Store(options.MySqlConnection) : null;
            foreach (int layer in options.PlcTrays)
            {
                Device.Plc.PutTray(layer - 1, true);
            }
            Users = new UserStore(options.AdminUser, options.AdminPwd);
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            _listener = new TcpListener(IPAddress.Parse(_options.IP), _options.Port);
            _listener.Start();
            if (Device.Bts63 != null) Device.OpenBts63(ushort.MaxValue);
            _running = true;
            _acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "BtsServer accept" };
            _acceptThread.Start();
            _tickThread = new Thread(TickLoop) { IsBackground = true, Name = "BtsServer tick" };
            _tickThread.Start();
        }

        private void AcceptLoop()
        {
            while (_running)
            {
                try
                {
                    TcpClient tcp = _listener.AcceptTcpClient();
                    SvrSession session = new SvrSession(this, tcp);
                    lock (_sessions)
                    {
                        _sessions.Add(session);
                    }
                    session.Start();
                }
                catch (SocketException)
                {
                    if (!_running) return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Runs the channels and pushes their real-time data to every logged-in client.
        /// </summary>
        private void TickLoop()
        {
            while (_running)
            {
                Thread.Sleep(_options.RtPeriodMs);
                double dt = _options.RtPeriodMs / 1000.0 * _options.Speed;
                BTSPLUS.TPacketRtData rt;
                lock (Device)
                {
                    foreach (SimChannel c in Device.Channels)
                    {
                        c.Tick(dt);
                    }
                    rt = Device.BuildRtData();
                }
                PushPlcStatus();
                foreach (SvrSession s in SessionsNow())
                {
                    if (s.LoggedIn)
                    {
                        s.SendRtData(rt);
                    }
                }
            }
        }

        private List<SvrSession> SessionsNow()
        {
            lock (_sessions)
            {
                _sessions.RemoveAll(s => s.Closed);
                return new List<SvrSession>(_sessions);
            }
        }

        public void Log(string format, params object[] args)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + string.Format(format, args));
        }

        public void Dispose()
        {
            _running = false;
            try
            {
                _listener?.Stop();
            }
            catch (SocketException)
            {
            }
            foreach (SvrSession s in SessionsNow())
            {
                s.Close();
            }
        }
    }
}
