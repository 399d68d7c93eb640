/*
 * Part of the AutoLine class that links the line controller to an Omron PLC, the calibration
 * component and two web services. RunPLCThread connects over FINS TCP and polls once a second.
 * Each cycle reads 103 words from the DM area into the DicPlcStatus of the fixture at index 0 of
 * _listFistureStatus, and logs a readable status line whenever the values change. A heartbeat
 * thread writes to the PLC through WritePLCData, and the shared syncLockPLC lock keeps its writes
 * apart from the reads. The location, put-tray and DCR-completed methods read that same
 * dictionary, call the services and set success flags on the FixtureStatus they receive.
 * PreExportPriority, the calibration wrappers and GetAlarmChannel are independent helpers in the
 * same class.
 */
using System;
using System.Text;
using System.Threading;

using Common;
using CommonMySql;
using AutoLine.WebReference_wuliu;
using NwCali;
using NwCali.BaseManager;
using System.Collections.Generic;
using NwCali.ClientConn;
using static AutoLine.AutoLine;
using Common.Helper;
using AutoLine.WebReference_HX4DCR;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 生产工单

        /// <summary>
        /// 检查夹具能否按预处理出盘时间出盘
        /// </summary>
        /// <param name="fix">参与出盘操作的夹具</param>
        /// <param name="nThreadCnt">独立通道数量</param>
        /// <returns>能否出盘</returns>
        public bool PreExportPriority(FixtureStatus fix, int nThreadCnt)
        {
            try
            {
                //获取预处理出盘时backlog
                List<Tuple<DateTime, int>> listPreBacklog = new List<Tuple<DateTime, int>>();

                //加入要出盘的夹具所有通道的backlog
                foreach (FixtureStatus f in _listFistureStatus)
                {
                    // A fixture is a candidate only if it is in PretestExport progress, is not in
                    // debug mode and is not shielded. The fixture being checked must pass these
                    // tests too, or it can never be found in the list.
                    if ((FixtureStatus.Progress.PretestExport == f.Progres && f.Modee != FixtureStatus.Mode.debug) && !IsShieldFix(f))
                    {
                        // An unset PretestExportTime (DateTime.MinValue) falls back to
                        // BeginPreExportTime as the sort key, so such a fixture is not forced to
                        // the front by the minimum date.
                        if (f.PretestExportTime == DateTime.MinValue)
                        {
                            listPreBacklog.Add(new Tuple<DateTime, int>(f.BeginPreExportTime, f.FixtureID));
                        }
                        else
                        {
                            listPreBacklog.Add(new Tuple<DateTime, int>(f.PretestExportTime, f.FixtureID));
                        }
                    }
                }

                //按照backlog升序
                listPreBacklog.Sort();

                //前x个backlog要出盘
                for (int i = 0; i < Math.Min(listPreBacklog.Count, nThreadCnt); i++)
                {
                    // Tuples sort by time first and then by fixture ID, so equal times favour the
                    // lower ID. Example: fixture 5 at 10:02, fixture 3 at 10:00 and fixture 7 at
                    // 10:00, with nThreadCnt 2. These sort as (10:00,3), (10:00,7), (10:02,5), so
                    // fixtures 3 and 7 get true and fixture 5 gets false.
                    if (fix.FixtureID == listPreBacklog[i].Item2)
                    {
                        return true;
                    }
                }

                // Reached when the fixture is not among the first nThreadCnt entries. This
                // includes an empty list and an nThreadCnt of zero or less.
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // Any exception is logged and treated as "may not export".
                return false;
            }
        }

        #endregion

        #region 校准接口

        /// <summary>
        /// Public event for outside subscribers. No method in this part of the class raises it.
        /// </summary>
        public event NotifyShowCaliWindow ShowCaliWindow;

        /// <summary>
        /// Creates the calibration component once, and only when the configured start mode passes
        /// SystemSet.IsWX. A later call with _nwcali already set does nothing.
        /// </summary>
        public void InitCali()
        {
            try
            {
                if (SystemSet.IsWX(_sysConfig.sysSet.StartModee))
                {
                    if (_nwcali == null)
                    {
                        _nwcali = new NwCali.NwCali();

                        // Waits 500 ms after construction and then subscribes. InitCaliEvent needs
                        // _nwcali to be non-null, so it must run after the assignment above.
                        Thread.Sleep(500);
                        InitCaliEvent();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("InitCali " + ex.ToString());
            }
        }

        /// <summary>
        /// Does nothing when InitCali has not created the component, for example in a start mode
        /// where IsWX is false.
        /// </summary>
        public void ShowCaliWin()
        {
            try
            {
                if (_nwcali != null)
                {
                    _nwcali.ShowWin();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ShowCaliWin " + ex.ToString());
            }
        }

        /// <summary>
        /// Attaches the four calibration callbacks to _nwcali. The bSetCaliEvent flag stops a
        /// repeat call from adding a second copy of each handler.
        /// </summary>
        private void InitCaliEvent()
        {
            try
            {
                if (!bSetCaliEvent)
                {
                    // The flag is set before subscribing. If a subscription throws, the catch logs
                    // it and later calls will not try again.
                    bSetCaliEvent = true;
                    _nwcali.CaliStatusTips += new NwCali.NwCali.NotifyCaliInfomat(CaliStatus);
                    //这个是旧的校准接口完整流程结束，新的各个功能接口，自己有主动结束音频提示。
                    _nwcali.CaliStatusResult += new NwCali.NwCali.NotifyCaliResult(CaliResult);
                    _nwcali.CaliFilePath += new NwCali.NwCali.NotifyCaliFilePath(CaliFilePathRec);
                    _nwcali.CaliStatusFinish += new NwCali.NwCali.NotifyCaliFinish(CaliFinish);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("InitCaliEvent" + ex.ToString());
            }
        }

        /// <summary>
        /// Only clears the flag; handlers already attached stay attached. A later InitCaliEvent on
        /// the same _nwcali instance therefore subscribes a second set.
        /// </summary>
        private void ResetCaliEvent()
        {
            bSetCaliEvent = false;
        }

        /// <summary>
        /// 结束校准窗体
        /// </summary>
        public void FreeCaliProcess()
        {
            try
            {
                if (_nwcali != null)
                {
                    // Delegates the shutdown of the calibration window to the component. Without a
                    // component it is skipped silently.
                    _nwcali.FreeCali();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("FreeCaliProcess" + ex.ToString());
            }
        }
        /// <summary>
        /// 检查夹具所属的中位机，当前是否发送了校准，不管校准有没有完成，只要发送了，那就不允许
        /// </summary>
        public bool CheckCanStartCali(int fixtureID, ref string str)
        {
            // Returns true when calibration may start. When it returns false, str holds the reason
            // text for the caller to show.
            try
            {
                //首先获取夹具所属的中位机IP
                string strIP;
                strIP = GetWXDevIP(fixtureID);
                // A fixture with no mid-level device IP cannot clash with another fixture, so it
                // is allowed straight away without the info tip.
                if (string.IsNullOrWhiteSpace(strIP))
                {
                    //不存在该夹具IP，那么可以发
                    return true;
                }
                // Without a calibration component there are no tasks to check, so the fixture is
                // allowed.
                if (_nwcali != null)
                {
                    // Any fixture list registered for this IP means a calibration was already sent
                    // to that device, finished or not, and entry is refused.
                    List<int> listfix = Singleton<CaliTaskManager>.Ins.FindFixListByMidIP(strIP);
                    if (listfix != null && listfix.Count > 0)
                    {
                        //证明该中位机状态有变化，已经发送过，那么直接报警
                        string strF = string.Empty;
                        foreach (var item in listfix)
                        {
                            // Builds the ID list with a trailing comma. For fixtures 3 and 4 the
                            // message shows "3,4,".
                            strF += item.ToString() + ",";
                        }
                        str = string.Format("夹具{0}所在中位机{1}已启动校准，对应夹具号：{2}，暂时不允许入盘", fixtureID, strIP, strF);
                        return false;
                    }
                }
                // Only the allowed path with a known IP sends this info tip.
                SendTip(fixtureID, Leaver.INFO, string.Format("夹具所在中位机{0} 判断可以入盘", strIP));

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("CheckCanStartCali" + ex.ToString());
                // On an exception str is left as it was and entry is refused.
                return false;
            }
        }
        /// <summary>
        /// Removes any calibration task still registered for the fixture. It then reports this
        /// through the same CaliResult callback the component uses, with a false result.
        /// </summary>
        private void CheckNeedClearCaliTask(int fixtureID)
        {
            try
            {
                if (_nwcali == null)
                {
                    return;
                }
                CaliDevComposition comp = Singleton<CaliTaskManager>.Ins.FindCompByFix(fixtureID);
                if (comp != null)
                {
                    _nwcali.FreeATask(comp);
                    // The result is passed as false even though the message says the power
                    // calibration is done, so any handler keyed on failure will run.
                    CaliResult(false, "电源校准已经完成，客户端自动删除未完成的校准任务", fixtureID);

                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("CheckNeedClearCaliTask" + ex.ToString());
            }
        }
        #endregion

        #region PLC条码扫描模块

        /// <summary>
        /// Starts the polling thread only when none is running. A background thread does not keep
        /// the process alive. If RunPLCThread ends after an exception, calling this again starts a
        /// new thread.
        /// </summary>
        public void InitPLCThread()
        {
            try
            {
                //创建线程
                if (_threadPLC == null || !_threadPLC.IsAlive)
                {
                    _threadPLC = new Thread(new ThreadStart(RunPLCThread));
                    _threadPLC.IsBackground = true;
                    _threadPLC.Start();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("InitPLCThread: {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 处理PLC消息线程
        /// </summary>
        private void RunPLCThread()
        {
            // The outer try covers the whole loop. Any exception that escapes the inner handlers,
            // such as an empty fixture list, ends this thread after logging.
            try
            {
                LogFile.LogHit("Start PLC thread");

                string ip = _config.PLCIP;
                short port = (short)_config.PLCPort;
                _plcClient = new OmronFinsTCP.Net.EtherNetPLC();

                try
                {
                    // A nonzero return from Link counts as a failed connection. The loop below
                    // still starts and keeps retrying through the IsTcpConnect check.
                    if (_plcClient.Link(ip, port, 1000) != 0)
                    {
                        //PLC通信监测措施
                        SendTip(0, Leaver.ERROR, string.Format(Common.Resource.Resource.PLCFailToConnect));
                    }
                    else
                    {
                        //PLC通信监测措施
                        SendTip(0, Leaver.INFO, string.Format(Common.Resource.Resource.PLCConnectionSucceeded));
                        // The heartbeat starts only after a successful link, so its writes go to a
                        // connected client.
                        InitHeartBeatThread();
                    }
                }
                catch (Exception ex)
                {
                    // A throwing first connect is reported the same way as a refused one, and the
                    // loop retries.
                    SendTip(0, Leaver.ERROR, string.Format(Common.Resource.Resource.PLCFailToConnect));
                }

                short[] msg = null;
                // Polls once per second and never exits normally.
                while (true)
                {
                    Thread.Sleep(1000);
                    // The PLC online flag and the decoded PLC words are kept on the first fixture
                    // only. All other readers of the PLC state use this same entry.
                    FixtureStatus fix = _listFistureStatus[0];                    

                    if (!_plcClient.IsTcpConnect)
                    {
                        try
                        {
                            // The fixture is marked offline before reconnecting, so this cycle
                            // skips the read whatever the reconnect result.
                            fix.PLCOnline = false;
                            SendTip(0, Leaver.ERROR, string.Format(Common.Resource.Resource.PLCConnectionDisconnectedAttemptToReconnect));

                            ip = _config.PLCIP;
                            port = (short)_config.PLCPort;
                            // A fresh client object is made for each attempt, and the new
                            // reference replaces the old one used by the heartbeat writes.
                            _plcClient = new OmronFinsTCP.Net.EtherNetPLC();

                            if (_plcClient.Link(ip, port, 1000) != 0)
                            {
                                //PLC通信监测措施
                                SendTip(0, Leaver.ERROR, string.Format(Common.Resource.Resource.PLCFailToConnect));
                            }
                            else
                            {
                                SendTip(0, Leaver.INFO, string.Format(Common.Resource.Resource.PLCConnectionSucceeded));
                                // Restarts the heartbeat so it writes through the new connection.
                                InitHeartBeatThread();
                            }
                        }
                        catch (Exception ex)
                        {
                            LogFile.LogErr(string.Format("PLC连接失败: {0}", ex.ToString()));
                        }
                    }
                    else
                    {
                        fix.PLCOnline = true;
                    }

                    // After a successful reconnect PLCOnline is still false for this cycle, so the
                    // first read happens one second later.
                    if (fix.PLCOnline)
                    {
                        // Same lock as WritePLCData, so a heartbeat write can never interleave
                        // with this read on the shared client.
                        lock (syncLockPLC)
                        {
                            // Reads 103 words from DM1000, so msg[i] is DM(1000+i). For example,
                            // msg[13] is DM1013 and msg[100] is DM1100, the same addresses
                            // WritePLCData writes.
                            if (_plcClient.ReadWords(OmronFinsTCP.Net.PlcMemory.DM, 1000, 103, out msg) != 0)
                            {
                                LogFile.LogHit(Common.Resource.Resource.PLCReadFailure);
                                // A failed read clears the dictionary, so status checks elsewhere
                                // find no keys until the next good read.
                                UpdatePLCStatus(msg, false);
                            }
                            else
                            {
                                // The compare runs before the update, so it checks against the
                                // previous cycle. After a clear the dictionary is empty, the
                                // compare returns false and the full status is logged once.
                                if (!JudgPLCStatus(fix, msg))
                                {
                                    //检测到PLC状态发生变化时打印
                                    OutPutPlcStatus(msg);
                                }

                                //记录PLC各点位状态
                                UpdatePLCStatus(msg, true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunPLCThread:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Copies fixed word positions of a good 103-word read into DicPlcStatus keys, 17 in all,
        /// including HeartBeat from msg[13]. A failed read or a wrong length empties the
        /// dictionary.
        /// </summary>
        public void UpdatePLCStatus(short[] msg, bool bReadSucess)
        {
            try
            {
                FixtureStatus fix = _listFistureStatus[0];

                if (bReadSucess)
                {
                    // Requires exactly 103 words. Indexes 100 to 102 are used, so a shorter array
                    // would also fail on those indexes.
                    if (msg.Length == 103)
                    {
                        //状态
                        fix.DicPlcStatus[PlcStatus.type.tiaoshi_PlcStatus] = msg[0];//复制三
                        // msg[100] is DM1100, the address WritePLCData uses for
                        // tiaoshi_PlcStatus2, so a value written there shows up here on the next
                        // poll.
                        fix.DicPlcStatus[PlcStatus.type.tiaoshi_PlcStatus2] = msg[100];//复制三
                        //模式
                        fix.DicPlcStatus[PlcStatus.type.IsHaveScanCodeRequest] = msg[1];
                        fix.DicPlcStatus[PlcStatus.type.Patternpush2] = msg[8];
                        //报警
                        fix.DicPlcStatus[PlcStatus.type.tiaoshi_Alarmstatus] = msg[2];
                        //托盘
                        fix.DicPlcStatus[PlcStatus.type.devicestatus1_last] = msg[9];
                        fix.DicPlcStatus[PlcStatus.type.TrayRequestStatus] = msg[10];
                        fix.DicPlcStatus[PlcStatus.type.Uppercleaning] = msg[11];
                        // msg[101] is DM1101, the address WritePLCData uses for TrayStatus.
                        fix.DicPlcStatus[PlcStatus.type.TrayStatus] = msg[101];
                        //完成状态
                        fix.DicPlcStatus[PlcStatus.type.CompleteStatus] = msg[12];
                        fix.DicPlcStatus[PlcStatus.type.CompleteStatus_debug] = msg[102];
                        //设备状态信息
                        fix.DicPlcStatus[PlcStatus.type.Trayuse] = msg[7];
                        fix.DicPlcStatus[PlcStatus.type.tiaoshi_Channel1stationStatus] = msg[3];
                        fix.DicPlcStatus[PlcStatus.type.tiaoshi_Channel2stationStatus] = msg[4];
                        fix.DicPlcStatus[PlcStatus.type.tiaoshi_Channel3stationStatus] = msg[5];
                        fix.DicPlcStatus[PlcStatus.type.tiaoshi_Channel4stationStatus] = msg[6];
                        
                        //心跳
                        fix.DicPlcStatus[PlcStatus.type.HeartBeat] = msg[13];
                    }
                    else
                    {
                        // A wrong length is logged and treated as invalid data. Keys disappear and
                        // the put-tray methods report a PLC tray status error.
                        LogFile.LogHit("PLC数据读取长度错误");
                        //无效数据->
                        fix.DicPlcStatus.Clear();
                    }
                }
                else
                {
                    //无效数据->清空
                    fix.DicPlcStatus.Clear();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("UpdatePLCStatus:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Returns true only when all 16 compared fields equal the new words. HeartBeat (msg[13])
        /// is not compared, so a change there alone does not log the status.
        /// </summary>
        private bool JudgPLCStatus(FixtureStatus status, short[] msg)
        {
            // An empty dictionary means no previous state, and that counts as "changed".
            if (status.DicPlcStatus != null && status.DicPlcStatus.Count == 0)
            {
                return false;
            }

            // The indexers below throw KeyNotFoundException if a key is missing. The empty check
            // above covers the cleared case, and UpdatePLCStatus fills all keys together.
            if (status.DicPlcStatus[PlcStatus.type.tiaoshi_PlcStatus] != msg[0])//复制三
            {
                return false;
            }
            if (status.DicPlcStatus[PlcStatus.type.tiaoshi_PlcStatus2] != msg[100])//复制三
            {
                return false;
            }
            if (status.DicPlcStatus[PlcStatus.type.IsHaveScanCodeRequest] != msg[1])
            {
                return false;
            }
            if (status.DicPlcStatus[PlcStatus.type.Patternpush2] != msg[8])
            {
                return false;
            }
            if (status.DicPlcStatus[PlcStatus.type.tiaoshi_Alarmstatus] != msg[2])
            {
                return false;
            }
            if (status.DicPlcStatus[PlcStatus.type.devicestatus1_last] != msg[9])
            {
                return false;
            }
            if (status.DicPlcStatus[PlcStatus.type.TrayRequestStatus] != msg[10])
            {
                return false;
            }
            if (status.DicPlcStatus[PlcStatus.type.Uppercleaning] != msg[11])
            {
                return false;
            }
            if (status.DicPlcStatus[PlcStatus.type.TrayStatus] != msg[101])
            {
                return false;
            }
            if (status.DicPlcStatus[PlcStatus.type.CompleteStatus] != msg[12])
            {
                return false;
            }
            if (status.DicPlcStatus[PlcStatus.type.CompleteStatus_debug] != msg[102])
            {
                return false;
            }
            if (status.DicPlcStatus[PlcStatus.type.Trayuse] != msg[7])
            {
                return false;
            }
            if (status.DicPlcStatus[PlcStatus.type.tiaoshi_Channel1stationStatus] != msg[3])
            {
                return false;
            }
            if (status.DicPlcStatus[PlcStatus.type.tiaoshi_Channel2stationStatus] != msg[4])
            {
                return false;
            }
            if (status.DicPlcStatus[PlcStatus.type.tiaoshi_Channel3stationStatus] != msg[5])
            {
                return false;
            }
            if (status.DicPlcStatus[PlcStatus.type.tiaoshi_Channel4stationStatus] != msg[6])
            {
                return false;
            }


            
            return true;
        }
        
        /// <summary>
        /// Turns one PLC word into a short text ending in a space. Codes outside a type's listed
        /// values give an empty string and simply drop out of the log line. Example: Patternpush2
        /// with 3 gives the Automatic resource text, and channel types print the raw number, such
        /// as "通道1电芯号7 " for 7.
        /// </summary>
        private string GetPlcStatus(PlcStatus.type plcType, short msg)
        {
            string strHex = string.Empty;
            try
            {
                switch (plcType)
                {
                    case PlcStatus.type.tiaoshi_PlcStatus://复制三
                        switch (msg)
                        {
                            case 0: strHex = Common.Resource.Resource.Trayscancode + Common.Resource.Resource.NoRequest + " "; break;
                            case 1: strHex = Common.Resource.Resource.Trayscancode + Common.Resource.Resource.HaveRequest + " "; break;
                            default: break;
                        }
                        break;
                    case PlcStatus.type.tiaoshi_PlcStatus2://复制三
                        switch (msg)
                        {
                            case 0: strHex = Common.Resource.Resource.Nix + " "; break;
                            case 1: strHex = "扫码OK "; break;
                            case 2: strHex = "多次扫码NG "; break;
                            default: break;
                        }
                        break;
                    case PlcStatus.type.IsHaveScanCodeRequest:
                        switch (msg)
                        {
                            case 0: strHex = Common.Resource.Resource.NoRequest + " "; break;
                            case 1: strHex = Common.Resource.Resource.HaveRequest + " "; break;
                            default: break;
                        }
                        break;  
                    case PlcStatus.type.Patternpush2:
                        switch (msg)
                        {
                            case 0: strHex = Common.Resource.Resource.Nix + " "; break;
                            case 1: strHex = Common.Resource.Resource.Manual + " "; break;
                            case 2: strHex = Common.Resource.Resource.Reset + " "; break;
                            case 3: strHex = Common.Resource.Resource.Automatic + " "; break;
                            case 4: strHex = Common.Resource.Resource.AlarmStatus + " "; break;
                            case 5: strHex = Common.Resource.Resource.WaitingMaterial + " "; break;
                            default: break;
                        }
                        break;
                    case PlcStatus.type.CompleteStatus:
                        switch (msg)
                        {
                            case 0: strHex = Common.Resource.Resource.Nix + " "; break;
                            case 1: strHex = Common.Resource.Resource.CylSensorAlarm + " "; break;
                            case 2: strHex = Common.Resource.Resource.servoAxisAlarm + " "; break;
                            case 3: strHex = Common.Resource.Resource.SecDoorAlarm + " "; break;
                            case 4: strHex = Common.Resource.Resource.MotFlowAlarm + " "; break;
                            case 5: strHex = Common.Resource.Resource.Emergstopalarm + " "; break;
                            default: break;
                        }
                        break;
                    case PlcStatus.type.tiaoshi_Alarmstatus:
                        switch (msg)
                        {
                            case 0: strHex = Common.Resource.Resource.Nix + " "; break;
                            case 1: strHex = "A款托盘(3*8) "; break;
                            case 2: strHex = "B款托盘(2*8) "; break;
                            case 3: strHex = "C款托盘(2*10) "; break;
                            case 4: strHex = "D款托盘(2*12) "; break;
                            default: break;
                        }
                        break;
                    case PlcStatus.type.Trayuse:
                        switch (msg)
                        {
                            case 0: strHex = "非最后一列 "; break;
                            case 1: strHex = "最后一列 "; break;
                            default: break;
                        }
                        break;
                    case PlcStatus.type.devicestatus1_last:
                        switch (msg)
                        {
                            case 0: strHex = Common.Resource.Resource.NoTray + " "; break;
                            case 1: strHex = Common.Resource.Resource.RollerHasTray + " "; break;
                            case 2: strHex = Common.Resource.Resource.TrayPosComplete + " "; break;
                            default: break;
                        }
                        break;
                    case PlcStatus.type.TrayRequestStatus:
                        switch (msg)
                        {
                            case 0: strHex = Common.Resource.Resource.stop + " "; break;
                            case 1: strHex = Common.Resource.Resource.Forward + " "; break;
                            case 2: strHex = Common.Resource.Resource.Reverse + " "; break;
                            default: break;
                        }
                        break;
                    case PlcStatus.type.Uppercleaning:
                        switch (msg)
                        {
                            case 0: strHex = Common.Resource.Resource.stop + " "; break;
                            case 1: strHex = "托盘进库 "; break;
                            case 2: strHex = "托盘就绪 "; break;
                            case 3: strHex = "托盘扫码 "; break;
                            case 4: strHex = "托盘定位 "; break;
                            case 5: strHex = "放电测试 "; break;
                            case 6: strHex = "托盘出库 "; break;
                            default: break;
                        }
                        break;
                    case PlcStatus.type.TrayStatus:
                        switch (msg)
                        {
                            case 0: strHex = Common.Resource.Resource.Unfinished + " "; break;
                            case 1: strHex = Common.Resource.Resource.finish + " "; break;
                            default: break;
                        }
                        break;
                    case PlcStatus.type.CompleteStatus_debug:
                        switch (msg)
                        {
                            case 0: strHex = Common.Resource.Resource.Nix + " "; break;
                            case 1: strHex = Common.Resource.Resource.HaveRequest + " "; break;
                            case 2: strHex = Common.Resource.Resource.NoRequest + " "; break;
                            default: break;
                        }
                        break;
                    case PlcStatus.type.tiaoshi_Channel1stationStatus:
                        strHex = string.Format("通道1电芯号{0} ", msg); break;
                    case PlcStatus.type.tiaoshi_Channel2stationStatus:
                        strHex = string.Format("通道2电芯号{0} ", msg); break;
                    case PlcStatus.type.tiaoshi_Channel3stationStatus:
                        strHex = string.Format("通道3电芯号{0} ", msg); break;
                    case PlcStatus.type.tiaoshi_Channel4stationStatus:
                        strHex = string.Format("通道4电芯号{0} ", msg); break;
                    default:
                        break;
                }
                // The catch also returns strHex, which holds whatever was assigned before the
                // exception.
                return strHex;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetPlcStatus:{0}", ex.ToString()));
                return strHex;
            }
        }

        /// <summary>
        /// Builds one line from all 16 compared fields, in the same order JudgPLCStatus checks
        /// them. It sends the line as an info tip under fixture number 1 with a "device 1" prefix.
        /// </summary>
        private void OutPutPlcStatus(short[] msg)
        {
            string strTemp = string.Empty;
            strTemp += GetPlcStatus(PlcStatus.type.tiaoshi_PlcStatus, msg[0]);//复制三
            strTemp += GetPlcStatus(PlcStatus.type.tiaoshi_PlcStatus2, msg[100]);
            strTemp += GetPlcStatus(PlcStatus.type.IsHaveScanCodeRequest, msg[1]);
            strTemp += GetPlcStatus(PlcStatus.type.Patternpush2, msg[8]);
            strTemp += GetPlcStatus(PlcStatus.type.tiaoshi_Alarmstatus, msg[2]);
            strTemp += GetPlcStatus(PlcStatus.type.devicestatus1_last, msg[9]);
            strTemp += GetPlcStatus(PlcStatus.type.TrayRequestStatus, msg[10]);
            strTemp += GetPlcStatus(PlcStatus.type.Uppercleaning, msg[11]);
            strTemp += GetPlcStatus(PlcStatus.type.TrayStatus, msg[101]);
            strTemp += GetPlcStatus(PlcStatus.type.CompleteStatus, msg[12]);
            strTemp += GetPlcStatus(PlcStatus.type.CompleteStatus_debug, msg[102]);
            strTemp += GetPlcStatus(PlcStatus.type.Trayuse, msg[7]);
            strTemp += GetPlcStatus(PlcStatus.type.tiaoshi_Channel1stationStatus, msg[3]);
            strTemp += GetPlcStatus(PlcStatus.type.tiaoshi_Channel2stationStatus, msg[4]);
            strTemp += GetPlcStatus(PlcStatus.type.tiaoshi_Channel3stationStatus, msg[5]);
            strTemp += GetPlcStatus(PlcStatus.type.tiaoshi_Channel4stationStatus, msg[6]);
            SendTip(1, Leaver.INFO, Common.Resource.Resource.device+" 1 "+strTemp);            
        }

        /// <summary>
        /// Maps a status type to its DM address: 1000, 1001, 1100, 1013 or 1101. These match read
        /// positions 0, 1, 100, 13 and 101. Any other type writes nothing and still returns true.
        /// </summary>
        private bool WritePLCData(PlcStatus.type type, byte data)
        {
            try
            {
                // Shares syncLockPLC with the polling read, so only one FINS request uses
                // _plcClient at a time.
                lock (syncLockPLC)
                {
                    if (type == PlcStatus.type.tiaoshi_PlcStatus)
                    {
                        //model
                        if (_plcClient.WriteWord(OmronFinsTCP.Net.PlcMemory.DM, 1000, data) != 0)
                        {
                            return false;
                        }
                    }
                    else if (type == PlcStatus.type.IsHaveScanCodeRequest)
                    {
                        if (_plcClient.WriteWord(OmronFinsTCP.Net.PlcMemory.DM, 1001, data) != 0)
                        {
                            return false;
                        }
                    }
                    else if (type == PlcStatus.type.tiaoshi_PlcStatus2)
                    {
                        //codestatus
                        if (_plcClient.WriteWord(OmronFinsTCP.Net.PlcMemory.DM, 1100, data) != 0)
                        {
                            return false;
                        }
                    }
                    else if (type == PlcStatus.type.HeartBeat)
                    {
                        if (_plcClient.WriteWord(OmronFinsTCP.Net.PlcMemory.DM, 1013, data) != 0)
                        {
                            return false;
                        }
                    }
                    else if (type == PlcStatus.type.TrayStatus)
                    {

                        if (_plcClient.WriteWord(OmronFinsTCP.Net.PlcMemory.DM, 1101, data) != 0)
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("WritePLCData:{0}", ex.ToString()));
                return false;
            }

            // Reached after a successful write or when the type matched none of the branches.
            return true;
        }

        /// <summary>
        /// Formats each word as lowercase hex of at least two digits, each followed by a space. For
        /// {10, 255} it gives "0a ff ". A negative short prints its 16-bit pattern, so -1 gives
        /// "ffff". A null array is caught and yields "".
        /// </summary>
        public string ShortToHex(short[] shortArray)
        {
            try
            {
                StringBuilder strBuilder = new StringBuilder();
                for (int i = 0; i < shortArray.Length; i++)
                {
                    strBuilder.Append(shortArray[i].ToString("x2") + " ");
                }
                return strBuilder.ToString();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return "";
            }
        }

        #endregion

        #region 心跳线程

        /// <summary>
        /// Called after each successful PLC link. A running heartbeat is aborted and replaced, so
        /// only one writer is left.
        /// </summary>
        private void InitHeartBeatThread()
        {
            if (_threadHeartBeatThread == null || !_threadHeartBeatThread.IsAlive)
            {
                _threadHeartBeatThread = new Thread(new ThreadStart(RunHeartBeatThread));
                // RefreshLanguage runs before every start, in both branches.
                RefreshLanguage();
                _threadHeartBeatThread.IsBackground = true;
                _threadHeartBeatThread.Start();
                return;
            }
            else
            {
                // Abort raises ThreadAbortException inside RunHeartBeatThread, and its catch logs
                // it before the thread ends.
                _threadHeartBeatThread.Abort();
                _threadHeartBeatThread = new Thread(new ThreadStart(RunHeartBeatThread));
                RefreshLanguage();
                _threadHeartBeatThread.IsBackground = true;
                _threadHeartBeatThread.Start();
            }
        }

        /// <summary>
        /// Writes 1 to the heartbeat word (DM1013) every second through the locked write. The
        /// return value is ignored, so failed writes during a disconnect leave no trace here.
        /// </summary>
        private void RunHeartBeatThread()
        {
            try
            {
                LogFile.LogHit(Common.Resource.Resource.start + Common.Resource.Resource.heartBeat);
                while (true)
                {
                    Thread.Sleep(1000);
                    WritePLCData(PlcStatus.type.HeartBeat, 1);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunHeartBeatThread: {0}", ex.ToString()));
            }
        }

        #endregion

        #region 收货线程
        /// <summary>
        /// Takes an object so it fits a ParameterizedThreadStart. A non-FixtureStatus argument
        /// becomes null and fails on the first member access, which the catch logs.
        /// </summary>
        private void RunLocInfoQuery(object fixStatus)
        {
            try
            {
                FixtureStatus fix = fixStatus as FixtureStatus;

                LocationRequestInfo request = new LocationRequestInfo();

                WebReference_wuliu.LocationInfo info = new WebReference_wuliu.LocationInfo();

                if (Config.DictFixtureLocation.ContainsKey(fix.FixtureID))
                {
                    // Uses the configured request object itself rather than a copy. Whatever
                    // QueryLocationInfo does to it affects the configuration entry.
                    request = Config.DictFixtureLocation[fix.FixtureID];

                    if (QueryLocationInfo(fix.FixtureID, request, ref info))
                    {
                        //记录状态
                        string str = string.Format(
                            Common.Resource.ResourceN.RunProgressNLogDPT1,
                            info.EachLocationInfo[0].Zone, info.EachLocationInfo[0].row, info.EachLocationInfo[0].col, info.EachLocationInfo[0].layerNo,
                            info.EachLocationInfo[0].LocationFlag, info.EachLocationInfo[0].LocationState);
                        // Only the first EachLocationInfo entry is logged and checked. An empty
                        // array throws and ends up in the catch.
                        LogDplHit(fix.FixtureID, Leaver.INFO, str);

                        // The answer must describe the same zone, row, column and layer that were
                        // asked for before its flags are trusted.
                        if (info.EachLocationInfo[0].Zone == request.Zone &&
                            info.EachLocationInfo[0].row == request.RowNo &&
                            info.EachLocationInfo[0].col == request.ColNo &&
                            info.EachLocationInfo[0].layerNo == request.LayerNo)
                        {

                            // Both LocationFlag and LocationState must be 1 to allow putting the
                            // tray. LocInfoQuerySuccess is only set to true here and is never
                            // reset in this method.
                            if ((1 == info.EachLocationInfo[0].LocationFlag) && (1 == info.EachLocationInfo[0].LocationState))
                            {
                                fix.LocInfoQuerySuccess = true;
                                SendTip(fix.FixtureID, Leaver.INFO, string.Format("库位信息查询完成，允许放货"));
                            }
                            else
                            {
                                SendTip(fix.FixtureID, Leaver.INFO, string.Format("库位信息查询完成，不允许放货"));
                            }
                        }
                        else
                        {
                            // A location mismatch is logged as an error, and LocInfoQuerySuccess
                            // keeps its previous value.
                            LogDplHit(fix.FixtureID, Leaver.ERROR, string.Format(
                                Common.Resource.Resource.RunProgress0LogDPT1));
                        }
                    }
                    else
                    {
                        //查询失败
                        SendTip(fix.FixtureID, Leaver.ERROR, Common.Resource.Resource.RunProgress0Send2);
                    }
                }
                else
                {
                    //没有库位映射信息
                    SendTip(fix.FixtureID, Leaver.ERROR, Common.Resource.Resource.FTSLocat0Send21);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunLocInfoQuery: {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Copies the fixture's four location fields into a new request, so the configuration entry
        /// is not changed. The put-tray notice is sent only when the PLC reports value 0 for
        /// devicestatus1_last.
        /// </summary>
        private void RunNoticePutTray(object fixStatus)
        {
            try
            {
                FixtureStatus fix = fixStatus as FixtureStatus;

                LocationRequestInfo request = new LocationRequestInfo();

                if (Config.DictFixtureLocation.ContainsKey(fix.FixtureID))
                {
                    request.Zone = Config.DictFixtureLocation[fix.FixtureID].Zone;
                    request.RowNo = Config.DictFixtureLocation[fix.FixtureID].RowNo;
                    request.ColNo = Config.DictFixtureLocation[fix.FixtureID].ColNo;
                    request.LayerNo = Config.DictFixtureLocation[fix.FixtureID].LayerNo;
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.ERROR, "该夹具没有库位映射，请核查库位配置");
                    return;
                }

                // The key exists only after a successful 103-word read. A cleared dictionary takes
                // the "PLC tray status error" path.
                if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.devicestatus1_last))
                {
                    // Value 0 maps to the NoTray text in GetPlcStatus. Any other value returns
                    // silently without calling the service or setting a flag.
                    if (fix.DicPlcStatus[PlcStatus.type.devicestatus1_last] == 0)
                    {
                        // Status code 0 with an empty message is sent with the location.
                        request.StatusCode = 0;
                        request.StrMsg = "";
                        if (!NoticePutTray(fix.FixtureID, request))
                        {
                            SendTip(fix.FixtureID, Leaver.ERROR, "调用通知允许放货，物流系统的web接口：NoticePutTray 失败");
                            return;
                        }
                        // Set only after the web call returns true. A failed call returns early
                        // with the flag unchanged.
                        fix.NoticePutTraySuccess = true;
                    }
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.ERROR, "PLC托盘状态错误");
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunNoticePutTray: {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Same location copy as RunNoticePutTray, but it acts only when devicestatus1_last is 1,
        /// the RollerHasTray code, and it calls GetCompletePutTrayInfo.
        /// </summary>
        private void RunNoticePutTrayFinish(object fixStatus)
        {
            try
            {
                FixtureStatus fix = fixStatus as FixtureStatus;

                LocationRequestInfo request = new LocationRequestInfo();

                WebReference_wuliu.LocationPutTrayInfo info = new WebReference_wuliu.LocationPutTrayInfo();

                if (Config.DictFixtureLocation.ContainsKey(fix.FixtureID))
                {
                    request.Zone = Config.DictFixtureLocation[fix.FixtureID].Zone;
                    request.RowNo = Config.DictFixtureLocation[fix.FixtureID].RowNo;
                    request.ColNo = Config.DictFixtureLocation[fix.FixtureID].ColNo;
                    request.LayerNo = Config.DictFixtureLocation[fix.FixtureID].LayerNo;
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.ERROR, "该夹具没有库位映射，请核查库位配置");
                    return;
                }

                if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.devicestatus1_last))
                {
                    if (1 == fix.DicPlcStatus[PlcStatus.type.devicestatus1_last])
                    {
                        if (!GetCompletePutTrayInfo(fix.FixtureID, request, ref info))
                        {
                            SendTip(fix.FixtureID, Leaver.ERROR, "调用通知放货完成，物流系统的web接口：NoticePutTrayFinish 失败");
                            return;
                        }

                        // On success the fixture's form-name list is replaced with an empty one.
                        // The matching ini key is emptied too, for example "AllFormName12" for
                        // fixture 12, so the stored list stays in step.
                        fix.NoticePutTrayFinishSuccess = true;
                        fix.ListAllFormName = new List<string>();
                        WriteIni(string.Format("AllFormName{0}", fix.FixtureID), "");
                    }
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.ERROR, "PLC托盘状态错误");
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunNoticePutTrayFinish: {0}", ex.ToString()));
            }
        }

        #endregion

        #region 出盘线程

        /// <summary>
        /// 通知DCR测试完成
        /// </summary>
        /// <param name="fix">出盘的夹具</param>
        public void RunNoticeWCSOutputTray(FixtureStatus fix)
        {
            // Sends the DCR-completed notice for a fixture. It sets OutputTraySuccess only when
            // the returned status code is 0.
            try
            {
                // The fixture ID is narrowed to a byte and used as the key for the lookup below.
                byte k = (byte)fix.FixtureID;
                string strResource = "--";
                int nAnother = 0;
                // strResource stays "--" when no resource is configured for the fixture.
                if (_config.DictDevResource != null && _config.DictDevResource.ContainsKey(fix.FixtureID))
                {
                    strResource = _config.DictDevResource[k];
                }
                // nAnother is 1 only when Patternpush2 is 1 and devicestatus1_last is 0. A missing
                // key throws, the catch logs it and OutputTraySuccess stays false.
                if (fix.DicPlcStatus[PlcStatus.type.Patternpush2] == 1 && fix.DicPlcStatus[PlcStatus.type.devicestatus1_last] == 0)
                {
                    nAnother = 1;
                }
                else
                {
                    nAnother = 0;
                }
                
                WebReference_HX4DCR.DCRService webService = new WebReference_HX4DCR.DCRService();
                WebReference_HX4DCR.Status status;

                // In debug mode no request is sent. A status with code 0 is built, so the success
                // path and the flag run as if the service had accepted.
                if (_config.DebugMode)
                {
                    //调试模式不实际请求调用
                    SendTip(fix.FixtureID, Leaver.TEST, string.Format(string.Format("调试模式，模拟测试完成接口调用:{0}", nAnother)));
                    status = new WebReference_HX4DCR.Status();
                    status.Code = 0;
                    status.Message = "";
                }
                else
                {
                    // The service URL is overridden only when WCSServer is configured. Otherwise
                    // the proxy's default URL is used.
                    if (!string.IsNullOrWhiteSpace(_config.WCSServer))
                    {
                        webService.Url = _config.WCSServer;
                    }

                    // Sends the resource, the tray code, the nAnother flag and a fixed true.
                    status = webService.DCRCompleted(strResource, fix.TrayCode, nAnother, true);
                }

                if (0 == status.Code)
                {
                    LogDplHit(fix.FixtureID, Leaver.INFO, 
                        string.Format(Common.Resource.Resource1.DCRCompleted, status.Code));
                }
                else
                {
                    LogDplHit(fix.FixtureID, Leaver.ERROR, 
                        string.Format(Common.Resource.Resource2.DCRCompletedFail, status.Code, status.Message));
                    // A nonzero code is logged with its message, and the method returns before the
                    // success flag is set.
                    return;
                }
                fix.OutputTraySuccess = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunNoticeWCSOutputTray: {0}", ex.ToString()));                
            }
        }

        #endregion

        #region WMS中断模式

        /// <summary>
        /// 从PLC告警中获取异常通道
        /// </summary>
        private void GetAlarmChannel(Channel chl, int nStatus, ref List<Params> listParams)
        {
            // Only channel states 3 and 7 add an entry. Every other state leaves listParams
            // unchanged.
            try
            {
                switch (nStatus)
                {
                    case 3:
                    case 7:
                        {
                            //非PLC性错误
                            string strCode = string.Empty;
                            UInt32 PRTCode = chl.PrtCode;
                            Params parameter = new Params();
                            // The channel's PrtCode is looked up in the device log table. An
                            // unknown code leaves AlarmCode as an empty string.
                            if (DevLog.GetInstance().DicLogs.ContainsKey(PRTCode))
                            {
                                strCode = DevLog.GetInstance().DicLogs[PRTCode].LogCode.ToString();
                            }

                            //获取相应错误的错误信息
                            parameter.DeviceType = "DCR";
                            // The device code is the channel ID read through the ChlBase cast.
                            parameter.DeviceCode = ((ChlBase)chl).ChlID.ToString();
                            parameter.AlarmCode = strCode;
                            // Appends to the caller's list through the ref parameter. A null list
                            // throws, the exception is logged, and nothing is added.
                            listParams.Add(parameter);
                        }
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetAlarmChannel()异常：{0}", ex.ToString()));
            }
        }

        #endregion
    }
}
