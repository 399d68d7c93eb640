/*
 * An abstract TCP client that keeps one connection to a server address alive, sending heartbeats,
 * reading asynchronously and passing events to whoever subscribes to OnLineMsg. Start launches two
 * background threads. RunThread reconnects whenever the socket is neither connected nor
 * connecting, then calls ResendCmd, SendCmdHeartBeat and OnTimer on a fixed cadence.
 * RunSendMsgParent drains a locked NetEvent queue into OnLineMsg every 100 ms. Incoming bytes flow
 * through a chain of BeginReceive calls into the subclass's OnReceive. Subclasses queue events
 * with the SendMsgToParent overloads, while SendMsgToParent_Fastest raises the event at once on
 * the calling thread.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Common;

using System.Collections.Generic;
using System.Diagnostics;

using Newtonsoft.Json;

namespace Network
{
    /// <summary>
    /// A subclass supplies the protocol through five abstract hooks: ResendCmd, SendCmdHeartBeat,
    /// OnReceive, OnConnectSuccess and OnDisconnet. It writes bytes with SendData and reports to
    /// its owner through the SendMsgToParent family.
    /// </summary>
    public abstract class OnLine : IDisposable
    {
        /// <summary>
        /// Created lazily by ConnectSocket, and set to null by Disconnect and Dispose. A pending
        /// read can therefore still hold an older instance, which is why OnDataReceived compares
        /// its packet's socket with this field before disconnecting.
        /// </summary>
        private Socket _clientSocket; //Working Socket
        private string _IP = string.Empty;
        /// <summary>
        /// Kept as text and parsed with int.Parse on every connect attempt. A non-numeric value set
        /// through SvrPort makes each attempt throw FormatException, which ConnectSocket logs
        /// through LogErr, and RunThread retries on the next pass.
        /// </summary>
        private string _port = "8001";
        /// <summary>
        /// Built once and reused for every BeginReceive, so each read of every connection completes
        /// into OnDataReceived.
        /// </summary>
        private AsyncCallback _pfnCallBack;
        private DevType.type _clientType;
        public DevType.type ClientType
        {
            get { return _clientType; }
        }
        /// <summary>
        /// True only while ConnectSocket is inside its try block; the finally clears it on every
        /// path. RunThread checks it so that it does not close a socket that a subclass's own
        /// ConnectSocket call, running on another thread, is still connecting.
        /// </summary>
        private bool _isConnecting;
        public bool Connecting
        {
            get { return _isConnecting; }
        }
        public string SvrIP
        {
            get { return _IP; }
        }
        public string SvrPort
        {
            get { return _port; }
            set { _port = value; }
        }
        public bool Connected
        {
            get
            {
                // Socket.Connected reports the state as of the last send or receive. A silent
                // network drop is therefore seen here only after an operation on the socket has
                // failed.
                return _clientSocket != null && _clientSocket.Connected;
            }
        }
        /// <summary>
        /// Set by Dispose and cleared by Start. The forwarding paths check it, so events taken from
        /// the queue after Dispose are dropped rather than delivered.
        /// </summary>
        private bool _isDisported;
        public bool IsDisported
        {
            get { return _isDisported; }
        }

        /// <summary>
        /// Counts RunThread passes and is used only for the heartbeat modulus.
        /// </summary>
        private int _threadRunIndex;
        private Thread _threadRecv;
        public Thread RecThread
        {
            get { return _threadRecv; }
        }
        private Thread _threadSendMsgToParent;
        private object _parent;
        public object Parent
        {
            get { return _parent; }
        }
        /// <summary>
        /// Stamped at the start of OnDataReceived, before EndReceive. Zero-byte closes and failed
        /// reads therefore update it too, not just reads that delivered data.
        /// </summary>
        private DateTime _dateTimeLastRec = DateTime.Now;
        public DateTime DateTimeLastRec
        {
            get { return _dateTimeLastRec; }
        }
        /// <summary>
        /// Counts completed receive callbacks, not bytes, and is never reset. OnTimer logs it every
        /// five minutes.
        /// </summary>
        private ulong _recPacketCount;
        /// <summary>
        /// Counts connect attempts since the last success. For example, three failed passes leave
        /// it at 3, and the fourth, successful attempt increments it to 4 and then resets it to 0.
        /// </summary>
        private int _connectCount;
        public int ConnectCount
        {
            get { return _connectCount; }
        }
        /// <summary>
        /// Taken from the static SOCKET_ID, so instances are numbered 1, 2, 3 in construction
        /// order. It tags every log line of this connection.
        /// </summary>
        protected int _onlineIndex;
        public int OnLineIndex
        {
            get { return _onlineIndex; }
        }
        protected ushort _version;
        private DateTime _dateTimeLastPrint = DateTime.Now;
        /// <summary>
        /// The pause between RunThread passes. The heartbeat interval derives from it: at 3000 ms,
        /// 10000 / 3000 = 3 in integer division, so a heartbeat goes every third pass, about every
        /// 9 s.
        /// </summary>
        private int _threadSleep_ms = 1000;
        public int threadSleep_ms
        {
            get { return _threadSleep_ms; }
            set { _threadSleep_ms = value; }
        }

        /// <summary>
        /// Start called from here launches the threads before a derived class's constructor body
        /// has run; RunThread's first pass only comes after its 100 ms sleep. With bStart false,
        /// the caller must call Start itself. The network log file name is the main log file name
        /// plus "NetWork".
        /// </summary>
        public OnLine(string strIP, DevType.type clientType, object parent, ushort version, bool bStart = true)
        {
            _onlineIndex = SOCKET_ID++;

            _IP = strIP;
            _clientType = clientType;
            _parent = parent;
            _version = version;
            // Initialised per instance, so every constructed client makes this InitLog call on the
            // shared network log.
            LogNetwork.GetInstance().InitLog(LogFile.GetInstance().LogFileName + "NetWork");
            if (bStart)
            {
                Start();
            }
        }

        /// <summary>
        /// Only the first call has an effect; later calls find _isDisported true and return.
        /// Because the thread fields end up null, a later Start can launch fresh threads and clear
        /// the flag again.
        /// </summary>
        public void Dispose()
        {
            if (!IsDisported)
            {
                if (_threadRecv != null && _threadRecv.IsAlive)
                {
                    // Aborting the receive loop lands in RunThread's ThreadAbortException handler,
                    // which logs the thread exit.
                    _threadRecv.Abort();
                    _threadRecv = null;
                }

                if (_threadSendMsgToParent != null && _threadSendMsgToParent.IsAlive)
                {
                    // The forwarding thread is not aborted. Clearing the field ends its do-while,
                    // whose condition tests this field, so at most one more drain pass runs after
                    // this.
                    _threadSendMsgToParent = null;
                }

                if (_clientSocket != null)
                {
                    _clientSocket.Close();
                    _clientSocket = null;
                    // OnDisconnet is raised here only when a socket was still open, mirroring
                    // Disconnect. Its exceptions are not caught here, unlike in Disconnect.
                    OnDisconnet();
                }

                LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.DEBUG, string.Format("{0} OnLineIndex:{1} 注销", _IP, _onlineIndex));
                _isDisported = true;
                LogNetwork.GetInstance().Flush();
            }
        }

        /// <summary>
        /// Creates only the threads whose fields are null, so calling Start on a running client
        /// adds no threads. Both threads are background threads and do not keep the process alive
        /// on exit.
        /// </summary>
        public void Start()
        {
            LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.DEBUG, string.Format("{0} OnLineIndex:{1} 新建连接", SvrIP, _onlineIndex));

            if (_threadSendMsgToParent == null)
            {
                _threadSendMsgToParent = new Thread(RunSendMsgParent);
                _threadSendMsgToParent.IsBackground = true;
                _threadSendMsgToParent.Start();
            }
            if (_threadRecv == null)
            {
                _threadRecv = new Thread(RunThread);
                _threadRecv.IsBackground = true;
                _threadRecv.Start();
            }

            _isDisported = false;
        }

        private void RunThread()
        {
            try
            {
                // An exception that escapes the inner try ends the thread for good. This can only
                // come from Thread.Sleep outside it, or from an abort.
                Thread.Sleep(100);
                LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.DEBUG, string.Format("{0} OnLineIndex:{1} 启动线程", _IP, _onlineIndex));

                while (true)
                {
                    // An exception of one pass is logged, and the next pass reconnects and beats as before.
                    try
                    {
                        _threadRunIndex++;
                        // The Disconnect before ConnectSocket drops a socket left from a failed
                        // attempt or a lost link, so ConnectSocket builds a new one; it only
                        // creates a socket when the field is null. OnDisconnet therefore fires
                        // once for each failed attempt, on the following pass.
                        if (!Connected && !Connecting)
                        {
                            Disconnect();
                            ConnectSocket();
                        }
                        // Checked again rather than using else, so a connection made in this very
                        // pass gets ResendCmd at once.
                        if (Connected)
                        {
                            // Runs on every connected pass, once per _threadSleep_ms, so the
                            // implementation decides on its own whether anything is due.
                            ResendCmd();
                            // Heartbeat cadence in loop ticks: with the default 1000 ms sleep, 10000 /
                            // 1000 = 10, so every 10th pass sends one, about every 10 s. A sleep above
                            // 10000 ms makes the divisor 0 and throws DivideByZeroException on every
                            // pass, so no heartbeat is sent.
                            if (_threadRunIndex % (10000 / _threadSleep_ms) == 0)
                            {
                                //10秒发一次心跳
                                SendCmdHeartBeat();
                            }
                        }
                        // Runs on every pass, connected or not, including passes where the
                        // reconnect just failed.
                        OnTimer();
                    }
                    catch (Exception e) when (!(e is ThreadAbortException))
                    {
                        LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.ERROR, string.Format("{0} OnLineIndex:{1} {2}", _IP, _onlineIndex, e.ToString()));
                    }
                    Thread.Sleep(_threadSleep_ms);
                }
            }
            catch (ThreadAbortException)
            {
                LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.DEBUG, string.Format("{0} OnLineIndex:{1} 退出网络线程", _IP, _onlineIndex));
            }
            catch (Exception e)
            {
                LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.ERROR, string.Format("{0} OnLineIndex:{1} {2}", _IP, _onlineIndex, e.ToString()));
            }
        }

        /// <summary>
        /// 响应定时器
        /// </summary>
        protected virtual void OnTimer()
        {
            // The base behaviour is a packet-count log at most every five minutes. An override
            // that does not call base drops it.
            using (new FuncTime("OnLine OnTime", 1000, true))
            {
                // Measured from construction for the first log, then from the previous log; with a
                // 1000 ms sleep this fires on about every 300th pass.
                if ((DateTime.Now - _dateTimeLastPrint).TotalMinutes >= 5)
                {
                    LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.DEBUG, string.Format("{0} OnLineIndex:{1} 接收数据包个数:{2}", _IP, _onlineIndex, _recPacketCount));
                    _dateTimeLastPrint = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// 发送重连消息
        /// </summary>
        protected abstract void ResendCmd();

        /// <summary>
        /// 发送心跳消息
        /// </summary>
        protected abstract void SendCmdHeartBeat();

        /// <summary>
        /// 接收消息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nLen"></param>
        protected abstract void OnReceive(byte[] data, int nLen);

        /// <summary>
        /// Called on RunThread after the first read has been posted. OnReceive may therefore
        /// already run on a callback thread before or during this call.
        /// </summary>
        protected abstract void OnConnectSuccess();
        /// <summary>
        /// Called wherever a live socket is closed: from RunThread, from a read callback, from
        /// WaitForData's failure path or from Dispose. It can therefore run on any of those
        /// threads.
        /// </summary>
        protected abstract void OnDisconnet();

        #region 连接和断开连接操作

        /// <summary>
        /// Shared by all instances and incremented once per construction to number them.
        /// </summary>
        private static int SOCKET_ID = 1;
        protected void ConnectSocket()
        {
            // Every attempt counts in _connectCount, even one that fails before Connect is
            // reached, such as on a parse error.
            using (new FuncTime($"ConnectSocket,OnLineIndex:{_onlineIndex},IP:{_IP}", 10, false))
            {
                try
                {
                    _connectCount++;
                    _isConnecting = true;
                    if (_clientSocket == null)
                    {
                        // An IPv4 TCP socket. SvrIP must be a literal address, since
                        // IPAddress.Parse does not resolve host names.
                        _clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    }
                    IPAddress ipAddress = IPAddress.Parse(SvrIP);
                    int nPort = int.Parse(SvrPort);
                    IPEndPoint point = new IPEndPoint(ipAddress, nPort);
                    // Blocks RunThread until the connection succeeds or throws. No heartbeat,
                    // ResendCmd or OnTimer runs while it waits.
                    _clientSocket.Connect(point);
                    _isConnecting = false;
                    // The else branch only logs. The socket stays assigned, and the next pass's
                    // Disconnect closes it.
                    if (_clientSocket.Connected)
                    {
                        _connectCount = 0;
                        LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.DEBUG, string.Format("{0} OnLineIndex:{1} 连接成功", _IP, _onlineIndex));
                        //socket连通，可以接收数据
                        WaitForData();
                        OnConnectSuccess();
                    }
                    else
                    {
                        LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.ERROR, string.Format("{0} OnLineIndex:{1} 连接失败", _IP, _onlineIndex));
                    }
                }
                catch (SocketException se)
                {
                    LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.ERROR, string.Format("{0} OnLineIndex:{1} {2}", _IP, _onlineIndex, se.ToString()));
                }
                catch (Exception ee)
                {
                    // A non-socket failure, such as a bad address or port string, goes through
                    // LogErr. Identical repeats within 5 s are therefore suppressed.
                    LogErr(ee.ToString());
                }
                finally
                {
                    _isConnecting = false;
                }
            }
        }

        /// <summary>
        /// Does nothing when the socket is already null, so OnDisconnet fires once per socket even
        /// when several paths call Disconnect. Exceptions from Close or OnDisconnet are logged
        /// rather than thrown.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                if (_clientSocket != null)
                {
                    LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.DEBUG, string.Format("{0} OnLineIndex:{1} 断开连接,连接类型:{2}", _IP, _onlineIndex, ClientType));
                    _clientSocket.Close();
                    _clientSocket = null;

                    OnDisconnet();
                    LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.DEBUG, string.Format("{0} OnLineIndex:{1} 响应断开连接,连接类型:{2}", _IP, _onlineIndex, ClientType));
                }
            }
            catch (Exception e)
            {
                LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.ERROR, string.Format("{0} OnLineIndex:{1} {2}", _IP, _onlineIndex, e.ToString()));
            }
        }


        ///<summary>
        ///SocketPacket类是为处理数据包而构造的一个辅助类
        ///</summary>
        public class SocketPacket
        {
            /// <summary>
            /// The socket the read was posted on. OnDataReceived completes the read on this socket
            /// and compares it with _clientSocket to tell an old connection from the current one.
            /// </summary>
            public System.Net.Sockets.Socket thisSocket;
            /// <summary>
            /// A fresh 4096-byte buffer for every read, so the array passed to OnReceive is never
            /// overwritten by a later read. One call delivers at most 4096 bytes and follows TCP
            /// chunking: a message may span calls, or several may arrive in one.
            /// </summary>
            public byte[] dataBuffer = new byte[4096];

            public SocketPacket()
            {
            }
        }


        /// <summary>
        /// Keeps a chain of reads going for a connection: ConnectSocket posts the first, and each
        /// completion in OnDataReceived posts the next.
        /// </summary>
        public void WaitForData()
        {
            if (_clientSocket == null)
            {
                LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.DEBUG, string.Format("{0} OnLineIndex:{1} _clientSocket == null", _IP, _onlineIndex));
                return;
            }
            try
            {
                if (_pfnCallBack == null)
                {
                    _pfnCallBack = new AsyncCallback(OnDataReceived);
                }
                SocketPacket theSocPkt = new SocketPacket();
                theSocPkt.thisSocket = _clientSocket;

                //开始接收数据
                _clientSocket.BeginReceive(theSocPkt.dataBuffer, 0, theSocPkt.dataBuffer.Length,
                    SocketFlags.None, _pfnCallBack, theSocPkt);
            }
            catch (SocketException e)
            {
                // A socket error while posting the read drops the connection, so RunThread
                // reconnects on its next pass.
                Disconnect();
                LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.ERROR, string.Format("{0} OnLineIndex:{1} {2}", _IP, _onlineIndex, e.ToString()));
            }
            catch (Exception ee)
            {
                LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.ERROR, string.Format("{0} OnLineIndex:{1} {2}", _IP, _onlineIndex, ee.ToString()));
            }
        }

        /// <summary>
        /// Runs on a thread chosen by the socket's asynchronous I/O, not on RunThread. Everything
        /// it calls, including OnReceive and possibly Disconnect and OnDisconnet, runs there.
        /// </summary>
        public void OnDataReceived(IAsyncResult asyn)
        {
            try
            {
                _recPacketCount++;
                _dateTimeLastRec = DateTime.Now;
                SocketPacket theSockId = (SocketPacket)asyn.AsyncState;
                // EndReceive returns 0 when the peer closes gracefully: the connection is closed
                // here, and RunThread connects again.
                int recved = theSockId.thisSocket.EndReceive(asyn);
                if (recved == 0)
                {
                    Disconnect();
                    return;
                }

                // The next read is posted only after OnReceive returns. Calls for one connection
                // therefore never overlap and arrive in stream order, but a slow OnReceive holds
                // up reading.
                OnReceive(theSockId.dataBuffer, recved);

                //socket继续等待异步接收数据
                WaitForData();
            }
            catch (ObjectDisposedException)
            {
                LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.ERROR, string.Format("{0} OnLineIndex:{1} 断开服务器 Socket已经关闭", SvrIP, _onlineIndex));
                // LogHit suppresses this message when the same text was logged less than 5 s ago.
                LogHit(string.Format("断开连接,连接类型:{0}", ClientType));
                // A read of a socket RunThread has already closed and replaced leaves the new one open.
                if (((SocketPacket)asyn.AsyncState).thisSocket == _clientSocket)
                {
                    Disconnect();
                }
            }
            catch (SocketException se)
            {
                if (se.ErrorCode == 10054)  //远程主机强迫关闭了一个现有的连接
                {
                    LogErr(string.Format("断开连接,连接类型:{0}", ClientType));
                    // The same stale-socket comparison as in the ObjectDisposedException branch,
                    // so a reset on an already replaced socket leaves the current connection
                    // alone.
                    if (((SocketPacket)asyn.AsyncState).thisSocket == _clientSocket)
                    {
                        Disconnect();
                    }
                }
                else
                {
                    LogErr(se.ToString());
                }
            }
            catch (Exception e)
            {
                // A fault in the handler of one read is logged, and the connection reads on.
                LogErr(e.ToString());
                // Another read is posted even though the failing buffer is discarded, so the bytes
                // of that read are lost to OnReceive.
                WaitForData();
            }

        }
        #endregion

        #region 转发消息 到parent线程

        /// <summary>
        /// Serialises Send calls from RunThread's heartbeats and other callers, so byte arrays from
        /// two callers are not interleaved on the wire.
        /// </summary>
        private object _lockSend = new object();
        /// <summary>
        /// Errors are logged, not thrown, and the caller gets no result. When not connected, the
        /// data is simply not sent, with a rate-limited LogErr message.
        /// </summary>
        protected void SendData(byte[] byData)
        {
            try
            {
                if (_clientSocket != null && _clientSocket.Connected)
                {
                    int nRet = 0;
                    lock (_lockSend)
                    {
                        nRet = _clientSocket.Send(byData);
                    }
                    if (nRet <= 0)
                    {
                        LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.ERROR, string.Format("{0} OnLineIndex:{1} 发送数据包长度为0", SvrIP, _onlineIndex));
                    }
                }
                else
                {
                    LogErr("连接断开，发送数据失败");
                }
            }
            catch (Exception e)
            {
                LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Filled under _lockMsgToParent by the SendMsgToParent overloads from any thread, and
        /// drained by the forwarding thread.
        /// </summary>
        private List<NetEvent> _listMsgToParent = new List<NetEvent>();
        private object _lockMsgToParent = new object();
        /// <summary>
        /// Delivery latency for queued events is up to about 100 ms plus the time handlers take.
        /// The loop ends once Dispose clears _threadSendMsgToParent.
        /// </summary>
        private void RunSendMsgParent()
        {
            try
            {
                do
                {
                    Thread.Sleep(100);
                    SendMsgToParent();
                } while (_threadSendMsgToParent != null);
            }
            catch (ThreadAbortException)
            {
                LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.DEBUG, string.Format("{0} OnLineIndex:{1} 退出网络消息抛送线程", _IP, _onlineIndex));
            }
            catch (Exception e)
            {
                LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.ERROR, "RunSendMsgParent " + string.Format("{0} OnLineIndex:{1} {2}", _IP, _onlineIndex, e.ToString()));
            }
        }
        private void SendMsgToParent()
        {
            using (new FuncTime(string.Format("OnLineIndex:{0} 统一转发网络消息", _onlineIndex), 1000, true))
            {
                try
                {
                    // Swapping the queue out under the lock and raising events outside it lets
                    // handlers queue new events without waiting on this lock.
                    List<NetEvent> netEventList = new List<NetEvent>();
                    lock (_lockMsgToParent)
                    {
                        netEventList.AddRange(_listMsgToParent);
                        _listMsgToParent.Clear();
                    }
                    // Events already taken from the queue are dropped when there is no subscriber
                    // or the client is disposed; they are not put back.
                    if (OnLineMsg == null || IsDisported)
                    {
                        return;
                    }
                    // For example, a batch of 1500 queued events is logged with its count; a batch
                    // of 1000 or fewer is not.
                    if (netEventList.Count > 1000)
                    {
                        LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.DEBUG, string.Format("{0} OnLineIndex:{1} 本次统一转发消息个数:{2}", _IP, _onlineIndex, netEventList.Count));
                    }
                    foreach (var netEvent in netEventList)
                    {
                        if (OnLineMsg == null || IsDisported)
                        {
                            return;
                        }
                        OnLineMsg(netEvent);
                    }
                }
                catch (ThreadAbortException e)
                {
                    // Passes the abort on to RunSendMsgParent, whose handler logs the thread's
                    // exit.
                    throw e;
                }
                catch (Exception e)
                {
                    LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.ERROR, "SendMsgToParent " + string.Format("{0} OnLineIndex:{1} {2}", _IP, _onlineIndex, e.ToString()));
                }
            }
        }
        /// <summary>
        /// Only the type and client are set. DevType, DevID and UnitID keep NetEvent's defaults.
        /// The client is passed in, unlike the Packet overloads, which always use this.
        /// </summary>
        protected void SendMsgToParent(OnLine client, NetEvent.type t)
        {
            using (new FuncTime(string.Format("OnLineIndex:{0} 转发网络消息{1}", _onlineIndex, t), 1000, true))
            {
                try
                {
                    NetEvent netEvent = new NetEvent();
                    netEvent.SvrIP = _IP;
                    netEvent.MsgType = t;
                    netEvent.Client = client;
                    lock (_lockMsgToParent)
                    {
                        _listMsgToParent.Add(netEvent);
                    }
                }
                catch (ObjectDisposedException e)
                {
                    LogDebug(e.ToString());
                }
                catch (Exception e)
                {
                    LogFile.LogErr(string.Format("SendMsgToParent1:{0}", e.ToString()));
                }
            }
        }

        /// <summary>
        /// Adds device type and id to the queued event; UnitID and the Msg fields keep their
        /// defaults.
        /// </summary>
        protected void SendMsgToParent(OnLine client, NetEvent.type t, byte btDevType, ushort sDevID)
        {
            using (new FuncTime(string.Format("OnLineIndex:{0} 转发网络消息{1}", _onlineIndex, t), 1000, true))
            {
                try
                {
                    NetEvent netEvent = new NetEvent();
                    netEvent.SvrIP = _IP;
                    netEvent.DevType = btDevType;
                    netEvent.DevID = sDevID;
                    netEvent.MsgType = t;
                    netEvent.Client = client;

                    lock (_lockMsgToParent)
                    {
                        _listMsgToParent.Add(netEvent);
                    }
                }
                catch (ObjectDisposedException e)
                {
                    LogDebug(e.ToString());
                }
                catch (Exception e)
                {
                    LogFile.LogErr(string.Format("SendMsgToParent2:{0}", e.ToString()));
                }
            }
        }
        /// <summary>
        /// Adds the unit id as well; no Msg fields are set.
        /// </summary>
        protected void SendMsgToParent(OnLine client, NetEvent.type t, byte btDevType, ushort sDevID, byte btUnitID)
        {
            using (new FuncTime(string.Format("OnLineIndex:{0} 转发网络消息{1}", _onlineIndex, t), 1000, true))
            {
                try
                {
                    NetEvent netEvent = new NetEvent();
                    netEvent.SvrIP = _IP;
                    netEvent.DevType = btDevType;
                    netEvent.DevID = sDevID;
                    netEvent.UnitID = btUnitID;
                    netEvent.MsgType = t;
                    netEvent.Client = client;

                    lock (_lockMsgToParent)
                    {
                        _listMsgToParent.Add(netEvent);
                    }
                }
                catch (ObjectDisposedException e)
                {
                    LogDebug(e.ToString());
                }
                catch (Exception e)
                {
                    LogFile.LogErr(string.Format("SendMsgToParent3:{0}", e.ToString()));
                }
            }
        }



        //效率优先考虑，直接同步消息到应用层
        protected void SendMsgToParent_Fastest(OnLine client, NetEvent.type t, byte btDevType, ushort sDevID, byte btUnitID, object obj1, object obj2, object obj3)
        {
            // Builds the same event as the three-object queued overload but raises OnLineMsg at
            // once on the caller's thread, often the read callback. It can therefore run
            // concurrently with queued deliveries and overtake events queued earlier.
            using (new FuncTime(string.Format("OnLineIndex:{0} 转发网络消息{1}", _onlineIndex, t), 1000, true))
            {
                try
                {
                    NetEvent netEvent = new NetEvent();
                    netEvent.SvrIP = _IP;
                    netEvent.DevID = sDevID;
                    netEvent.DevType = btDevType;
                    netEvent.UnitID = btUnitID;
                    netEvent.MsgType = t;
                    netEvent.Client = client;
                    netEvent.Msg1 = obj1;
                    netEvent.Msg2 = obj2;
                    netEvent.Msg3 = obj3;

                    if (OnLineMsg == null || IsDisported)
                    {
                        return;
                    }
                    OnLineMsg(netEvent);
                }
                catch (ObjectDisposedException e)
                {
                    LogDebug(e.ToString());
                }
                catch (Exception e)
                {
                    LogFile.LogErr(string.Format("SendMsgToParent_Fastest:{0}", e.ToString()));
                }
            }
        }


        #region 发送 组网消息
        /// <summary>
        /// A null resp still queues an event carrying only the IP, type and client. Otherwise Msg1
        /// carries resp.Result, and the client is always this instance.
        /// </summary>
        protected void SendMsgToParent(PacketRespEx resp, NetEvent.type t)
        {
            using (new FuncTime(string.Format("OnLineIndex:{0} 转发网络消息{1}", _onlineIndex, t), 1000, true))
            {
                try
                {
                    NetEvent netEvent = new NetEvent();
                    netEvent.SvrIP = _IP;
                    if (resp != null)
                    {
                        netEvent.DevID = resp.DevID;
                        netEvent.DevType = resp.DevType;
                        netEvent.UnitID = resp.UnitID;
                        netEvent.Msg1 = resp.Result;
                    }
                    netEvent.MsgType = t;
                    netEvent.Client = this;

                    lock (_lockMsgToParent)
                    {
                        _listMsgToParent.Add(netEvent);
                    }
                }
                catch (ObjectDisposedException e)
                {
                    LogDebug(e.ToString());
                }
                catch (Exception e)
                {
                    LogFile.LogErr(string.Format("SendMsgToParent4:{0}", e.ToString()));
                }
            }
        }

        /// <summary>
        /// Like the PacketRespEx overload, except that Msg1 carries resp.ResultEx.
        /// </summary>
        protected void SendMsgToParent(BTSPLUS.PacketPlusResp resp, NetEvent.type t)
        {
            using (new FuncTime(string.Format("OnLineIndex:{0} 转发网络消息{1}", _onlineIndex, t), 1000, true))
            {
                try
                {
                    NetEvent netEvent = new NetEvent();
                    netEvent.SvrIP = _IP;
                    if (resp != null)
                    {
                        netEvent.DevID = resp.DevID;
                        netEvent.DevType = resp.DevType;
                        netEvent.UnitID = resp.UnitID;
                        netEvent.Msg1 = resp.ResultEx;
                    }
                    netEvent.MsgType = t;
                    netEvent.Client = this;
                    lock (_lockMsgToParent)
                    {
                        _listMsgToParent.Add(netEvent);
                    }
                }
                catch (ObjectDisposedException e)
                {
                    LogDebug(e.ToString());
                }
                catch (Exception e)
                {
                    LogFile.LogErr(string.Format("SendMsgToParent4:{0}", e.ToString()));
                }
            }
        }
        /// <summary>
        /// The Packet overloads take device fields from resp when it is not null and fill Msg1 to
        /// Msg4 with as many messages as given. The rest stay at NetEvent's defaults.
        /// </summary>
        protected void SendMsgToParent(Packet resp, NetEvent.type t, object msg1)
        {
            using (new FuncTime(string.Format("OnLineIndex:{0} 转发网络消息{1}", _onlineIndex, t), 1000, true))
            {
                try
                {
                    NetEvent netEvent = new NetEvent();
                    netEvent.SvrIP = _IP;
                    if (resp != null)
                    {
                        netEvent.DevID = resp.DevID;
                        netEvent.DevType = resp.DevType;
                        netEvent.UnitID = resp.UnitID;
                    }
                    netEvent.MsgType = t;
                    netEvent.Client = this;
                    netEvent.Msg1 = msg1;

                    lock (_lockMsgToParent)
                    {
                        _listMsgToParent.Add(netEvent);
                    }
                }
                catch (ObjectDisposedException e)
                {
                    LogDebug(e.ToString());
                }
                catch (Exception e)
                {
                    LogFile.LogErr(string.Format("SendMsgToParent4:{0}", e.ToString()));
                }
            }
        }

        protected void SendMsgToParent(Packet resp, NetEvent.type t, object msg1, object msg2)
        {
            using (new FuncTime(string.Format("OnLineIndex:{0} 转发网络消息{1}", _onlineIndex, t), 1000, true))
            {
                try
                {
                    NetEvent netEvent = new NetEvent();
                    netEvent.SvrIP = _IP;
                    if (resp != null)
                    {
                        netEvent.DevID = resp.DevID;
                        netEvent.DevType = resp.DevType;
                        netEvent.UnitID = resp.UnitID;
                    }
                    netEvent.MsgType = t;
                    netEvent.Client = this;
                    netEvent.Msg1 = msg1;
                    netEvent.Msg2 = msg2;

                    lock (_lockMsgToParent)
                    {
                        _listMsgToParent.Add(netEvent);
                    }
                }
                catch (ObjectDisposedException e)
                {
                    LogDebug(e.ToString());
                }
                catch (Exception e)
                {
                    LogFile.LogErr(string.Format("SendMsgToParent4:{0}", e.ToString()));
                }
            }
        }
        protected void SendMsgToParent(Packet resp, NetEvent.type t, object msg1, object msg2, object msg3)
        {
            using (new FuncTime(string.Format("OnLineIndex:{0} 转发网络消息{1}", _onlineIndex, t), 1000, true))
            {
                try
                {
                    NetEvent netEvent = new NetEvent();
                    netEvent.SvrIP = _IP;
                    if (resp != null)
                    {
                        netEvent.DevID = resp.DevID;
                        netEvent.DevType = resp.DevType;
                        netEvent.UnitID = resp.UnitID;
                    }
                    netEvent.MsgType = t;
                    netEvent.Client = this;
                    netEvent.Msg1 = msg1;
                    netEvent.Msg2 = msg2;
                    netEvent.Msg3 = msg3;

                    lock (_lockMsgToParent)
                    {
                        _listMsgToParent.Add(netEvent);
                    }
                }
                catch (ObjectDisposedException e)
                {
                    LogDebug(e.ToString());
                }
                catch (Exception e)
                {
                    LogFile.LogErr(string.Format("SendMsgToParent4:{0}", e.ToString()));
                }
            }
        }
        protected void SendMsgToParent(Packet resp, NetEvent.type t, object msg1, object msg2, object msg3, object msg4)
        {
            using (new FuncTime(string.Format("OnLineIndex:{0} 转发网络消息{1}", _onlineIndex, t), 1000, true))
            {
                try
                {
                    NetEvent netEvent = new NetEvent();
                    netEvent.SvrIP = _IP;
                    if (resp != null)
                    {
                        netEvent.DevID = resp.DevID;
                        netEvent.DevType = resp.DevType;
                        netEvent.UnitID = resp.UnitID;
                    }
                    netEvent.MsgType = t;
                    netEvent.Client = this;
                    netEvent.Msg1 = msg1;
                    netEvent.Msg2 = msg2;
                    netEvent.Msg3 = msg3;
                    netEvent.Msg4 = msg4;

                    lock (_lockMsgToParent)
                    {
                        _listMsgToParent.Add(netEvent);
                    }
                }
                catch (ObjectDisposedException e)
                {
                    LogDebug(e.ToString());
                }
                catch (Exception e)
                {
                    LogFile.LogErr(string.Format("SendMsgToParent4:{0}", e.ToString()));
                }
            }
        }
        #endregion

        #region 发送 底层相关消息
        /// <summary>
        /// The raw-field form used by the one- and two-message overloads; unused message slots
        /// arrive as null.
        /// </summary>
        protected void SendMsgToParent(OnLine client, NetEvent.type t, byte btDevType, ushort sDevID, byte btUnitID, object obj1, object obj2, object obj3)
        {
            using (new FuncTime(string.Format("OnLineIndex:{0} 转发网络消息{1}", _onlineIndex, t), 1000, true))
            {
                try
                {
                    NetEvent netEvent = new NetEvent();

                    netEvent.SvrIP = _IP;
                    netEvent.DevID = sDevID;
                    netEvent.DevType = btDevType;
                    netEvent.UnitID = btUnitID;
                    netEvent.MsgType = t;
                    netEvent.Client = client;
                    netEvent.Msg1 = obj1;
                    netEvent.Msg2 = obj2;
                    netEvent.Msg3 = obj3;

                    lock (_lockMsgToParent)
                    {
                        _listMsgToParent.Add(netEvent);
                    }
                }
                catch (ObjectDisposedException e)
                {
                    LogDebug(e.ToString());
                }
                catch (Exception e)
                {
                    LogFile.LogErr(string.Format("SendMsgToParent4:{0}", e.ToString()));
                }
            }
        }
        /// <summary>
        /// Same as the three-message overload, plus Msg4.
        /// </summary>
        protected void SendMsgToParent(OnLine client, NetEvent.type t, byte btDevType, ushort sDevID, byte btUnitID, object obj1, object obj2, object obj3, object obj4)
        {
            using (new FuncTime(string.Format("OnLineIndex:{0} 转发网络消息{1}", _onlineIndex, t), 1000, true))
            {
                try
                {
                    NetEvent netEvent = new NetEvent();

                    netEvent.SvrIP = _IP;
                    netEvent.DevID = sDevID;
                    netEvent.DevType = btDevType;
                    netEvent.UnitID = btUnitID;
                    netEvent.MsgType = t;
                    netEvent.Client = client;
                    netEvent.Msg1 = obj1;
                    netEvent.Msg2 = obj2;
                    netEvent.Msg3 = obj3;
                    netEvent.Msg4 = obj4;

                    lock (_lockMsgToParent)
                    {
                        _listMsgToParent.Add(netEvent);
                    }
                }
                catch (ObjectDisposedException e)
                {
                    LogDebug(e.ToString());
                }
                catch (Exception e)
                {
                    LogFile.LogErr(string.Format("SendMsgToParent5:{0}", e.ToString()));
                }
            }
        }
        #endregion
        #endregion

        #region 日志相关
        /// <summary>
        /// Shared by LogHit and LogErr. An identical text through either one within 5 s of the last
        /// logged message is skipped: LogErr("x") at 0 s followed by LogHit("x") at 3 s writes only
        /// once.
        /// </summary>
        private string _lastMsg = string.Empty;
        private DateTime _lastLogTime = DateTime.MinValue;
        /// <summary>
        /// Writes at DEBUG to the main log file, not the network log. Each written message restarts
        /// the 5-second window.
        /// </summary>
        protected void LogHit(string strMsg)
        {
            if (strMsg.CompareTo(_lastMsg) == 0)
            {
                if ((DateTime.Now - _lastLogTime).TotalSeconds < 5)
                {
                    return;
                }
            }
            // Frame 1 is the method that called LogHit, so the log line names the caller, not
            // LogHit itself.
            StackFrame stackFrame = new StackTrace().GetFrame(1);
            LogFile.GetInstance().WriteLine(Log.Leaver.DEBUG, string.Format("{0}.{1} IP:{2} OnLineIndex:{3} {4}", stackFrame.GetMethod().DeclaringType.FullName, stackFrame.GetMethod().Name, _IP, _onlineIndex, strMsg));

            _lastMsg = strMsg;
            _lastLogTime = DateTime.Now;
        }
        /// <summary>
        /// Same suppression as LogHit, written at ERROR level.
        /// </summary>
        protected void LogErr(string strMsg)
        {
            if (strMsg.CompareTo(_lastMsg) == 0)
            {
                if ((DateTime.Now - _lastLogTime).TotalSeconds < 5)
                {
                    return;
                }
            }
            StackFrame stackFrame = new StackTrace().GetFrame(1);
            LogFile.GetInstance().WriteLine(Log.Leaver.ERROR, string.Format("{0}.{1} IP:{2} OnLineIndex:{3} {4}", stackFrame.GetMethod().DeclaringType.FullName, stackFrame.GetMethod().Name, _IP, _onlineIndex, strMsg));

            _lastMsg = strMsg;
            _lastLogTime = DateTime.Now;
        }

        /// <summary>
        /// Never suppressed and does not touch _lastMsg, so it cannot hide or reset a pending
        /// LogHit or LogErr repeat. Written at TRACE level.
        /// </summary>
        protected void LogDebug(string strMsg)
        {
            StackFrame stackFrame = new StackTrace().GetFrame(1);
            LogFile.GetInstance().WriteLine(Log.Leaver.TRACE, string.Format("{0}.{1} IP:{2} OnLineIndex:{3} {4}", stackFrame.GetMethod().DeclaringType.FullName, stackFrame.GetMethod().Name, _IP, _onlineIndex, strMsg));
        }
        #endregion

        /// <summary>
        /// Handlers run on the forwarding thread for queued events, and on the caller's thread for
        /// SendMsgToParent_Fastest.
        /// </summary>
        public event NetMsg OnLineMsg;

        /// <summary>
        /// A queued event with a result and a message (DownloadClientNdc's replies).
        /// </summary>
        protected void SendMsgToParent(OnLine client, NetEvent.type t, byte btDevType, ushort sDevID, byte btUnitID, object obj1, object obj2)
        {
            // Forwards to the three-message overload with Msg3 set to null.
            SendMsgToParent(client, t, btDevType, sDevID, btUnitID, obj1, obj2, null);
        }

        /// <summary>
        /// A queued event with one message (UpgradeZwjClient's decoded replies).
        /// </summary>
        protected void SendMsgToParent(OnLine client, NetEvent.type t, byte btDevType, ushort sDevID, byte btUnitID, object obj1)
        {
            // Forwards to the three-message overload with Msg2 and Msg3 set to null.
            SendMsgToParent(client, t, btDevType, sDevID, btUnitID, obj1, null, null);
        }
    }
}
