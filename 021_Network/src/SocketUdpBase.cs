/*
 * Holds a UdpClient and the remote endpoint that StartConnect builds from the stored IP and port,
 * and sends whole byte lists to that endpoint. Derived classes parse incoming datagrams in
 * RecvData. A SocketException while sending is reported through CloseSocket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using Common;

namespace Network
{
    public abstract class SocketUdpBase : IDisposable
    {
        private Thread _threadRecv;
        private bool _Disposed;

        private UdpClient _Client;
        public Action<SocketUdpBase> CloseSocket;

        private IPEndPoint _RemtePoint;

        public abstract void RecvData(byte[] data, int nLen);

        /// <summary>
        /// Changing the port after StartConnect does not move the endpoint already built.
        /// </summary>
        public string SvrPort
        {
            get { return _port; }
            set { _port = value; }
        }

        public Thread RecThread
        {
            get { return _threadRecv; }
        }

        private string _IP = string.Empty;
        private string _port = "8001";
        private byte[] _dataBuffer = new byte[4096];
        public SocketUdpBase(string ip, string strPort)
        {
            _IP = ip;
            _port = strPort;
        }

        /// <summary>
        /// An IP or port that cannot be parsed is swallowed here, leaving the endpoint null, and
        /// SendMes then sends nothing.
        /// </summary>
        public void StartConnect()
        {
            try
            {
                _Client = new UdpClient();
                _RemtePoint = new IPEndPoint(IPAddress.Parse(_IP), Int32.Parse(_port));
            }
            catch (Exception)
            {
            }
        }

        private void RecvDataThread()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        _dataBuffer = _Client.Receive(ref _RemtePoint);
                        RecvData(_dataBuffer, _dataBuffer.Length);
                    }
                    catch (Exception ex)
                    {
                        if (ex is SocketException)
                        {

                            break;
                        }
                        else
                        {

                            Thread.Sleep(1000);
                        }
                    }
                }

            }
            catch (ThreadAbortException)
            {

            }
            catch (Exception)
            {

            }
        }

        public virtual void SendMes(List<byte> data)
        {
            try
            {
                byte[] sendData = data.ToArray();
                if (_RemtePoint != null)
                {
                    _Client.Send(sendData, sendData.Length, _RemtePoint);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ServerBase::SendMes Exception:" + ex.ToString());
                // Only socket errors raise CloseSocket; other errors are just logged.
                if (ex is SocketException)
                {
                    if (CloseSocket != null)
                    {
                        CloseSocket(this);
                    }
                }
            }
        }

        public void Dispose()
        {
            // _Disposed makes a second call do nothing.
            if (!_Disposed)
            {
                _Client.Close();
                _Disposed = true;
            }
        }
    }
}
