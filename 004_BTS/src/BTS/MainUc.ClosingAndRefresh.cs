/*
 * Handles the control's shutdown and restart, a named-pipe listener, a once-per-second refresh
 * loop, and the channel-view, logic-view, tree and menu handlers that forward to shared helpers.
 * Closing is checked in order: fixture progress, then a password or confirmation prompt, then a
 * veto from the logic view. After that it saves settings and disposes the clients, the TFTP server
 * and the pipe thread. A worker thread posts OnTimer to the UI thread each second through
 * updateTxt. OnTimer counts ticks in _runThreadCount to schedule memory clearing, log flushing,
 * alarm scans and idle logoff. Alarm scans run on their own worker thread, gated by
 * CommonAlarmVoice.Instance.bRunning.
 */
using BTSCS;
using Common;
using Common.Resource;
using Network;
using StepClient;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using PopedomType = UserManager.type;
using DevType = Common.DevType.type;
using Aux_;
using TestLog;
using System.Drawing;
using System.IO;
using common;
using System.IO.Pipes;
using System.Threading;
using System.Linq.Expressions;
using log4net;
using System.Linq.Expressions;
using System.ComponentModel;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using common.BTSLib;
using System.Data.SqlClient;
using static Common.SysConfigParam;
using static BTSCS.ChlFileProgress;
using NPOI.SS.Formula.Functions;
using BTS.ChlView;
using Tftp.Net;
using AuxEx;
using BTS.DevTree;
using BTS.MiniCell352;
using Config_gui.ChlSpec;
using BTS.BVT;
using RobotService;
using static BTS.MiniCell352.PanelInfo;
using robotUncoil.robotUncoil;
using Config_gui;
using common.BTSConfig;
using NwCaliUI;
using BTS.History;
using BTS.MiniCell352.LabServer;
using BT.ZHConfig;
using DevComponents.DotNetBar.Controls;
using AutoLine;
using System.Xml.Linq;
using AutoCell_Proto;
using Network.Log;
using Aux;
using CommonMySql;
using BTSDALib.Model;
using Common.BTSConfig.DB;
using BTSDALib.DAL;
using BTS.Manual.BMS5V12I;
using Regedit;
using BTS.Manual.ChlGroupInfo;
using StandardLib.MES.Model;
using Microsoft.Win32;
using Bramedor.BTS.Service.Common;
using WpfCommon;

namespace BTS
{
    public partial class MainUc : System.Windows.Forms.UserControl
    {
        #region 事件

