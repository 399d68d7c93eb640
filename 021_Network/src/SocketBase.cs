/*
 * Listens for TCP connections on a port on every IPv4 address and gives each accepted connection a
 * receive thread and a send thread. The receive thread hands raw bytes to the derived class
 * through OnRevData; the send thread wakes every 100 ms and passes packets queued by
 * AddMesToListParent to actionDealResp. Per-connection state sits in four dictionaries keyed by
 * the socket: the two threads, a lock object and the packet queue. When a connection ends, its
 * receive thread's cleanup aborts the send thread, drops the entries, raises CloseSocket and
 * closes the socket; Dispose does this for every connection and stops the listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using Common;
using NetworkBase;

namespace Network
{
    public abstract class SocketBase : IDisposable
    {

        /// <summary>
        /// Signature of NewAcceptMsg, which passes the newly accepted socket.
        /// </summary>
        public delegate void NetMsg(Socket so);

        /// <summary>
        /// Raised asynchronously after each accepted connection's receive thread has started.
        /// </summary>
        public event NetMsg NewAcceptMsg;

        /// <summary>
        /// Raised from a connection's receive-thread cleanup, before the socket is shut down and
        /// closed.
        /// </summary>
        public Action<Socket> CloseSocket;

        /// <summary>
        /// ConnectSocket parses this as an integer; the constructor that takes a port replaces this
        /// default.
        /// </summary>
        protected string _port = "10011";

        /// <summary>
        /// Called on the connection's send thread for each packet queued by AddMesToListParent, in
        /// queue order.
        /// </summary>
        public System.Action<PacketFC, Socket> actionDealResp;

        /// <summary>
        /// True once the listener is bound and its accept thread started; false if ConnectSocket
        /// failed, e.g. on a non-numeric port or a port already in use.
        /// </summary>
        public bool Connected
        {
            get { return _connected; }
        }

        private string _IP = string.Empty;
        private Socket _ServerSocket;
        private Thread _ThreadAccept;
        private bool _connected;
        /// <summary>
        /// Holds each connection's receive thread; a socket's presence here is also what lets
        /// SendCmd write to it.
        /// </summary>
        private Dictionary<Socket, Thread> _dicSocketThread = new Dictionary<Socket, Thread>();

        private Dictionary<Socket, Thread> _dicSocketThreadSend = new Dictionary<Socket, Thread>();

        /// <summary>
        /// Packets waiting for actionDealResp, guarded by the matching entry of _dicSocketObject.
        /// </summary>
        private Dictionary<Socket, List<PacketFC>> _dicSocketListPakcet = new Dictionary<Socket, List<PacketFC>>();

        private Dictionary<Socket, object> _dicSocketObject = new Dictionary<Socket, object>();

        public SocketBase()
        {
            if (_ServerSocket != null)
            {
                Disconnect();
            }
            ConnectSocket();
        }

        /// <summary>
        /// Listens on the port given (the parameterless form listens before a derived class can
        /// set _port, so on the default port).
        /// </summary>
        protected SocketBase(string port)
        {
            _port = port;
            ConnectSocket();
        }

        /// <summary>
        /// Blocks in Receive on the accepted socket and forwards each chunk to OnRevData; Receive
        /// returns 0 when the peer closes its side. Other errors, including ones thrown by
        /// OnRevData, are logged and reading goes on.
        /// </summary>
        private void RunThreadRecv(object obj)
        {
            try
            {
                Socket so = (Socket)obj;
                // Each connection's thread reads into its own buffer.
                byte[] result = new byte[4096]; //设置缓冲区大小  

                while (true)
                {
                    try
                    {
                        int length = so.Receive(result);

                        if (length == 0)
                        {
                            // CloseSocket is raised once, in the finally block below.
                            RemoveClosedSocket(so);
                            break;
                        }

                        OnRevData(result, so, length);

                    }
                    catch (ThreadAbortException)
                    {

                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr("RunThreadRecv Exception:" + ex.ToString());
                        // The loop ends only if the socket no longer reports connected; otherwise
                        // the error is treated as passing.
                        if (!so.Connected) break;
                    }
                }
            }
            catch (ThreadAbortException)
            {
                LogFile.LogErr("RunThreadRecv ThreadAbortException:");
                return;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("RunThreadRecv Exception:" + ex.ToString());
            }
            finally
            {
                // This cleanup runs however the loop ends, so the connection's entries and send
                // thread are removed along with its receive thread.
                Socket so = (Socket)obj;
                _dicSocketThread.Remove(so);
                if (_dicSocketThreadSend.ContainsKey(so))
                {
                    _dicSocketThreadSend[so].Abort();
                    _dicSocketThreadSend.Remove(so);
                }
                if (_dicSocketListPakcet.ContainsKey(so))
                {
                    _dicSocketListPakcet.Remove(so);
                }
                if (_dicSocketObject.ContainsKey(so))
                {
                    _dicSocketObject.Remove(so);
                }

                if (so != null)
                {
                    // Raised while the socket is still open, so handlers can still read its
                    // details.
                    CloseSocket?.Invoke(so);
                    try
                    {
                        so.Shutdown(SocketShutdown.Both);
                    }
                    catch (ObjectDisposedException)
                    {
                        // RemoveClosedSocket (Dispose, or the peer's close) closed it first on another thread.
                    }
                    so.Close();
                    so = null;
                }
            }
        }

        /// <summary>
        /// Aborts both threads of the connection, drops its entries and closes the socket; other
        /// exceptions are logged, not thrown. Called from the connection's own receive thread, it
        /// aborts that thread, which then runs RunThreadRecv's finally block.
        /// </summary>
        private void RemoveClosedSocket(Socket so)
        {
            try
            {
                if (_dicSocketThread.ContainsKey(so))
                {
                    _dicSocketThread[so].Abort();
                    _dicSocketThread.Remove(so);
                }
                if (_dicSocketThreadSend.ContainsKey(so))
                {
                    _dicSocketThreadSend[so].Abort();
                    _dicSocketThreadSend.Remove(so);
                }
                if (_dicSocketListPakcet.ContainsKey(so))
                {
                    _dicSocketListPakcet.Remove(so);
                }
                if (_dicSocketObject.ContainsKey(so))
                {
                    _dicSocketObject.Remove(so);
                }

                if (so != null)
                {
                    so.Shutdown(SocketShutdown.Both);
                    so.Close();
                    so = null;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("RemoveClosedSocket Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Sends the bytes as given, only while the socket still has a receive thread registered;
        /// data for a closed connection is dropped and send errors are logged, not thrown.
        /// </summary>
        public virtual void SendCmd(List<byte> data, Socket so)
        {
            try
            {
                if (_dicSocketThread.ContainsKey(so))
                {
                    so.Send(data.ToArray());
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr("SendCmd Exception:" + ex.ToString());
            }

        }

        /// <summary>
        /// iRd is the number of valid bytes at the start of dataBuffer, which the caller reuses for
        /// the next receive.
        /// </summary>
        protected abstract void OnRevData(byte[] dataBuffer, Socket so, int iRd);

        /// <summary>
        /// Builds the listener only while _ServerSocket is null.
        /// </summary>
        private void ConnectSocket()
        {
            try
            {

                if (_ServerSocket == null)
                {
                    //声明服务器套接字对象，同样这也不是必须声明的成员变量  
                    _ServerSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    //创建服务器端对象，并定义绑定的端口，可侦听任何IP  
                    int nPort = Int32.Parse(_port);
                    // IPAddress.Any accepts connections on every local IPv4 interface.
                    IPEndPoint point = new IPEndPoint(IPAddress.Any, nPort);
                    //绑定端口  
                    _ServerSocket.Bind(point);
                    //开启侦听，并设置最大连接数为10  
                    _ServerSocket.Listen(10);
                    //创建监听线程  
                    _ThreadAccept = new Thread(BuildSocketThread);
                    _ThreadAccept.IsBackground = true;
                    _ThreadAccept.Start();


                    // Set only after every listener step succeeded; any exception leaves it false.
                    _connected = true;
                }
            }
            catch (Exception)
            {
                _connected = false;
            }
        }

        /// <summary>
        /// Runs on the background accept thread. A connection's dictionary entries are added before
        /// its threads start, because RunThreadSend reads them at once and SendCmd checks
        /// _dicSocketThread. The loop ends when Accept throws, as it does once the listening socket
        /// is closed, or when Dispose aborts the thread.
        /// </summary>
        private void BuildSocketThread()
        {
            try
            {

                while (true)
                {
                    //创建客户端套接字对象  
                    Socket so = _ServerSocket.Accept();
                    //创建线程对象  
                    Thread th = new Thread(RunThreadRecv);
                    th.IsBackground = true;
                    _dicSocketThread[so] = th;
                    _dicSocketObject[so] = new object();
                    _dicSocketListPakcet[so] = new List<PacketFC>();

                    //开启线程  
                    th.Start(so);
                    // BeginInvoke runs the handlers on a thread-pool thread, so the accept loop
                    // does not wait for them.
                    NewAcceptMsg?.BeginInvoke(so, null, null);

                    Thread thSend = new Thread(RunThreadSend);
                    thSend.IsBackground = true;
                    _dicSocketThreadSend[so] = thSend;
                    thSend.Start(so);
                }
            }
            catch (ThreadAbortException)
            {

            }
            catch (Exception ex)
            {
                LogFile.LogErr("BuildSocketThread Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Looks up the connection's lock object and queue once, then drains the queue every 100 ms
        /// until the thread is aborted by RunThreadRecv's cleanup or by RemoveClosedSocket.
        /// </summary>
        private void RunThreadSend(object obj)

        {


            try
            {

                Socket so = obj as Socket;
                object ob;
                List<PacketFC> listPacket;
                lock (_dicSocketObject)
                {
                    ob = _dicSocketObject[so];
                }
                lock (_dicSocketListPakcet)
                {
                    listPacket = _dicSocketListPakcet[so];
                }

                try
                {
                    while (true)
                    {
                        System.Threading.Thread.Sleep(100);
                        SendMesToParent(ob, listPacket, so);
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr("RunThreadSend Exception:" + ex.ToString());
                }



            }
            catch (Exception ex)
            {
                LogFile.LogErr("RunThreadSend Exception1:" + ex.ToString());
            }

        }


        /// <summary>
        /// Moves all queued packets out under the lock, then calls actionDealResp outside it, so
        /// AddMesToListParent is not blocked while handlers run; if a handler throws, the error is
        /// logged and the rest of that batch is not delivered.
        /// </summary>
        public void SendMesToParent(object ob, List<PacketFC> listPacket, Socket so)
        {
            try
            {
                List<PacketFC> temp = new List<PacketFC>();
                lock (ob)
                {
                    temp.AddRange(listPacket);
                    listPacket.Clear();
                }
                foreach (PacketFC packet in temp)
                {
                    if (actionDealResp != null)
                    {
                        actionDealResp(packet, so);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SendMesToParent Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Queues a packet for the connection's send thread; for a socket with no entries, such as
        /// one already closed, the lookup throws, the error is logged and the packet is dropped.
        /// </summary>
        public void AddMesToListParent(PacketFC packet, Socket so)
        {
            try
            {
                object ob;
                List<PacketFC> listPacket;
                lock (_dicSocketObject)
                {
                    ob = _dicSocketObject[so];
                }
                lock (_dicSocketListPakcet)
                {
                    listPacket = _dicSocketListPakcet[so];
                }

                lock (ob)
                {
                    listPacket.Add(packet);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr("AddMesToListParent Exception:" + ex.ToString());
            }
        }


        /// <summary>
        /// Closes every connection, empties all per-connection dictionaries and closes the
        /// listener.
        /// </summary>
        private void Disconnect()
        {

            foreach (KeyValuePair<System.Net.Sockets.Socket, System.Threading.Thread> item in _dicSocketThread)
            {
                RemoveClosedSocket(item.Key);
            }
            _dicSocketThread.Clear();
            _dicSocketThreadSend.Clear();
            _dicSocketListPakcet.Clear();
            _dicSocketObject.Clear();

            if (_ServerSocket != null)
            {
                _ServerSocket.Close();
                _ServerSocket = null;
            }
        }


        private bool _Disposed;
        public void Dispose()
        {
            // _Disposed makes every later call do nothing.
            if (!_Disposed)
            {
                // Iterates a copy because RemoveClosedSocket removes entries from _dicSocketThread
                // during the loop.
                foreach (KeyValuePair<System.Net.Sockets.Socket, System.Threading.Thread> item in _dicSocketThread.ToList())
                {
                    RemoveClosedSocket(item.Key);
                }
                _dicSocketThread.Clear();
                _dicSocketThreadSend.Clear();
                _dicSocketListPakcet.Clear();
                _dicSocketObject.Clear();

                if (_ThreadAccept != null && _ThreadAccept.IsAlive)
                {
                    _ThreadAccept.Abort();
                    _ThreadAccept = null;
                }

                if (_ServerSocket != null)
                {
                    _ServerSocket.Close();
                    _ServerSocket = null;
                }

                _Disposed = true;
            }
        }
    }
}
