/*
 * Runs a named-pipe server, "AutoCaliPipe", that accepts up to two client connections, sends
 * CaliCmd to each client and reads text lines back. A line framed by "@start" and "end@" is split
 * on '|' and sent by its second field: RTData becomes an info tip, and ResultData becomes a tip
 * plus SetCaliPipeFinish. A disconnect closes every pipe and calls CaliPipeBreak. _listPiepServer,
 * _caliCmd, _caliingFixId and _dtLastCaliRt are shared between the listener thread and one reader
 * thread per connection. CaliCmd and CaliingFixId must be set before a client connects, so that
 * they are sent and used. CreatePipe picks the subclass whose overrides handle break and finish.
 */
using Common;
using Common.Log;
using Common.Resource;
using Interface.LeakRate;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace AutoLine.PowerCalibration
{
    public class CalibrationPipe
    {
        public AutoLine aL;

        /// <summary>
        /// 监听校准管道的线程
        /// </summary>
        private Thread _threadPipeListenPipe = null;

        public event AutoLine.TipEventHandle TipLog;

        public CalibrationPipe()
        {

        }

        /// <summary>
        /// Set when a connection begins and again on every line read, so it gives the time of the
        /// last activity on any pipe.
        /// </summary>
        public DateTime DtLastCaliRt { get { return _dtLastCaliRt; } set { _dtLastCaliRt = value; } }
        /// <summary>
        /// 校准最后管道中的心跳消息时间
        /// </summary>
        private DateTime _dtLastCaliRt = DateTime.MinValue;

        public string CaliCmd { get { return _caliCmd; } set { _caliCmd = value; } }
        /// <summary>
        /// 传给校准程序的管道消息，连接管道即发送此命令
        /// </summary>
        private string _caliCmd = string.Empty;

        /// <summary>
        /// -1 means no fixture. While it is -1, both realtime and result messages are dropped with
        /// an error log.
        /// </summary>
        public int CaliingFixId { get { return _caliingFixId; } set { _caliingFixId = value; } }
        /// <summary>
        /// 正在校准的治具ID
        /// </summary>
        private int _caliingFixId = -1;

        /// <summary>
        /// Modes not listed get the base class, whose CaliPipeBreak and SetCaliPipeFinish do
        /// nothing.
        /// </summary>
        public static CalibrationPipe CreatePipe(Common.SystemSet.StartMode mode)
        {
            CalibrationPipe obj;
            switch (mode)
            {
                case Common.SystemSet.StartMode.Mode4:
                case Common.SystemSet.StartMode.Mode7:
                    obj = new CalibrationN2();
                    break;
                case Common.SystemSet.StartMode.Mode9:
                case Common.SystemSet.StartMode.Mode10:
                    obj = new Calibration3PT();
                    break;
                case Common.SystemSet.StartMode.Mode14:
                case Common.SystemSet.StartMode.Mode15:
                case Common.SystemSet.StartMode.Mode16:
                case Common.SystemSet.StartMode.Mode17:
                case Common.SystemSet.StartMode.Mode34:
                    obj = new CalibrationWxold();
                    break;
                default:
                    obj = new CalibrationPipe();
                    break;
            }
            return obj;
        }

        public List<NamedPipeServerStream> ListPiepServer { get { return _listPiepServer; } set { _listPiepServer = value; } }
        /// <summary>
        /// 维护的和校准程序的通信问题
        /// </summary>
        private List<NamedPipeServerStream> _listPiepServer = new List<NamedPipeServerStream>();

        /// <summary>
        /// True when at least one connection is held.
        /// </summary>
        public bool IsCaliPipeExist { get { if (_listPiepServer.Count>0) return true; return false;} }

        /// <summary>
        /// 启动管道监听线程
        /// </summary>
        private bool StartMutexPipe()
        {
            // On failure the user is shown the error and false is returned. On success, listening
            // goes on in the background until the process ends.
            try
            {
                _threadPipeListenPipe = new Thread(RunMutexConnectThread);
                _threadPipeListenPipe.IsBackground = true;
                _threadPipeListenPipe.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(string.Format(Common.Resource.Resource1.LAutoLineN21Show1, ex.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 监听校准程序发送的管道消息。连接到管道则新开线程等待接收，且此线程继续监听管道
        /// 1、本线程检查已有管道连接的线程，如果数量不小于2则线程休眠100ms循环。因最多两台UUT同时校准
        /// 2、生产管道流和接受线程传给接收线程，然后线程等待管道进入
        /// </summary>
        public void RunMutexConnectThread()
        {
            NamedPipeServerStream pipeServer = null;
            try
            {
                while (true)
                {
                    // While two connections are held, polls every 100 ms. The list empties when a
                    // pipe breaks or when a result arrives.
                    if (_listPiepServer.Count >= 2)
                    {
                        Thread.Sleep(100);
                        continue;
                    }
                    // Allows at most two live server instances of this pipe name.
                    pipeServer = new NamedPipeServerStream("AutoCaliPipe", PipeDirection.InOut, 2/*UUT校准数量*/);
                    // Blocks this thread until a client connects.
                    pipeServer.WaitForConnection();
                    LogFile.LogDebug("新建校准监听管道连接");

                    Thread thread = new Thread(RunMutexRecThread);
                    thread.IsBackground = true;
                    // Each connection gets its own background reader thread, started with the pipe
                    // as its argument.
                    thread.Start(pipeServer);

                    _listPiepServer.Add(pipeServer);
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                // Any error other than an abort ends the loop, so no new connections are accepted
                // after that.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 接收管道消息，启动新线程进行处理
        /// </summary>
        /// <param name="obj"></param>
        private void RunMutexRecThread(object obj)
        {
            NamedPipeServerStream pipeServer = obj as NamedPipeServerStream;
            if (pipeServer == null)
            {
                LogFile.LogErr("pipeServer = null");
                return;
            }
            // Setting the time before and after the 3-second wait keeps the heartbeat fresh while
            // the client finishes connecting.
            this._dtLastCaliRt = DateTime.Now;
            Thread.Sleep(3000);//可能管道连接过早，客户端还没接上。首先发送数据
            this._dtLastCaliRt = DateTime.Now;
            StreamReader sr = null;
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(pipeServer);
                // A blank command is not sent, but reading still goes on.
                if (!string.IsNullOrWhiteSpace(_caliCmd))
                {
                    LogFile.LogHit(string.Format("发送管道消息:{0}", _caliCmd));
                    sw.WriteLine(_caliCmd);
                    sw.Flush();
                }
                sr = new StreamReader(pipeServer);
                while (true)
                {
                    // ReadLine returns null when the client closes its end.
                    string line = sr.ReadLine();
                    if (line == null)
                    {
                        // An empty list means OnCaliResult already closed the pipes after a
                        // result, so this ends quietly. Otherwise it reports an error, closes both
                        // connections and calls CaliPipeBreak.
                        if (_listPiepServer == null || _listPiepServer.Count <= 0)
                            break;
                        this.SendTipLog(this._caliingFixId, Leaver.ERROR, Common.Resource.Resource.AutoLineN20Send37);

                        if (_listPiepServer != null)
                        {
                            foreach (NamedPipeServerStream temp in _listPiepServer)
                                temp.Close();
                            _listPiepServer.Clear();
                        }
                        CaliPipeBreak();
                        break;
                    }
                    _dtLastCaliRt = DateTime.Now;
                    // Example: "x@start|RTData|1|a|1|5|0|end@y" becomes
                    // "@start|RTData|1|a|1|5|0|end@". The +4 keeps "end@", and splitting gives 8
                    // parts with the command type at [1]. Lines without the markers are ignored
                    // but still refresh the heartbeat.
                    int indexStart = line.IndexOf("@start");
                    int indexEnd = line.IndexOf("end@");
                    if (indexStart >= 0)
                    {
                        if (indexEnd >= 0)
                        {
                            string strCmd = line.Substring(indexStart, indexEnd - indexStart + 4);
                            LogFile.LogHit(string.Format("收到校准管道消息:{0}", strCmd));
                            string[] strCmds = strCmd.Split('|');
                            if (strCmds.Count() < 3)
                            {
                                LogFile.LogErr("管道消息中无命令类型");
                                continue;
                            }
                            if (strCmds[1].Trim() == "RTData")
                            {
                                OnCaliRtData(strCmds);
                            }
                            else if (strCmds[1].Trim() == "ResultData")
                            {
                                OnCaliResult(strCmds);
                            }
                            else
                            {
                                LogFile.LogErr("不识别的管道命令");
                                continue;
                            }
                        }
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

            try
            {
                if (sr != null)
                    sr.Close();
                if (sw != null)
                    sw.Close();
            }
            catch (Exception a)
            {
                LogFile.LogDebug(a.ToString());
            }
        }

        private void OnCaliRtData(string[] strCmds)
        {
            // Needs exactly 8 parts. [2] picks the state text for 0, 1 or 2. [4] set to 1 or 2
            // adds a label followed by [5]. [6] other than "0" adds the channel. Other codes add
            // nothing, and [3] is not used.
            if (strCmds.Count() != 8)
            {
                LogFile.LogErr(Common.Resource.Resource.AutoLineN20Send38);
                return;
            }

            if (this._caliingFixId == -1)
            {
                LogFile.LogErr(Common.Resource.Resource.AutoLineN20Send39);
                return;
            }

            string strTip = Common.Resource.Resource.AutoLineN20Send40;
            if (strCmds[2].Trim() == "0")
                strTip += Common.Resource.Resource.AutoLineN20Send41;
            else if (strCmds[2].Trim() == "1")
                strTip += Common.Resource.Resource.caliing;
            else if (strCmds[2].Trim() == "2")
                strTip += Common.Resource.Resource.AutoLineN20Send43;

            if (strCmds[4].Trim() == "1")
                strTip += Common.Resource.Resource.AutoLineN20Send44 + strCmds[5] + " ";
            else if (strCmds[4].Trim() == "2")
                strTip += Common.Resource.Resource.AutoLineN20Send45 + strCmds[5] + " ";
            if (strCmds[6].Trim() != "0")
                strTip += Common.Resource.Resource.chlID + ":" + strCmds[6];

            this.SendTipLog(this._caliingFixId, Leaver.INFO, strTip);
        }

        private void OnCaliResult(string[] strCmds)
        {
            // Needs exactly 17 parts. Only a [2] of "2" is handled; any other state is just
            // logged.
            if (strCmds.Count() != 17)
            {
                LogFile.LogErr("校准管道结果消息格式错误");
                return;
            }
            if (_caliingFixId == -1)
            {
                LogFile.LogErr("校准已结束");
                return;
            }

            if (strCmds[2].Trim() != "2")
            {
                LogFile.LogHit(string.Format("校准状态:{0}", strCmds[2]));
                return;
            }

            string strTip = string.Empty;
            // A [7] of "0" gives the success text and an INFO tip. Anything else gives the failure
            // text with [6], and an ERROR tip.
            if (strCmds[7].Trim() == "0")
                strTip += Common.Resource.Resource.AutoLineN20Send47;
            else
            {
                strTip += Common.Resource.Resource.AutoLineN20Send48;
                strTip = strTip + Common.Resource.Resource.AutoLineN20Send49 + strCmds[6];
            }

            // [6] is expected to be an integer here. A non-numeric value gives no error text.
            int nErrCode;
            string strErrMsg = int.TryParse(strCmds[6], out nErrCode) ? N2Define.Text((N2Define.DPL_CALI_ERR_CODE)nErrCode) : string.Empty;
            if (!string.IsNullOrWhiteSpace(strErrMsg))
                strTip = strTip + "(" + strErrMsg + ")";

            // [3] is shown in the tip and later passed as the path to SetCaliPipeFinish.
            strTip = strTip + Common.Resource.Resource.AutoLineN20Send50 + strCmds[3];
            if (strCmds[7].Trim() == "0")
                this.SendTipLog(this._caliingFixId, Leaver.INFO, strTip);
            else
                this.SendTipLog(this._caliingFixId, Leaver.ERROR, strTip);

            // Closing and clearing here ends both reader threads: they read null, find the list
            // empty and exit without a break report.
            if (_listPiepServer != null)
            {
                foreach (NamedPipeServerStream temp in _listPiepServer)
                    temp.Close();
                _listPiepServer.Clear();
            }
            // If [6] is not an integer, 302 is passed in its place.
            int nCaliResult;
            //校准完成根据管道，底层会查结果，并更新校准结果
            if (int.TryParse(strCmds[6], out nCaliResult))
                SetCaliPipeFinish(nCaliResult, strCmds[3]);
            else
                SetCaliPipeFinish(302, strCmds[3]);
        }

        /// <summary>
        /// 校准管道结果返回false
        /// </summary>
        public virtual void CaliPipeBreak()
        {
        }
        /// <summary>
        /// 校准完成，校准管道返回结果
        /// </summary>
        /// <param name="result"></param>
        public virtual void SetCaliPipeFinish(int result, string strCaliPath)
        {
        }

        /// <summary>
        /// Does nothing when nobody subscribes to TipLog.
        /// </summary>
        private void SendTipLog(int nFixID, Leaver lev, string strMsg)
        {
            if (this.TipLog != null)
            {
                AutoLine.EventTip tipEvent = new AutoLine.EventTip();
                tipEvent.FixID = nFixID;
                tipEvent.TipLeaver = lev;
                tipEvent.Msg = strMsg;
                this.TipLog(this, tipEvent);
            }
        }
    }

    /// <summary>
    /// Passes pipe outcomes to aL.SetCaliStatus with the FINISH status. A break sends -1 and an
    /// empty path. A finish sends the result code, the path and the text N2Define gives for that
    /// code.
    /// </summary>
    class CalibrationWxold : CalibrationPipe
    {
        public CalibrationWxold()
        {
            
        }

        public override void CaliPipeBreak()
        {
            try
            {
                // If aL was never assigned, this throws and the error is only logged.
                this.aL.SetCaliStatus(N2Define.N2CaliStatus.FINISH, -1, string.Empty, Common.Resource.Resource.AutoLineN20Send37);
            }
            catch (Exception er)
            {
                LogFile.LogErr(er.Message);
            }
        }

        public override void SetCaliPipeFinish(int result, string strCaliPath)
        {
            try
            {
                // The same code is used both as the result and to look up its message text.
                this.aL.SetCaliStatus(N2Define.N2CaliStatus.FINISH, result, strCaliPath, N2Define.Text((N2Define.DPL_CALI_ERR_CODE)result));
            }
            catch (Exception er)
            {
                LogFile.LogErr(er.Message);
            }
        }
    }
}