        /// <summary>
        /// Exit gate for the form. _isClosing blocks re-entry, and isFinally records whether this
        /// call set that flag. The finally block clears only a flag this call set, so _isClosing is
        /// false again after every pass that got past the guard, whether the close went ahead or
        /// was cancelled.
        /// </summary>
        private void MainFrame_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool isFinally = false;
            try
            {
                // A close request that arrives while an earlier one is still running here is
                // cancelled at once and leaves the flag alone.
                if (_isClosing)
                {
                    e.Cancel = true;
                    return;
                }
                isFinally = true;
                _isClosing = true;
                //退出登录
                string strUser = string.Empty;
                if (_currentClient != null)
                {
                    strUser = _currentClient.UserInfo.UserStr;
                }
                // Applies only when a logic view exists and the option to check status on exit is
                // on. Closing is refused if any online fixture is in one of the three listed
                // progress states.
                if(_miniCellWnd != null && _sysConfig.sysSet.ChkCustomStatusWhenExit)
                {
                    bool isAllowClosing = true;
                    // Fixture indexes run from 0 to TotalFixCount - 1; offline fixtures are
                    // skipped without reading their status.
                    for (int i = 0; i < _miniCellWnd.AutoLinee.Config.TotalFixCount; ++i)
                    {
                        if (_miniCellWnd.AutoLinee.IsFixOnLine(i))
                        {
                            var fixture = _miniCellWnd.AutoLinee.ListFixStatus[i];
                            if (fixture.Progres == FixtureStatus.Progress.WhatUnitTypeIsIt ||
                                fixture.Progres == FixtureStatus.Progress.CallAllocReq ||
                                fixture.Progres == FixtureStatus.Progress.ConfigOverTimeCallAllocReq)
                            {
                                // The first fixture found in a blocking state ends the scan,
                                // because one is enough to refuse the close.
                                isAllowClosing = false; break;
                            }
                        }
                    }
                    if (!isAllowClosing)
                    {
                        System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.CanNotCloseClient,
                            Common.Resource.Resource.warning, System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Exclamation);
                        e.Cancel = true;
                        return;
                    }
                }
                // A restart request skips both the password check and the yes/no prompt.
                if (!_isRestart)
                {
                    // With PwdWhenExit set, the user must re-enter a password that carries the
                    // SoftwareExit permission. The debug switch read by TestSimuIni turns the
                    // dialog off, and then no prompt appears at all.
                    if (_sysConfig.sysSet.PwdWhenExit)
                    {
                        if (!TestSimuIni.IsBTSClientDebug())
                        {
                            {
                                UserLogin Wnd = new UserLogin(_currentClient,
                                    _currentClient != null ? Common.StrChg.ByteToStr(_currentClient.UserInfo.User) : string.Empty, UserLogin.type.CheckPwd,
                                    _sysConfig);
                                // The user name is read from _currentClient.UserInfo only when a
                                // client is connected.
                                Wnd.PopedomTypeList.Add(PopedomType.SoftwareExit);
                                // The dialog title is the exit confirmation text, so the password
                                // check also serves as the confirmation.
                                Wnd.Text = Resource.makeSureExit;
                                if (Wnd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                // The name typed into the dialog replaces the connected user's
                                // name in the exit log.
                                strUser = Wnd.UserName;
                            }
                        }
                    }
                    else
                    {
                        // _closeNoTip suppresses the confirmation box; when it is false, any
                        // answer other than Yes cancels the close.
                        if (!_closeNoTip)
                        {
                            if (MessageBox.Show(Resource.makeSureExit, Resource.ask, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }

                // The logic view can veto its own disposal. Only one view is asked: _miniCellWnd
                // wins when both exist.
                if (_miniCellWnd != null)
                {
                    if (!_miniCellWnd.AllowDispose())
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if (_MiniCellPlusWnd != null)
                {
                    if (!_MiniCellPlusWnd.AllowDispose())
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                // The auto-line configuration is written back to its file only when the GUID did
                // not come from a file and a logic view exists.
                if (!AutoLine.GUIDInfo.IsGUIDFromFile)
                {
                    if(_miniCellWnd != null)
                        AutoLine.AutoLineSysConfig.SaveConfig(_miniCellWnd.AutoLineConfig, _miniCellWnd.AutoLinee.ConfigFileName);
                }

                // Teardown runs in this order: settings, then every client disposed and the
                // dictionary emptied, then the TFTP server, then the pipe listener. The exit is
                // logged last, after every veto has passed.
                SaveConfig();
                foreach (var onLine in _dicClient)
                {
                    onLine.Value.Dispose();
                }
                _dicClient.Clear();
                if (_TftpServer != null)
                {
                    _TftpServer.Dispose();
                    _TftpServer = null;
                }
                if (_threadPipeListen != null && _threadPipeListen.IsAlive)
                {
                    // Aborting raises ThreadAbortException inside RunMutexConnectThread, which
                    // catches it without logging.
                    _threadPipeListen.Abort();
                    _threadPipeListen = null;
                }
                Common.LogAction.WriteLine(LogAction.LogType.CLIENT_EXIT, strUser, Text);
            }
            catch (Exception ex)
            {
                // Exceptions are logged, not rethrown, so the close continues unless Cancel had
                // already been set.
                Common.LogFile.LogErr(ex.ToString());
            }
            finally
            {
                if (isFinally)
                {
                    _isClosing = false;
                }
            }
        }

        /// <summary>
        /// Runs after the form has closed. When a restart was requested, the application is
        /// relaunched; a failure there is only logged.
        /// </summary>
        private void MainFrame_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (_isRestart)
                {
                    Application.Restart();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("MainFrame_FormClosed {0}", ex));
            }
        }

        /// <summary>
        /// Builds the path of SysConfigParam.iconf under Common.BTS.ConfigDir(). Exceptions are
        /// logged and swallowed, so callers such as closing and remark editing carry on.
        /// </summary>
        private void SaveConfig()
        {
            try
            {
                {
                    string strFile = Common.BTS.ConfigDir() + "\\SysConfigParam.iconf";
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 互斥管道
        /// <summary>
        /// Starts the pipe accept loop on a background thread, so it does not keep the process
        /// alive. If the thread cannot be created or started, the error is logged, shown to the
        /// user, and false is returned.
        /// </summary>
        private bool StartMutexPipe()
        {
            try
            {
                _threadPipeListen = new Thread(RunMutexConnectThread);
                _threadPipeListen.IsBackground = true;
                _threadPipeListen.Start();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(string.Format(Common.Resource.Resource1.LMainFrame1Show1, ex.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Accept loop. While two streams are held in _listPiepServer it polls every 100 ms;
        /// otherwise it opens a new server instance and blocks until a peer connects.
        /// </summary>
        private void RunMutexConnectThread()
        {
            try
            {
                while (true)
                {
                    if (_listPiepServer.Count >= 2)
                    {
                        Thread.Sleep(100);
                        continue;
                    }
                    // The pipe name is a fixed prefix plus the Windows user name, so each user
                    // gets a separate pipe. The limit of 2 instances matches the list cap checked
                    // above.
                    NamedPipeServerStream pipeServer = new NamedPipeServerStream("BTSClient8.0" + Environment.UserName, PipeDirection.InOut, 2);
                    // Blocks until a client connects; an Abort from closing ends the wait through
                    // the ThreadAbortException handler below.
                    pipeServer.WaitForConnection();
                    LogFile.LogDebug("新建互斥管道连接");
                    Thread thread = new Thread(RunMutexRecThread);
                    thread.IsBackground = true;
                    // Each connection gets its own background reader thread, which receives the
                    // stream as its start argument.
                    thread.Start(pipeServer);
                    // A stream is counted only after its reader has started; the reader removes it
                    // when the peer disconnects, which frees a slot for the loop.
                    _listPiepServer.Add(pipeServer);
                }
            }
            catch (ThreadAbortException)
            {

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Reads one connection line by line. ReadLine returns null when the peer closes, and the
        /// stream is then removed from the list so the accept loop can open another.
        /// </summary>
        private void RunMutexRecThread(object obj)
        {
            NamedPipeServerStream pipeServer = obj as NamedPipeServerStream;
            if (pipeServer == null)
            {
                LogFile.LogErr("pipeServer = null");
                return;
            }
            StreamReader sr = null;
            try
            {
                sr = new StreamReader(pipeServer);
                while (true)
                {
                    string temp = sr.ReadLine();
                    if (temp == null)
                    {
                        LogFile.LogDebug("连接断开");
                        _listPiepServer.Remove(pipeServer);
                        break;
                    }
                    LogFile.LogHit(string.Format("收到管道消息:{0}", temp));
                    // Only the exact line "show" triggers OnShowFrom; any other line is only
                    // logged.
                    if (temp == "show")
                    {
                        OnShowFrom();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            try
            {
                // Closing the StreamReader also closes the pipe stream it wraps.
                sr.Close();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Called from pipe reader threads. A disposed control returns at once.
        /// </summary>
        private void OnShowFrom()
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }
                // Off the UI thread, and once the handle exists, the method re-enters itself on
                // the UI thread through Invoke. Invoke is synchronous, so the pipe reader waits
                // until that call finishes.
                if (InvokeRequired && !this.IsDisposed && IsHandleCreated)
                {
                    this.Invoke(new ShowFromDelegate(OnShowFrom), new object[] { });
                    return;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region 刷新台车
        /// <summary>
        /// Refresh pump. Each second it posts updateTxt to the UI thread with BeginInvoke, which
        /// does not block this thread. The loop stops once the control is disposed.
        /// </summary>
        public void ThreadMethodTxt()
        {
            try
            {
                while (true)
                {
                    if (this.IsDisposed)
                    {
                        break;
                    }
                    // Before the handle exists the tick is skipped, but the loop keeps running, so
                    // refreshing starts as soon as the handle is created.
                    if (IsHandleCreated)
                    {
                        // The empty string is passed only because the delegate takes a parameter;
                        // OnTimer never reads msg.
                        this.BeginInvoke(updateTxt, "");
                    }
                    Thread.Sleep(1000);
                }
            }
            catch (ThreadAbortException)
            {
                // Abort ends the loop here and logs that the refresh thread has exited.
                LogFile.GetInstance().WriteLine(Log.Leaver.SYSTEM, "退出刷新通道线程");
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region 刷新线程
        /// <summary>
        /// updateTxt must be set before the thread starts, because ThreadMethodTxt passes it to
        /// BeginInvoke on its first tick. This thread is left as a foreground thread.
        /// </summary>
        private void RunThread()
        {
            updateTxt = OnTimer;//刷新电池信息
            _threadRefreshBattery =
               new Thread(() =>
               {
                   ThreadMethodTxt();
               });
            _threadRefreshBattery.Start();
        }

        /// <summary>
        /// 定时器
        /// </summary>
        /// <param name="msg"></param>
        public void OnTimer(string msg)
        {
            try
            {
                // Only the current-data panel is refreshed, and only for the Middle, Small and
                // ListView types; other view types get no per-tick refresh here.
                if (panelCurrent.Visible)
                {
                    if (_sysConfig.ViewType == View_Type.Middle)
                    {
                        panelViewMiddle.RefreshAllCells();
                    }
                    else if (_sysConfig.ViewType == View_Type.Small)
                    {
                        panelViewSmall.RefreshAllCells();
                    }
                    else if (_sysConfig.ViewType == View_Type.ListView)
                    {
                        if (_listViewWnd != null)
                        {
                            _listViewWnd.OnTimer();
                        }
                    }
                }
                // The shared RefreshIndex advances once per tick, before every top-level tree node
                // and its descendants are refreshed.
                NodeEx.RefreshIndex++;
                foreach (NodeEx node in advTree1.Nodes)
                {
                    RefreshAdvTreeNode(node);
                }

                // _runThreadCount counts ticks, roughly one per second. Memory is cleared every 60
                // ticks and a heartbeat is logged every 300. For example, tick 300 clears memory,
                // logs the heartbeat, runs an alarm scan and flushes the log all in one pass.
                _runThreadCount++;
                if (_runThreadCount % 60 == 0)
                {
                    ClearMemory.Clear();
                }
                if (_runThreadCount % 300 == 0)
                {
                    Common.LogFile.LogHit(string.Format("定时消息"));
                }

                // Alarm scanning needs beeping enabled and a connected client, and runs every
                // third tick.
                if (_sysConfig.IsBeep)
                {
                    if (_currentClient != null)
                    {
                        if (_runThreadCount % 3 == 0)
                        {
                            ScanAllChannels();
                        }
                    }
                }
                // The window title is logged when the day of the year changes or after 8 hours.
                // For example, if the last entry was at 23:00, the next comes at 00:00 because the
                // day differs, even though only 1 hour has passed.
                if (_dateTimeLastPrintVer.DayOfYear != DateTime.Now.DayOfYear ||
                    (DateTime.Now - _dateTimeLastPrintVer).TotalHours >= 8)
                {
                    Common.LogFile.LogHit(Text);
                    _dateTimeLastPrintVer = DateTime.Now;
                }
                if (_currentClient != null)
                {
                    // A receive thread that exists but has died is treated as a broken connection.
                    // A new Client with the same IP, type and version replaces it in _dicClient
                    // and as _currentClient.
                    if (_currentClient.RecThread != null && !_currentClient.RecThread.IsAlive)
                    {
                        Common.LogFile.LogErr(string.Format("当前连接异常，新建连接"));
                        Client onLine = new Client(_currentClient.SvrIP,
                                 _currentClient.ClientType, _currentClient.Version, true);
                        _dicClient[_currentClient.SvrIP] = onLine;
                        _currentClient = onLine;
                    }
                }

                

                // Idle-logoff tracking is checked every tick.
                TimerUserLogOff();
                if (_runThreadCount % 10 == 0)
                {
                    // The log is flushed every 10 ticks, not on every write.
                    Common.LogFile.GetInstance().Flush();
                }
                if (_panStatusWnd != null)
                {
                    _panStatusWnd.OnTimer();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 计算鼠标移动时间
        /// </summary>
        private void TimerUserLogOff()
        {
            // Idle tracking does nothing unless IsLogOff is enabled.
            if(!_sysConfig.sysSet.IsLogOff)
            {
                return;
            }
            Point mousePosition = Control.MousePosition;
            int iCurrentLocationx = mousePosition.X;
            int iCurrentLocationy = mousePosition.Y;
            // This is the first still tick after a move. lastMovingTime is reset once more and the
            // flag is cleared, so from now on idle time counts from the last observed movement.
            if (nMouseCoordinates_x == iCurrentLocationx && nMouseCoordinates_y == iCurrentLocationy && bMouseNoStillness)
            {
                lastMovingTime = DateTime.Now;
                bMouseNoStillness = false;
            }
            // A changed pointer position stores the new coordinates, restarts the idle clock and
            // marks the pointer as having moved.
            if (nMouseCoordinates_x != iCurrentLocationx || nMouseCoordinates_y != iCurrentLocationy)
            {
                nMouseCoordinates_x = iCurrentLocationx;
                nMouseCoordinates_y = iCurrentLocationy;
                lastMovingTime = DateTime.Now;
                bMouseNoStillness = true;
            }
            TimeSpan ui = DateTime.Now - lastMovingTime;
            // LogOffSetTime is in minutes. With 5, logoff fires once idle time passes 300 seconds.
            // Resetting lastMovingTime first means the next action needs another full period.
            if (ui.TotalSeconds > _sysConfig.sysSet.LogOffSetTime * 60)
            {
                lastMovingTime = DateTime.Now;
                LogOnOrSwitch();
            }
        }
        /// <summary>
        /// 退出登录/注销
        /// </summary>
        private void LogOnOrSwitch()
        {
            // Walks every client. The first client without a logged-in user ends the whole pass,
            // so clients after it in the dictionary are not handled this time.
            foreach (var dicC in _dicClient)
            {
                if(!dicC.Value.IsUserLogin)
                {
                    return;
                }
                // LogOut mode only logs the user out. Switch mode logs in the configured fallback
                // user instead.
                if (_sysConfig.sysSet.LogoffType == SystemSet.Logoff.LogOut)
                {
                    LoginOut_Click(dicC.Value);
                }
                else if (_sysConfig.sysSet.LogoffType == SystemSet.Logoff.Switch)
                {
                    string user = _sysConfig.sysSet.LogOffUser;
                    string passwd = _sysConfig.sysSet.LogOffPasswd;
                    // If the fallback user is already logged in, nothing changes, and the return
                    // also ends the pass for the remaining clients.
                    if(Common.StrChg.ByteToStr(dicC.Value.UserInfo.User) == user)
                    {
                        return;
                    }
                    LoginOut_Click(dicC.Value);
                    // The login is sent as a popedom request holding one LogIn entry, with the
                    // name and password converted to bytes by StrChg. The status bar is refreshed
                    // right after sending, not after the server replies.
                    PacketGetPopedom packetGetPopedom = new PacketGetPopedom();
                    PacketGetPopedom.UserInfo getUserInfo = new PacketGetPopedom.UserInfo();
                    getUserInfo.OperateType = PacketGetPopedom.UserInfo.type.LogIn;
                    getUserInfo.User = Common.StrChg.StrToByte(user);
                    getUserInfo.Pwd = Common.StrChg.StrToByte(passwd);
                    packetGetPopedom.ListGetUserInfo.Add(getUserInfo);
                    dicC.Value.SendGetPopedom(packetGetPopedom, this);
                    RefreshStatusBar();
                }
            }
        }
        /// <summary>
        /// 刷新列表中节点
        /// </summary>
        /// <param name="node"></param>
        private void RefreshAdvTreeNode(NodeEx node)
        {
            // In WX start mode each node gets its fixture mapping and enable state refreshed;
            // otherwise only its images are refreshed.
            if (SystemSet.IsWX(_sysConfig.sysSet.StartModee))
            {
                RefreshEnableFixtrue(node);
            }
            else
            {
                node.RefreshImages();
            }
            // Recursion is depth-first over child nodes; children that are not NodeEx are skipped
            // along with their subtrees.
            foreach (var item in node.Nodes)
            {
                if (item is NodeEx)
                {
                    RefreshAdvTreeNode(item as NodeEx);
                }
            }
        }
        /// <summary>
        /// 刷新逻辑图映射号以及禁用状态
        /// </summary>
        /// <param name="nodeFix"></param>
        private void RefreshEnableFixtrue(NodeEx nodeFix)
        {
            // Only fixture nodes get remark and online updates, but every node passed in ends with
            // Refresh().
            if (nodeFix.NodeType == NodeEx.type.fixture)
            {
                // A mapped fixture shows its cell label from DicFixMapCellNew and switches to
                // location display; an unmapped one shows its numeric fixture ID.
                if (_miniCellWnd.AutoLineConfig.DicFixMapCellNew != null && _miniCellWnd.AutoLineConfig.DicFixMapCellNew.ContainsKey(nodeFix.FixtureID))
                {
                    nodeFix.Remark = _miniCellWnd.AutoLineConfig.DicFixMapCellNew[nodeFix.FixtureID];
                    nodeFix._laugtype = NodeEx.LaugType.location;
                }
                else
                {
                    nodeFix.Remark = nodeFix.FixtureID.ToString();
                    nodeFix._laugtype = NodeEx.LaugType.fixture;
                }
                if (_miniCellWnd != null && _miniCellWnd.AutoLineConfig != null && _miniCellWnd.AutoLineConfig.DicFixDisable != null)
                {
                    // A result of -1 forces the node offline. On the first such tick the real
                    // IsOnline is saved in IsOnlinecopy, and EnableMarkType prevents that saved
                    // value from being overwritten on later ticks.
                    if (_miniCellWnd.AutoLinee.Calculation(nodeFix.FixtureID,0) == -1)
                    {
                        if (nodeFix.EnableMarkType == false)
                        {
                            nodeFix.IsOnlinecopy = nodeFix.IsOnline;
                            nodeFix.EnableMarkType = true;
                        }
                        nodeFix.IsOnline = false;
                    }
                    else
                    {
                        // When the result is no longer -1, the saved state is restored once. For
                        // example, a fixture that was online before becoming disabled shows online
                        // again.
                        if (nodeFix.EnableMarkType == true)
                        {
                            nodeFix.IsOnline = nodeFix.IsOnlinecopy;
                            nodeFix.EnableMarkType = false;
                        }
                    }

                }

            }
            nodeFix.Refresh();
        }

        private void ScanAllChannels()
        {
            // Only one scan runs at a time. The flag is set before the worker starts, so ticks
            // three seconds later return early while it is still set.
            if(CommonAlarmVoice.Instance.bRunning)
            {
                return;
            }
            CommonAlarmVoice.Instance.bRunning = true;

            Thread thread =
             new Thread(this.HandleScanAllChannels);
            // Background thread, so a scan in progress does not keep the process alive.
            thread.IsBackground = true;
            thread.Start();
        }

        private void HandleScanAllChannels()
        {
            try
            {
                // bBeep is recomputed from scratch on every scan.
                CommonAlarmVoice.Instance.bBeep = false;
                bool bIsHaveAutoStopPrtCode = false;//有自动停止的PrtCode
                bool bIsHavePrtCodeToBeep = false; //有报警的PrtCode
                bool bIsHavePrtCode = false;//有PrtCode 不区分自动停

                // Only online devices of the BTS platform type are examined, channel by channel.
                List<Device> listDev = _currentClient.LookForAllDev(DevType.BTS平台);
                int nAlarmGrade = 0;
                {
                    foreach (Device curDev in listDev)
                    {
                        if (curDev.IsOnline)
                        {
                            List<Channel> listChl = _currentClient.LookForChls(curDev.DevType, curDev.DevID);
                            foreach (Channel chlTemp in listChl)
                            {
                                // A channel counts when its work type is voice alarm, or formation
                                // with a nonzero voice-light state, and its PrtCode is not in
                                // ListPrtCode.
                                if ( chlTemp.WorkTypee == WorkType.VOICE_ALARM || (chlTemp.WorkTypee == WorkType.FORMATION && chlTemp.VoiceLightState != 0))
                                {
                                    int nTemp = (int)chlTemp.PrtCode;
                                    if (!_sysConfig.ListPrtCode.Contains(nTemp))
                                    {
                                        // nAlarmGrade keeps the highest grade found in
                                        // dicLogGrade_voice. Codes missing from that dictionary
                                        // still count as alarms but do not raise the grade. For
                                        // example, grades 2 and 5 give 5.
                                        if (_sysConfig.dicLogGrade_voice.ContainsKey((uint)nTemp) &&
                                            _sysConfig.dicLogGrade_voice[(uint)nTemp] > nAlarmGrade)
                                        {
                                            nAlarmGrade = _sysConfig.dicLogGrade_voice[(uint)nTemp];
                                        }
                                        bIsHavePrtCode = true;
                                        // Codes 250, 251 and 136 are recorded in lstAlarmInfo with
                                        // their device and unit, and set the auto-stop flag. The
                                        // break skips the rest of this device's channels, but
                                        // later devices are still scanned.
                                        if (nTemp == 250 || nTemp == 251 || nTemp == 136)
                                        {
                                            CommonAlarmVoice.AlarmChlInfo chlInfo = new CommonAlarmVoice.AlarmChlInfo(chlTemp.DevType, chlTemp.DevID, chlTemp.UnitID, chlTemp.PrtCode);
                                            {
                                                CommonAlarmVoice.Instance.lstAlarmInfo.Add(chlInfo);
                                            }
                                            bIsHaveAutoStopPrtCode = true;
                                            break;
                                        }
                                        else
                                        {
                                            bIsHavePrtCodeToBeep = true;
                                        }
                                    }
                                }
                            }

                            //当仅有非自动停止的PrtCode时，发出调试声音
                            if (!CommonAlarmVoice.Instance.bBeep & bIsHavePrtCodeToBeep && !bIsHaveAutoStopPrtCode)
                            {
                                // The flags build up across devices, so bBeep is set only when
                                // some code other than those three was seen and none of the three
                                // had been seen by this point.
                                CommonAlarmVoice.Instance.bBeep = true;
                            }
                        }
                    }
                }
                // When the highest grade differs from the previous scan, the running alarm is
                // stopped before the new grade is stored.
                if (_currGrade != nAlarmGrade)
                {
                    CommonAlarmVoice.Instance.SetAlarm(false, "fangkongjingbao.wav");
                    _currGrade = nAlarmGrade;
                }

                // Grade 0 means no dictionary match. It still uses the default sound unless
                // dicgradePath maps it.
                string strPath = "fangkongjingbao.wav";
                if(_sysConfig.dicgradePath.ContainsKey(nAlarmGrade))
                {
                    strPath = _sysConfig.dicgradePath[nAlarmGrade];
                }
                // Called on every scan, so the alarm state follows whether any counted code is
                // present right now.
                CommonAlarmVoice.Instance.SetChlsAlarm(bIsHavePrtCode, strPath);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region 各类按钮

        /// <summary>
        /// Creates one view button per allowed view type, taking its image and text from
        /// SysConfigParam. The Name is set to the display text, and BtnView_Click turns that text
        /// back into a view type.
        /// </summary>
        private void InitViewBtn()
        {
            foreach (var item in _sysConfig.sysSet.ListViewType)
            {
                ViewButtonItem btn = new ViewButtonItem();
                btn.GlobalItem = false;
                btn.ImageIndex = 0;
                btn.Image = imageListView.Images[SysConfigParam.ViewTypeImage(item)];
                btn.Name = SysConfigParam.Text(item);
                btn.Text = SysConfigParam.Text(item);
                btn.ViewType = item;
                btn.Click += new EventHandler(this.BtnView_Click);
            }
            // A saved view type that is not in the allowed list is replaced by the first allowed
            // type; an empty list leaves it unchanged.
            if(!_sysConfig.sysSet.ListViewType.Contains(_sysConfig.ViewType))
            {
                if(_sysConfig.sysSet.ListViewType.Count > 0)
                {
                    _sysConfig.ViewType = _sysConfig.sysSet.ListViewType[0];
                }
            }
        }

        /// <summary>
        /// Senders that are not ButtonItem are ignored. The view type is recovered from the
        /// button's Name through TextToViewType.
        /// </summary>
        private void BtnView_Click(object sender, EventArgs e)
        {
            ButtonItem btn = sender as ButtonItem;
            if (btn == null)
            {
                return;
            }
            SysConfigParam.View_Type newViewType = SysConfigParam.TextToViewType(btn.Name);
            OnSubBtnViewClick(newViewType);
        }
        
        /// <summary>
        /// Mouse-wheel events from view buttons are passed to the panel scroll handler; errors are
        /// logged.
        /// </summary>
        private void BtnView_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                OnPanelMouseWheel(e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        
        /// <summary>
        /// Main view button: OnBtnViewClick decides the view, and this handler only logs failures.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                OnBtnViewClick();                
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region 通道视图事件
        /// <summary>
        /// Formation commands raised by the channel view are routed to the shared channel-view
        /// handler.
        /// </summary>
        private void panelViewSmall_FormationCmdEvent(FormationCmdTypes cmdType, object sender, EventArgs e)
        {
            try
            {
                OnChlViewEvent(cmdType, sender, e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelViewSmall_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Double-click handling is shared with the other channel views through
                // OnChlViewMouseDoubleClick.
                OnChlViewMouseDoubleClick(sender, e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void PanelViewMiddle_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Key presses on the middle view go to the shared channel-view key handler.
                OnChlViewKeyDown(sender, e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void PanelViewMiddle_SelectChanged(object sender, EventArgs e)
        {
            try
            {
                // A change of selection only updates the status bar text.
                RefreshStatusBar();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region 逻辑图事件
        /// <summary>
        /// Mirrors a fixture selected in the logic view into the tree. The event value is a fixture
        /// ID, looked up under the current client's server IP; if no node is found, the tree
        /// selection stays as it was.
        /// </summary>
        private void _miniCellWnd_SelectedFix(object sender, EventArgs e)
        {
            try
            {
                MiniCellEvent miniCellEvent = e as MiniCellEvent;
                if (miniCellEvent != null)
                {
                    NodeEx nodeTemp = LookForFix(_currentClient.SvrIP, miniCellEvent.Value);
                    if (nodeTemp != null)
                    {
                        advTree1.SelectedNode = nodeTemp;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void _miniCellWnd_SelectedDev(object sender, EventArgs e)
        {
            try
            {
                {
                    // The device type comes from whichever logic view exists, _miniCellWnd first;
                    // with neither view it stays NULL.
                    DevType devType = DevType.NULL;
                    if (_miniCellWnd != null)
                    {
                        devType = _miniCellWnd.DeviceType;
                    }
                    else if (_MiniCellPlusWnd != null)
                    {
                        devType = _MiniCellPlusWnd.DeviceType;
                    }
                    MiniCellEvent miniCellEvent = e as MiniCellEvent;
                    if (miniCellEvent != null)
                    {
                        // The event value is cast to byte, so only its low 8 bits are used as the
                        // device ID.
                        NodeEx nodeTemp = LookForDev(_currentClient.SvrIP, devType, (byte)miniCellEvent.Value);
                        if (nodeTemp != null)
                        {
                            advTree1.SelectedNode = nodeTemp;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Clicking a channel panel gives it focus so that it receives the keyboard input that
        /// follows.
        /// </summary>
        private void panelChlView_Click(object sender, EventArgs e)
        {
            try
            {
                Control control = sender as Control;
                if (control != null)
                {
                    control.Focus();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #region 切换窗口
        /// <summary>
        /// Rebuilds pnlShow for the current ShowType. History mode shows the search window; every
        /// other mode shows the device tree plus either the logic view or the current-data panel.
        /// </summary>
        private void RefreshCurrOrHistory()
        {
            pnlShow.Controls.Clear();
            if (ShowType != ShowViewType.Visible)
            {
                pnlShow.Controls.Add(advTree1);
                // The logic view replaces the current panel only when a view exists and the
                // selected node is a server; it is also refreshed then.
                if ((_miniCellWnd != null || _MiniCellPlusWnd != null) && _currNode != null && _currNode.NodeType == NodeEx.type.server)
                {
                    panelCurrent.Visible = false;
                    panelHistory.Visible = false;
                    panelPief.Visible = true;
                    if (_miniCellWnd != null)
                    {
                        _miniCellWnd.Visible = true;
                        _miniCellWnd.RefreshView(true);
                    }
                    else if (_MiniCellPlusWnd != null)
                    {
                        _MiniCellPlusWnd.Visible = true;
                        _MiniCellPlusWnd.RefreshView(true);
                    }
                }
                else
                {
                    panelCurrent.Visible = true;
                    panelHistory.Visible = false;
                    panelPief.Visible = false;
                    if (_miniCellWnd != null)
                    {
                        _miniCellWnd.Visible = false;
                    }
                    else if (_MiniCellPlusWnd != null)
                    {
                        _MiniCellPlusWnd.Visible = false;
                    }
                }
                // The view type is then forced by mode: Generally uses Middle, List uses
                // WpfListView and Balance uses BalanceView.
                if (ShowType == ShowViewType.Generally)
                {
                    OnSubBtnViewClick(View_Type.Middle);
                }
                else if (ShowType == ShowViewType.List)
                {
                    pnlShow.Controls.Add(advTree1);
                    OnSubBtnViewClick(View_Type.WpfListView);
                }
                else if (ShowType == ShowViewType.Balance)
                {
                    pnlShow.Controls.Add(advTree1);
                    OnSubBtnViewClick(View_Type.BalanceView);
                }
            }
            else if (ShowType == ShowViewType.Visible)
            {
                // History shows the search panel instead of the tree. The device type used for the
                // search comes from the selected node and falls back to BRAMEDOR.
                InitHisWnd();
                pnlShow.Controls.Add(_hisCndWnd);
                DevType devType = DevType.BRAMEDOR;
                if (_currNode != null)
                {
                    if (_currNode.NodeType == NodeEx.type.device)
                    {
                        devType = _currNode.DeviceType;
                    }
                    else if (_currNode.NodeType == NodeEx.type.fixture)
                    {
                        if (_miniCellWnd != null)
                        {
                            devType = _miniCellWnd.DeviceType;
                        }
                        else if (_MiniCellPlusWnd != null)
                        {
                            devType = _MiniCellPlusWnd.DeviceType;
                        }
                    }
                    else if (_currNode.NodeType == NodeEx.type.deviceType)
                    {
                        devType = _currNode.DeviceType;
                    }
                    else if (_currNode.NodeType == NodeEx.type.server)
                    {
                        // For a server node, only its first non-null child decides. A device or
                        // deviceType child gives its own type, and a fixture child gives the logic
                        // view's type. Any other child leaves BRAMEDOR.
                        foreach (NodeEx node in _currNode.Nodes)
                        {
                            if (node != null)
                            {
                                if (node.NodeType == NodeEx.type.device)
                                {
                                    devType = node.DeviceType;
                                    break;
                                }
                                if (node.NodeType == NodeEx.type.fixture)
                                {
                                    if (_miniCellWnd != null)
                                    {
                                        devType = _miniCellWnd.DeviceType;
                                        break;
                                    }
                                    if (_MiniCellPlusWnd != null)
                                    {
                                        devType = _MiniCellPlusWnd.DeviceType;
                                        break;
                                    }
                                    break;
                                }
                                if (node.NodeType != NodeEx.type.deviceType)
                                {
                                    break;
                                }
                                devType = node.DeviceType;
                                break;
                            }
                        }
                    }
                }
                // The search window gets the current client and chosen device type, then the
                // server list from every client and the start mode.
                _hisCndWnd.Refresh(_currentClient, devType);
                _hisCndWnd.InitSeriplist(_dicClient, _sysConfig.sysSet.StartModee);
                _hisResultWnd.SetServerShow(_sysConfig.sysSet.StartModee);

                // The history panel is shown, and the current panel, the logic-view panel and both
                // logic views are hidden.
                panelHistory.Visible = true;
                panelCurrent.Visible = false;
                panelPief.Visible = false;
                if (_miniCellWnd != null)
                {
                    _miniCellWnd.Visible = false;
                }
                else if (_MiniCellPlusWnd != null)
                {
                    _MiniCellPlusWnd.Visible = false;
                }
            }
        }
        #endregion
        #region 菜单
        /// <summary>
        /// Menu handlers forward to their On... routines and only log exceptions, so a failure
        /// never escapes the click.
        /// </summary>
        private void StripMenuItemAddSvr_Click(object sender, EventArgs e)
        {
            try
            {
                OnAddSvr();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemDelSvr_Click(object sender, EventArgs e)
        {
            try
            {
                OnDelSvr();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemDevManager_Click(object sender, EventArgs e)
        {
            try
            {
                OnDevManager();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("MenuItemDevManager_Click {0}", ex));
            }
        }

        /// <summary>
        /// Opens the server configuration dialog modally for the current client and settings.
        /// </summary>
        private void MenuItemSvrConfig_Click(object sender, EventArgs e)
        {

            try
            {
                SvrConfig wnd = new SvrConfig(_currentClient, _sysConfig);
                wnd.ShowDialog();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("MenuItemDevManager_Click {0}",ex));
            }
        }

        private void StripMenuItemDelOfflineDev_Click(object sender, EventArgs e)
        {
            try
            {
                OnDelOfflineDev_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemAddCombMap_Click(object sender, EventArgs e)
        {
            try
            {
                OnAddCombMap_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemModifyCombMap_Click(object sender, EventArgs e)
        {
            try
            {
                OnModifyCombMap_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemDelAllOfflineDev_Click(object sender, EventArgs e)
        {
            try
            {
                OnDelAllOfflineDev_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Only server and device nodes can be renamed, and nothing changes unless the dialog
        /// returns OK.
        /// </summary>
        private void MenuItemModifyRemark_Click(object sender, EventArgs e)
        {
            try
            {
                if (_currNode != null)
                {
                    if (_currNode.NodeType == NodeEx.type.server || _currNode.NodeType == NodeEx.type.device)
                    {
                        BTS.DevTree.ModifyRemark wnd = new BTS.DevTree.ModifyRemark();
                        wnd.Remark = _currNode.Remark;
                        if (wnd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            _currNode.Remark = wnd.Remark;
                            _currNode.Refresh();
                            if (_currNode.NodeType == NodeEx.type.server)
                            {
                                // Server remarks are stored under the server IP.
                                _sysConfig.DicSvrRemark[_currNode.SvrIP] = wnd.Remark;
                            }
                            else
                            {
                                // Device remarks are stored under the server IP, device type and
                                // device ID joined by underscores. They are also sent to the
                                // server, so a remark change needs a connected client.
                                string strKey = _currNode.SvrIP + "_" + _currNode.DeviceType + "_" + _currNode.DevID;
                                _sysConfig.DicDevRemark[strKey] = wnd.Remark;
                                _currentClient.SendSetDevInfo(_currNode.DeviceType, _currNode.DevID, wnd.Remark);
                            }

                            // SaveConfig runs after either kind of remark change.
                            SaveConfig();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemUpdateZwjAll_Click(object sender, EventArgs e)
        {
            try
            {
                OnUpdateZwjAll_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemUpdateZwj3X_Click(object sender, EventArgs e)
        {
            try
            {
                OnUpdateZwj3X_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemRestoreZwjStatus_Click(object sender, EventArgs e)
        {
            try
            {
                OnRestoreZwjStatus_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemRestartZwj_Click(object sender, EventArgs e)
        {
            try
            {
                OnRestartZwj_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemUpdateXwjAll_Click(object sender, EventArgs e)
        {
            try
            {
                OnUpdateXwjAll_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void StripMenuItemViewZwjXwj_Click(object sender, EventArgs e)
        {
            try
            {
                OnViewZwjXwj_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemClearAlarm_Click(object sender, EventArgs e)
        {
            try
            {
                OnClearAlarm_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void StripMenuItemVersion_Click(object sender, EventArgs e)
        {
            try
            {
                OnVersion_Click();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Whether the tree menu opens, and which items it shows, is decided in
        /// OnContextMenuStripDevTreeOpening through the CancelEventArgs.
        /// </summary>
        private void contextMenuStripDevTree_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                OnContextMenuStripDevTreeOpening(e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The combined-map menu is prepared the same way by OnOpeningCombMap.
        /// </summary>
        private void contextMenuStripCombMap_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                OnOpeningCombMap(e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region 列表事件
        /// <summary>
        /// Collapse, expand and click events on the device tree are passed on to their node
        /// handlers and only logged on failure.
        /// </summary>
        private void advTree1_AfterCollapse(object sender, AdvTreeNodeEventArgs e)
        {
            try
            {
                OnNodeCollapse(e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void advTree1_AfterExpand(object sender, AdvTreeNodeEventArgs e)
        {
            try
            {
                OnNodeExpand(e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void advTree1_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            try
            {
                OnNodeClick(e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
    }
}
