/*
 * Hosts the same command set as a WCF net.tcp service. WCFApiManager.Start builds the
 * CommonInterface handler and launches a background thread. That thread makes sure
 * BramedorBtsWCF.ini holds a base and a service address, then asks the WcfServiceNotify singleton
 * to open a ServiceHost with IGetAPIStart as the endpoint contract. Once the host opens,
 * GetStartData is subscribed to the singleton's GetStart event, and GetDataInfo forwards each
 * request string to it and returns the reply string directly rather than writing to a socket. One
 * WCFStremManager instance in _wcf is shared by all requests and logs each reply.
 */
using Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using BTS.PipeAPI;

namespace BTS.PipeAPI
{
    /// <summary>
    /// WCF型通訊方式
    /// </summary>
    public class WCFApiManager
    {

        #region 成員
        /// <summary>
        /// A single manager shared by every request on this instance. It is passed to OnStart,
        /// OnReset and OnGetReservePause, and it logs each reply through ShowLog.
        /// </summary>
        private WCFStremManager _wcf = new WCFStremManager();
        private Thread _threadWCFListen;    
        /// <summary>
        /// Set in Start. GetStartData uses it for every command, so Start must come before any
        /// request.
        /// </summary>
        private CommonInterface _baseFun;

        #endregion


        #region 函數
        /// <summary>
        /// apiManager 管理器 開啟相應的監聽服務
        /// </summary>
        public void Start(Dictionary<string, Network.Client> dicClient, SysConfigParam sysConfig)
        {
            // A failure creating the handler or the thread is logged and swallowed; the caller is
            // not told.
            try
            {
                _baseFun = new CommonInterface(dicClient, sysConfig);

                _threadWCFListen = new Thread(RunMutexConnectThread);
                _threadWCFListen.IsBackground = true;
                _threadWCFListen.Start();
            }
            catch (Exception e)
            {
                LogFile.LogErr(String.Format("PipeApiManager.Start:{0}", e.ToString()));
            }
        }


