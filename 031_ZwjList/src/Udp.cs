/*
 * Wraps a UdpClient bound to one local port. The constructor also starts a background thread that
 * raises ClientAppEvent for every datagram received. Each Send call starts its own thread,
 * targeting either the broadcast endpoint read from ZwjList.ini or a given IP, always on port
 * 9999. Dispose closes the client and nulls the fields that the receive loop checks to stop.
 */
using System;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using Common;

namespace ZwjList
{
    public partial class Udp : IDisposable
    {
        /// <summary>
        /// Stays null if the constructor fails; sends then fail inside SendMessage and are only
        /// logged.
        /// </summary>
        UdpClient _udpClient;
        Thread _threadRecv;

        /// <summary>
        /// 定义一个接收UDP信息的委托，返回客户端数据和IP
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="strIp"></param>
        public delegate void appMsg(byte[] msg, string strIp);

        public event appMsg ClientAppEvent;

        /// <summary>
        /// Shared target for Send(byte[]), set once in the constructor.
        /// </summary>
        IPEndPoint remoteIpep;

        public Udp(int port)
        {
            try
            {
                // The ini value defaults to the limited broadcast address; any construction error
                // is logged and swallowed, so no receive thread runs.
                remoteIpep = new IPEndPoint(IPAddress.Parse(IniFile.ReadLocal("ZwjList.ini", "UDP", "BroadcastIP", IPAddress.Broadcast.ToString())), 9999);
                _udpClient = new UdpClient(port);
                StartRec();
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("Udp构造初始化时，错误{0}", e.Message));
            }

        }

        public void Send(byte[] msg)
        {
            Thread t = new Thread(SendMessage);
            t.Start(msg);
        }


        public void Send(byte[] msg, string _strIp)
        {
            // Each send thread gets its own endpoint, leaving the shared broadcast endpoint intact.
            IPEndPoint ep = new IPEndPoint(IPAddress.Parse(_strIp), 9999);
            // The lambda captures this call's message and endpoint.
            Thread t = new Thread(() => SendMessage(msg, ep));
            t.IsBackground = true;
            t.Start();
        }
        /// <summary>
        /// Matches the ParameterizedThreadStart signature used by Send(byte[]).
        /// </summary>
        private void SendMessage(object obj)
        {
            SendMessage(obj, remoteIpep);
        }
        private void SendMessage(object obj, IPEndPoint ep)
        {
            try
            {
                byte[] buff = (byte[])obj;
                // Send errors, including a null client, are logged rather than thrown, so callers
                // never learn a packet was lost.
                _udpClient.Send(buff, buff.Length, ep);
            }
            catch (Exception e)
            {
                LogFile.LogErr("发送UDP信息错误：" + e.ToString());
            }
        }

        public void StartRec()
        {
            _threadRecv = new Thread(ReceiveMessage);
            _threadRecv.IsBackground = true;
            _threadRecv.Start();
        }

        /// <summary>
        /// 接受UDP
        /// </summary>
        void ReceiveMessage()
        {
            // Receive overwrites this endpoint with each sender's address before the event is
            // raised.
            IPEndPoint remoteIp = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                try
                {
                    // Ends the loop after Dispose has set the client to null; a SocketException
                    // from the closed socket is logged first, and the next pass breaks here.
                    if (_udpClient == null) break;
                    Byte[] bytRecv = _udpClient.Receive(ref remoteIp);
                    // Handlers run on this receive thread; any exception they throw is caught
                    // below and the loop continues.
                    if (ClientAppEvent != null)
                        ClientAppEvent(bytRecv, remoteIp.Address.ToString());
                }
                catch (SocketException e)
                {
                    LogFile.LogErr("发生套接字错误时引发的异常：" + e.ToString());
                }
                catch (Exception e)
                {
                    // Exits on non-socket errors once Dispose has cleared the thread field.
                    if (_threadRecv == null) break;
                    LogFile.LogErr("接收数据错误：" + e.ToString());
                }
            }
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path releases anything; closing the client first makes a blocked
        /// Receive return with an exception.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // 释放非托管资源 
                if (_udpClient != null)
                {
                    _udpClient.Close();
                    _udpClient = null;
                }
                if (_threadRecv != null && _threadRecv.IsAlive) //释放线程资源
                {
                    // Aborts the receive thread if it is still running after the socket was
                    // closed.
                    _threadRecv.Abort();
                    _threadRecv = null;
                }
            }
        }
    }
}
