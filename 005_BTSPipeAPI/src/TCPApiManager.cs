/*
 * Exposes the command set over a raw TCP socket. Start loads the port and log settings from an ini
 * file, builds the shared CommonInterface handler from the client map and system config, and
 * launches a background thread that creates the PPTcpServer and hooks its receive event to Decode.
 * Decode reads each received buffer as UTF-8, cuts it at the first "#\r\n" terminator, parses it
 * into a PacketBase and routes it by Cmd to a typed packet and the matching CommonInterface
 * method. Write sends the reply string back to the same TClient and re-appends the terminator.
 * Start must run before any traffic, because Decode and Write depend on _baseFun and _tcpServer
 * being set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Common;
using BTS.PipeAPI;

namespace BTS.PipeAPI
{
    /// <summary>
    /// TCP型通訊方式
    /// </summary>
    public class TCPApiManager
    {

        #region 成員
        /// <summary>
        /// Listening port. 502 is only the starting value; ReadIniConfig replaces it with the ini
        /// "Port" entry before the server thread reads it.
        /// </summary>
        private int _nPort = 502;
        /// <summary>
        /// Background thread that builds and starts the TCP server. IsBackground is set so it does
        /// not keep the process alive.
        /// </summary>
        private Thread _threadTCPListen;
        /// <summary>
        /// Shared command handler created in Start. Every case in Decode passes its work to it, so
        /// it must be set before the first message arrives.
        /// </summary>
        private CommonInterface _baseFun;
        /// <summary>
        /// Used both as the ini file name (ConfigDir\BramedorBtsTCP.ini) and as the section name
        /// inside that file.
        /// </summary>
        private string _TcpName = "BramedorBtsTCP";
        /// <summary>
        /// Created on the listening thread and read by Write to send replies. It is null until
        /// RunMutexConnectThread has run.
        /// </summary>
        PPTcpServer _tcpServer;
        /// <summary>
        /// Loaded from the ini "PrintLog" key. When true, received and sent messages go to LogHit;
        /// otherwise they go to LogDebug.
        /// </summary>
        private bool _isPrintLog;
        /// <summary>
        /// True only when Start gets the pipe name "BramedorBtsAPIServer". It is forwarded to the
        /// handlers for start, continue, goto, clearflag and reset.
        /// </summary>
        private bool _isWinService;

        #endregion


        #region 函數
        /// <summary>
        /// apiManager 管理器 開啟相應的監聽服務
        /// </summary>
        public void Start(Dictionary<string, Network.Client> dicClient, SysConfigParam sysConfig, string strPipeName = "BramedorBtsAPI")
        {
            // A failure while building the handler or starting the thread is logged and swallowed,
            // so the caller cannot tell that the listener never started.
            try
            {
                // Example: Start(clients, cfg) uses the default "BramedorBtsAPI" and leaves
                // _isWinService false; only the exact string "BramedorBtsAPIServer" sets it. A
                // null name would throw here and end up in the catch.
                if (strPipeName.Equals("BramedorBtsAPIServer"))
                {
                    // Nothing sets the flag back to false, so a later Start with a different name
                    // does not clear it.
                    _isWinService = true;
                }

                // Must run before the thread starts, so that _nPort and _isPrintLog hold the
                // configured values when the server is built.
                ReadIniConfig();

                _baseFun = new CommonInterface(dicClient, sysConfig);

                // The listener is set up off the caller's thread. Start returns as soon as the
                // thread is launched and does not wait for the server to be listening.
                _threadTCPListen = new Thread(RunMutexConnectThread);
                _threadTCPListen.IsBackground = true;
                _threadTCPListen.Start();
            }
            catch (Exception e)
            {
                LogFile.LogErr(String.Format("TcpApiManager.Start:{0}", e.ToString()));
            }
        }


        /// <summary>
        /// Runs once. It refreshes the language setting on this thread, creates the server on
        /// _nPort, starts it and subscribes Decode. The thread then ends while the server keeps
        /// receiving. Any error is logged, and the server may be left unstarted.
        /// </summary>
        private void RunMutexConnectThread()
        {
            try
            {
                Common.BTS.RefreshLanguage(Common.BTS.Language, null);
                _tcpServer = new PPTcpServer();
                _tcpServer.ServerIp = "";
                _tcpServer.ServerPort = _nPort;
                _tcpServer.Start();
                // Decode is attached after Start. Each received buffer raises it with the sending
                // TClient, which Decode uses as the reply target.
                _tcpServer.OnRecevice += Decode;
            }
            catch (Exception e)
            {
                LogFile.LogErr("RunMutexConnectThreads_TCP()" + e.ToString());
            }

        }

        public void Decode(object sender, TcpServerReceviceaEventArgs eventArgs)
        {
            string str = System.Text.Encoding.UTF8.GetString(eventArgs.Data);
            // Only the text before the first terminator is kept. Example: "X#\r\nY#\r\n" becomes
            // "X" and Y is dropped. A buffer with no terminator is parsed whole.
            int nEnd = str.IndexOf("#\r\n");
            if (nEnd >= 0)
            {
                str = str.Substring(0, nEnd);
            }
            // Captured before parsing, so every branch replies to the connection that sent the
            // request.
            TClient client = eventArgs.TClient;

            try
            {
                // PacketBase.Decode fills Cmd from the text. Each typed packet below is then built
                // from this base and makes its own Decode call.
                PacketBase bt = new PacketBase();
                bt.Decode(str);

                // A new WCFStremManager is made for each message. Only start, reset and getpause
                // pass it on, to OnStart, OnReset and OnGetReservePause.
                WCFApiManager.WCFStremManager apiManager = new WCFApiManager.WCFStremManager();

                switch (bt.Cmd)
                {
                    // Every case from here through clearflag follows the same order: log the raw
                    // request (LogHit when PrintLog is on, LogDebug otherwise), wrap bt in its
                    // packet type, call Decode on it, call the CommonInterface handler, and Write
                    // the returned string back to client.
                    case "connect":
                        {
                            if (_isPrintLog)
                            {
                                LogFile.LogHit(string.Format("收到消息:{0}", str));
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("收到消息:{0}", str));
                            }

                            PacketConnect packet = new PacketConnect(bt);
                            packet.Decode();
                            Write(_baseFun.OnConnect(packet), _isPrintLog, client);
                            break;
                        }
                    case "getdevinfo":
                        {
                            if (_isPrintLog)
                            {
                                LogFile.LogHit(string.Format("收到消息:{0}", str));
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("收到消息:{0}", str));
                            }

                            PacketGetDevInfo packet = new PacketGetDevInfo(bt);
                            packet.Decode();

                            Write(_baseFun.OnGetDevInfo(packet), _isPrintLog, client);
                            break;
                        }
                    case "light":
                        {
                            if (_isPrintLog)
                            {
                                LogFile.LogHit(string.Format("收到消息:{0}", str));
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("收到消息:{0}", str));
                            }

                            PacketLight packet = new PacketLight(bt);
                            packet.Decode();
                            Write(_baseFun.OnLight(packet), _isPrintLog, client);
                            break;
                        }
                    case "start":
                        {
                            if (_isPrintLog)
                            {
                                LogFile.LogHit(string.Format("收到消息:{0}", str));
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("收到消息:{0}", str));
                            }

                            PacketStart packet = new PacketStart(bt);
                            packet.Decode();

                            // OnStart gets the per-message manager as its first argument and
                            // _isWinService as its last.
                            Write(_baseFun.OnStart(apiManager, packet, _isWinService), _isPrintLog, client);
                            break;
                        }
                    case "getchlstatus":
                        {
                            if (_isPrintLog)
                            {
                                LogFile.LogHit(string.Format("收到消息:{0}", str));
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("收到消息:{0}", str));
                            }

                            PacketGetChlStatus packet = new PacketGetChlStatus(bt);
                            packet.Decode();
                            Write(_baseFun.OnGetChlStatus(packet), _isPrintLog, client);
                            break;
                        }
                    case "stop":
                        {
                            if (_isPrintLog)
                            {
                                LogFile.LogHit(string.Format("收到消息:{0}", str));
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("收到消息:{0}", str));
                            }

                            PacketStop packet = new PacketStop(bt);
                            packet.Decode();
                            Write(_baseFun.OnStop(packet), _isPrintLog, client);
                            break;
                        }
                    case "download":
                        {
                            if (_isPrintLog)
                            {
                                LogFile.LogHit(string.Format("收到消息:{0}", str));
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("收到消息:{0}", str));
                            }

                            PacketDownload packet = new PacketDownload(bt);
                            packet.Decode();
                            Write(_baseFun.OnDownload(packet), _isPrintLog, client);
                            break;
                        }
                    case "downloadsteplayer":
                        {
                            if (_isPrintLog)
                            {
                                LogFile.LogHit(string.Format("收到消息:{0}", str));
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("收到消息:{0}", str));
                            }

                            PacketDownloadStepLayer packet = new PacketDownloadStepLayer(bt);
                            packet.Decode();
                            Write(_baseFun.OnDownloadStepLayer(packet), _isPrintLog, client);
                            break;
                        }
                    case "inquire":
                        {
                            if (_isPrintLog)
                            {
                                LogFile.LogHit(string.Format("收到消息:{0}", str));
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("收到消息:{0}", str));
                            }

                            PacketInquire packet = new PacketInquire(bt);
                            packet.Decode();
                            Write(_baseFun.OnInquire(packet), _isPrintLog, client);
                            break;
                        }
                    case "broadcaststop":
                        {
                            if (_isPrintLog)
                            {
                                LogFile.LogHit(string.Format("收到消息:{0}", str));
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("收到消息:{0}", str));
                            }

                            PacketBroadCastStop packet = new PacketBroadCastStop(bt);
                            packet.Decode();
                            Write(_baseFun.OnBroadCastStop(packet), _isPrintLog, client);
                            break;
                        }
                    case "continue":
                        {
                            if (_isPrintLog)
                            {
                                LogFile.LogHit(string.Format("收到消息:{0}", str));
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("收到消息:{0}", str));
                            }

                            PacketContinue packet = new PacketContinue(bt);
                            packet.Decode();
                            Write(_baseFun.OnContinue(packet, _isWinService), _isPrintLog, client);
                            break;
                        }
                    case "chl_ctrl":
                        {
                            if (_isPrintLog)
                            {
                                LogFile.LogHit(string.Format("收到消息:{0}", str));
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("收到消息:{0}", str));
                            }

                            PacketChlCtrl packet = new PacketChlCtrl(bt);
                            packet.Decode();
                            Write(_baseFun.OnChlCtrl(packet), _isPrintLog, client);
                            break;
                        }
                    case "goto":
                        {
                            if (_isPrintLog)
                            {
                                LogFile.LogHit(string.Format("收到消息:{0}", str));
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("收到消息:{0}", str));
                            }

                            // The wire command "goto" maps to PacketJump and OnJump; the handler
                            // name differs from the command text.
                            PacketJump packet = new PacketJump(bt);
                            packet.Decode();
                            Write(_baseFun.OnJump(packet, _isWinService), _isPrintLog, client);
                            break;
                        }
                    case "inquiredf":
                        {
                            if (_isPrintLog)
                            {
                                LogFile.LogHit(string.Format("收到消息:{0}", str));
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("收到消息:{0}", str));
                            }

                            PacketInquiredf packet = new PacketInquiredf(bt);
                            packet.Decode();
                            Write(_baseFun.OnInquireDf(packet), _isPrintLog, client);
                            break;
                        }
                    case "downloadlog":
                        {
                            if (_isPrintLog)
                            {
                                LogFile.LogHit(string.Format("收到消息:{0}", str));
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("收到消息:{0}", str));
                            }

                            PacketDownloadLog packet = new PacketDownloadLog(bt);
                            packet.Decode();
                            Write(_baseFun.OnDownloadLog(packet), _isPrintLog, client);
                            break;
                        }
                    case "parallel":
                        {
                            if (_isPrintLog)
                            {
                                LogFile.LogHit(string.Format("收到消息:{0}", str));
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("收到消息:{0}", str));
                            }

                            PacketParallel packet = new PacketParallel(bt);
                            packet.Decode();
                            Write(_baseFun.OnParallel(packet), _isPrintLog, client);
                            break;
                        }
                    case "getparallel":
                        {
                            if (_isPrintLog)
                            {
                                LogFile.LogHit(string.Format("收到消息:{0}", str));
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("收到消息:{0}", str));
                            }

                            PacketGetParallel packet = new PacketGetParallel(bt);
                            packet.Decode();
                            Write(_baseFun.OnGetParallel(packet), _isPrintLog, client);
                            break;
                        }
                    case "resetalarm":
                        {
                            if (_isPrintLog)
                            {
                                LogFile.LogHit(string.Format("收到消息:{0}", str));
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("收到消息:{0}", str));
                            }

                            PacketResetAlarm packet = new PacketResetAlarm(bt);
                            packet.Decode();
                            Write(_baseFun.OnResetAlarm(packet), _isPrintLog, client);
                            break;
                        }
                    case "clearflag":
                        {
                            if (_isPrintLog)
                            {
                                LogFile.LogHit(string.Format("收到消息:{0}", str));
                            }
                            else
                            {
                                LogFile.LogDebug(string.Format("收到消息:{0}", str));
                            }

                            PacketClearFlag packet = new PacketClearFlag(bt);
                            packet.Decode();
                            Write(_baseFun.OnClearFlag(packet, _isWinService), _isPrintLog, client);
                            break;
                        }
                    // reset, setpause, cancelpause and getpause always log the request with LogHit
                    // and ignore _isPrintLog. The reply logging in Write still follows
                    // _isPrintLog.
                    case "reset":
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                            PacketReset packet = new PacketReset(bt);
                            packet.Decode();
                            Write(_baseFun.OnReset(apiManager, packet, _isWinService), _isPrintLog, client);
                            break;
                        }
                    case "setpause":
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                            PacketSetPause packet = new PacketSetPause(bt);
                            packet.Decode();
                            // The pause handlers receive a fixed false as their last argument, not
                            // _isWinService.
                            Write(_baseFun.OnSetReservePause(packet, false), _isPrintLog, client);
                            break;
                        }
                    case "cancelpause":
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                            PacketCancelPause packet = new PacketCancelPause(bt);
                            packet.Decode();
                            Write(_baseFun.OnCancelReservePause(packet, false), _isPrintLog, client);
                            break;
                        }
                    case "getpause":
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                            PacketGetPause packet = new PacketGetPause(bt);
                            packet.Decode();
                            // Argument order differs here: OnGetReservePause takes the manager
                            // after the packet.
                            Write(_baseFun.OnGetReservePause(packet, apiManager, false), _isPrintLog, client);
                            break;
                        }
                    // An unknown command is only logged. Nothing is written back, so the client
                    // gets no reply.
                    default:
                        {
                            LogFile.LogErr(string.Format("收到不支持命令:{0}", bt.Cmd));
                            break;
                        }


                }
            }
            catch (Exception e)
            {
                // Parsing errors, handler exceptions and a failed send in Write all end up here.
                // The log records the request text after trimming, and the client receives no
                // reply.
                LogFile.LogErr(String.Format("TCP解压失败:{0} {1}", str, e.ToString()));
            }
        }

        public void Write(string str, bool bLog)
        {
            if (bLog)
            {
                LogFile.LogHit(String.Format("发送消息:{0}", str));
            }
            else
            {
                LogFile.LogDebug(String.Format("发送消息:{0}", str));
            }
            byte[] buff = System.Text.Encoding.Default.GetBytes(str + "#\r\n");
        }

        /// <summary>
        /// Sends one reply. It logs according to bLog, appends the same "#\r\n" terminator that
        /// Decode expects on incoming data, encodes with Encoding.Default and sends through
        /// _tcpServer. Example: "ok" goes out as the bytes of "ok#\r\n".
        /// </summary>
        public void Write(string str, bool bLog, TClient client)
        {
            if (bLog)
            {
                LogFile.LogHit(String.Format("发送消息:{0}", str));
            }
            else
            {
                LogFile.LogDebug(String.Format("发送消息:{0}", str));
            }
            byte[] buff = System.Text.Encoding.Default.GetBytes(str + "#\r\n");
            // Requires _tcpServer to exist; only RunMutexConnectThread sets it.
            _tcpServer.SendData(client, buff);
        }

        /// <summary>
        /// Creates the ini file with PrintLog=0 and Port=502 when it is missing, then loads both
        /// values. Only "1" turns printing on; any other value leaves it off.
        /// </summary>
        private void ReadIniConfig()
        {
            try
            {
                string strIniFileName = Common.BTS.ConfigDir() + "\\" + _TcpName + ".ini";
                if (!File.Exists(strIniFileName))
                {
                    WriteIni(_TcpName, "PrintLog", "0");
                    WriteIni(_TcpName, "Port", "502");
                }

                _isPrintLog = ReadIniStr("PrintLog", "0").Equals("1");
                // A non-numeric Port makes int.Parse throw. The catch logs it, _nPort keeps its
                // previous value (502 on first start), and _isPrintLog has already been set.
                _nPort = int.Parse(ReadIniStr("Port", "502"));
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }

        }
        /// <summary>
        /// Reads a key from the _TcpName section of the ini file and falls back to strDefault.
        /// </summary>
        private string ReadIniStr(string strKey, string strDefault)
        {
            return IniFile.Read(Common.BTS.ConfigDir() + "\\" + _TcpName + ".ini", _TcpName, strKey, strDefault,
                1024);
        }

        /// <summary>
        /// strNode is the section name. ReadIniConfig passes _TcpName, which matches the section
        /// ReadIniStr reads from.
        /// </summary>
        private void WriteIni(string strNode, string strKey, string strValue)
        {
            IniFile.Write(Common.BTS.ConfigDir() + "\\" + _TcpName + ".ini", strNode, strKey, strValue);
        }      

        #endregion
    }
}
