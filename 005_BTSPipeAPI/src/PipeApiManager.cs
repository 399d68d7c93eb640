/*
 * Runs a named-pipe request/response API over a shared dictionary of device clients keyed by
 * server IP. Start stores the clients and configuration, reads the per-pipe ini file, and launches
 * a listener thread that accepts up to 10 concurrent connections, each served by its own receive
 * thread. Each connection runs through a PipeStremManager that strictly alternates one read with
 * one write: received text is parsed by PacketBase, dispatched on its command to a CommonInterface
 * handler, and the encoded reply is written back. The start and reset commands load and check a
 * step file, send it to the devices, poll until every channel reports finished, then reply. Stop
 * aborts the listener and closes every open connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.IO;
using System.Text;
using System.IO.Pipes;
using System.Security.Principal;
using Common;
using System.Threading;
using Network;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 输入参数:IP 通道号
    /// 输出参数:0,测试结果
    /// </summary>
    public class PipeApiManager
    {
        /// <summary>
        /// Open connections, one manager per connected client. Receive threads add and remove
        /// entries under _lockPipeList, and Stop empties it under the same lock. The listener uses
        /// its count to cap concurrent connections at 10.
        /// </summary>
        List<PipeStremManager> _listPipeServer = new List<PipeStremManager>();
        /// <summary>
        /// Incremented once per accepted connection and reset to 0 by Stop. Its only use is the
        /// PipeIndex that labels log lines, so numbering restarts after a Stop.
        /// </summary>
        private int _pipeIndex = 0;
        object _lockPipeList = new object();
        /// <summary>
        /// 管道名,服务模式采用NewareBtsAPIServer
        /// </summary>
        private string _pipeName = "BramedorBtsAPI";
        private Thread _threadPipeListen = null;
        /// <summary>
        /// Created in Start from the same client dictionary and configuration. Every command
        /// handler that Decode and OnStart/OnReset call goes through it.
        /// </summary>
        private CommonInterface _baseFun = null;
        /// <summary>
        /// Keyed by server IP string and looked up by LookForClient. This class never adds to or
        /// removes from it.
        /// </summary>
        private Dictionary<string, Client> _dicClient = null;
        private SysConfigParam _sysConfig = null;
        /// <summary>
        /// True only when Start receives the service pipe name. In that mode, OnStart and OnReset
        /// load slot locks per device, OnReset rewires the client's OnLineMsg handler, and the
        /// continue, goto and clearflag handlers receive the flag.
        /// </summary>
        private bool _isWinService = false;
        /// <summary>
        /// 是否打印详细报文
        /// </summary>
        private bool _isPrintLog = false;

        /// <summary>
        /// 启动API引擎
        /// </summary>
        /// <param name="dicClient">连接列表</param>
        /// <param name="sysConfig">系统配置</param>
        public void Start(Dictionary<string, Client> dicClient, SysConfigParam sysConfig, string strPipeName = "BramedorBtsAPI")
        {
            try
            {
                // All fields are assigned before the listener thread starts, so the first
                // connection already sees the clients, the configuration and the final pipe name.
                _dicClient = dicClient;
                _sysConfig = sysConfig;
                _pipeName = strPipeName;
                // A case-sensitive exact comparison: any other name, including one that differs
                // only in case, leaves _isWinService false.
                if (strPipeName.Equals("BramedorBtsAPIServer"))
                {
                    _isWinService = true;
                }

                // Must run after _pipeName is set, because the ini file path and section both
                // derive from it. It must also run before connections are accepted, because Decode
                // reads _isPrintLog on every request.
                ReadIniConfig();

                _baseFun = new CommonInterface(dicClient, sysConfig);
                _threadPipeListen = new Thread(RunMutexConnectThread);
                // Background, so this thread does not keep the process alive after the foreground
                // threads exit.
                _threadPipeListen.IsBackground = true;
                _threadPipeListen.Start();
            }
            catch(Exception ex)
            {
                // Errors are only logged. Start returns normally even if the listener thread was
                // never started.
                LogFile.LogErr(string.Format("PipeApiManager.Start:{0}", ex.ToString()));
            }

        }

        private void ReadIniConfig()
        {
            try
            {
                // A missing file is first written with PrintLog=0 in the section named after the
                // pipe. This way a default file exists for later editing.
                if(!File.Exists(Common.BTS.ConfigDir() + "\\" + _pipeName + ".ini"))
                {
                    WriteIni(_pipeName, "PrintLog", "0");
                }
                // Verbose logging is on only when the value is exactly "1". Any other text,
                // including "true" or " 1", leaves it off.
                _isPrintLog = ReadIniStr("PrintLog", "0").Equals("1");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private string ReadIniStr(string strKey, string strDefault)
        {
            // Reads from section _pipeName of the pipe's own ini file, so the desktop and service
            // pipe names keep separate settings. Values longer than the 1024 buffer size are not
            // read in full.
            return IniFile.Read(Common.BTS.ConfigDir() + "\\" + _pipeName + ".ini", _pipeName, strKey, strDefault, 1024);
        }

        private void WriteIni(string strNode, string strKey, string strValue)
        {
            // strNode is the ini section name. ReadIniConfig passes _pipeName, so writes and reads
            // use the same section.
            IniFile.Write(Common.BTS.ConfigDir() + "\\" + _pipeName + ".ini", strNode, strKey, strValue);
        }

        /// <summary>
        /// Returns the client registered for the server IP, or null when none is. A null strIP
        /// makes the dictionary lookup throw ArgumentNullException.
        /// </summary>
        public Client LookForClient(string strIP)
        {
            if (_dicClient.ContainsKey(strIP))
            {
                return _dicClient[strIP];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 管道侦听线程
        /// </summary>
        private void RunMutexConnectThread()
        {
            try
            {
                // The language setting is applied on this thread before it logs anything.
                Common.BTS.RefreshLanguage(_sysConfig.Language);

                LogFile.LogHit(string.Format("启动API管道", this._listPipeServer.Count));

                while (true)
                {
                    // At most 10 connections are served at once. When the cap is reached, the
                    // listener polls every 100 ms until a receive thread removes its manager.
                    if(this._listPipeServer.Count >= 10)
                    {
                        Thread.Sleep(100);
                        continue;
                    }
                    NamedPipeServerStream pipeServer = null;
                    try
                    {
                        // The third argument limits the system to 10 server instances of this pipe
                        // name. Creating an eleventh throws IOException, which is retried after
                        // 100 ms instead of ending the listener.
                        pipeServer = new NamedPipeServerStream(this._pipeName, PipeDirection.InOut, 10);
                    }
                    catch (IOException)
                    {
                        Thread.Sleep(100);
                        continue;
                    }
                    // Blocks until a client connects. Because of this, Stop can only end the
                    // thread through Abort.
                    pipeServer.WaitForConnection();
                    // Each connection gets its own background thread. The listener immediately
                    // loops back to offer the next instance, so several clients can be served in
                    // parallel.
                    Thread threadPipeRec = new Thread(RunMutexRecThread);
                    threadPipeRec.IsBackground = true;
                    threadPipeRec.Start(pipeServer);
                }
            }
            catch(ThreadAbortException)
            {
                // Raised when Stop calls Abort on this thread, so it is logged as a normal exit.
                LogFile.LogHit(string.Format("退出API管道"));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("API管道异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 管道收发线程
        /// </summary>
        /// <param name="obj">管道</param>
        private void RunMutexRecThread(object obj)
        {
            // The language setting is applied per receive thread as well, since each one logs and
            // builds replies on its own.
            Common.BTS.RefreshLanguage(_sysConfig.Language);
            NamedPipeServerStream pipeServer = obj as NamedPipeServerStream;
            // The thread argument is typed object. Anything other than a pipe stream ends the
            // thread before a manager is registered.
            if(pipeServer == null)
            {
                LogFile.LogErr("pipeServer = null");
                return;
            }
            PipeStremManager manager = new PipeStremManager();
            try
            {
                // The manager is registered before the read loop starts, so the listener's count
                // includes it and Stop can close it.
                manager.PipeIndex = ++this._pipeIndex;
                manager.PipeServer = pipeServer;
                manager.Stream = new StreamString(pipeServer);
                lock(_lockPipeList)
                {
                    this._listPipeServer.Add(manager);
                }

                // The loop follows the manager's state: read a request in Read state, dispatch it,
                // and expect the handler's Write to flip the state back to Read. A Failed state
                // ends the connection. Any other state just waits in 100 ms steps.
                while (true)
                {
                    if (manager.CurrStatus == PipeStremManager.Status.Read)
                    {
                        string strRec = manager.Read();
                        // A zero-byte read, meaning the client closed the pipe, decodes to an
                        // empty string. A read exception yields null. Both end the connection.
                        if (string.IsNullOrWhiteSpace(strRec))
                        {
                            LogFile.LogDebug(string.Format("管道{0},连接断开", manager.PipeIndex));
                            break;
                        }

                        // The state is switched to Write before dispatching, because
                        // PipeStremManager.Write refuses to send unless it is in Write state.
                        manager.NextStatus();
                        Decode(manager, strRec);

                    }
                    else if (manager.CurrStatus == PipeStremManager.Status.Failed)
                    {
                        // Set by Decode for unknown commands or failed parsing, and by Write when
                        // sending throws.
                        break;
                    }
                    else
                        Thread.Sleep(100);
                }
                
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("PipeApiManager.RunMutexRecThread:{0}", ex.ToString()));
            }

            // Runs after both a normal break and an exception, so the pipe is always closed and
            // the manager unregistered. Close tolerates an already-closed manager, and Remove does
            // nothing if Stop already removed it.
            try
            {
                manager.Close();
                lock (_lockPipeList)
                {
                    this._listPipeServer.Remove(manager);
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr(string.Format("PipeApiManager.RunMutexRecThread 2:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 停止API引擎
        /// </summary>
        public void Stop()
        {
            try
            {
                // Abort raises ThreadAbortException in the listener, which it logs as a normal
                // exit.
                if (_threadPipeListen != null && _threadPipeListen.IsAlive)
                    _threadPipeListen.Abort();

                if (this._listPipeServer != null && this._listPipeServer.Count > 0)
                {
                    lock (_lockPipeList)
                    {
                        // Closing each manager's pipe makes its receive thread's pending Read
                        // fail. That thread then breaks out and runs its own cleanup, which finds
                        // the manager already removed.
                        while (_listPipeServer.Count > 0)
                        {
                            _listPipeServer[0].Close();
                            _listPipeServer.RemoveAt(0);
                        }
                    }
                }

                // PipeIndex numbering restarts from 1 for connections accepted after a later
                // Start.
                this._pipeIndex = 0;
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        /// <summary>
        /// Parses one request and answers it on the same pipe. Each case builds the
        /// command-specific packet from the parsed base packet, decodes it, calls the matching
        /// handler and writes the handler's encoded reply. That write flips the pipe back to Read.
        /// </summary>
        private void Decode(PipeStremManager pipe, string str)
        {
            try
            {
                // The base packet only needs to supply Cmd for the switch. Each command class then
                // decodes its own fields from it.
                PacketBase pack = new PacketBase();
                pack.Decode(str);
                switch (pack.Cmd)
                {
                    // Query-style commands are logged at hit level only when PrintLog is on, and
                    // their replies use the same level. Commands that change channel state are
                    // always logged at hit level, together with their replies.
                    case "connect":
                        if(_isPrintLog)
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        else
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketConnect packConnect = new PacketConnect(pack);
                        packConnect.Decode();
                        pipe.Write(_baseFun.OnConnect(packConnect), _isPrintLog);
                        break;
                    case "getdevinfo":
                        if (_isPrintLog)
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        else
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketGetDevInfo packGetDevInfo = new PacketGetDevInfo(pack);
                        packGetDevInfo.Decode();
                        pipe.Write(_baseFun.OnGetDevInfo(packGetDevInfo), _isPrintLog);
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
                        // OnStart blocks this receive thread until every channel finishes or the
                        // 120 s wait ends, and then writes the reply itself.
                        OnStart(pipe, packStart);
                        break;
                    case "getchlstatus":
                        if (_isPrintLog)
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        else
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketGetChlStatus packGetChlStatus = new PacketGetChlStatus(pack);
                        packGetChlStatus.Decode();
                        pipe.Write(_baseFun.OnGetChlStatus(packGetChlStatus),_isPrintLog);
                        break;
                    case "stop":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketStop packStop = new PacketStop(pack);
                        packStop.Decode();
                        pipe.Write(_baseFun.OnStop(packStop), true);
                        break;
                    case "download":
                        if (_isPrintLog)
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        else
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketDownload packDownload = new PacketDownload(pack);
                        packDownload.Decode();
                        pipe.Write(_baseFun.OnDownload(packDownload), _isPrintLog);
                        break;
                    case "downloadsteplayer":
                        if(_isPrintLog)
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        else
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketDownloadStepLayer packDownloadStepLayer = new PacketDownloadStepLayer(pack);
                        packDownloadStepLayer.Decode();
                        pipe.Write(_baseFun.OnDownloadStepLayer(packDownloadStepLayer), _isPrintLog);
                        break;
                    case "inquire":
                        if (_isPrintLog)
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        else
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketInquire packInquire = new PacketInquire(pack);
                        packInquire.Decode();
                        pipe.Write(_baseFun.OnInquire(packInquire), _isPrintLog);
                        break;
                    case "broadcaststop":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketBroadCastStop packBroadCastStop = new PacketBroadCastStop(pack);
                        packBroadCastStop.Decode();
                        pipe.Write(_baseFun.OnBroadCastStop(packBroadCastStop), true);
                        break;
                    case "continue":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketContinue packContinue = new PacketContinue(pack);
                        packContinue.Decode();
                        // The service-mode flag is passed through so the handler can act
                        // differently in service mode.
                        pipe.Write(_baseFun.OnContinue(packContinue, _isWinService), true);
                        break;
                    case "chl_ctrl":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketChlCtrl packChlCtrl = new PacketChlCtrl(pack);
                        packChlCtrl.Decode();
                        pipe.Write(_baseFun.OnChlCtrl(packChlCtrl), true);
                        break;
                    case "goto":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketJump packJump = new PacketJump(pack);
                        packJump.Decode();
                        pipe.Write(_baseFun.OnJump(packJump, _isWinService), true);
                        break;
                    case "inquiredf":
                        if (_isPrintLog)
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        else
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketInquiredf packInquiredf = new PacketInquiredf(pack);
                        packInquiredf.Decode();
                        pipe.Write(_baseFun.OnInquireDf(packInquiredf), _isPrintLog);
                        break;
                    case "downloadlog":
                        if (_isPrintLog)
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        else
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketDownloadLog packDownloadLog = new PacketDownloadLog(pack);
                        packDownloadLog.Decode();
                        pipe.Write(_baseFun.OnDownloadLog(packDownloadLog), _isPrintLog);
                        break;
                    case "parallel":
                        if (_isPrintLog)
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        else
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketParallel packParallel = new PacketParallel(pack);
                        packParallel.Decode();
                        pipe.Write(_baseFun.OnParallel(packParallel), _isPrintLog);
                        break;
                    case "getparallel":
                        if (_isPrintLog)
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        else
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketGetParallel packGetParallel = new PacketGetParallel(pack);
                        packGetParallel.Decode();
                        pipe.Write(_baseFun.OnGetParallel(packGetParallel), _isPrintLog);
                        break;
                    case "resetalarm":
                        if (_isPrintLog)
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        else
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketResetAlarm packResetAlarm = new PacketResetAlarm(pack);
                        packResetAlarm.Decode();
                        pipe.Write(_baseFun.OnResetAlarm(packResetAlarm), _isPrintLog);
                        break;
                    case "clearflag":
                        if (_isPrintLog)
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        else
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketClearFlag packClearFlag = new PacketClearFlag(pack);
                        packClearFlag.Decode();
                        pipe.Write(_baseFun.OnClearFlag(packClearFlag, _isWinService), _isPrintLog);
                        break;
                    case "reset":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketReset packReset = new PacketReset(pack);
                        packReset.Decode();
                        // Like start, this waits for completion and writes the reply inside
                        // OnReset.
                        OnReset(pipe, packReset);
                        break;
                    case "setpause":
                        if (_isPrintLog)
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        else
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketSetPause packSetPause = new PacketSetPause(pack);
                        packSetPause.Decode();
                        // The setpause, cancelpause and getpause handlers all receive false as
                        // their last argument. getpause also receives the pipe itself.
                        pipe.Write(_baseFun.OnSetReservePause(packSetPause, false), _isPrintLog);
                        break;
                    case "cancelpause":
                        if (_isPrintLog)
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        else
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketCancelPause packCancelPause = new PacketCancelPause(pack);
                        packCancelPause.Decode();
                        pipe.Write(_baseFun.OnCancelReservePause(packCancelPause, false), _isPrintLog);
                        break;
                    case "getpause":
                        if (_isPrintLog)
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        else
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketGetPause packGetPause = new PacketGetPause(pack);
                        packGetPause.Decode();
                        pipe.Write(_baseFun.OnGetReservePause(packGetPause, pipe, false), _isPrintLog);
                        break;
                    // No reply is sent. Marking the pipe Failed makes the receive loop close this
                    // connection instead of waiting forever in Write state.
                    default:
                        LogFile.LogErr(string.Format("管道{0}收到不支持命令:{1}", pipe.PipeIndex, pack.Cmd));
                        pipe.CurrStatus = PipeStremManager.Status.Failed;
                        break;
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr(string.Format("API管道{0}解压失败:{1} {2}", pipe.PipeIndex, str, ex.ToString()));
                // The state is checked first: if an exception happened after the reply was already
                // written, the pipe is back in Read state and stays open. Only a request that got
                // no reply marks it Failed, so the loop does not wait forever in Write state.
                if (pipe.CurrStatus == PipeStremManager.Status.Write)
                    pipe.CurrStatus = PipeStremManager.Status.Failed;
            }
        }

        /// <summary>
        /// 处理启动测试
        /// </summary>
        private void OnStart(PipeStremManager pipe, PacketStart pack)
        {
            {
                // Holds the last channel accepted by GetStartChl and is passed to it on the next
                // iteration.
                Channel chl = null;
                Dictionary<string, bool> dicActionResult = new Dictionary<string, bool>();
                Dictionary<string, bool> dicActionFinished = new Dictionary<string, bool>();
                // Groups accepted channels for a single send. The key is server IP, device type,
                // device ID and step file path joined together, so channels on the same device
                // with the same step file share one step load and one SendStartStep call.
                Dictionary<string, Tuple<Client, List<Channel>, string>> dicIPStart = new Dictionary<string, Tuple<Client, List<Channel>, string>>();
                foreach (Tuple<Channel, string> tupleChl in pack.ListChl)
                {
                    bool hasClient = false;
                    Client client = LookForClient(tupleChl.Item1.SvrIP);
                    Dictionary<uint, ChlLock> dicSlotLocked = new Dictionary<uint, ChlLock>();
                    if (_isWinService)
                    {
                        // In service mode the slot-lock table for this channel's device is loaded
                        // and given to GetStartChl. Otherwise an empty table is passed.
                        dicSlotLocked = ChlLock.LoadLockedDic(tupleChl.Item1.SvrIP, (byte)tupleChl.Item1.DevType, tupleChl.Item1.DevID);
                    }
                    if (client != null)
                    {
                        // A null result means the channel was rejected. It then stays out of every
                        // group and its finished entry is set to true below.
                        Channel chlApi = _baseFun.GetStartChl(client, tupleChl, chl, dicSlotLocked);
                        if (chlApi != null)
                        {
                            // Two request channels with the same server IP, DevType, DevID and
                            // step path produce the same string, so the second one joins the first
                            // one's list.
                            string strDevName = client.SvrIP + tupleChl.Item1.DevType.ToString() + tupleChl.Item1.DevID.ToString() + tupleChl.Item2;
                            
                            if(!dicIPStart.ContainsKey(strDevName))
                            {
                                dicIPStart[strDevName] = new Tuple<Client, List<Channel>, string>
                                    (client, new List<Channel>(), tupleChl.Item2);
                            }
                            hasClient = true;
                            // The request's barcode is copied onto the live channel for the
                            // duration of the start. It is cleared again after the wait.
                            chlApi.Barcode = tupleChl.Item1.Barcode;
                            dicIPStart[strDevName].Item2.Add(chlApi);
                            chl = chlApi;
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}不存在", tupleChl.Item1.SvrIP));
                    }
                    // Per-channel key shared by the result and finished tables, built as server IP
                    // plus the channel's ToString. A channel listed twice overwrites its own
                    // entries.
                    string strChlName = tupleChl.Item1.SvrIP + tupleChl.Item1.ToString();
                    dicActionResult[strChlName] = false;
                    // Channels that were not queued are marked finished immediately, so
                    // WaitStartFinish does not wait on them. Their result stays false.
                    if (hasClient)
                    {
                        dicActionFinished[strChlName] = false;
                    }
                    else
                    {
                        dicActionFinished[strChlName] = true;
                    }
                }

                // Resolved once for the whole request and given to every group's CheckStep. A null
                // result means the start proceeds without backup settings.
                BackupParam backupInfo = GetBackupInfo(pack);

                // The pipe carries both tables, so code that receives this pipe (SendStartStep,
                // SetStartFinished) can record per-channel results and completion for
                // WaitStartFinish to see.
                pipe.DicActionResult = dicActionResult;
                pipe.DicActionFinished = dicActionFinished;


                foreach (KeyValuePair<string, Tuple<Client, List<Channel>, string>> pair in dicIPStart)
                {
                    if(pair.Value.Item2.Count > 0)
                    {
                        // Every failure branch below calls SetStartFinished with a message for
                        // this group instead of sending. That keeps the wait from stalling on
                        // channels that were never started.
                        Step step = XmlStep.LoadStepFile(pair.Value.Item3, _sysConfig.sysSet.ByteCodePath);
                        if (step == null)
                        {
                            _baseFun.SetStartFinished(pair.Value, dicActionFinished, string.Format("加载工步{0}失败", pair.Value.Item3));
                        }
                        else if (step.ListStep.Count > Step.MaxStepCount(pair.Value.Item2[0].DevType))
                        {
                            // The limit depends on the device type of the group's first channel.
                            // All channels in a group share one device, so they share a type.
                            _baseFun.SetStartFinished(pair.Value, dicActionFinished, string.Format("工步数量超过{0}", Step.MaxStepCount(pair.Value.Item2[0].DevType)));
                        }
                        else
                        {
                            // Any non-blank string returned here is treated as an error message,
                            // and that group is not started.
                            string strErrSim = SimFile.LoadSimFile(step);
                            if (!string.IsNullOrWhiteSpace(strErrSim))
                            {
                                _baseFun.SetStartFinished(pair.Value, dicActionFinished, string.Format("加载SIM文件失败:{0}", strErrSim));
                            }
                            else
                            {
                                // A request CanID replaces only the first DBC entry's CAN ID, and
                                // only when it parses to a positive int. For example, "256" sets
                                // 256, while "abc" (parse fails, stays 0) and "-5" leave the
                                // step's own value.
                                if (step.ListDbc.Count > 0 && !string.IsNullOrWhiteSpace(pack.CanID))
                                {
                                    int nCanID = 0;
                                    int.TryParse(pack.CanID, out nCanID);
                                    if (nCanID > 0)//此处取值可改
                                    {
                                        step.ListDbc.First().CanID = (uint)nCanID;
                                    }
                                }

                                // Only the file name part of the step path is kept on the step.
                                step.StepFileName = Path.GetFileName(pair.Value.Item3);
                                StepAtlPrt stepAtlPrt = null;
                                // Advanced protection parameters are loaded for the group's first
                                // channel. On failure bResult stays false, so CheckStep and the
                                // send are skipped.
                                bool bResult = _baseFun.LoadAtlPrt(pair.Value.Item2[0], ref stepAtlPrt);
                                if(!bResult)
                                {
                                    _baseFun.SetStartFinished(pair.Value, dicActionFinished, string.Format("加载高级保护参数失败"));
                                }

                                // Unless the configured start mode passes IsALDETOR, the loaded N2
                                // group list is emptied before the step is checked and sent.
                                if (stepAtlPrt != null && !SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
                                {
                                    stepAtlPrt.Atl.Safe.ListN2Group.Clear();
                                }

                                if (bResult)
                                {
                                    // A non-blank result is a rejection message. The group is then
                                    // marked finished with that message and not sent.
                                    string strResult = _baseFun.CheckStep(step,stepAtlPrt, pair.Value.Item1, pair.Value.Item2[0], backupInfo);
                                    if (!string.IsNullOrWhiteSpace(strResult))
                                    {
                                        _baseFun.SetStartFinished(pair.Value, dicActionFinished, string.Format("启动工步失败:{0}", strResult));
                                        bResult = false;
                                    }
                                }

                                if (bResult)
                                {
                                    // Sends the step to all of the group's channels in one call.
                                    // The pipe is passed so that completion can be recorded in the
                                    // pipe's tables.
                                    pair.Value.Item1.SendStartStep(pair.Value.Item2, step, pipe, _sysConfig.sysSet.IsBusIndexMap);
                                }
                            }
                        }
                    }
                }
                // Runs even when nothing was sent. In that case every entry is already true and it
                // returns after one 100 ms sleep.
                WaitStartFinish(dicActionFinished, pipe);

                try
                {
                    foreach (KeyValuePair<string, Tuple<Client, List<Channel>, string>> pair in dicIPStart)
                    {
                        foreach (Channel chlTmp in pair.Value.Item2)
                        {
                            // The barcode taken from the request applies only to this start, so it
                            // is cleared on every grouped channel after the wait.
                            chlTmp.Barcode = string.Empty;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(string.Format("OnStart {0}", ex.ToString()));
                }


                // One entry per requested channel, in request order. A channel whose result entry
                // is missing or never set to true is reported as false.
                PacketStartResp packResp = new PacketStartResp();
                foreach (Tuple<Channel, string> tupleChl in pack.ListChl)
                {
                    string strChlName = tupleChl.Item1.SvrIP + tupleChl.Item1.ToString();
                    bool bStartResult = false;
                    if (dicActionResult.ContainsKey(strChlName))
                    {
                        bStartResult = dicActionResult[strChlName];
                    }
                    packResp.ListChl.Add(new Tuple<Channel, bool>(tupleChl.Item1, bStartResult));
                }
                pipe.Write(packResp.Encode(), true);
            }
        }

        /// <summary>
        /// 参数层启动中止后，先等待管道操作完成
        /// </summary>
        private void WaitStartFinish(Dictionary<string, bool> dicStartFinished, PipeStremManager pipe)
        {//与回调函数对应
            // Polls every 100 ms, at most 1200 times, so the longest wait is 1200 × 100 ms = 120
            // s. The check comes after each sleep, so even a fully finished table costs one 100 ms
            // pause.
            int nCount = 0;
            while (nCount < 1200)//最长120s
            {
                Thread.Sleep(100);
                // All entries must be true to finish. An empty table counts as finished on the
                // first pass.
                bool bFinished = true;
                foreach(KeyValuePair<string,bool> pair in dicStartFinished)
                {
                    if(!pair.Value)
                    {
                        bFinished = false;
                        break;
                    }
                }
                if (bFinished)
                    break;
                nCount++;
            }
            // On timeout the caller still sends its reply, built from whatever results were
            // recorded so far.
            if(nCount >= 1200)
            {
                LogFile.LogErr(string.Format("管道{0}启动测试超时", pipe.PipeIndex));
            }
        }

        /// <summary>
        /// 处理重置
        /// </summary>
        private void OnReset(PipeStremManager pipe, PacketReset pack)
        {
            {
                Dictionary<string, bool> dicActionResult = new Dictionary<string, bool>();
                Dictionary<string, bool> dicActionFinished = new Dictionary<string, bool>();
                Dictionary<string, Tuple<Client, List<Channel>, string>> dicIPStart = new Dictionary<string, Tuple<Client, List<Channel>, string>>();
                // Reset handles exactly one channel. The tables below always hold a single entry
                // under that channel's key.
                Client client = LookForClient(pack.Chl.Item1.SvrIP);

                Dictionary<uint, ChlLock> dicSlotLocked = new Dictionary<uint, ChlLock>();
                if (_isWinService && client != null)
                {
                    // Removing the handler and then adding it leaves exactly one OnApiNetMsg
                    // subscription, however many resets run in service mode.
                    client.OnLineMsg -= _baseFun.OnApiNetMsg;
                    client.OnLineMsg += _baseFun.OnApiNetMsg;
                    dicSlotLocked = ChlLock.LoadLockedDic(pack.Chl.Item1.SvrIP, (byte)pack.Chl.Item1.DevType, pack.Chl.Item1.DevID);
                }

                if (client == null)
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", pack.Chl.Item1.SvrIP));
                }
                string strChlName = pack.Chl.Item1.SvrIP + pack.Chl.Item1.ToString();
                dicActionResult[strChlName] = false;
                dicActionFinished[strChlName] = false;
                // The client may be null here. The group only gets a channel, and is only acted
                // on, after LookForChl succeeds on a non-null client.
                dicIPStart[strChlName] = new Tuple<Client, List<Channel>, string>(client, new List<Channel>(), pack.Chl.Item2);

                Channel chl = null;
                if (client != null)
                    chl = client.LookForChl(pack.Chl.Item1.DevType, pack.Chl.Item1.DevID,
                        (int)pack.Chl.Item1.UnitID, pack.Chl.Item1.ChlID);
                // If the channel or its client cannot be found, it is marked finished with a false
                // result, so the wait returns at once and the reply reports failure.
                if (chl == null)
                {
                    dicActionFinished[strChlName] = true;
                    LogFile.LogErr("通道不存在");
                }
                else
                {
                    bool bAllowStart = false;
                    // Reset is allowed only for an online channel whose auxiliary channel is
                    // online, that is not locked, and whose work type passes AllowResetStep. The
                    // first failing check decides the logged reason.
                    if(!chl.IsOnline)
                    {
                        LogFile.LogErr("通道离线,不允许重置");
                    }
                    else if(!chl.IsAuxOnline)
                    {
                        LogFile.LogErr("辅助通道离线，不允许重置");
                    }
                    else if(chl.Locked)
                    {
                        LogFile.LogErr("通道被锁定，不允许重置");
                    }
                    else if(WorkType.AllowResetStep(chl.WorkTypee))
                    {
                        // Only an allowed channel is queued. Every rejection marks the channel
                        // finished so the wait does not stall.
                        bAllowStart = true;
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许重置", chl.SvrIP, chl.ToString(), chl.WorkTypee));
                    }

                    if (bAllowStart)
                    {
                        dicIPStart[strChlName].Item2.Add(chl);
                    }
                    else
                    {
                        dicActionFinished[strChlName] = true;
                    }
                }

                pipe.DicActionResult = dicActionResult;
                pipe.DicActionFinished = dicActionFinished;

                // Same load, validate, and send chain as OnStart, except that no backup info is
                // passed and the step is sent to a single channel.
                foreach (KeyValuePair<string, Tuple<Client, List<Channel>, string>> pair in dicIPStart)
                {
                    if (pair.Value.Item2.Count > 0)
                    {
                        Step step = XmlStep.LoadStepFile(pair.Value.Item3, _sysConfig.sysSet.ByteCodePath);
                        if (step == null)
                        {
                            _baseFun.SetStartFinished(pair.Value, dicActionFinished, string.Format("加载工步{0}失败", pair.Value.Item3));
                        }
                        else if (step.ListStep.Count > Step.MaxStepCount(pair.Value.Item2[0].DevType))
                        {
                            _baseFun.SetStartFinished(pair.Value, dicActionFinished, string.Format("工步数量超过{0}", Step.MaxStepCount(pair.Value.Item2[0].DevType)));
                        }
                        else
                        {
                            string strErrSim = SimFile.LoadSimFile(step);
                            if (!string.IsNullOrWhiteSpace(strErrSim))
                            {
                                _baseFun.SetStartFinished(pair.Value, dicActionFinished, string.Format("加载SIM文件失败:{0}", strErrSim));
                            }
                            else
                            {
                                if (step.ListDbc.Count > 0 && !string.IsNullOrWhiteSpace(pack.CanID))
                                {
                                    int nCanID = 0;
                                    int.TryParse(pack.CanID, out nCanID);
                                    if (nCanID > 0)//此处取值可改
                                    {
                                        step.ListDbc.First().CanID = (uint)nCanID;
                                    }
                                }

                                step.StepFileName = Path.GetFileName(pair.Value.Item3);
                                StepAtlPrt stepAtlPrt = null;
                                bool bResult = _baseFun.LoadAtlPrt(pair.Value.Item2[0], ref stepAtlPrt);
                                if (!bResult)
                                {
                                    _baseFun.SetStartFinished(pair.Value, dicActionFinished, string.Format("加载高级保护参数失败"));
                                }

                                if (stepAtlPrt != null && !SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
                                {
                                    stepAtlPrt.Atl.Safe.ListN2Group.Clear();
                                }
                                if (bResult)
                                {
                                    // No backup info is passed here. The extra true argument marks
                                    // this CheckStep call as a reset check.
                                    string strResult = _baseFun.CheckStep(step, stepAtlPrt, pair.Value.Item1, pair.Value.Item2[0], null, true);
                                    if (!string.IsNullOrWhiteSpace(strResult))
                                    {
                                        _baseFun.SetStartFinished(pair.Value, dicActionFinished, string.Format("重置工步失败:{0}", strResult));
                                        bResult = false;
                                    }
                                }

                                if(bResult)
                                {
                                    // The step start index is forced to 0 before SendResetStep
                                    // sends it, for this one channel.
                                    step.StartStepID = 0;
                                    pair.Value.Item1.SendResetStep(pair.Value.Item2[0], step, pipe, _sysConfig.sysSet.IsBusIndexMap, true);
                                }
                            }
                        }
                    }
                }
                // Same 120 s completion wait as OnStart, over the single channel's entry.
                WaitStartFinish(dicActionFinished, pipe);

                PacketResetResp packResp = new PacketResetResp();
                // The result table has exactly one entry, so its first value is this channel's
                // outcome.
                packResp.Chl = new Tuple<Channel, bool>(pack.Chl.Item1, dicActionResult.Values.First());
                pipe.Write(packResp.Encode(), true);
            }
        }

        /// <summary>
        /// 从接口数据提取备份信息
        /// </summary>
        /// <param name="pack">接口上传的参数</param>
        /// <returns>成功返回完整的备份信息,失败返回等于null</returns>
        private BackupParam GetBackupInfo(PacketStart pack)
        {
            // Returns null when the request has no backup block, when its directory is blank, or
            // when the directory cannot be created. The start then proceeds without backup
            // settings.
            if (pack.Backup == null)
                return null;
            if (string.IsNullOrWhiteSpace(pack.Backup.BackupDir))
            {
                LogFile.LogErr("API启动，备份路径为空");
                return null;
            }
            BackupParam backupParam = new BackupParam();
            DirectoryInfo dir = new DirectoryInfo(pack.Backup.BackupDir);
            // Create does nothing for an existing directory. An invalid path throws, and Decode
            // catches and logs the exception for the whole start request.
            dir.Create();
            if(!dir.Exists)
            {
                LogFile.LogErr(string.Format("API启动，创建备份路径{0}失败", pack.Backup.BackupDir));
                return null;
            }
            backupParam.BackupDir = pack.Backup.BackupDir;
            backupParam.RemoteDir = pack.Backup.RemoteDir;
            // The integer is cast without validation. Any value below sche or at or above cover,
            // including cover itself, falls back to custom_time.
            backupParam.FileNameTypee = (BackupParam.FileNameType)pack.Backup.FileNameType;
            if (backupParam.FileNameTypee < BackupParam.FileNameType.sche || backupParam.FileNameTypee >= BackupParam.FileNameType.cover)
            {
                backupParam.FileNameTypee = BackupParam.FileNameType.custom_time;
            }
            // The custom file name is passed through StrChg.TrimPath before it is stored.
            backupParam.CustomFileName = StrChg.TrimPath(pack.Backup.CustomFileName);
            backupParam.AddTimeWhenRepeat = pack.Backup.AddTimeWhenRepeat;
            backupParam.CreateDirByDate = pack.Backup.CreateDirByDate;
            backupParam.CreateDirByRemark = pack.Backup.CreateDirByRemark;
            backupParam.FileTypee = (BackupParam.FileType)pack.Backup.FileType;
            // For the custom and custom_cyc file types, the system's custom report is cloned, so
            // changes to this start's report do not affect the system-wide one.
            if (backupParam.FileTypee == BackupParam.FileType.custom ||
                backupParam.FileTypee == BackupParam.FileType.custom_cyc)
            {
                if (_sysConfig != null)
                {
                    backupParam.CustomReport = _sysConfig.SysDA.CustomReport.Clone();
                }
            }
            
            // End-of-test backup is always on. Timed and free backups are added as extra flags, so
            // a request with both options set yields end | timing | free.
            backupParam.BackupTypee = BackupParam.BackupType.end;
            if (pack.Backup.BackupOnTime)
                backupParam.BackupTypee |= BackupParam.BackupType.timing;
            if (pack.Backup.BackupFree)
                backupParam.BackupTypee |= BackupParam.BackupType.free;
            backupParam.OnTimeInterval = pack.Backup.BackupOnTimeInterval;
            // Init runs for every file type, not only for custom ones.
            backupParam.CustomReport.Init();
            return backupParam;
        }

        /// <summary>
        /// 单个管道连接的收发管理
        /// </summary>
        public class PipeStremManager : ApiManagerBase
        {
            /// <summary>
            /// The connection cycles Read, then Write, then back to Read. Failed ends the receive
            /// loop.
            /// </summary>
            public enum Status
            {
                Read = 0,
                Write = 1,
                Failed = 2,
            }

            /// <summary>
            /// Starts in Read so the first action on a new connection is to receive a request.
            /// </summary>
            private Status _currStatus = Status.Read;
            private int _pipeIndex = 0;
            private NamedPipeServerStream _pipeServer = null;
            private StreamString _reader = null;
            private bool _isLogined = false;
            /// <summary>
            /// 当前读取到的报文
            /// </summary>
            private string _readMsg = string.Empty;

            public Status CurrStatus
            {
                get { return _currStatus; }
                set { _currStatus = value; }
            }

            public int PipeIndex
            {
                get { return _pipeIndex; }
                set { _pipeIndex = value; }
            }

            public NamedPipeServerStream PipeServer
            {
                get { return _pipeServer; }
                set { _pipeServer = value; }
            }

            public StreamString Stream
            {
                get { return _reader; }
                set { _reader = value; }
            }

            public bool IsLogined
            {
                get { return _isLogined; }
                set { _isLogined = value; }
            }

            /// <summary>
            /// Closing releases the pipe and clears the reference, so calling Close a second time
            /// (from Stop and then from the receive thread) does nothing.
            /// </summary>
            public void Close()
            {
                try
                {
                    // If any text is still held in the read buffer at close, it is logged as an
                    // incomplete packet before the pipe is closed.
                    if (!string.IsNullOrWhiteSpace(_readMsg))
                    {
                        LogFile.LogErr(string.Format("管道{0}关闭前读取到不完整的数据包:{1}", PipeIndex, _readMsg));
                    }
                    if (_pipeServer != null)
                    {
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
            /// 读写状态切换
            /// </summary>
            public void NextStatus()
            {
                // Only toggles: Read becomes Write, and every other state, including Failed,
                // becomes Read. Callers invoke it only after a successful read or write.
                if (_currStatus == Status.Read)
                    _currStatus = Status.Write;
                else
                    _currStatus = Status.Read;
            }

            /// <summary>
            /// Returns the text of one stream read. A closed pipe returns null without logging.
            /// Other read errors are logged, together with any partial text, and also return null.
            /// </summary>
            public string Read()
            {
                try
                {
                    // The text is held in _readMsg while the read completes and is then cleared,
                    // so the catch and Close can report any partial content still held.
                    _readMsg = Stream.ReadString();
                    string strMsg = _readMsg;
                    _readMsg = "";
                    return strMsg;
                }
                catch (ObjectDisposedException)
                {
                    return null;
                }
                catch (Exception ex)
                {
                    if (string.IsNullOrWhiteSpace(_readMsg))
                        LogFile.LogErr(string.Format("API管道{0}读异常:{1}", PipeIndex, ex.ToString()));
                    else
                        LogFile.LogErr(string.Format("API管道{0}读异常:{1},已读取字符{2}", PipeIndex, ex.ToString(), _readMsg));
                    _readMsg = "";
                    return null;
                }
            }

            public void Write(string str, bool bLog)
            {
                new FuncTime(str, 2000, true);
                try
                {
                    // A reply is sent only in Write state, that is, after exactly one request was
                    // read. A second reply to the same request is refused and logged, and is not
                    // sent.
                    if (CurrStatus == Status.Write)
                    {
                        if (bLog)
                            LogFile.LogHit(string.Format("发送管道消息:{0}", str));
                        else
                            LogFile.LogDebug(string.Format("发送管道消息:{0}", str));
                        Stream.WriteString(str);
                        // Flipping back to Read lets the receive loop accept the next request.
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
                    // A failed send marks the connection Failed, and the receive loop then closes
                    // it.
                    _currStatus = Status.Failed;
                }
            }
        }

        /// <summary>
        /// 管道字符串读写
        /// </summary>
        public class StreamString
        {
            private Stream ioStream;
            private UTF8Encoding streamEncoding;
            /// <summary>
            /// One reusable 409600-byte buffer per connection. Each ReadString returns at most that
            /// many bytes of text.
            /// </summary>
            private byte[] _inBuffer = new byte[409600];

            public StreamString(Stream ioStream)
            {
                this.ioStream = ioStream;
                streamEncoding = new UTF8Encoding();
            }

            public string ReadString()
            {
                // A single Read call defines one message: whatever bytes arrive in it are decoded
                // as UTF-8. When the client closes the pipe, Read returns 0 bytes, giving an empty
                // string.
                int nLen = ioStream.Read(_inBuffer, 0, 409600);
                return streamEncoding.GetString(_inBuffer, 0, nLen);
            }

            public int WriteString(string outString)
            {
                // The string is encoded as UTF-8 without any length prefix, and the stream is
                // flushed so the client can read the reply at once. The return value is the number
                // of bytes written.
                byte[] outBuffer = streamEncoding.GetBytes(outString);
                int nLen = outBuffer.Length;
                ioStream.Write(outBuffer, 0, nLen);
                ioStream.Flush();
                return outBuffer.Length;
            }
        }

    }
}
