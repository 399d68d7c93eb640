using System;
using System.Net.Sockets;
using System.Threading;

namespace Common
{
    /// <summary>
    /// A TCP client to a device (negative-pressure calibrator, multimeter, temperature calibration
    /// tool): StartRecv connects in a thread of its own and hands every block received to
    /// ClientAppEvent; Send writes a frame while connected.
    /// </summary>
    public class TcpNega
    {
        public delegate void appMsg(byte[] msg);

        /// <summary>Raised on the receive thread with each block received.</summary>
        public event appMsg ClientAppEvent;

        private readonly string _ip;
        private readonly int _port;
        private TcpClient _client;
        private NetworkStream _stream;
        private Thread _recvThread;
        private volatile bool _run;

        public TcpNega(string ip, int port)
        {
            _ip = ip;
            _port = port;
        }

        public bool IsTcpConnect
        {
            // The stream first: Close drops it before it closes the client, whose Connected a
            // closed client cannot answer.
            get { return _stream != null && _client != null && _client.Connected; }
        }

        /// <summary>
        /// Connects and receives in a background thread until StopRecvThread.
        /// </summary>
        public void StartRecv()
        {
            _run = true;
            _recvThread = new Thread(RecvThread);
            _recvThread.IsBackground = true;
            _recvThread.Start();
        }

        private void RecvThread()
        {
            try
            {
                _client = new TcpClient();
                _client.Connect(_ip, _port);
                _stream = _client.GetStream();
                TcpConnectionChange?.Invoke();
                byte[] buffer = new byte[4096];
                while (_run)
                {
                    int n = _stream.Read(buffer, 0, buffer.Length);
                    if (n <= 0)
                    {
                        break;
                    }
                    byte[] msg = new byte[n];
                    Array.Copy(buffer, msg, n);
                    ClientAppEvent?.Invoke(msg);
                }
            }
            catch (Exception ex)
            {
                if (_run)
                {
                    LogFile.LogErr(string.Format("TCP {0}:{1} {2}", _ip, _port, ex.Message));
                }
            }
            finally
            {
                Close();
            }
        }

        public void Send(byte[] data)
        {
            NetworkStream stream = _stream;
            if (stream == null)
            {
                return;
            }
            try
            {
                stream.Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("TCP {0}:{1} {2}", _ip, _port, ex.Message));
            }
        }

        public void StopRecvThread()
        {
            _run = false;
            Close();
        }

        private void Close()
        {
            NetworkStream stream = _stream;
            _stream = null;
            stream?.Close();
            TcpClient client = _client;
            client?.Close();
            if (stream != null)
            {
                TcpConnectionChange?.Invoke();
            }
        }

        public delegate void ConnectionChange();

        /// <summary>Raised when the link comes up and when it is closed.</summary>
        public event ConnectionChange TcpConnectionChange;

        /// <summary>The address this client connects to.</summary>
        public string ip
        {
            get { return _ip; }
        }

        /// <summary>The port this client connects to.</summary>
        public int port
        {
            get { return _port; }
        }
    }
}
