/*
 * Keeps one asynchronous TCP client connection to a server, with automatic reconnection and an
 * optional text heartbeat. Connect validates and pings the address, then BeginConnect hands off to
 * ConnectCallBack, which records the endpoints and starts the ReceiveCallBack loop; each chunk of
 * data received re-arms the next receive. Failures in connect, receive or send sleep for
 * ReConnectIntervalTime and call ReConnect, which loops back into ConnectCallBack until it
 * succeeds or Close() sets the closed flag. The heartbeat timer and ReceiveCallBack share the two
 * heartbeat counters, and Close(false) tears down the socket without stopping that retry loop.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;
using System.Timers;
using System.Reflection;
using Common;

namespace ElnoVio
{
    public class TCPClient
    {
        /// <summary>
        /// Signature shared by the three events; each handler gets either a status message or the
        /// text that was sent or received.
        /// </summary>
        public delegate void DelegateMsg(string msg);
        /// <summary>
        /// Raised with status text when a connect or reconnect starts, when a connection is made,
        /// when the server disconnects and when the client socket is closed.
        /// </summary>
        public event DelegateMsg ConnectMsg;
        /// <summary>
        /// Raised from the asynchronous send completion callback with the original string;
        /// byte-array sends do not raise it.
        /// </summary>
        public event DelegateMsg SendMsg;
        /// <summary>
        /// Raised with the decoded chunk before it is trimmed at the first carriage return or NUL,
        /// so subscribers see the raw text.
        /// </summary>
        public event DelegateMsg ReceiveMsg;

        /// <summary>
        /// Replaced by a new socket on every Connect and ReConnect; Close sets it to null.
        /// </summary>
        private Socket m_ClientSocket;
        private System.Threading.Mutex m_mutex = new System.Threading.Mutex();
        /// <summary>
        /// Serializes Send calls; it stays held through the reconnect sleep in Send's error path,
        /// so other senders wait until that finishes.
        /// </summary>
        private System.Threading.Mutex m_SendMutex = new System.Threading.Mutex();

        public const int MaxDataBuffer = 1024;
        /// <summary>
        /// Single receive buffer reused by every BeginReceive; it is cleared before the first
        /// receive and after each chunk is decoded.
        /// </summary>
        byte[] RecvBuffer = new byte[MaxDataBuffer];
        /// <summary>
        /// Points at the bytes of the most recent string send; each completion callback clears the
        /// array it captured.
        /// </summary>
        private byte[] SendBuffer;
        /// <summary>
        /// Latest received chunk, trimmed at the first '\r' or '\0'.
        /// </summary>
        private string _recvData;
        private string _localIP;
        private int _localPort;
        private string _remoteIP;
        private int _remotePort;
        /// <summary>
        /// Delay in milliseconds before each reconnect attempt; the property clamps it to
        /// 1000..10000.
        /// </summary>
        private int _reConnectIntervalTime = 3000;
        /// <summary>
        /// Set to true only in ConnectCallBack after EndConnect succeeds; Send refuses to send
        /// while it is false.
        /// </summary>
        private bool _isConnected;
        private bool _isConnecting;
        /// <summary>
        /// True after construction and after Close(); ConnectCallBack and ReceiveCallBack return at
        /// once while it is set, which is how a user Close ends the reconnect loop.
        /// </summary>
        private bool _isClose;
        /// <summary>
        /// Heartbeat timer; its Elapsed handler runs on a thread-pool thread, alongside the socket
        /// callbacks.
        /// </summary>
        private System.Timers.Timer timer1 = new System.Timers.Timer();
        /// <summary>
        /// Text sent on each heartbeat tick, followed by CRLF.
        /// </summary>
        private string _heartBeatSendData = "IfOnline";
        /// <summary>
        /// A received chunk equal to this text, after trimming, is treated as a heartbeat from the
        /// server.
        /// </summary>
        private string _heartBeatRecvData = "IfOnline";
        /// <summary>
        /// Reply sent, without CRLF, when a server heartbeat is received.
        /// </summary>
        private string _heartBeatFeedBackData = "IsOnline";
        private uint _heartBeatIntervalTime = 10000;
        /// <summary>
        /// Number of heartbeat sends allowed before the next tick checks for a reply and may close
        /// and reconnect.
        /// </summary>
        private uint _heartBeatFeedBackTimes = 1;
        /// <summary>
        /// Heartbeats sent since the last reset; reset by any received data, Close, StartHeartBeat,
        /// StopHeartBeat and each reconnect check.
        /// </summary>
        private uint HeartBeatSendCount = 0;
        /// <summary>
        /// A non-zero value makes the next tick restart counting instead of sending.
        /// </summary>
        private uint HeartBeatFeedBackCount = 0;


        /// <summary>
        /// Written from the receive callback thread, so a read may see the previous or the next
        /// chunk.
        /// </summary>
        public string ReceivedData { get { return _recvData; } }
        public string LocalIP { get {return _localIP; } }
        public int LocalPort { get { return _localPort;  } }
        public string RemoteIP { get { return _remoteIP; } }
        public int RemotePort { get { return _remotePort;  } }
        /// <summary>
        /// 重连时间
        /// 单位：毫秒 /ms
        /// </summary>
        public int ReConnectIntervalTime
        {
            get
            {
                return _reConnectIntervalTime;
            }
            // Clamps to 1000..10000 ms: 500 becomes 1000 and 20000 becomes 10000.
            set
            {
                if (value < 1000)
                {
                    value = 1000;
                }
                if (value > 10000)
                {
                    value = 10000;
                }
                _reConnectIntervalTime = value;
            }
        }
        /// <summary>
        /// 连接状态
        /// </summary>
        public bool IsConnected { get { return _isConnected;  } }
        /// <summary>
        /// 连接过程状态
        /// </summary>
        public bool IsConnecting { get { return _isConnecting; } }
        /// <summary>
        /// 是否关闭了
        /// </summary>
        public bool IsClosed { get { return _isClose; } }
        /// <summary>
        /// 心跳发送数据
        /// </summary>
        public string HeartBeatSendData
        {
            get
            {
                return _heartBeatSendData;
            }
            set
            {
                _heartBeatSendData = value;
            }
        }
        /// <summary>
        /// 心跳接收数据
        /// </summary>
        public string HeartBeatRecvData
        {
            get
            {
                return _heartBeatRecvData;
            }
            set
            {
                _heartBeatRecvData = value;
            }
        }
        /// <summary>
        /// 心跳回复数据
        /// </summary>
        public string HeartBeatFeedBackData
        {
            get
            {
                return _heartBeatFeedBackData;
            }
            set
            {
                _heartBeatFeedBackData = value;
            }
        }
        /// <summary>
        /// 心跳时间间隔
        /// </summary>
        public uint HeartBeatIntervalTime
        {
            get
            {
                return _heartBeatIntervalTime;
            }
            set
            {
                //最小时间间隔为1秒
                if (value < 1000)
                {
                    value = 1000;
                }

                _heartBeatIntervalTime = value;
            }
        }
        /// <summary>
        /// With 0, each tick skips sending and goes straight to the else branch of
        /// HeartBeatTimeEvent, which closes and reconnects whenever the feedback count is zero.
        /// </summary>
        public uint HeartBeatFeedBackTimes
        {
            get
            {
                return _heartBeatFeedBackTimes;
            }
            set
            {
                if (value < 0)
                {
                    value = 1;
                }

                _heartBeatFeedBackTimes = value;
            }
        }

        /// <summary>
        /// Starts in the closed state with no socket; the heartbeat handler is attached here, but
        /// the timer stays disabled until StartHeartBeat.
        /// </summary>
        public TCPClient()
        {
            _isConnected = false;
            _isConnecting = false;
            m_ClientSocket = null;
            _isClose = true;

            timer1.Elapsed += HeartBeatTimeEvent;
        }
        /// <summary>
        /// Finalizer: clears the flags, drops the socket reference and disables the heartbeat
        /// timer.
        /// </summary>
        ~TCPClient()
        {
            _isConnected = false;
            _isConnecting = false;
            m_ClientSocket = null;
            _isClose = true;

            StopHeartBeat();
        }
        /// <summary>
        /// 心跳
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void HeartBeatTimeEvent(object sender, ElapsedEventArgs e)
        {
            // Each tick either sends a heartbeat or checks for a reply, and empty send text falls
            // back to IsOnline. Example with FeedBackTimes 1 and a 10000 ms interval: at 10 s the
            // send count is 0, so a heartbeat goes out and the count becomes 1; at 20 s the count
            // is no longer below 1, and if no data arrived in between (ReceiveCallBack resets both
            // counters), the socket is closed and ReConnect starts.
            if (string.IsNullOrEmpty(_heartBeatSendData))
            {
                _heartBeatSendData = "IsOnline";
            }

            //HeartBeatFeedBackTimes次数未够
            if (HeartBeatSendCount < _heartBeatFeedBackTimes)
            {
                //HeartBeatFeedBackTimes次数未够但如果近期有心跳反馈，就需要重新计数。
                //--该设定，不然会造成误关闭连接，比如网络原因，该类认为有2次心跳反馈。
                //--但实际过了一次空闲时间后。随即该类就会发送心跳到服务端，服务端收到心跳，还没来得及反馈。
                //--接着该类的心跳时间到了，就直接关闭了。没用到原设定的FeedBackTimes
                if (HeartBeatFeedBackCount > 0)
                {
                    // Pending feedback resets both counters and skips this tick's send.
                    HeartBeatSendCount = 0;
                    HeartBeatFeedBackCount = 0;

                    return;
                }

                string msg;
                //发送心跳

                Send(_heartBeatSendData + "\r\n", out msg);
                // Counted even when Send returns false because the link is down.
                HeartBeatSendCount++;
            }
            else
            {
                //HeartBeatFeedBackTimes次数已到，且无・反馈
                if (HeartBeatFeedBackCount == 0)
                {
                    //发送心跳的次数到，没有反馈
                    //而类库会认为客户端服务端已断开了
                    //因此会做清理工作
                    //而客户端会认为曾经还是连接的，因此需要再次关闭socket
                    Close(false);
                    //重连服务器
                    string msg;
                    // ReConnect runs on the timer thread and its result is discarded;
                    // ConnectCallBack handles any further retries.
                    ReConnect(out msg);
                }

                // Both counters restart after the check, so the next tick sends again.
                HeartBeatSendCount = 0;
                HeartBeatFeedBackCount = 0;
            }
        }
        /// <summary>
        /// 开始发送心跳
        /// </summary>
        public void StartHeartBeat()
        {
            // Applies the current send text and interval to the timer, enables it and resets both
            // counters; calling it again also resets the counters.
            if (string.IsNullOrEmpty(_heartBeatSendData))
            {
                _heartBeatSendData = "IsOnline";
            }

            //最小时间间隔为1秒
            if (_heartBeatIntervalTime < 1000)
            {
                _heartBeatIntervalTime = 1000;
            }
            timer1.Interval = _heartBeatIntervalTime;
            timer1.Enabled = true;
            HeartBeatSendCount = 0;
            HeartBeatFeedBackCount = 0;
        }
        /// <summary>
        /// Overload whose parameter shadows the field, so the field is written through this; both
        /// values are stored, so later StartHeartBeat() calls reuse them.
        /// </summary>
        public void StartHeartBeat(string _heartBeatSendData, uint intervalTime)
        {
            if (string.IsNullOrEmpty(_heartBeatSendData))
            { 
                _heartBeatSendData = "IsOnline";
            }

            //最小时间间隔为1秒
            if (intervalTime < 1000)
            {
                intervalTime = 1000;
            }

            this._heartBeatSendData = _heartBeatSendData;
            this._heartBeatIntervalTime = intervalTime;

            timer1.Interval = intervalTime;
            timer1.Enabled = true;
            HeartBeatSendCount = 0;
            HeartBeatFeedBackCount = 0;
        }
        /// <summary>
        /// 停止发送心跳
        /// </summary>
        public void StopHeartBeat()
        {
            // Disables the timer and clears the counters; the connection itself is left as it is.
            timer1.Enabled = false;
            HeartBeatSendCount = 0;
            HeartBeatFeedBackCount = 0;
        }
        /// <summary>
        /// Returns the signature text of the method at the given stack frame; frame 0 is
        /// GetFuncName itself, so index 1 is its caller, for example Send.
        /// </summary>
        private string GetFuncName( int index = 1)
        {
            System.Diagnostics.StackTrace ss = new System.Diagnostics.StackTrace();
            var clz = ss.GetFrame(index).GetMethod();
            return clz.ToString();
        }
        /// <summary>
        /// 检测有效性
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="iPort"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool IsValidIPAndPort(string strIP, int iPort, out string message)
        {
            // The IP must parse as an address literal; host names fail here.
            IPAddress ip;
            bool res = IPAddress.TryParse(strIP, out ip);
            if (!res)
            {
                message = "传入的IP " + strIP + " 无效！"; 
                return false;
            }
            int port;
            res = int.TryParse(iPort.ToString(), out port);
            if (!res)
            {
                message = "传入的端口 " + iPort.ToString() + " 无效！"; 
                return false;
            }
            // Message is OK on success and otherwise names the rejected value.
            message = "OK"; 
            return true;
        }
        /// <summary>
        /// ping 对方ip地址
        /// </summary>
        /// <param name="strIP"></param>
        /// <returns></returns>
        private bool IsPingIpOK(string strIP)
        {
            // Synchronous ICMP echo with a 1000 ms timeout; any exception counts as unreachable.
            try
            {
                System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
                if (pingSender.Send(strIP, 1000).Status == System.Net.NetworkInformation.IPStatus.Success)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 连接
        /// </summary>
        /// <param name="strServerIP"></param>
        /// <param name="iServerPort"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool Connect(string strServerIP, int iServerPort, out string message)
        {
            // A live connection is never replaced; call Close first to connect elsewhere.
            if (_isConnected)
            {
                message = "已连接过服务端！";

                return false;
            }

            // Cleared before validation so the callbacks will run for this connection attempt.
            _isClose = false;

            try
            {
                if (!IsValidIPAndPort(strServerIP, iServerPort, out message))
                {
                    return false;
                }
                // Hosts that do not answer ping are rejected even if their TCP port is open.
                if (!IsPingIpOK(strServerIP))
                {
                    message = "服务端IP地址不存在！";
                    return false;
                }
                // Stored for ReConnect, which reuses them on every retry.
                _remoteIP = strServerIP;
                _remotePort = iServerPort;
                m_ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp); 
                // Returns at once; true here means only that the attempt started, and the outcome
                // arrives in ConnectCallBack.
                m_ClientSocket.BeginConnect(new IPEndPoint(IPAddress.Parse(_remoteIP), _remotePort), new AsyncCallback(ConnectCallBack), m_ClientSocket);
                message = "开始连接服务端";
                if (ConnectMsg != null)
                {
                    ConnectMsg(message);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from socket creation or BeginConnect are returned as text and logged.
                message = ex.ToString();
                Common.LogFile.LogErr(string.Format("Connect{0}", ex.ToString()));
                return false;
            }
        }
        /// <summary>
        /// 重新连接
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool ReConnect(out string message)
        {
            try
            {
                // A new socket is created for each attempt from the stored remote address; if
                // Connect never stored one, IPAddress.Parse throws and false is returned.
                m_ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                m_ClientSocket.BeginConnect(new IPEndPoint(IPAddress.Parse(_remoteIP), _remotePort), new AsyncCallback(ConnectCallBack), m_ClientSocket);
                message = "开始重连服务端";
                if (ConnectMsg != null)
                {
                    ConnectMsg(message);
                }

                return true;
            }
            catch (Exception ex)
            {
                message = ex.ToString();
                Common.LogFile.LogErr(string.Format("ReConnect{0}", ex.ToString()));
                return false;
            }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        public void Close(bool SetIsClose = true)
        {
            // SetIsClose=false is used by the internal reconnect paths: the link is torn down, but
            // the callbacks keep running so a later ConnectCallBack can finish.
            if (SetIsClose)
            {
                _isClose = true;
            }
            _isConnected = false;
            _isConnecting = false;
            HeartBeatSendCount = 0;
            HeartBeatFeedBackCount = 0;

            if (m_ClientSocket != null)
            {
                try
                {
                    // Shutdown throws on a socket that is not connected; that is only logged, so
                    // Close still runs.
                    m_ClientSocket.Shutdown(SocketShutdown.Both);
                }
                catch (Exception ex)
                {
                    Common.LogFile.LogErr(string.Format("Close{0}", ex.ToString()));
                }
                try
                {
                    Thread.Sleep(10);
                    // ConnectMsg fires only when the close succeeds.
                    m_ClientSocket.Close();
                    m_ClientSocket = null;
                    if (ConnectMsg != null)
                    {
                        ConnectMsg("客户端关闭。");
                    }
                }
                catch (Exception ex)
                {
                    Common.LogFile.LogErr(string.Format("Close{0}", ex.ToString()));
                }
            }
        }
        /// <summary>
        /// 发送
        /// </summary>
        /// <param name="strSend"></param>
        /// <returns></returns>
        public bool Send(string strSend, byte[] BytesSend, bool IsStrSend, out string msg)
        {
            // Both the string and byte paths start an asynchronous send and return true once it is
            // queued; delivery errors are only logged by the completion callbacks. The mutex is
            // released on every return path.
            m_SendMutex.WaitOne();
       
            if (!_isConnected)
            {
                // GetFuncName(1) resolves to this method, so the message names Send.
                msg = "未连接服务端,请先连接服务端。In Function \"" + GetFuncName(1) + "\"";
                m_SendMutex.ReleaseMutex();
                return false;
            }
            try
            {
                if (IsStrSend)
                {
                    // Encoded with Encoding.Default with no terminator added; callers append CRLF
                    // themselves, as the heartbeat does.
                    SendBuffer = Encoding.Default.GetBytes(strSend);
                    byte[] sendBytes = SendBuffer;
                    // Captured so the completion callback ends the send on the socket that began
                    // it, even if a reconnect has replaced m_ClientSocket since.
                    Socket sendSocket = m_ClientSocket;
                    m_ClientSocket.BeginSend(SendBuffer, 0, SendBuffer.Length, SocketFlags.None,
                        (asyncResult) =>
                        {
                            try
                            {
                                sendSocket.EndSend(asyncResult);
                                if (SendMsg != null)
                                {
                                    SendMsg(strSend);
                                }
                            }
                            catch (Exception ex)
                            {
                                Common.LogFile.LogErr(string.Format("Send{0}", ex.ToString()));
                            }
                            finally
                            {
                                // The buffer is cleared once the asynchronous send has finished
                                // with it.
                                Array.Clear(sendBytes, 0, sendBytes.Length);
                            }
                        }
                        , null);
                }
                else
                {
                    // A copy is sent so the caller can reuse its array at once; a null array
                    // throws here and takes the error path below.
                    byte[] sendBytes = (byte[])BytesSend.Clone();
                    Socket sendSocket = m_ClientSocket;
                    m_ClientSocket.BeginSend(sendBytes, 0, sendBytes.Length, SocketFlags.None,
                        (asyncResult) =>
                        {
                            try
                            {
                                sendSocket.EndSend(asyncResult);
                            }
                            catch (Exception ex)
                            {
                                Common.LogFile.LogErr(string.Format("Send{0}", ex.ToString()));
                            }
                        }
                        , null);
                }

                msg = "OK";
                m_SendMutex.ReleaseMutex();
                return true;
            }
            catch (Exception ex)
            {
                msg = "";
                msg = ex.ToString();
                Common.LogFile.LogErr(string.Format("Send{0}", ex.ToString()));

                // Any exception while starting the send tears down the socket without setting the
                // closed flag, then waits and reconnects while still holding the mutex; the
                // message returned is ReConnect's status, not the exception.
                Close(false);
                 //重连服务器
                 Thread.Sleep(_reConnectIntervalTime);
                ReConnect(out msg);
                m_SendMutex.ReleaseMutex();
                return false;
            }
        }
        /// <summary>
        /// A null string makes Encoding.GetBytes throw, which goes through the reconnect path.
        /// </summary>
        public bool Send(string strSend, out string msg )
        {
            return Send(strSend, null, true, out msg);
        }
        public bool Send(byte[] BytesSend, out string msg)
        {
            return Send("", BytesSend, false, out msg);
        }
        /// <summary>
        /// 连接回调
        /// </summary>
        /// <param name="iar"></param>
        private void ConnectCallBack(IAsyncResult iar)
        {
            // Completion of BeginConnect from Connect or ReConnect; after a user Close the closed
            // flag is set, so a late completion is ignored here.
            if (_isClose)
            {
                return;
            }
            _isConnected = false;
            _isConnecting = false;
            try
            {
                Socket handler = (Socket)iar.AsyncState;
                handler.EndConnect(iar);
                // Remote values are refreshed from the connected socket, and the local endpoint
                // shows the port the OS assigned.
                _remoteIP = ((IPEndPoint)m_ClientSocket.RemoteEndPoint).Address.ToString();
                _remotePort = ((IPEndPoint)m_ClientSocket.RemoteEndPoint).Port;
                _localIP = ((IPEndPoint)handler.LocalEndPoint).Address.ToString();
                _localPort = ((IPEndPoint)handler.LocalEndPoint).Port;
                _isConnected = true;
                _isConnecting = true;
                if (ConnectMsg != null)
                {
                    ConnectMsg("连接上服务端。本地IP:" + _localIP + ",本地端口:" + _localPort.ToString());
                }

                // Starts the receive loop; each ReceiveCallBack that gets data re-arms it.
                Array.Clear(RecvBuffer, 0, RecvBuffer.Length);
                m_ClientSocket.BeginReceive(RecvBuffer, 0, MaxDataBuffer, SocketFlags.None, new AsyncCallback(ReceiveCallBack), m_ClientSocket);
            }
            catch (Exception ex)
            {
                // A failure, such as a refused connection, waits ReConnectIntervalTime on this
                // callback thread and tries again, so an unreachable server gets one attempt per
                // interval until Close() is called.
                string msg = "";
                msg = ex.ToString();
                Common.LogFile.LogErr(string.Format("ConnectCallBack{0}", ex.ToString()));
                //重连服务器
                Thread.Sleep(_reConnectIntervalTime);
                ReConnect(out msg);
            }
        }
        /// <summary>
        /// 接收回调
        /// </summary>
        /// <param name="ar"></param>
        private void ReceiveCallBack(IAsyncResult ar)
        {
            // Handles one completed read and starts the next one.
            if (_isClose)
            {
                return;
            }
            try
            {
                Socket handler = (Socket)ar.AsyncState;
                // A socket closed locally reports not connected; the loop then ends without
                // reconnecting.
                if (!handler.Connected) //主动关闭、、、
                {
                    return;
                }
                else
                { //服务器会接到数据只有第一次为0.。。。
                    // EndReceive returns 0 when the server has shut down its side; that triggers a
                    // delayed reconnect, and the receive loop is not re-armed on this socket.
                    int iRead = handler.EndReceive(ar);
                    if (iRead == 0)
                    {
                        if (ConnectMsg != null)
                        {
                            ConnectMsg("服务端断开。");
                        }
                        //重连服务器
                        Thread.Sleep(_reConnectIntervalTime);
                        string message;
                        ReConnect(out message);
                    }
                    else
                    {
                        // Decodes only the iRead bytes received in this call.
                        _recvData = Encoding.Default.GetString(RecvBuffer, 0, iRead);
                        Array.Clear(RecvBuffer, 0, RecvBuffer.Length);
                        if (ReceiveMsg != null)
                        {
                            ReceiveMsg(_recvData);
                        }

                        // Any data received, heartbeat or not, counts as a sign the link is alive
                        // and resets the heartbeat counters.
                        HeartBeatSendCount = 0;
                        HeartBeatFeedBackCount = 0;

                        //这两种截取方式都可行，如果没截取的话，就会含有较多不可视中文
                        if (_recvData.IndexOf('\r') > -1)
                        {
                            // Example: IfOnline followed by CR LF is cut to IfOnline, which
                            // matches the default heartbeat receive text.
                            _recvData = _recvData.Substring(0, _recvData.IndexOf('\r'));
                        }
                        else if (_recvData.IndexOf('\0') > -1)
                        {
                            _recvData = _recvData.Substring(0, _recvData.IndexOf('\0'));
                        }
                        //根据心跳设定，判断是否是心跳数据
                        if (_recvData == _heartBeatRecvData)
                        {
                            //发送制定的心跳反馈数据
                            string msg;

                            // The reply goes out without CRLF; ReceiveMsg has already been raised
                            // for the heartbeat chunk.
                            Send(_heartBeatFeedBackData, null, true, out msg);
                        }

                        // Re-armed on m_ClientSocket with the same shared buffer; a chunk may hold
                        // several messages or part of one, since TCP keeps no message boundaries.
                        m_ClientSocket.BeginReceive(RecvBuffer, 0, MaxDataBuffer, SocketFlags.None, new AsyncCallback(ReceiveCallBack), m_ClientSocket);
                    }
                }
            }
            catch (Exception ex)
            {
                // Receive errors, such as a reset connection, follow the same wait-and-reconnect
                // path as a failed connect.
                string msg = "";
                msg = ex.ToString();
                Common.LogFile.LogErr(string.Format("ReceiveCallBack{0}", ex.ToString()));
                //重连服务器
                Thread.Sleep(_reConnectIntervalTime);
                ReConnect(out msg);
            }
        }
        /// <summary>
        /// 字符串转ASCII码字符串
        /// </summary>
        /// <param name="InString"></param>
        /// <param name="OutString"></param>
        /// <param name="Message"></param>
        /// <returns></returns>
        public bool StringToASCIIString(string InString, out string OutString, out string Message)
        {
            // Produces hex text, not ASCII characters: the string is encoded with
            // Encoding.Default, every zero byte is removed by BytesCut, and the rest is formatted
            // by BytesToASCIIString. Example: A, NUL, B gives bytes 41 00 42, which become 41 42
            // with a trailing space.
            try
            {
                byte[] bs;
                byte[] OutBytes;
                byte tbyte = Convert.ToByte(0);
                string tstring = "";

                bs = Encoding.Default.GetBytes(InString);

                // When a step fails, its message is returned and OutString stays empty.
                if (BytesCut(bs, tbyte, out OutBytes, out Message))
                {
                    if (BytesToASCIIString(OutBytes, out tstring, out Message))
                    {
                        OutString = tstring;
                        return true;
                    }
                    else
                    {
                        OutString = tstring;
                        return false;
                    }
                }
                else
                {
                    OutString = tstring;
                    return false;
                }
            }
            catch (Exception ex)
            {
                OutString = "";
                Message = ex.Message;
                Common.LogFile.LogErr(string.Format("StringToASCIIString{0}", ex.ToString()));
                return false;
            }
        }
        /// <summary>
        /// 字节数组转ASCII码字符串
        /// </summary>
        /// <param name="InBytes"></param>
        /// <param name="StringOut"></param>
        /// <param name="Message"></param>
        /// <returns></returns>
        public bool BytesToASCIIString(byte[] InBytes, out string StringOut, out string Message)
        {
            try
            {
                // Each byte becomes two uppercase hex digits and a space, so {0x0A, 0xFF} gives 0A
                // FF with a trailing space; an empty array gives an empty string, and a null array
                // throws and is reported as a failure.
                string tString = "";
                for (int i = 0; i <= InBytes.Length - 1; i++)
                {
                    tString = tString + InBytes[i].ToString("X2") + " ";
                }
                StringOut = tString;
                Message = "OK";
                return true;
            }
            catch (Exception ex)
            {
                StringOut = "";
                Message = ex.Message;
                Common.LogFile.LogErr(string.Format("BytesToASCIIString{0}", ex.ToString()));
                return false;
            }
        }
        /// <summary> 
        /// 截断字节数组中指定的字符
        /// </summary> 
        /// <returns></returns> 
        public bool BytesCut(byte[] InBytes, byte CutByte, out byte[] OutBytes, out string Message)
        {
            try
            {
                List<byte> listtest = new List<byte>();
                listtest.AddRange(InBytes);
                // Walks backwards so RemoveAt does not shift the indices still to be visited;
                // every occurrence of CutByte is removed, not just trailing ones.
                for (int i = listtest.Count - 1; i >= 0; i--)
                {
                    if (listtest[i] == CutByte)
                    {
                        listtest.RemoveAt(i);
                    }
                }
                // Copied into a new array, so the input array is left unchanged.
                byte[] ss = new byte[listtest.Count];
                for (int i = 0; i <= listtest.Count - 1; i++)
                {
                    ss[i] =listtest[i];
                }

                OutBytes = ss;
                Message = "OK";
                return true;
            }
            catch (Exception ex)
            {
                OutBytes = null;
                Message = ex.Message;
                Common.LogFile.LogErr(string.Format("BytesCut{0}", ex.ToString()));
                return false;
            }
        }
    }
}
