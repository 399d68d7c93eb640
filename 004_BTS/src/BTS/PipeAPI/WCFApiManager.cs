/*
 * Hosts the WCF API of this program. Start builds a CommonInterface bound to the main frame and
 * opens the service on a background thread. That thread reads the two endpoint addresses from
 * WCFAPI.ini, writing defaults when the file is absent, and registers GetStartData as the request
 * handler. Each request is an encoded packet string: GetStartData reads its command name, builds
 * the matching typed packet, passes it to the CommonInterface method for that command, and returns
 * that method's reply. The nested WCFStremManager logs replies and keeps per-channel finished and
 * result flags, which OnActionResult updates.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Net.Sockets;
using System.IO;
using MySql;
using BTS.PipeAPI;
using System.Threading;
using Common;
using WCFManager;
using MySql.Data.MySqlClient;


namespace BTS.PipeAPI
{
    public class WCFApiManager
    {
        /// <summary>
        /// One shared instance logs every reply. It is also handed to OnStart, the only handler
        /// that receives it.
        /// </summary>
        private WCFStremManager _wcf = new WCFStremManager();

        private Thread _threadWCFListen;
        /// <summary>
        /// Assigned in Start before the listener thread starts, so it is set before GetStartData
        /// can be registered as a handler.
        /// </summary>
        private CommonInterface _baseFun;

        /// <summary>
        /// Returns at once. Exceptions here are only logged, so the caller gets no sign that
        /// startup failed.
        /// </summary>
        public void Start(MainFrame parent)
        {
            try
            {
                _baseFun = new CommonInterface(parent);

                // The service is opened off the caller's thread. As a background thread it does
                // not keep the process alive on exit.
                _threadWCFListen = new Thread(RunMutexConnectThread);
                _threadWCFListen.IsBackground = true;
                _threadWCFListen.Start();
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("PipeApiManager.Start:{0}", e.ToString()));
            }
        }

        private void RunMutexConnectThread()
        {
            try
            {
                string strWcfConfPath = Common.BTS.ConfigDir() + "\\" + "WCFAPI.ini";
                // Writing defaults on first run leaves an editable file. The reads below fall back
                // to the same defaults if a key is missing.
                if (!System.IO.File.Exists(strWcfConfPath))
                {
                    IniFile.Write(strWcfConfPath, "BTS", "BaseAddress", "http://localhost:9528/BTSService");
                    IniFile.Write(strWcfConfPath, "BTS", "ServiceAddress", "net.tcp://localhost:9527/BTSService");
                }

                string strBaseAddress = IniFile.Read(strWcfConfPath, "BTS", "BaseAddress", "http://localhost:9528/BTSService", 1024);
                string strServiceAddress = IniFile.Read(strWcfConfPath, "BTS", "ServiceAddress", "net.tcp://localhost:9527/BTSService", 1024);

                //开启WCF服务
                if (MiddleNotify.Instance.OpenWcfService(typeof(IBTSInterface), typeof(IGetAPIStart), null,
                    strBaseAddress, strServiceAddress, 0)
                    )
                {
                    // The handler is attached only when OpenWcfService reports success. If it
                    // fails, no requests are dispatched and nothing is logged here.
                    MiddleNotify.Instance.GetStart += new Func<string, string>(GetStartData);
                }
            }
            catch (Exception error)
            {
                LogFile.LogErr("RunMutexConnectThread()" + error.ToString());
            }
        }

        /// <summary>
        /// Dispatches one request and returns the reply text produced by the matching handler.
        /// Commands that change device state (light, start, stop) log the request at hit level. In
        /// most branches the reply is logged at hit level when the command acts on channels, and at
        /// debug level for queries and downloads.
        /// </summary>
        public string GetStartData(string str)
        {
            PacketBase pktRecv = new PacketBase();
            pktRecv.Decode(str);
            string strLog = string.Empty;

            // String switch matching is exact and case-sensitive, so "Start" or "START" falls to
            // the default branch.
            switch (pktRecv.Cmd)
            {
                case "connect":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));

                        // Each typed packet is built from the decoded base packet and then decoded
                        // again to fill its own fields. The handler must only be called after that
                        // second Decode.
                        PacketConnect pkt = new PacketConnect(pktRecv);
                        pkt.Decode();
                        strLog = _baseFun.OnConnect(pkt);
                        _wcf.ShowLog(strLog, false);

                    }
                    break;
                case "getdevinfo":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));

                        PacketGetDevInfo pkt = new PacketGetDevInfo(pktRecv);
                        pkt.Decode();
                        strLog = _baseFun.OnGetDevInfo(pkt);
                        _wcf.ShowLog(strLog, false);
                    }
                    break;
                case "light":
                    {
                        LogFile.LogHit(string.Format("收到消息:{0}", str));

                        PacketLight pkt = new PacketLight(pktRecv);
                        pkt.Decode();
                        strLog = _baseFun.OnLight(pkt);
                        _wcf.ShowLog(strLog,true);
                    }
                    break;
                case "start":
                    {
                        LogFile.LogHit(string.Format("收到消息:{0}", str));

                        PacketStart pkt = new PacketStart(pktRecv);
                        pkt.Decode();
                        // Only start receives the stream manager, which gives OnStart access to
                        // the shared action dictionaries.
                        strLog = _baseFun.OnStart(_wcf,pkt);
                        _wcf.ShowLog(strLog, true);
                    }
                    break;
                case "getchlstatus":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));

                        PacketGetChlStatus pkt = new PacketGetChlStatus(pktRecv);
                        pkt.Decode();
                        strLog = _baseFun.OnGetChlStatus(pkt);
                        _wcf.ShowLog(strLog, false);
                    }
                    break;
                case "stop":
                    {
                        LogFile.LogHit(string.Format("收到消息:{0}", str));

                        PacketStop pkt = new PacketStop(pktRecv);
                        pkt.Decode();
                        strLog = _baseFun.OnStop(pkt);
                        _wcf.ShowLog(strLog, true);
                    }
                    break;
                case "download":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));

                        PacketDownload pkt = new PacketDownload(pktRecv);
                        pkt.Decode();
                        strLog = _baseFun.OnDownload(pkt);
                        _wcf.ShowLog(strLog, false);
                    }
                    break;
                case "downloadsteplayer":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));

                        PacketDownloadStepLayer pkt = new PacketDownloadStepLayer(pktRecv);
                        pkt.Decode();
                        strLog = _baseFun.OnDownloadStepLayer(pkt);
                        _wcf.ShowLog(strLog, false);
                    }
                    break;
                case "inquire":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));

                        PacketInquire pkt = new PacketInquire(pktRecv);
                        pkt.Decode();
                        strLog = _baseFun.OnInquire(pkt);
                        _wcf.ShowLog(strLog,false);
                    }
                    break;
                case "broadcaststop":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));

                        PacketBroadCastStop pkt = new PacketBroadCastStop(pktRecv);
                        pkt.Decode();
                        strLog = _baseFun.OnBroadCastStop(pkt);
                        _wcf.ShowLog(strLog, true);
                    }
                    break;
                case "continue":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));

                        PacketContinue pkt = new PacketContinue(pktRecv);
                        pkt.Decode();
                        strLog = _baseFun.OnContinue(pkt);
                        _wcf.ShowLog(strLog, true);
                    }
                    break;
                case "chl_ctrl":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));

                        PacketChlCtrl pkt = new PacketChlCtrl(pktRecv);
                        pkt.Decode();
                        strLog = _baseFun.OnChlCtrl(pkt);
                        _wcf.ShowLog(strLog, true);
                    }
                    break;
                case "goto":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));

                        PacketJump pkt = new PacketJump(pktRecv);
                        pkt.Decode();
                        strLog = _baseFun.OnJump(pkt);
                        _wcf.ShowLog(strLog, true);
                    }
                    break;
                case "inquiredf":
                    {
                        LogFile.LogDebug(string.Format("收到消息:{0}", str));

                        PacketInquiredf pkt = new PacketInquiredf(pktRecv);
                        pkt.Decode();
                        strLog = _baseFun.OnInquireDf(pkt);
                        _wcf.ShowLog(strLog, false);
                    }
                    break;
                // For an unknown command the reply is the command name itself, and an error is
                // logged. No handler is called and the reply is not logged.
                default:
                    {
                        strLog = pktRecv.Cmd;
                        LogFile.LogErr(string.Format("收到不支持命令:{0}", pktRecv.Cmd));
                    }
                    break;
            }

            return strLog;
        }

        /// <summary>
        /// WCFStreamManager
        /// </summary>
        public class WCFStremManager
        {
            /// <summary>
            /// Keys are the server IP joined directly to the channel's ToString text, with no
            /// separator. For example, IP "A" and channel text "B" give key "AB".
            /// </summary>
            private Dictionary<string, bool> _dicActionResult = new Dictionary<string, bool>();
            /// <summary>
            /// IP+nGIndex true-操作成功 false-操作失败
            /// </summary>
            public Dictionary<string, bool> DicActionResult
            {
                get { return _dicActionResult; }
                set { _dicActionResult = value; }
            }

            private Dictionary<string, bool> _dicActionFinished = new Dictionary<string, bool>();
            /// <summary>
            /// IP+nGIndex true-操作完成 false-操作没有完成
            /// </summary>
            public Dictionary<string, bool> DicActionFinished
            {
                get { return _dicActionFinished; }
                set { _dicActionFinished = value; }
            }

            /// <summary>
            /// Logs an outgoing reply at hit level when bLog is true and at debug level otherwise.
            /// It also creates a FuncTime from the message before logging.
            /// </summary>
            public void ShowLog(string str,bool bLog)
            {
                FuncTime time = new FuncTime(str, 2000, true);
                if(bLog)
                {
                    LogFile.LogHit(string.Format("发送消息:{0}", str));
                }
                else
                {
                    LogFile.LogDebug(string.Format("发送消息:{0}", str));
                }
            }

            /// <param name="objChl"></param>
            /// <param name="bResult">true-操作成功 false-操作失败</param>
            public void OnActionResult(object objChl, bool bResult)
            {
                List<Common.Channel> chls = objChl as List<Common.Channel>;
                if (null == chls) return;

                foreach (Common.Channel chl in chls)
                {
                    string strDevAddr = chl.SvrIP + chl.ToString();
                    if (_dicActionFinished.ContainsKey(strDevAddr))
                    {
                        // Finished is set to true whatever the result, so the result flag is
                        // meaningful only once this flag is true.
                        _dicActionFinished[strDevAddr] = true;
                    }

                    if (_dicActionResult.ContainsKey(strDevAddr))
                    {
                        _dicActionResult[strDevAddr] = bResult;
                    }
                }
            }

        }
   }
}
