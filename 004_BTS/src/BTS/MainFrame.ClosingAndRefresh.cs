/*
 * Handles the main window's shutdown, a named-pipe listener that lets another process bring this
 * window to the front, and a one-second refresh loop, plus thin UI event handlers. On close,
 * FormClosing runs a series of checks, and any of them can cancel the close; if all pass, it saves
 * the configuration and releases the clients, the TFTP server and the pipe listener, and
 * FormClosed then restarts the application when a restart was requested. StartMutexPipe starts a
 * listener thread that accepts pipe connections and hands each one to its own reader thread; a
 * "show" line is marshalled to the UI thread. RunThread starts a worker thread that posts OnTimer
 * to the UI thread every second, and a tick counter spaces out OnTimer's periodic jobs. The shared
 * state includes _sysConfig, _dicClient, _currentClient and whichever cell window (_miniCellWnd or
 * _MiniCellPlusWnd) exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource;
using CommonCtrl;
using System.IO;
using System.IO.Pipes;
using DevComponents.AdvTree;
using System.Threading;
using BTS.ChlView;
using System.Diagnostics;
using System.Drawing;
using BTS.CurrentView;
using System.ComponentModel;

namespace BTS
{
    public partial class MainFrame : NotifyIconForm
    {
        #region private funcktion

        /// <summary>
        /// Checks run in a fixed order: re-entry, busy fixtures, then the password or confirmation
        /// prompt, then the cell window's veto. Each can set e.Cancel and return. Only when every
        /// check passes does the method save the config and release resources. An exception is
        /// logged and does not set e.Cancel, so the window still closes after a failure.
        /// </summary>
        private void MainFrame_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Records whether this call set _isClosing, so the finally block clears only a flag it
            // set itself and never one owned by an earlier call that is still running.
            bool bCloseing = false;
            try
            {
                // A second FormClosing that arrives while this one is still running, for example
                // while one of its modal dialogs pumps messages, is cancelled so the checks do not
                // run twice.
                if (_isClosing)
                {
                    e.Cancel = true;
                    return;
                }
                _isClosing = true;
                bCloseing = true;
                // Starts empty. It is replaced by the current client's user string, or by the name
                // entered in the password dialog, and is written to the close log at the end.
                string userName = string.Empty;
                if (_currentClient != null)
                {
                    userName = _currentClient.UserInfo.UserStr;
                }

                // Runs only when the exit-status option is enabled and the auto-line window
                // exists. It scans fixtures 0 to TotalFixCount-1, skips offline fixtures whatever
                // their progress, and stops at the first online fixture that is proceeding,
                // waiting for a result or aborting.
                if (_miniCellWnd != null && _sysConfig.sysSet.ChkCustomStatusWhenExit)
                {
                    bool bCheckClose = true;
                    for (int i = 0; i < _miniCellWnd.AutoLinee.Config.TotalFixCount; i++)
                    {
                        if (_miniCellWnd.AutoLinee.IsFixOnLine(i))
                        {
                            AutoLine.FixtureStatus st = _miniCellWnd.AutoLinee.ListFixStatus[i];
                            if (st.Progres == AutoLine.FixtureStatus.Progress.proceeding ||
                                st.Progres == AutoLine.FixtureStatus.Progress.ResultWait ||
                                st.Progres == AutoLine.FixtureStatus.Progress.abortProceeding)
                            {
                                bCheckClose = false;
                                break;
                            }
                        }
                    }
                    // OK lets the close continue even though a fixture is busy; Cancel keeps the
                    // window open.
                    if (!bCheckClose)
                    {
                        if (MessageBox.Show(Resource.Resource.CanNotCloseClient, Resource.Resource.warning, MessageBoxButtons.OKCancel,
                       MessageBoxIcon.Warning) == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }

                // When a restart is pending, both the password prompt and the exit confirmation
                // are skipped, but the cell-window veto and the cleanup below still run.
                if (!_isRestart)
                {
                    if (_sysConfig.sysSet.PwdWhenExit)
                    {
                        // With the password option on and client debug mode active, no prompt of
                        // any kind appears, because the plain confirmation is in the else branch
                        // of PwdWhenExit.
                        if (!TestSimuIni.IsBTSClientDebug())
                        {
                            // The dialog opens in CheckPwd mode, pre-filled with the current user
                            // name (empty when there is no client), with SoftwareExit in its
                            // permission list. Only an OK result lets closing continue, and the
                            // name entered then goes into the close log.
                            UserLogin fm = new UserLogin(_currentClient, _currentClient != null ? StrChg.ByteToStr(_currentClient.UserInfo.User, true) : string.Empty, UserLogin.type.CheckPwd, _sysConfig);
                            fm.PopedomTypeList.Add(UserManager.type.SoftwareExit);
                            fm.Text = Resource.Resource.makeSureExit;
                            if (fm.ShowDialog() != DialogResult.OK)
                            {
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                userName = fm.UserName;
                            }
                        }
                    }
                    else if (!_closeNoTip)
                    {
                        // Used only when no password is required; _closeNoTip suppresses this
                        // Yes/No question, and any answer other than Yes cancels.
                        if (MessageBox.Show(Resource.Resource.makeSureExit, Resource.Resource.ask, MessageBoxButtons.YesNo,
                       MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }

                // Only one cell window is asked. _miniCellWnd takes priority, and _MiniCellPlusWnd
                // is consulted only when _miniCellWnd is null. A false AllowDispose cancels the
                // close.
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

                // The auto-line config is written back to its own file only when the GUID info did
                // not come from a file and the auto-line window exists.
                if (!AutoLine.GUIDInfo.IsGUIDFromFile && _miniCellWnd != null)
                {
                    AutoLine.AutoLineSysConfig.SaveConfig(_miniCellWnd.AutoLineConfig, _miniCellWnd.AutoLinee.ConfigFileName);
                }
               

                // The config is saved first, while barDevTree is still readable. Then every client
                // is disposed and the dictionary is emptied.
                SaveConfig();
                foreach (KeyValuePair<string, Network.Client> iClient in _dicClient)
                {
                    iClient.Value.Dispose();
                }
                _dicClient.Clear();

                if (_TftpServer != null)
                {
                    _TftpServer.Dispose();
                    _TftpServer = null;
                }

                // Aborting raises ThreadAbortException in RunMutexConnectThread, which catches it
                // silently.
                if (_threadPipeListen != null && _threadPipeListen.IsAlive)
                {
                    _threadPipeListen.Abort();
                    _threadPipeListen = null;
                }
                // Reached only if every earlier step succeeded. An earlier exception skips this
                // entry and leaves an error log instead.
                LogAction.WriteLine(Common.LogAction.LogType.closeClient, userName, this.Text);
            }
            catch (System.Exception ex)
            {
                // Errors are logged only; they never cancel the close.
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                if (bCloseing)
                {
                    _isClosing = false;
                }
            }


        }
        /// <summary>
        /// Application.Restart starts a new instance and shuts this one down. It runs only when
        /// _isRestart was set before closing, and any failure is logged.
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
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("MainFrame_FormClosed {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Copies the device tree bar's current auto-hide state into _sysConfig, then writes the
        /// whole config to SysConfigParam.iconf in the config directory. A failed save is logged
        /// and swallowed, so callers such as FormClosing and the remark editor carry on regardless.
        /// </summary>
        private void SaveConfig()
        {
            try
            {
                _sysConfig.AutoHideDevTree = barDevTree.AutoHide;
                string path = Common.BTS.ConfigDir() + "\\SysConfigParam.iconf";
                SysConfigParam.SaveSysConfig(_sysConfig, path);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        //以下是解决启动多次的方法 2013-8-26
        //开启线程监听命名管道
        private bool StartMutexPipe()
        {
            // The listener is a background thread, so it never keeps the process alive. If it
            // cannot start, the error is logged and shown, and false is returned.
            try
            {
                _threadPipeListen = new Thread(new ThreadStart(RunMutexConnectThread));
                _threadPipeListen.IsBackground = true;
                _threadPipeListen.Start();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(string.Format(Common.Resource.Resource1.LMainFrame1Show1, ex.Message));
                return false;
            }
            return true;
        }

        //监听线程
        private void RunMutexConnectThread()
        {
            try
            {
                // Keeps at most two connected servers in _listPiepServer. While two are connected,
                // it polls every 100 ms until a reader thread removes one. Otherwise it creates a
                // new instance, blocks until a client connects, hands the stream to a new reader
                // thread and records it.
                while (true)
                {
                    if (_listPiepServer.Count >= 2)
                    {
                        Thread.Sleep(100);
                        continue;
                    }
                    // The pipe name is a fixed prefix plus the Windows user name, so only
                    // processes running under the same user name reach this pipe. The limit of two
                    // instances matches the count check above; creating an instance beyond the
                    // limit makes NamedPipeServerStream throw IOException, which would end this
                    // loop through the general catch.
                    NamedPipeServerStream pipeServer = new NamedPipeServerStream("BTSClient8.0" + Environment.UserName, PipeDirection.InOut, 2);

                    // Blocks this thread until another process opens the pipe; the loop creates no
                    // further instance while waiting.
                    pipeServer.WaitForConnection();


                    LogFile.LogDebug("新建互斥管道连接");
                    Thread threadMutexRec = new Thread(new ParameterizedThreadStart(RunMutexRecThread));
                    threadMutexRec.IsBackground = true;
                    threadMutexRec.Start(pipeServer);
                    // Added after the reader starts. The reader removes the stream when the peer
                    // disconnects, which frees a slot for the loop above.
                    _listPiepServer.Add(pipeServer);
                }
            }
            catch (ThreadAbortException)
            { }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //管道接收线程
        private void RunMutexRecThread(object obj)
        {
            // Only a NamedPipeServerStream argument is handled; anything else is logged and the
            // thread ends at once.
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
                    // ReadLine returns null at end of stream, meaning the other end closed.
                    // Removing the stream lets the listener accept a new connection.
                    string content = sr.ReadLine();
                    if (content == null)//连接断开了
                    {
                        LogFile.LogDebug("连接断开");
                        _listPiepServer.Remove(pipeServer);
                        break;
                    }

                    LogFile.LogHit(string.Format("收到管道消息:{0}", content));

                    // Only the exact line "show" triggers an action. Any other text is logged and
                    // ignored, and the loop keeps reading.
                    if (content == "show")
                    {
                        OnShowFrom();
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            try
            {
                // Runs after the loop ends or after an exception. Closing the StreamReader also
                // closes the pipe stream it wraps, and errors here are logged separately.
                sr.Close();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Called from a pipe reader thread. When a handle exists, it re-enters itself on the UI
        /// thread through a synchronous Invoke and returns, so ShowForm runs on the UI thread. A
        /// disposed form is skipped entirely.
        /// </summary>
        private void OnShowFrom()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                if (InvokeRequired && !IsDisposed && IsHandleCreated)
                {
                    ShowFromDelegate showFormDelegate = new ShowFromDelegate(OnShowFrom);
                    Invoke(showFormDelegate);
                    return;
                }

                ShowForm();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //通道线程
        public void ThreadMethodTxt()
        {
            // Loops once per second until the form is disposed or the thread is aborted. Each pass
            // posts updateTxt, which RunThread sets to OnTimer, to the UI thread with an empty
            // string. BeginInvoke does not wait, so a slow OnTimer never stalls this loop; ticks
            // can queue instead.
            try
            {
                while (true)
                {
                    if(IsDisposed)
                    {
                        break;
                    }

                    // BeginInvoke needs a window handle, so ticks are skipped until the handle
                    // exists.
                    if (IsHandleCreated)
                    {
                        BeginInvoke(updateTxt,new object[]{""});
                    }
                    Thread.Sleep(1000);//定时间隔
                }
            }
            catch (ThreadAbortException)
            {
                LogFile.GetInstance().WriteLine(Common.Log.Leaver.D, "退出刷新通道线程");
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 启动线程
        /// </summary>
        private void RunThread()
        {
            // updateTxt must be assigned before the thread starts, because the loop posts it on
            // its first pass. The thread is not marked as background.
            updateTxt = new UpdateTxt(OnTimer);
            _threadRefreshBattery = new Thread(delegate() { ThreadMethodTxt(); }); //根据线程参数委托创建新线程
            _threadRefreshBattery.Start();
        }

        /// <summary>
        /// 定时
        /// </summary>
        public void OnTimer(string msg)
        {
            // Runs on the UI thread about once a second. _runThreadCount schedules the periodic
            // work: every 3 ticks the beep scan, every 10 a log flush, every 60 a memory clear and
            // the feeding/cutting check, every 300 a heartbeat log. Example: tick 60 is divisible
            // by 3, 10 and 60, so the scan, flush, clear and feeding check all run in that tick,
            // and tick 300 adds the heartbeat.
            try
            {
                // Only the panel that matches the current view type refreshes, and only while the
                // current-data panel is visible. The step view refreshes only when its list window
                // exists.
                if (panelCurrent.Visible)
                {
                    if (_sysConfig.ViewType == SysConfigParam.View_Type.normal)
                    {
                        panelViewMiddle.RefreshAllCells();
                    }
                    else if (_sysConfig.ViewType == SysConfigParam.View_Type.equipment)
                    {
                        panelViewSmall.RefreshAllCells();
                    }
                    else if (_sysConfig.ViewType == SysConfigParam.View_Type.step && _listViewWnd != null)
                    {
                        _listViewWnd.OnTimer();
                    }
                }

                // Incremented once before the tree walk, so every node refreshed in this tick sees
                // the same value.
                NodeEx.RefreshIndex++;
                foreach (NodeEx node in advTree1.Nodes)
                {
                    RefreshAdvTreeNode(node);
                }

                // Incremented before the modulo tests, so the first tick counts as 1 and the
                // 60-tick jobs first run on the 60th tick.
                _runThreadCount++;
                if (_runThreadCount % 60 == 0)
                {
                    ClearMemory.Clear();
                }
                if (_runThreadCount % 300 == 0)
                {
                    LogFile.LogHit(string.Format("定时消息"));
                }

                // Needs the beep option and a current client. ScanAllChannels itself returns at
                // once while an earlier scan is still flagged as running.
                if (_sysConfig.IsBeep && _currentClient != null && _runThreadCount % 3 == 0)
                {
                    ScanAllChannels();
                }

                // Logs the window title with the process bitness when the day of year changes or 8
                // hours have passed. Example: after a print at 23:00, the next print comes at the
                // first tick after midnight, because DayOfYear differs, and not at 07:00.
                if (_dateTimeLastPrintVer.DayOfYear != DateTime.Now.DayOfYear || (DateTime.Now - _dateTimeLastPrintVer).TotalHours >= 8)
                {
                    // IntPtr.Size is 4 bytes in a 32-bit process and 8 in a 64-bit one.
                    if (IntPtr.Size == 4)
                    {
                        LogFile.LogHit(Text + "(32)");
                    }
                    else
                    {
                        LogFile.LogHit(Text + "(64)");
                    }
                    _dateTimeLastPrintVer = DateTime.Now;
                }

                // When the current client's receive thread has died, a new Client is built with
                // the same server IP, client type and version. It replaces the old one in both
                // _dicClient and _currentClient.
                if (_currentClient != null && _currentClient.RecThread != null && (!_currentClient.RecThread.IsAlive))
                {
                    LogFile.LogErr(string.Format("当前连接异常，新建连接"));
                    Network.Client client = new Network.Client(_currentClient.SvrIP, _currentClient.ClientType, _currentClient.Version, true);
                    _dicClient[_currentClient.SvrIP] = client;
                    _currentClient = client;
                }

                // Idle logoff is checked on every tick, not only on counter multiples.
                TimerUserLogOff();
                if (_runThreadCount % 10 == 0)
                {
                    LogFile.GetInstance().Flush();
                }

                if (_panStatusWnd != null)
                {
                    _panStatusWnd.OnTimer();
                }
                // Every 60 ticks, in WLD start mode or debug mode, and with a connected client:
                // the tip checker is created on first use and the alarm window is initialised. Run
                // then reports through the ref flag whether the tip popup should be shown.
                if (_runThreadCount % 60 == 0)
                {
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.WLD || TestSimuIni.IsBTSClientDebug())
                    {
                        if (_currentClient != null && _currentClient.Connected)
                        {
                            if (_FeedingCuttingTip == null)
                            {
                                _FeedingCuttingTip = new FeedingCuttingTip();
                            }
                            //获取所有机种半自动开路设置的状态数据
                            InitAlarmWnd();
                            bool isNeedShowTim = false;

                            _FeedingCuttingTip.Run(_currentClient, _sysConfig, _alarmWnd, ref isNeedShowTim);

                          
                            if (isNeedShowTim)
                            {
                                // The tip button's display rectangle on the status bar is where
                                // the region tip popup is anchored.
                                Rectangle dsp = barStatusCurrent.Items[btnTip.Name].DisplayRectangle;
                                _regionHostTip.Show(barStatusCurrent, dsp);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception aborts only the rest of this tick. The next posted tick starts from
                // the top again.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Detects idleness by polling the cursor position once per tick. Any movement restarts
        /// lastMovingTime. Once the cursor has been still for more than LogOffSetTime minutes,
        /// LogOnOrSwitch runs. Example: LogOffSetTime 5 gives a 300-second limit, so the action
        /// fires on the first tick after 300 seconds without movement.
        /// </summary>
        private void TimerUserLogOff()
        {
            if (!_sysConfig.sysSet.IsLogOff)
            {
                return;
            }

            int x = Cursor.Position.X;
            int y = Cursor.Position.Y;
            if (nMouseCoordinates_x == x && nMouseCoordinates_x == y && bMouseNoStillness)
            {
                lastMovingTime = System.DateTime.Now;
                bMouseNoStillness = false;//没动
            }
            // A change in either coordinate stores the new position and restarts the idle clock.
            if (nMouseCoordinates_x != x || nMouseCoordinates_y != y)//动了
            {
                nMouseCoordinates_x = x;
                nMouseCoordinates_y = y;
                lastMovingTime = System.DateTime.Now;
                bMouseNoStillness = true;
            }

            TimeSpan counter = DateTime.Now - lastMovingTime;
            if (counter.TotalSeconds > _sysConfig.sysSet.LogOffSetTime * 60)
            {
                // The clock is reset before acting, so the action fires once per idle period
                // rather than on every later tick.
                lastMovingTime = System.DateTime.Now;
                LogOnOrSwitch();
            }
        }

        /// <summary>
        /// Walks every client, but the first one with no logged-in user ends the whole walk, so
        /// clients after it are not processed. LoginOut mode logs each client out; Switch mode logs
        /// out and then logs in with the configured logoff user.
        /// </summary>
        private void LogOnOrSwitch()
        {
            foreach (KeyValuePair<string, Network.Client> iClient in _dicClient)
            {
                if (!iClient.Value.IsUserLogin)
                {
                    return;
                }
                if (_sysConfig.sysSet.LogoffType == SystemSet.Logoff.LoginOut)//退出登录，清空当前登录用户但仍然同步通道
                {
                    LoginOut_Click(iClient.Value);
                }
                else if (_sysConfig.sysSet.LogoffType == SystemSet.Logoff.Switch)//切换用户登录
                {
                    string user = _sysConfig.sysSet.LogOffUser;
                    string password = _sysConfig.sysSet.LogOffPasswd;
                    // A client already signed in as the configured user also ends the walk,
                    // leaving any remaining clients untouched.
                    if (StrChg.ByteToStr(iClient.Value.UserInfo.User, true) == user)
                    {
                        return;
                    }

                    LoginOut_Click(iClient.Value);
                    // Builds a GetPopedom packet holding one Login entry with the configured user
                    // and password converted to bytes, and sends it with this form as the second
                    // argument. The status bar refreshes right after sending, without waiting for
                    // any reply.
                    BTSCS.PacketGetPopedom pack = new BTSCS.PacketGetPopedom();
                    BTSCS.PacketGetPopedom.UserInfo info = new BTSCS.PacketGetPopedom.UserInfo();
                    info.OperateType = BTSCS.PacketGetPopedom.UserInfo.type.Login;
                    info.User = StrChg.StrToByte(user);
                    info.Pwd = StrChg.StrToByte(password);
                    pack.ListGetUserInfo.Add(info);
                    iClient.Value.SendGetPopedom(pack, this);
                    RefreshStatusBar();
                }
            }
        }

        /// <summary>
        /// Depth-first walk that refreshes each node before its children. WX start modes use the
        /// fixture-specific refresh, and other modes only refresh images. Children that are not
        /// NodeEx are skipped together with their subtrees.
        /// </summary>
        private void RefreshAdvTreeNode(NodeEx node)
        {
            if (SystemSet.IsWX(_sysConfig.sysSet.StartModee))
            {
                RefreshEnableFixtrue(node);
            }
            else
            {
                node.RefreshImages();
            }
            // Recursion depth equals the tree depth, which is server, then device or fixture
            // levels, then below.
            foreach (object nodeTemp in node.Nodes)
            {
                if (nodeTemp is NodeEx)
                {
                    RefreshAdvTreeNode(nodeTemp as NodeEx);
                }
            }
        }

        /// <summary>
        /// For fixture nodes, the remark becomes the mapped location text from DicFixMapCellNew
        /// when one exists, otherwise the fixture ID, and _laugtype records which source was used.
        /// Every node, fixture or not, is refreshed at the end.
        /// </summary>
        private void RefreshEnableFixtrue(NodeEx nodeFix)
        {
            if (nodeFix.NodeType == NodeEx.type.fixture)
            {
                if (_miniCellWnd != null && _miniCellWnd.AutoLineConfig != null && _miniCellWnd.AutoLineConfig.DicFixMapCellNew != null && _miniCellWnd.AutoLineConfig.DicFixMapCellNew.ContainsKey(nodeFix.FixtureID))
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
                    // A result of -1 marks the fixture as disabled. The first time, the real
                    // IsOnline is saved to IsOnlinecopy and EnableMarkType is set; the node is
                    // then forced offline on every tick. When the result changes, the saved value
                    // is restored once and the flag is cleared. Example: an online fixture becomes
                    // disabled, so copy=true and IsOnline=false; the next tick keeps copy=true;
                    // when re-enabled, IsOnline=true.
                    if (_miniCellWnd.AutoLinee.Calculation(nodeFix.FixtureID, 0) == -1)
                    {
                        if (!nodeFix.EnableMarkType)
                        {
                            nodeFix.IsOnlinecopy = nodeFix.IsOnline;
                            nodeFix.EnableMarkType = true;
                        }

                        nodeFix.IsOnline = false;
                    }
                    else
                    {
                        if (nodeFix.EnableMarkType)
                        {
                            nodeFix.IsOnline = nodeFix.IsOnlinecopy;
                            nodeFix.EnableMarkType = false;
                        }
                    }
                }
            }

            nodeFix.Refresh();
        }

        //遍历所有设备报警
        private void ScanAllChannels()
        {
            // bRunning works as a single-flight guard. It is set here, on the UI thread, before
            // the scan thread starts, and while it stays true, later ticks start no new scan.
            if (common.CommonAlarmVoice.Instance.bRunning)
            {
                return;
            }

            common.CommonAlarmVoice.Instance.bRunning = true;
            new Thread(HandleScanAllChannels) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Runs on a background thread. It visits the channels of each online channel-type device.
        /// A channel counts when it is running, or in Pro state with a non-zero VoiceLightState,
        /// and its protection code is not on the ListPrtCode ignore list. Any counted channel turns
        /// the light flag on and can raise grade to the largest configured voice grade seen.
        /// </summary>
        private void HandleScanAllChannels()
        {
            try
            {
                common.CommonAlarmVoice.Instance.bBeep = false;
                bool alarm = false;
                bool bVoice = false;
                bool bLight = false;
                List<Device> list = _currentClient.LookForAllDev(DevType.type.channel);
                int grade = 0;
                foreach (Device dev in list)
                {
                    if (dev.IsOnline)
                    {
                        List<Channel> chls = _currentClient.LookForChls(dev.DevType, dev.DevID);
                        foreach (Channel chl in chls)
                        {
                            // Channels in any other work type are ignored, whatever their
                            // protection code.
                            if (chl.WorkTypee == WorkType.type.Run || (chl.WorkTypee == WorkType.type.Pro && chl.VoiceLightState != 0))//运行状态才有声音提示
                            {
                                int code = (int)chl.PrtCode;
                                if (!_sysConfig.ListPrtCode.Contains(code))
                                {
                                    if (_sysConfig.dicLogGrade_voice.ContainsKey((uint)code) && _sysConfig.dicLogGrade_voice[(uint)code] > grade)
                                    {
                                        grade = _sysConfig.dicLogGrade_voice[(uint)code];
                                    }
                                    bLight = true;
                                    // These three codes add an alarm entry, set alarm, and stop
                                    // scanning the rest of this device's channels. Any other
                                    // counted code only sets bVoice.
                                    if (code == 250 || code == 251 || code == 136)
                                    {
                                        common.CommonAlarmVoice.AlarmChlInfo info = new common.CommonAlarmVoice.AlarmChlInfo(
                                            chl.DevType,
                                            chl.DevID,
                                            chl.UnitID,
                                            chl.PrtCode);
                                        common.CommonAlarmVoice.Instance.lstAlarmInfo.Add(info);
                                        alarm = true;
                                        break;

                                    }
                                    else
                                    {
                                        bVoice = true;
                                    }
                                }
                            }
                        }
                        // Checked once per device after its channel loop. bVoice and alarm carry
                        // over across devices, so once any device has raised one of the three
                        // codes, bBeep is not switched on for devices scanned later in this pass.
                        if (!common.CommonAlarmVoice.Instance.bBeep && bVoice && !alarm)
                        {
                            common.CommonAlarmVoice.Instance.bBeep = true;
                        }
                    }
                }
                // When the highest grade differs from the previous scan, SetAlarm is called with
                // false and the default sound file, and the new grade is remembered for the next
                // comparison.
                if (_currGrade != grade)
                {
                    common.CommonAlarmVoice.Instance.SetAlarm(false, "fangkongjingbao.wav");
                    _currGrade = grade;
                }
                // The sound file for the grade comes from dicgradePath, with the default file as
                // fallback. Example: grade 0 with no dictionary entry plays the default file.
                string path = "fangkongjingbao.wav";
                if (_sysConfig.dicgradePath.ContainsKey(grade))
                {
                    path = _sysConfig.dicgradePath[grade];
                }
                common.CommonAlarmVoice.Instance.SetChlsAlarm(bLight, path);

            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the view submenu with one item per configured view type, named and labelled
        /// with SysConfigParam.Text. BtnView_Click later maps the name back through TextToViewType,
        /// so those two conversions must round-trip.
        /// </summary>
        private void InitViewBtn()
        {
            btnView.SubItems.Clear();
            foreach (SysConfigParam.View_Type viewType in _sysConfig.sysSet.ListViewType)
            {
                ViewButtonItem viewbtn = new ViewButtonItem();
                viewbtn.GlobalItem = false;
                viewbtn.ImageIndex = 0;
                viewbtn.Image = imageListView.Images[SysConfigParam.ViewTypeImage(viewType)];
                viewbtn.Name = SysConfigParam.Text(viewType);
                viewbtn.Text = SysConfigParam.Text(viewType);
                viewbtn.ViewType = viewType;
                viewbtn.Click += new EventHandler(BtnView_Click);
                btnView.SubItems.Add(viewbtn);
            }
            //如果当前选择的描述方式没有，设置为列表中的第一个描述方式

            if (!_sysConfig.sysSet.ListViewType.Contains(_sysConfig.ViewType))
            {
                // If the current view type is no longer configured, it falls back to the first one
                // in the list. An empty list leaves ViewType unchanged.
                if (_sysConfig.sysSet.ListViewType.Count > 0)
                {
                    _sysConfig.ViewType = _sysConfig.sysSet.ListViewType[0];
                }
            }
        }

        /// <summary>
        /// The view type comes from the clicked item's Name, which InitViewBtn set from
        /// SysConfigParam.Text; senders that are not ButtonItem are ignored.
        /// </summary>
        private void BtnView_Click(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.ButtonItem btn = sender as DevComponents.DotNetBar.ButtonItem;
            if (btn == null)
            {
                return;
            }

            SysConfigParam.View_Type viewType = SysConfigParam.TextToViewType(btn.Name);

            OnSubBtnViewClick(viewType);
        }


        /// <summary>
        /// This handler and the wrappers below delegate to a shared On... method and log any
        /// exception, so a failure never escapes the WinForms event.
        /// </summary>
        private void BtnView_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                OnPanelMouseWheel(e);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //描述设备
        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                OnBtnViewClick();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        /// <summary>
        /// The command type and sender pass unchanged to the shared channel-view handler.
        /// </summary>
        private void panelViewSmall_FormationCmdEvent(FormationCmdTypes cmdType, object sender, EventArgs e)
        {
            try
            {
                OnChlViewEvent(cmdType, sender, e);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void panelViewSmall_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                OnChlViewMouseDoubleClick(sender, e);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void PanelViewMiddle_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                OnChlViewKeyDown(sender, e);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void PanelViewMiddle_SelectChanged(object sender, EventArgs e)
        {
            try
            {
                RefreshStatusBar();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The event value is a fixture ID, looked up under the current client's server IP. When a
        /// matching node exists, the tree selection moves to it. Arguments that are not
        /// MiniCellEvent are ignored.
        /// </summary>
        private void _miniCellWnd_SelectedFix(object sender, EventArgs e)
        {
            try
            {
                MiniCell352.MiniCellEvent me = e as MiniCell352.MiniCellEvent;
                if (me != null)
                {
                    NodeEx nodeFix = LookForFix(_currentClient.SvrIP, me.Value);
                    if (nodeFix != null)
                    {
                        advTree1.SelectedNode = nodeFix;
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The device type comes from whichever cell window exists, _miniCellWnd first, and
        /// defaults to lowerComputer when neither exists.
        /// </summary>
        private void _miniCellWnd_SelectedDev(object sender, EventArgs e)
        {
            try
            {
                DevType.type devType = DevType.type.lowerComputer;
                if (_miniCellWnd != null)
                {
                    devType = _miniCellWnd.DeviceType;
                }
                else if (_MiniCellPlusWnd != null)
                {
                    devType = _MiniCellPlusWnd.DeviceType;
                }
                MiniCell352.MiniCellEvent me = e as MiniCell352.MiniCellEvent;
                if (me != null)
                {
                    // The event value is narrowed to byte and used as the device ID for the
                    // lookup.
                    NodeEx node = LookForDev(_currentClient.SvrIP, devType, (byte)me.Value);
                    if (node != null)
                    {
                        advTree1.SelectedNode = node;
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Clicking a view panel gives it focus so that it receives keyboard input.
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
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Switching tabs re-evaluates which panel is visible.
        /// </summary>
        private void tabControlDevTree_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            try
            {
                RefreshCurrOrHistory();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// After each branch, exactly one of the current, history and pief panels is visible. The
        /// current tab shows the cell window in the pief panel only when a cell window exists and
        /// the selected node is a server; otherwise it shows the current panel. The history tab
        /// works out a device type and loads the history windows.
        /// </summary>
        private void RefreshCurrOrHistory()
        {
            if (tabItemCurr.IsSelected)
            {
                // The cell window is refreshed with true before it is shown, so it does not
                // display stale data.
                if (_miniCellWnd != null || _MiniCellPlusWnd != null)
                {
                    if (_currNode != null && _currNode.NodeType == NodeEx.type.server)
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
                        return;
                    }
                }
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
            else
            {
                // The device type defaults to channel. Device and deviceType nodes supply their
                // own type, and a fixture node takes the cell window's type.
                DevType.type devType = DevType.type.channel;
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
                        // For a server node, only the first non-null child decides the type,
                        // because every branch breaks. Example: a server whose first child is a
                        // fixture uses the cell window's device type.
                        foreach (NodeEx node in _currNode.Nodes)
                        {
                            if (node != null)
                            {
                                if (node.NodeType == NodeEx.type.device)
                                {
                                    devType = node.DeviceType;
                                    break;
                                }
                                else if (node.NodeType == NodeEx.type.fixture)
                                {
                                    if (_miniCellWnd != null)
                                    {
                                        devType = _miniCellWnd.DeviceType;
                                    }
                                    else if (_MiniCellPlusWnd != null)
                                    {
                                        devType = _MiniCellPlusWnd.DeviceType;
                                    }
                                    break;
                                }
                                else if (node.NodeType == NodeEx.type.deviceType)
                                {
                                    devType = node.DeviceType;
                                    break;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                // Creates the history windows if needed before _hisCndWnd and _hisResultWnd are
                // used below.
                InitHisWnd();

                _hisCndWnd.Refresh(_currentClient, devType);

                _hisCndWnd.InitSeriplist(_dicClient, _sysConfig.sysSet.StartModee);

                _hisResultWnd.SetServerShow(_sysConfig.sysSet.StartModee);
                
                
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

        /// <summary>
        /// Menu handlers from here on each call their On... method and log any exception instead of
        /// letting it propagate.
        /// </summary>
        private void StripMenuItemAddSvr_Click(object sender, EventArgs e)
        {
            try
            {
                OnAddSvr();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemDelSvr_Click(object sender, EventArgs e)
        {
            try
            {
                OnDelSvr();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemDevManager_Click(object sender, EventArgs e)
        {
            try
            {
                OnDevManager();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemDevManager_Click {0}", ex.ToString()));
            }
        }

        private void MenuItemSvrConfig_Click(object sender, EventArgs e)
        {
            try
            {
               // Opens the server config dialog modally with the current client and the shared
               // config.
               BTS.DevTree.SvrConfig fm = new BTS.DevTree.SvrConfig(_currentClient, _sysConfig);
                fm.ShowDialog();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemDevManager_Click {0}", ex.ToString()));
            }
        }

        private void StripMenuItemDelOfflineDev_Click(object sender, EventArgs e)
        {
            try
            {
                OnDelOfflineDev_Click();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemAddCombMap_Click(object sender, EventArgs e)
        {
            try
            {
                OnAddCombMap_Click();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void MenuItemModifyCombMap_Click(object sender, EventArgs e)
        {
            try
            {
                OnModifyCombMap_Click();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemDelAllOfflineDev_Click(object sender, EventArgs e)
        {
            try
            {
                OnDelAllOfflineDev_Click();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Only server and device nodes can be edited. A confirmed edit updates the node and stores
        /// the remark. Server remarks are keyed by server IP. Device remarks are keyed "&lt;server
        /// IP&gt;_&lt;device type&gt;_&lt;device ID&gt;" and are also sent to the server through
        /// the current client. Both are saved to disk at once.
        /// </summary>
        private void MenuItemModifyRemark_Click(object sender, EventArgs e)
        {
            try
            {
                if (_currNode != null)
                {
                    if (_currNode.NodeType == NodeEx.type.server || _currNode.NodeType == NodeEx.type.device)
                    {
                        DevTree.ModifyRemark fm = new BTS.DevTree.ModifyRemark();
                        fm.Remark = _currNode.Remark;
                        if (fm.ShowDialog() == DialogResult.OK)
                        {
                            _currNode.Remark = fm.Remark;
                            _currNode.Refresh();
                            if (_currNode.NodeType == NodeEx.type.server)
                            {
                                _sysConfig.DicSvrRemark[_currNode.SvrIP] = fm.Remark;
                            }
                            else
                            {
                                // The key joins the server IP, the device type enum name and the
                                // device ID with underscores, so the same device under another
                                // server gets a separate entry.
                                string info = string.Format("{0}_{1}_{2}", _currNode.SvrIP, _currNode.DeviceType, _currNode.DevID);
                                _sysConfig.DicDevRemark[info] = fm.Remark;
                                _currentClient.SendSetDevInfo(_currNode.DeviceType, _currNode.DevID, fm.Remark);
                            }
                            SaveConfig();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemUpdateZwjAll_Click(object sender, EventArgs e)
        {
            try
            {
                OnUpdateZwjAll_Click();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemUpdateZwj3X_Click(object sender, EventArgs e)
        {
            try
            {
                OnUpdateZwj3X_Click();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemRestoreZwjStatus_Click(object sender, EventArgs e)
        {
            try
            {
                OnRestoreZwjStatus_Click();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemRestartZwj_Click(object sender, EventArgs e)
        {
            try
            {
                OnRestartZwj_Click();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemUpdateXwjAll_Click(object sender, EventArgs e)
        {
            try
            {
                OnUpdateXwjAll_Click();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemViewZwjXwj_Click(object sender, EventArgs e)
        {
            try
            {
                OnViewZwjXwj_Click();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemClearAlarm_Click(object sender, EventArgs e)
        {
            try
            {
                OnClearAlarm_Click();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void StripMenuItemVersion_Click(object sender, EventArgs e)
        {
            try
            {
                OnVersion_Click();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The CancelEventArgs is passed on so the delegated method can cancel the menu before it
        /// opens.
        /// </summary>
        private void contextMenuStripDevTree_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                OnContextMenuStripDevTreeOpening(e);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void contextMenuStripCombMap_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                OnOpeningCombMap(e);
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