        /// <summary>
        /// Runs once on the background thread. Any exception is logged and the thread exits,
        /// leaving no service and no subscription.
        /// </summary>
        private void RunMutexConnectThread()
        {
            try
            {
                Common.BTS.RefreshLanguage(Common.BTS.Language, null);
                string strAppIniFilename = Common.BTS.ConfigDir() + "\\BramedorBtsWCF.ini";
                // On first run the file is created with local defaults: an HTTP base address on
                // port 9528 and a net.tcp service address on port 9527. An existing file is never
                // overwritten.
                if (!File.Exists(strAppIniFilename))
                {
                    IniFile.Write(strAppIniFilename, "BTS", "BaseAddress", "http://localhost:9528/BTSService");
                    IniFile.Write(strAppIniFilename, "BTS", "ServiceAddress",
                        "net.tcp://localhost:9527/BTSService");
                }

                // The same defaults are passed to Read, so a file missing one key still yields an
                // address.
                string _WCFBatteryBaseAddress = IniFile.Read(strAppIniFilename, "BTS", "BaseAddress",
                    "http://localhost:9528/BTSService", 1024);
                string _WCFBatteryServiceAddress = IniFile.Read(strAppIniFilename, "BTS", "ServiceAddress",
                    "net.tcp://localhost:9527/BTSService", 1024);


                //开启WCF服务
                if (WcfServiceNotify.Instance.OpenWcfService(typeof(IBTSInterface), typeof(IGetAPIStart), null,
                    _WCFBatteryBaseAddress, _WCFBatteryServiceAddress))
                {
                    // Subscribed only when the host opened. If OpenWcfService returned false,
                    // GetDataInfo finds no handler and answers "false".
                    WcfServiceNotify.Instance.GetStart += GetStartData;
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr("RunMutexConnectThread()" + e.ToString());
            }

        }

        /// <summary>
        /// Routes one request string to its handler and returns the handler's reply. Unlike the TCP
        /// Decode, it strips no "#\r\n" terminator and has no try/catch, so a parsing or handler
        /// exception goes back to whoever raised the GetStart event.
        /// </summary>
        public string GetStartData(string str)
        {
            PacketBase bt = new PacketBase();
            bt.Decode(str);
            string retstr = string.Empty;

            // Every case parses bt into its typed packet, calls the CommonInterface handler,
            // stores the result in retstr and passes it to ShowLog. The second ShowLog argument
            // picks LogHit (true) or LogDebug (false) for the outgoing text.
            switch (bt.Cmd)
            {
                case "connect":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        PacketConnect packet = new PacketConnect(bt);
                        packet.Decode();
                        retstr = _baseFun.OnConnect(packet);
                        this._wcf.ShowLog(retstr,false);
                        break;

                    }
                case "getdevinfo":
                    {

                        LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        PacketGetDevInfo packet = new PacketGetDevInfo(bt);
                        packet.Decode();
                        retstr = _baseFun.OnGetDevInfo(packet);
                        this._wcf.ShowLog(retstr, false);
                        break;
                    }
                case "light":
                    {

                        LogFile.LogHit(string.Format("收到消息:{0}", str));
                        PacketLight packet = new PacketLight(bt);
                        packet.Decode();
                        retstr = _baseFun.OnLight(packet);
                        // light, start, stop, broadcaststop, continue, chl_ctrl and goto log their
                        // replies with LogHit; the other commands use LogDebug.
                        this._wcf.ShowLog(retstr, true);
                        break;
                    }
                case "start":
                    {

                        LogFile.LogHit(string.Format("收到消息:{0}", str));
                        PacketStart packet = new PacketStart(bt);
                        packet.Decode();

                        // The service flag is always false on this path. continue, goto,
                        // clearflag, reset and the pause commands also receive false.
                        retstr = _baseFun.OnStart(this._wcf, packet, false);
                        this._wcf.ShowLog(retstr, true);
                        break;
                    }
                case "getchlstatus":
                    {

                        LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        PacketGetChlStatus packet = new PacketGetChlStatus(bt);
                        packet.Decode();
                        retstr = _baseFun.OnGetChlStatus(packet);
                        this._wcf.ShowLog(retstr, false);
                        break;
                    }
                case "stop":
                    {
                        LogFile.LogHit(string.Format("收到消息:{0}", str));
                        PacketStop packet = new PacketStop(bt);
                        packet.Decode();
                        retstr = _baseFun.OnStop(packet);
                        this._wcf.ShowLog(retstr, true);
                        break;
                    }
                case "download":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        PacketDownload packet = new PacketDownload(bt);
                        packet.Decode();
                        retstr = _baseFun.OnDownload(packet);
                        this._wcf.ShowLog(retstr, false);
                        break;
                    }
                case "downloadsteplayer":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        PacketDownloadStepLayer packet = new PacketDownloadStepLayer(bt);
                        packet.Decode();
                        retstr = _baseFun.OnDownloadStepLayer(packet);
                        this._wcf.ShowLog(retstr, false);
                        break;
                    }
                case "inquire":
                    {

                        LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        PacketInquire packet = new PacketInquire(bt);
                        packet.Decode();
                        retstr = _baseFun.OnInquire(packet);
                        this._wcf.ShowLog(retstr, false);
                        break;
                    }
                case "broadcaststop":
                    {

                        LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        PacketBroadCastStop packet = new PacketBroadCastStop(bt);
                        packet.Decode();
                        retstr = _baseFun.OnBroadCastStop(packet);
                        this._wcf.ShowLog(retstr, true);
                        break;
                    }
                case "continue":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        PacketContinue packet = new PacketContinue(bt);
                        packet.Decode();
                        retstr = _baseFun.OnContinue(packet, false);
                        this._wcf.ShowLog(retstr, true);
                        break;
                    }
                case "chl_ctrl":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        PacketChlCtrl packet = new PacketChlCtrl(bt);
                        packet.Decode();
                        retstr = _baseFun.OnChlCtrl(packet);
                        this._wcf.ShowLog(retstr, true);
                        break;
                    }
                case "goto":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        // "goto" is decoded as PacketJump and handled by OnJump.
                        PacketJump packet = new PacketJump(bt);
                        packet.Decode();
                        retstr = _baseFun.OnJump(packet, false);
                        this._wcf.ShowLog(retstr, true);
                        break;
                    }
                case "inquiredf":
                    {

                        LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        PacketInquiredf packet = new PacketInquiredf(bt);
                        packet.Decode();
                        retstr = _baseFun.OnInquireDf(packet);
                        this._wcf.ShowLog(retstr, false);
                        break;
                    }
                case "downloadlog":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        PacketDownloadLog packet = new PacketDownloadLog(bt);
                        packet.Decode();
                        retstr = _baseFun.OnDownloadLog(packet);
                        this._wcf.ShowLog(retstr, false);

                        break;
                    }
                case "parallel":
                    {

                        LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        PacketParallel packet = new PacketParallel(bt);
                        packet.Decode();

                        retstr = _baseFun.OnParallel(packet);
                        this._wcf.ShowLog(retstr, false);
                        break;
                    }
                case "getparallel":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        PacketGetParallel packet = new PacketGetParallel(bt);
                        packet.Decode();
                        retstr = _baseFun.OnGetParallel(packet);
                        this._wcf.ShowLog(retstr, false);
                        break;
                    }
                case "resetalarm":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        PacketResetAlarm packet = new PacketResetAlarm(bt);
                        packet.Decode();
                        retstr = _baseFun.OnResetAlarm(packet);
                        this._wcf.ShowLog(retstr, false);
                        break;
                    }
                case "clearflag":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        PacketClearFlag packet = new PacketClearFlag(bt);
                        packet.Decode();
                        retstr = _baseFun.OnClearFlag(packet, false);
                        this._wcf.ShowLog(retstr, false);
                        break;
                    }
                case "reset":
                    {
                        LogFile.LogHit(string.Format("收到消息:{0}", str));
                        PacketReset packet = new PacketReset(bt);
                        packet.Decode();
                        // reset passes the shared _wcf, as start and getpause do, so these
                        // handlers see the same manager on every call.
                        retstr = _baseFun.OnReset(_wcf, packet, false);
                        this._wcf.ShowLog(retstr, false);
                        break;
                    }
                case "setpause":
                    {
                        LogFile.LogHit(string.Format("收到消息:{0}", str));
                        PacketSetPause packet = new PacketSetPause(bt);
                        packet.Decode();
                        retstr = _baseFun.OnSetReservePause(packet,false);
                        this._wcf.ShowLog(retstr, false);
                        break;
                    }
                case "cancelpause":
                    {
                        LogFile.LogHit(string.Format("收到消息:{0}", str));
                        PacketCancelPause packet = new PacketCancelPause(bt);
                        packet.Decode();
                        retstr = _baseFun.OnCancelReservePause(packet,false);
                        this._wcf.ShowLog(retstr, false);
                        break;
                    }
                case "getpause":
                    {
                        LogFile.LogHit(string.Format("收到消息:{0}", str));
                        PacketGetPause packet = new PacketGetPause(bt);
                        packet.Decode();
                        retstr = _baseFun.OnGetReservePause(packet,_wcf,false);
                        this._wcf.ShowLog(retstr, false);
                        break;
                    }
                default:
                    {
                        // An unsupported command is echoed back as the reply. Example: if bt.Cmd
                        // is "ping", the caller receives "ping".
                        retstr = bt.Cmd;
                        LogFile.LogErr(string.Format("收到不支持命令:{0}", bt.Cmd));
                        break;
                    }
            }

            return retstr;

        }

        /// <summary>
        /// Subclass of ApiManagerBase that is passed to the handlers as the manager. Its only added
        /// member, ShowLog, logs a reply at hit or debug level.
        /// </summary>
        public class WCFStremManager : ApiManagerBase
        {
            public void ShowLog(string str,bool bLog)
            {
                FuncTime ft = new FuncTime(str, 2000, true);
                if (bLog)
                {
                    LogFile.LogHit(String.Format("发送消息:{0}", str));
                }
                else
                {
                    LogFile.LogDebug(String.Format("发送消息:{0}", str));
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Process-wide holder of the single ServiceHost and of the GetStart event that links incoming
    /// WCF calls to a request handler.
    /// </summary>
    public class WcfServiceNotify
    {      

        /// <summary>
        /// Creates the singleton lazily with double-checked locking. The outer null test avoids
        /// taking the lock on later calls. The inner test stops two threads that both passed the
        /// outer test from creating two instances.
        /// </summary>
        public static WcfServiceNotify Instance
        {
            get
            {
                if (mInstance == null)
                {
                    lock (syncLock)
                    {
                        if (mInstance == null)
                        {
                            mInstance = new WcfServiceNotify();
                        }
                    }
                }
                return mInstance;
            }
        }     

        /// <summary>
        /// False while no host exists. Otherwise it reports _IsStart, which OpenWcfService sets
        /// after a successful Open and ColseWCFService clears.
        /// </summary>
        public bool IsStartWCFServer
        {
            get
            {
                if (serviceHost == null)
                {
                    return false;
                }
                else
                {
                    return _IsStart;
                }
            }
        }

        /// <summary>
        /// 开启Wcf服务
        /// </summary>
        /// <param name="NativeServiceMethodType">本机的实现类类型</param>
        /// <param name="NativeServiceInterfaceType">本机的接口类型</param>
        /// <param name="RemoteServiceInterfaceType">远程的接口类型</param>
        /// <param name="WCFBatteryBaseAddress">节点字符串</param>
        /// <param name="WCFBatteryServiceAddress">服务字符串</param>
        /// <returns></returns>
        public bool OpenWcfService(Type NativeServiceMethodType, Type NativeServiceInterfaceType, Type RemoteServiceInterfaceType, string WCFBatteryBaseAddress, string WCFBatteryServiceAddress
            ,byte nTransferMode = 0)
        {
            // Returns true only after Open succeeds. Any exception, such as an invalid URI in
            // either address, is logged and gives false.
            try
            {
                Uri baseAddress = null;
                baseAddress = new Uri(WCFBatteryBaseAddress);

                // Any earlier host is closed before a new one is made, so calling this again
                // replaces the service rather than adding a second listener.
                if (serviceHost != null)
                {
                    serviceHost.Close();
                }
                // The first type is the service implementation that ServiceHost instantiates. The
                // HTTP base address is also where the metadata enabled below is served.
                serviceHost = new ServiceHost(NativeServiceMethodType, new Uri[] { baseAddress });
                NetTcpBinding netBinding = new NetTcpBinding();
                // This binding applies no transport or message security.
                netBinding.Security.Mode = SecurityMode.None;

                // Timeouts are close 1 min 10 s, open 1 min 15 s, receive 1 min 20 s and send 1
                // min 30 s.
                netBinding.CloseTimeout = new TimeSpan(0, 1, 10);
                netBinding.OpenTimeout = new TimeSpan(0, 1, 15);
                netBinding.ReceiveTimeout = new TimeSpan(0, 1, 20);
                netBinding.SendTimeout = new TimeSpan(0, 1, 30);


                // Buffer, message and reader-quota limits are all raised to Int32.MaxValue, so
                // WCF's default quotas do not reject large request and reply strings.
                netBinding.MaxBufferSize = Int32.MaxValue;
                netBinding.MaxReceivedMessageSize = Int32.MaxValue;

                netBinding.MaxBufferPoolSize = Int32.MaxValue;

                netBinding.ReaderQuotas.MaxDepth = int.MaxValue;
                netBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                netBinding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                netBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                netBinding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;

                // nTransferMode 1, 2 and 3 select Streamed, StreamedRequest and StreamedResponse.
                // 0 (the default) and any other value give Buffered. WCFApiManager uses the
                // default, so its service is buffered.
                switch (nTransferMode)
                {
                    case 1:
                        {
                            netBinding.TransferMode = TransferMode.Streamed;
                            break;
                        }
                    case 2:
                        {
                            netBinding.TransferMode = TransferMode.StreamedRequest;
                            break;
                        }
                    case 3:
                        {
                            netBinding.TransferMode = TransferMode.StreamedResponse;
                            break;
                        }
                    default:
                        {
                            netBinding.TransferMode = TransferMode.Buffered;

                            break;
                        }
                }

                serviceHost.AddServiceEndpoint(NativeServiceInterfaceType, netBinding, WCFBatteryServiceAddress);
                // A second contract is added on the same address and binding only when a remote
                // interface type is given. WCFApiManager passes null.
                if (RemoteServiceInterfaceType != null)
                {
                    serviceHost.AddServiceEndpoint(RemoteServiceInterfaceType, netBinding, WCFBatteryServiceAddress);
                }

                // HttpGetEnabled needs an HTTP base address on the host; without one, Open throws
                // and the method returns false.
                ServiceMetadataBehavior metadataBehavior = new ServiceMetadataBehavior();
                metadataBehavior.HttpGetEnabled = true;
                serviceHost.Description.Behaviors.Add(metadataBehavior);
                serviceHost.Open();
                LogFile.LogHit("WCF服务启动成功.");

                // Set only after Open returns without error.
                _IsStart = true;
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr("OpenWcfService Exception:" + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 关闭服务
        /// </summary>
        /// <returns>是否停止成功</returns>
        public bool ColseWCFService()
        {
            // Returns true even when no host existed, and clears the reference so IsStartWCFServer
            // then reports false. If Close throws, the exception is logged, false is returned, and
            // serviceHost and _IsStart are left unchanged.
            try
            {
                if (serviceHost != null)
                {
                    serviceHost.Close();
                    LogFile.LogHit("Wcf 停止服务");
                    serviceHost = null;
                }
                _IsStart = false;
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("Wcf 异常停止:{0}", e));
                return false;
            }
        }
        
        /// <summary>
        /// Request handler hook. WCFApiManager subscribes GetStartData after the host opens.
        /// </summary>
        public event Func<string, string> GetStart;

        /// <summary>
        /// Passes str to the GetStart handler and returns its reply, or "false" when nothing is
        /// subscribed. BeginInvoke followed at once by EndInvoke runs the handler on a thread-pool
        /// thread while this thread waits, and EndInvoke rethrows any handler exception here.
        /// Asynchronous invocation of a delegate requires a single target, so the event must have
        /// exactly one subscriber.
        /// </summary>
        public string GetDataInfo(string str)
        {
            if (GetStart != null)
            {
                //结果 = 委托.同步调用(参数)
                //委托.异步调用模式
                IAsyncResult Rel = GetStart.BeginInvoke(str, null, null);
                return GetStart.EndInvoke(Rel);
            }

            return "false";
        }

        /// <summary>
        /// Singleton backing field, created by Instance on first access.
        /// </summary>
        private static WcfServiceNotify mInstance = null;
        /// <summary>
        /// Lock object that guards singleton creation in Instance.
        /// </summary>
        private static readonly object syncLock = new object();
        private bool _IsStart = false;
        /// <summary>
        /// Current host. OpenWcfService replaces it and ColseWCFService sets it to null.
        /// </summary>
        private ServiceHost serviceHost = null;

    }
}
