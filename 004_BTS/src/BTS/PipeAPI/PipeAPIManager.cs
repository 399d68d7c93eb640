/*
 * Serves API requests over a named pipe. A background listener accepts up to 10 clients on a fixed
 * pipe name and gives each connection its own receive thread. Each connection is wrapped in a
 * PipeStremManager whose Status enforces strict turns: read one message, switch to Write, let
 * Decode send exactly one reply, then return to Read. Decode parses the command and hands it to a
 * CommonInterface handler, except "start", which OnStart handles. OnStart validates the channels,
 * prepares and sends step files, and polls per-connection dictionaries that OnActionResult
 * updates, until every channel reports or the wait times out. GetBackupInfo turns the request's
 * backup section into a BackupParam that each started step receives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Pipes;
using System.Threading;
using Common;
using Network;
using System.IO;

namespace BTS.PipeAPI
{
    /// <summary>
    /// Owns the accept thread and the registry of live connections. Start must be called once with
    /// the main frame before any traffic arrives, because Decode and OnStart depend on the _parent
    /// and _baseFun it assigns.
    /// </summary>
    public class PipeApiManager
    {
        /// <summary>
        /// Holds the state of one client connection: the server stream, its text wrapper, whose
        /// turn it is to read or write, and the per-channel start results that OnStart waits on.
        /// </summary>
        public class PipeStremManager
        {
            /// <summary>
            /// Read means waiting for a client message, Write allows exactly one reply, and Failed
            /// tells the receive loop to stop after a write error.
            /// </summary>
            public enum Status
            {
                Read,
                Write,
                Failed
            }
            /// <summary>
            /// Defaults to Read, the first enum value, so a new connection begins by waiting for
            /// the client.
            /// </summary>
            Status _currStatus;
            /// <summary>
            /// Sequence number given by RunMutexRecThread; it is used only to tag log lines.
            /// </summary>
            int _pipeIndex;
            NamedPipeServerStream _pipeServer;
            StreamString _reader;
            bool _isLogined = false;
            /// <summary>
            /// Cleared after every read; Close and the read error path add it to their log text
            /// only when it is not blank.
            /// </summary>
            string _readMsg = string.Empty;

            //测试步骤结果
            Dictionary<string, bool> _dicActionResult = new Dictionary<string, bool>();
            /// <summary>
            /// Keyed like _dicActionResult by server IP followed by the channel's ToString text. A
            /// true value means no more results are awaited for that channel. OnStart installs
            /// fresh dictionaries for each start request.
            /// </summary>
            Dictionary<string, bool> _dicActionFinished = new Dictionary<string, bool>();
            public Status CurrStatus
            {
                get
                {
                    return _currStatus;
                }
                set
                {
                    _currStatus = value;
                }
            }
            public int PipeIndex
            {
                get
                {
                    return _pipeIndex;
                }
                set
                {
                    _pipeIndex = value;
                }
            }
            public NamedPipeServerStream PipeServer
            {
                get
                {
                    return _pipeServer;
                }
                set
                {
                    _pipeServer = value;
                }
            }
            public StreamString Stream
            {
                get
                {
                    return _reader;
                }
                set
                {
                    _reader = value;
                }
            }
            public bool IsLogined
            {
                get
                {
                    return _isLogined;
                }
                set
                {
                    _isLogined = value;
                }
            }
            /// <summary>
            /// OnStart replaces this dictionary per request, and OnActionResult writes into
            /// whichever instance is current, so the two must refer to the same object while a
            /// start is pending.
            /// </summary>
            public Dictionary<string, bool> DicActionResult
            {
                get
                {
                    return _dicActionResult;
                }
                set
                {
                    _dicActionResult = value;
                }
            }
            public Dictionary<string, bool> DicActionFinished
            {
                get
                {
                    return _dicActionFinished;
                }
                set
                {
                    _dicActionFinished = value;
                }
            }
            /// <summary>
            /// 关闭
            /// </summary>
            public void Close()
            {
                // Exceptions are logged and not rethrown, so the caller's cleanup still reaches
                // the list removal that follows Close.
                try
                {
                    if(!string.IsNullOrWhiteSpace(_readMsg))
                    {
                        LogFile.LogErr(string.Format("管道{0}关闭前读取到不完整的数据包:{1}", PipeIndex,_readMsg));
                    }
                    if (_pipeServer != null)
                    {
                        // The field is nulled after closing, so a second Close skips the stream
                        // and only repeats the leftover-text check.
                        _pipeServer.Close();
                        _pipeServer = null;
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(string.Format("PipeStremManager.Close:{0}", ex.ToString()));
                }
            }
            /// <summary>
            /// 下一个状态
            /// </summary>
            public void NextStatus()
            {
                // Only Read is tested, so both Write and Failed move to Read.
                if (_currStatus == Status.Read)
                {
                    _currStatus = Status.Write;
                }
                else
                {
                    _currStatus = Status.Read;
                }
            }
            /// <summary>
            /// 管道读消息
            /// </summary>
            public string Read()
            {
                try
                {
                    // Blocks until the client sends bytes. When the client closes the pipe the
                    // stream returns 0 bytes and ReadString yields an empty string, which the
                    // receive loop treats as a disconnect.
                    _readMsg = Stream.ReadString();
                    string strRet = _readMsg;
                    _readMsg = "";
                    return strRet;
                }
                catch (ObjectDisposedException)
                {
                    // A stream disposed under the reader is reported like a disconnect, as null
                    // and without a log line.
                    return null;
                }
                catch (Exception ex)
                {
                    // The log line includes the partly read text only when some was held.
                    if (string.IsNullOrWhiteSpace(_readMsg))
                    {
                        LogFile.LogErr(string.Format("API管道{0}读异常:{1}", PipeIndex, ex.ToString()));
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("API管道{0}读异常:{1},已读取字符{2}", PipeIndex, ex.ToString(),_readMsg));
                    }
                    _readMsg = "";
                    // Null makes RunMutexRecThread end the connection.
                    return null;
                }
            }
            /// <summary>
            /// 管道写消息
            /// </summary>
            public void Write(string str,bool bLog)
            {
                FuncTime timeFunc = new FuncTime(str, 2000, true);
                try
                {
                    StreamWriter writer = new StreamWriter(_pipeServer);
                    // A reply is sent only on this connection's Write turn, which keeps it to one
                    // reply per request. A refused write leaves the status unchanged, and Decode
                    // later resets a lingering Write to Read.
                    if (CurrStatus == Status.Write)
                    {
                        // bLog selects the hit log for commands that act on devices and the debug
                        // log for queries, following the flags Decode passes.
                        if(bLog)
                        {
                            LogFile.LogHit(string.Format("发送管道消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("发送管道消息:{0}", str));
                        }
                        Stream.WriteString(str);
                        // After a successful send the turn goes back to Read, so the receive loop
                        // resumes reading the next request.
                        NextStatus();
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("管道{0}当前状态为{1},不允许写", PipeIndex, CurrStatus));
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(string.Format("API管道{0}写异常:{1}", PipeIndex, ex.ToString()));
                    // Failed makes the receive loop exit and close the pipe.
                    _currStatus = Status.Failed;
                }
            }
            /// <summary>
            /// 开始启动工步结果
            /// </summary>
            public void OnActionResult(object objChl, bool bResult)
            {
                // Receives a list of channels with one shared result and marks each matching entry
                // as finished with that result. Anything other than a List<Channel> is ignored.
                List<Channel> listChl = objChl as List<Channel>;
                if (listChl == null)
                {
                    return;
                }
                foreach (Channel chl in listChl)
                {
                    // Builds the same key OnStart uses: server IP followed by the channel's text
                    // form.
                    string strChl = chl.SvrIP + chl.ToString();
                    // Only keys that already exist are updated, so channels outside the current
                    // start request never add entries.
                    if (_dicActionFinished.ContainsKey(strChl))
                    {
                        _dicActionFinished[strChl] = true;
                    }
                    if (_dicActionResult.ContainsKey(strChl))
                    {
                        _dicActionResult[strChl] = bResult;
                    }
                }
            }
        }
        /// <summary>
        /// Converts between strings and UTF-8 bytes on a stream without any length framing. The
        /// bytes from one Read call form one message, and each write is one flushed block.
        /// </summary>
        public class StreamString
        {
            private Stream ioStream;
            private UTF8Encoding streamEncoding;
            /// <summary>
            /// A single 409,600-byte buffer (1024 * 400) is reused by every read, which caps one
            /// message at that size.
            /// </summary>
            private Byte[] _inBuffer = new Byte[1024 * 400];
            public StreamString(Stream ioStream)
            {
                this.ioStream = ioStream;
                streamEncoding = new UTF8Encoding();
            }
            /// <summary>
            /// 管道读
            /// </summary>
            public String ReadString()
            {
                // Returns once some bytes are available, up to the buffer size. A result of 0
                // bytes decodes to an empty string.
                int bytes = ioStream.Read(_inBuffer, 0, 1024 * 400);
                return streamEncoding.GetString(_inBuffer, 0, bytes);
            }
            /// <summary>
            /// 管道写
            /// </summary>
            public int WriteString(string outString)
            {
                byte[] outBuffer = streamEncoding.GetBytes(outString);
                int len = outBuffer.Length;
                ioStream.Write(outBuffer, 0, len);
                // Flushing after each write sends the whole reply before WriteString returns.
                ioStream.Flush();
                return outBuffer.Length;
            }
        }
        /// <summary>
        /// Pre-incremented per accepted connection, so the first connection is numbered 1.
        /// </summary>
        private int _pipeIndex;
        Thread _threadPipeListen;
        MainFrame _parent;
        CommonInterface _baseFun;
        /// <summary>
        /// Live connections. Receive threads add and remove entries under _lockPipeList, and the
        /// accept loop uses the count to cap connections at 10.
        /// </summary>
        List<PipeStremManager> _listPipeServer = new List<PipeStremManager>();
        object _lockPipeList = new object();
        /// <summary>
        /// The accept loop runs on a background thread, so it does not keep the process alive and
        /// Start returns at once.
        /// </summary>
        public void Start(MainFrame parent)
        {
            try
            {
                _parent = parent;
                _baseFun = new CommonInterface(parent);

                _threadPipeListen = new Thread(RunMutexConnectThread);
                _threadPipeListen.IsBackground = true;
                _threadPipeListen.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("PipeApiManager.Start:{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// While fewer than 10 connections are registered, the loop creates a new server instance
        /// on the fixed pipe name, blocks until a client connects, and passes the connected stream
        /// to a new receive thread. The constructor's 10 is the same instance limit.
        /// </summary>
        private void RunMutexConnectThread()
        {
            try
            {
                LogFile.LogHit(string.Format("启动API管道"));
                while (true)
                {
                    // At the cap, the loop polls every 100 ms until a receive thread removes its
                    // entry.
                    if (_listPipeServer.Count >= 10)
                    {
                        Thread.Sleep(100);
                        continue;
                    }
                    // Each iteration creates a new instance because one server stream serves a
                    // single client.
                    NamedPipeServerStream pipeServer = new NamedPipeServerStream("BramedorBtsAPI", PipeDirection.InOut, 10);
                    pipeServer.WaitForConnection();
                    Thread t = new Thread(RunMutexRecThread);
                    t.IsBackground = true;
                    t.Start(pipeServer);

                }
            }
            catch (ThreadAbortException)
            {
                LogFile.LogHit(string.Format("退出API管道"));
                return;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("API管道异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 接收管道线程
        /// </summary>
        private void RunMutexRecThread(object obj)
        {
            // Thread entry point. The stream arrives as object through Thread.Start, so it is cast
            // back here.
            NamedPipeServerStream pipeServer = obj as NamedPipeServerStream;
            if(pipeServer == null)
            {
                LogFile.LogErr(string.Format("pipeServer = null"));
                return;
            }
            PipeStremManager pipe = new PipeStremManager();
            try
            {
                // The connection is numbered, wrapped and registered before the first read, so the
                // accept loop counts it toward the cap.
                pipe.PipeIndex = ++_pipeIndex;
                pipe.PipeServer = pipeServer;
                pipe.Stream = new StreamString(pipeServer);
                lock (_lockPipeList)
                {
                    _listPipeServer.Add(pipe);
                }
                // Serves requests one at a time in strict read-reply order until the client
                // disconnects or a write fails.
                while (true)
                {
                    if (pipe.CurrStatus == PipeStremManager.Status.Read)
                    {
                        string pipeReadStr = pipe.Read();
                        // A null or whitespace-only read, meaning disconnect, read error or blank
                        // text, ends the connection.
                        if (string.IsNullOrWhiteSpace(pipeReadStr))
                        {
                            LogFile.LogDebug(string.Format("管道{0},连接断开", pipe.PipeIndex));
                            break;
                        }
                        // Switching to Write before Decode is what allows the handler's single
                        // pipe.Write to go out.
                        pipe.NextStatus();
                        Decode(pipe, pipeReadStr);
                    }
                    else if (pipe.CurrStatus == PipeStremManager.Status.Failed)
                    {
                        break;
                    }
                    else
                    {
                        Thread.Sleep(100);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("PipeApiManager.RunMutexRecThread:{0}", ex.ToString()));
            }
            // Runs whether the loop ended normally or by exception. It closes the stream and then
            // unregisters the connection, which frees a slot for the accept loop.
            try
            {
                pipe.Close();
                lock (_lockPipeList)
                {
                    _listPipeServer.Remove(pipe);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("PipeApiManager.RunMutexRecThread 2:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 解码到UI
        /// </summary>
        /// <param name="str">消息内容</param>
        private void Decode(PipeStremManager pipe,string str)
        {
            // Parses the raw text into PacketBase and dispatches on Cmd. Each branch builds the
            // matching packet type, whose Decode fills its fields from the base packet, then
            // writes the CommonInterface handler's string result as the single reply. "start" goes
            // to OnStart, which blocks this thread until results arrive. Unknown commands and
            // exceptions send no reply.
            try
            {
                PacketBase pack = new PacketBase();
                pack.Decode(str);
                switch (pack.Cmd)
                {
                    // Queries such as connect, getdevinfo, getchlstatus, download, inquire and
                    // inquiredf log at debug level and reply with bLog false. Commands that act on
                    // channels log at hit level and pass true.
                    case "connect":
                        LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketConnect packConnect = new PacketConnect(pack);
                        packConnect.Decode();
                        pipe.Write(_baseFun.OnConnect(packConnect),false);
                        break;
                    case "getdevinfo":
                        LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketGetDevInfo packGetDevInfo = new PacketGetDevInfo(pack);
                        packGetDevInfo.Decode();
                        pipe.Write(_baseFun.OnGetDevInfo(packGetDevInfo), false);
                        break;
                    case "light":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketLight packLight = new PacketLight(pack);
                        packLight.Decode();
                        pipe.Write(_baseFun.OnLight(packLight), true);
                        break;
                    case "start":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketStart packStart = new PacketStart(pack);
                        packStart.Decode();
                        // No write happens here. OnStart sends the start reply itself after
                        // waiting for channel results.
                        OnStart(pipe,packStart);
                        break;
                    case "getchlstatus":
                        LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketGetChlStatus packGetChlStatus = new PacketGetChlStatus(pack);
                        packGetChlStatus.Decode();
                        pipe.Write(_baseFun.OnGetChlStatus(packGetChlStatus), false);
                        break;
                    case "stop":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketStop packStop = new PacketStop(pack);
                        packStop.Decode();
                        pipe.Write(_baseFun.OnStop(packStop), true);
                        break;
                    case "download":
                        LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketDownload packdown = new PacketDownload(pack);
                        packdown.Decode();
                        pipe.Write(_baseFun.OnDownload(packdown), false);
                        break;
                    case "downloadsteplayer":
                        LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketDownloadStepLayer packdownlayer = new PacketDownloadStepLayer(pack);
                        packdownlayer.Decode();
                        pipe.Write(_baseFun.OnDownloadStepLayer(packdownlayer), false);
                        break;
                    case "inquire":
                        LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketInquire packInquire = new PacketInquire(pack);
                        packInquire.Decode();
                        pipe.Write(_baseFun.OnInquire(packInquire), false);
                        break;
                    case "broadcaststop":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketBroadCastStop packbroadcaststop = new PacketBroadCastStop(pack);
                        packbroadcaststop.Decode();
                        pipe.Write(_baseFun.OnBroadCastStop(packbroadcaststop), true);
                        break;
                    case "continue":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketContinue packcontinue = new PacketContinue(pack);
                        packcontinue.Decode();
                        pipe.Write(_baseFun.OnContinue(packcontinue), true);
                        break;
                    case "chl_ctrl":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketChlCtrl packchlctrl = new PacketChlCtrl(pack);
                        packchlctrl.Decode();
                        pipe.Write(_baseFun.OnChlCtrl(packchlctrl), true);
                        break;
                    case "goto":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketJump packjump = new PacketJump(pack);
                        packjump.Decode();
                        pipe.Write(_baseFun.OnJump(packjump), true);
                        break;
                    case "inquiredf":
                        LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketInquiredf packinquiredf = new PacketInquiredf(pack);
                        packinquiredf.Decode();
                        pipe.Write(_baseFun.OnInquireDf(packinquiredf), false);
                        break;
                    default:
                        // An unsupported command gets no reply. The status fix-up below returns
                        // the connection to Read.
                        LogFile.LogErr(string.Format("管道{0}收到不支持命令:{1}",pipe.PipeIndex, pack.Cmd));
                        break;
                }
            }
            catch (Exception ex)
            {
                // A parse or handler failure is logged with the raw text, and no reply is sent.
                LogFile.LogErr(string.Format("API管道{0}解压失败:{1} {2}", pipe.PipeIndex,str, ex.ToString()));
            }
            // If no reply went out, the turn goes back to Read. Otherwise the receive loop would
            // sit in its Write branch sleeping and never read again.
            if (pipe.CurrStatus == PipeStremManager.Status.Write)
            {
                pipe.CurrStatus = PipeStremManager.Status.Read;
            }
        }
        /// <summary>
        /// 启动工步
        /// </summary>
        private void OnStart(PipeStremManager pipe, PacketStart pack)
        {
            //所有的测试结果
            Dictionary<string, bool> dicResult = new Dictionary<string, bool>();
            //所有的调用完成
            Dictionary<string, bool> dicFinished = new Dictionary<string, bool>();
            //需要启动的通道
            Dictionary<string, Tuple<Client, List<Channel>, string>> dicCnd = new Dictionary<string, Tuple<Client, List<Channel>, string>>();
            //循环通道
            foreach (Tuple<Channel, string> t in pack.ListChl)
            {
                // Each requested (channel, step file path) pair is checked in turn. Only a channel
                // that exists on a known server, is online, has its auxiliary online, and has a
                // work type that AllowStart accepts is grouped for starting.
                bool bHadCnd = false;
                //找通道
                Client client = _parent.LookForClient(t.Item1.SvrIP);
                if (client != null)
                {
                    Channel chl = client.LookForChl(t.Item1.DevType, t.Item1.DevID, t.Item1.UnitID, t.Item1.ChlID);
                    if (chl != null)
                    {
                        if (!chl.IsOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}离线,不允许启动", t.Item1.SvrIP, t.Item1.ToString()));

                        }
                        else if (!chl.IsAuxOnline)
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}辅助通道离线,不允许启动", t.Item1.SvrIP, t.Item1.ToString()));
                        }
                        else if (WorkType.AllowStart(chl.WorkTypee))
                        {
                            string IP = client.SvrIP;
                            // The group key joins server IP, device type, device ID and step file
                            // path. Channels of one device running the same file therefore share
                            // one step load and one send. For example, two channels on one device
                            // with file A form one group, and a third channel with file B forms
                            // another.
                            string key = IP + t.Item1.DevType + t.Item1.DevID + t.Item2;
                            if (!dicCnd.ContainsKey(key))
                            {
                                dicCnd[key] = new Tuple<Client, List<Channel>, string>(client, new List<Channel>(), t.Item2);
                            }
                            bHadCnd = true;
                            // The request's barcode is placed on the live channel for the send. It
                            // is cleared again after the wait below.
                            chl.Barcode = t.Item1.Barcode;
                            dicCnd[key].Item2.Add(chl);
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许启动", t.Item1.SvrIP, t.Item1.ToString(), chl.WorkTypee));
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}不存在", t.Item1.SvrIP, t.Item1.ToString()));
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", t.Item1.SvrIP));
                }
                // Every requested channel gets a result entry that starts as false. Channels that
                // could not be grouped are marked finished at once, so the wait does not hold for
                // them.
                string strIPAndIndex = t.Item1.SvrIP + t.Item1.ToString();
                dicResult[strIPAndIndex] = false;
                if (bHadCnd)
                {
                    dicFinished[strIPAndIndex] = false;
                }
                else
                {
                    dicFinished[strIPAndIndex] = true;
                }
            }
            //备份信息
            BackupParam backupParam = GetBackupInfo(pack);
            // Installed on the pipe before any start is sent, so results written through
            // OnActionResult land in these same dictionaries that the wait loop reads.
            pipe.DicActionResult = dicResult;
            pipe.DicActionFinished = dicFinished;

            // For each group, the steps are: load the step file, check the step count, load the
            // SIM file, optionally override the CAN ID, merge protections, validate, then send. A
            // failure at any step marks that group's channels finished and moves to the next
            // group.
            foreach (KeyValuePair<string, Tuple<Client, List<Channel>, string>> kv in dicCnd)
            {
                if (kv.Value.Item2.Count <= 0)
                {
                    continue;
                }
                Step step = XmlStep.LoadStepFile(kv.Value.Item3, _parent.SysConfig.sysSet.ByteCodePath);
                if (step == null)
                {
                    foreach (Channel chl in kv.Value.Item2)
                    {
                        string IPAndIndex = chl.SvrIP + chl.ToString();
                        dicFinished[IPAndIndex] = true;
                        LogFile.LogErr(string.Format("通道{0}-{1}加载工步{2}失败", chl.SvrIP, chl.ToString(), kv.Value.Item3));
                    }
                    continue;
                }
                // The first channel's DevType stands for the whole group, since the key ties all
                // its channels to one device. Device types below Val_8Main8_DO accept at most 255
                // steps.
                if (step.ListStep.Count > 255 && kv.Value.Item2[0].DevType < DevType.type.Val_8Main8_DO)
                {
                    foreach (Channel chl in kv.Value.Item2)
                    {
                        string IPAndIndex = chl.SvrIP + chl.ToString();
                        dicFinished[IPAndIndex] = true;
                        LogFile.LogErr(string.Format("通道{0}-{1}工步数量超过{2}", chl.SvrIP, chl.ToString(), 255));
                    }
                    continue;
                }
                // A non-blank return from LoadSimFile is an error text, and it rejects the group.
                string strRetSim = Steps.SimFile.LoadSimFile(step);
                if (!string.IsNullOrWhiteSpace(strRetSim))
                {
                    foreach (Channel chl in kv.Value.Item2)
                    {
                        string IPAndIndex = chl.SvrIP + chl.ToString();
                        dicFinished[IPAndIndex] = true;
                        LogFile.LogErr(string.Format("通道{0}-{1}加载SIM文件失败:{2}", chl.SvrIP, chl.ToString(), strRetSim));
                    }
                    continue;
                }
                // The CAN ID is overridden only when the step has DBC entries and the request's
                // CanID parses to a positive integer, and then only on the first DBC entry. For
                // example, "256" sets 256, while "0", "-1" or "abc" keep the file's value.
                if (step.ListDbc.Count > 0 && !string.IsNullOrWhiteSpace(pack.CanID))
                {
                    int id = 0;
                    if (int.TryParse(pack.CanID, out id))
                    {
                        if (id > 0)
                        {
                            step.ListDbc.First().CanID = (uint)id;
                        }
                    }
                }
                step.StepFileName = Path.GetFileName(kv.Value.Item3);
                //整步保护
                bool bCheckComplete = true;
                //保护参数
                StepAtlPrt stepAtlPrt = null;
                // Unless the setting is NoApply, the advanced protection is loaded by the first
                // channel's device UID. NewAppry uses the new set and OldApply uses the old set.
                if (_parent.SysConfig.sysSet.PrtWhenSingleStartt != SystemSet.AdvancedType.NoApply)
                {
                    StepAtlPrt saplOld;
                    StepAtlPrt saplNew;
                    string LoadOrSaveResult;
                    // On a load failure, the channels of every group in dicCnd are marked
                    // finished, not only this one's, and this group is not sent.
                    if (!XmlProtect.LoadAtlPrt(_parent.SysConfig.AtlPrtApplyToAll, kv.Value.Item2[0].DevUid.ToString(), out saplOld, out saplNew, out LoadOrSaveResult,false))
                    {
                        foreach (KeyValuePair<string, Tuple<Client, List<Channel>, string>> kv1 in dicCnd)
                        {
                            foreach (Channel chl in kv1.Value.Item2)
                            {
                                string IPAndIndex = chl.SvrIP + chl.ToString();
                                dicFinished[IPAndIndex] = true;
                            }
                        }
                        bCheckComplete = false;
                        LogFile.LogErr(string.Format("API启动测试，设备{0}加载高级保护参数失败", kv.Value.Item2[0].DevID));
                    }
                    else if (_parent.SysConfig.sysSet.PrtWhenSingleStartt == SystemSet.AdvancedType.NewAppry)
                    {
                        stepAtlPrt = saplNew;
                    }
                    else if (_parent.SysConfig.sysSet.PrtWhenSingleStartt == SystemSet.AdvancedType.OldApply)
                    {
                        stepAtlPrt = saplOld;
                    }
                }

                // The clearing acts on the loaded object before it is merged, so the merge below
                // never receives those N2 groups.
                if (stepAtlPrt != null && !SystemSet.IsCATL(_parent.SysConfig.sysSet.StartModee))
                {
                    stepAtlPrt.Atl.Safe.ListN2Group.Clear();//去除掉非CATL的的N2分组
                }
                // Merge order: the board's whole-step protection (only for types below
                // Val_8Main8_DO), then the step file's own protection with range 0, then the
                // loaded advanced protection with the first channel's ChgParalRange.
                if (bCheckComplete)
                {
                    //合并板子固化保护
                    if (kv.Value.Item2[0].DevType < DevType.type.Val_8Main8_DO)
                    {
                        step.MergeWholePrt(_parent.SysConfig.sysSet);
                    }
                    //合并上位机保护
                    if (step.AtlPrt != null)
                    {
                        step.MergeAtlPrt(step.AtlPrt.Atl, _parent.SysConfig.sysSet, 0);
                    }
                    if (stepAtlPrt != null)
                    {
                        step.MergeAtlPrt(stepAtlPrt.Atl, _parent.SysConfig.sysSet, kv.Value.Item2[0].ChgParalRange);
                    }
                    if (backupParam != null)
                    {
                        step.BackupParam = backupParam.Clone();
                    }
                    //自动估算
                    Channel chlBase = kv.Value.Item2[0];
                    Device dev = kv.Value.Item1.LookForDev(chlBase.DevType, chlBase.DevID);
                    // Validation uses the first channel's step ranges, parallel range and voltage
                    // range, plus the device found for it. Any problems collect in ListCheckErr.
                    step.CheckStep(chlBase.ListStepRange, chlBase.ChgParalRange, (int)chlBase.VoltRange, false, 0, 0, _parent.SysConfig.sysSet,true, chlBase.DevType,dev);
                    if (step.ListCheckErr.Count > 0)
                    {
                        string str = string.Empty;
                        int iCount = 0;
                        foreach (Step.StepErr err in step.ListCheckErr)
                        {
                            // At most 30 errors are formatted. The check runs before the
                            // increment, so errors 1 to 30 are appended, and at the 31st iCount is
                            // already 30, which appends "..." and stops.
                            if (iCount++ >= 30)
                            {
                                str += "...";
                                break;
                            }
                            str += string.Format("[{0}] ", Common.Resource.Resource.error);
                            // Errors tied to a step are labelled with the step number and step
                            // type. Errors without a StepID are labelled as whole-step errors.
                            if (!string.IsNullOrWhiteSpace(err.StepID))
                            {
                                str += string.Format("[{0}]", Common.Resource.Resource.singleCnd);
                                str += string.Format(Common.Resource.Resource1.stepNo, err.StepID) + "(" + StepType.Text(err.StepType) + "):" + err.Error + "\n";
                            }
                            else
                            {
                                str += string.Format("[{0}] ", Common.Resource.Resource.wholeCnd);
                                str += string.Format("{0}\n", err.Error);
                            }
                        }
                        LogFile.LogErr(string.Format("启动工步失败:{0}", str));
                        foreach (Channel chl in kv.Value.Item2)
                        {
                            string IPAndIndex = chl.SvrIP + chl.ToString();
                            dicFinished[IPAndIndex] = true;
                        }
                        continue;
                    }
                    //检查对ZWJ版本的支持
                    List<Tuple<int, StepType.type, SysStepLimit.type>> listStepAndType = step.CheckZwjVer(dev);
                    // Version mismatches are only logged. The start is still sent.
                    if (listStepAndType.Count > 0)
                    {
                        LogFile.LogErr(step.GetCheckZwjVerStr(listStepAndType, kv.Value.Item1.AllowZwjFunc));
                    }
                    // Sending is the last step for a group. Only channels that reach this point
                    // stay unfinished, so only they hold the wait below.
                    kv.Value.Item1.SendStartStep(kv.Value.Item2, step, pipe);
                }
            }
            // Polls every 100 ms until every dicFinished entry is true, and gives up after 1200
            // polls, about 120 seconds. When every channel was rejected, the first poll ends the
            // wait after 100 ms.
            int iCnt = 0;
            while (true)
            {
                Thread.Sleep(100);
                bool bAllFinished = true;
                foreach (KeyValuePair<string, bool> kv in dicFinished)
                {
                    if (!kv.Value)
                    {
                        bAllFinished = false;
                        break;
                    }
                }
                if (bAllFinished)
                {
                    break;
                }
                if (++iCnt >= 1200)
                {
                    LogFile.LogErr(string.Format("管道{0}启动测试超时", pipe.PipeIndex));
                    break;
                }
            }
            try
            {
                // Barcodes are cleared whether the wait completed or timed out.
                foreach (KeyValuePair<string, Tuple<Client, List<Channel>, string>> kv1 in dicCnd)
                {
                    foreach (Channel chl in kv1.Value.Item2)
                    {
                        chl.Barcode = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("OnStart {0}", ex.ToString()));
            }

            //启动工步应答
            PacketStartResp packResp = new PacketStartResp();
            //填写正确启动的工步
            foreach (Tuple<Channel, string> t in pack.ListChl)
            {
                string IPAndIndex = t.Item1.SvrIP + t.Item1.ToString();
                bool bSucuess = false;
                if (dicResult.ContainsKey(IPAndIndex))
                {
                    bSucuess = dicResult[IPAndIndex];
                }
                
                packResp.ListChl.Add(new Tuple<Channel, bool>(t.Item1, bSucuess));
            }
            // The pipe is still in Write, because the receive loop switched before Decode, so this
            // reply is allowed.
            pipe.Write(packResp.Encode(),true);
        }
        /// <summary>
        /// Returns null when the request has no backup section, the directory is blank, or the
        /// directory cannot be created. OnStart then leaves step.BackupParam untouched.
        /// </summary>
        private BackupParam GetBackupInfo(PacketStart pack)
        {
            if(pack.Backup == null)
            {
                return null;
            }
            if(string.IsNullOrWhiteSpace(pack.Backup.BackupDir))
            {
                LogFile.LogErr("API启动，备份路径为空");
                return null;
            }
            BackupParam backup = new BackupParam();
            DirectoryInfo dirInfo = new DirectoryInfo(pack.Backup.BackupDir);
            dirInfo.Create();
            if(!dirInfo.Exists)
            {
                LogFile.LogErr(string.Format("API启动，创建备份路径{0}失败", pack.Backup.BackupDir));
                return null;
            }
            backup.BackupDir = pack.Backup.BackupDir;
            backup.RemoteDir = pack.Backup.RemoteDir;
            backup.FileNameTypee = (BackupParam.FileNameType) pack.Backup.FileNameType;
            // A file name type number from the request outside 0 to BackupMaxNum - 1 falls back to
            // SimStepChlIDTime.
            if (backup.FileNameTypee < 0 || backup.FileNameTypee >= BackupParam.FileNameType.BackupMaxNum)
            {
                backup.FileNameTypee = BackupParam.FileNameType.SimStepChlIDTime;//为了向下兼容
            }
            backup.CustomFileName = StrChg.TrimPath(pack.Backup.CustomFileName);
            backup.AddTimeWhenRepeat = pack.Backup.AddTimeWhenRepeat;
            backup.CreateDirByDate = pack.Backup.CreateDirByDate;           //文件按日期分目录
            backup.FileTypee = (BackupParam.FileType) pack.Backup.FileType;
            // StepEnd is always set, and OnTime and Free are OR-ed in from the request flags. For
            // example, both flags true gives StepEnd | OnTime | Free.
            backup.BackupTypee = BackupParam.BackupType.StepEnd;
            if(pack.Backup.BackupOnTime)
            {
                backup.BackupTypee = backup.BackupTypee | BackupParam.BackupType.OnTime;
            }
            if (pack.Backup.BackupFree)
            {
                backup.BackupTypee = backup.BackupTypee | BackupParam.BackupType.Free;
            }
            backup.OnTimeInterval = pack.Backup.BackupOnTimeInterval;      //循环备份时间间隔
            backup.CustomReport.Init(); //自定义报告设置
            return backup;
        }
    }
}
