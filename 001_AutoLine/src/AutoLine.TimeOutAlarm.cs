/*
 * Raises per-stage timeout errors and alarms for the auto line's fixtures. It also runs endless
 * background loops that upload temperature and pressure data and send logistics heartbeats, and it
 * resolves the formation/capacity, retest and spot-check flags a fixture needs before it starts.
 * CheckTimeOut and UploadTempPress both walk _listFistureStatus by fixture index, start at the
 * same device offset in mode 19, and skip offline or upgrading fixtures. Each timeout writes its
 * message into fix.Errorr only while that field is blank, so a stage reports once until Errorr is
 * cleared. Channel tallies flow from GetFloorChlPrtInfo through the two counting helpers into
 * JudgeFloorChlStatus.
 */
#region using ...

using Common;
using Common.Log;
using Common.Resource;
using Network;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

#endregion

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Makes one pass over the fixtures. For each online fixture it picks the stage in
        /// fix.Progres and compares DateTime.Now minus that stage's own start stamp against a fixed
        /// limit. On expiry it stores a message in fix.Errorr and sends it as a tip, and a few
        /// stages also ring the alarm or raise StatusTimeOut. Stages without a branch here are not
        /// timed at all.
        /// </summary>
        private void CheckTimeOut()
        {
            if (DebugLog)
            {
                LogFile.LogHit(string.Format("CTO start"));
            }
            // In mode 19 only fixtures from this instance's start device onward are checked: with
            // StartDevID 3 and FixCountEachDev 4 the pass starts at index 8. Other modes start at
            // 0, and the end is TotalFixCount in every mode.
            int startFixIndex = 0;
            if (StartModee == (Common.SystemSet.StartMode)19)
            {
                startFixIndex = (_config.StartDevID - 1) * _config.FixCountEachDev;
            }
            for (int i = startFixIndex; i < _config.TotalFixCount; i++)
            {
                if (IsFixOnLine(i))
                {
                    FixtureStatus fix = _listFistureStatus[i];

                    // Debug-mode fixtures are left out of every timeout check.
                    if (fix.Modee == FixtureStatus.Mode.debug)
                    {
                        continue;
                    }

                    // 升级中的通道在程序超时检测上一直处于空闲状态
                    if (null != fix.UpgradeWnd)
                    {
                        continue;
                    }

                    // While free, the only timeout is the wait for a tray to be put in. It fires
                    // only when all of these hold: the limit has passed, no error is pending, the
                    // mode is a 10PPM logistics mode, PutTryFinish is set and IsTimeoutRing is on.
                    if (fix.Progres == FixtureStatus.Progress.Free)          //空闲状态
                    {
                        // CheckMaxTimeOut is a string setting; when it is empty or not an integer
                        // the limit falls back to 30 minutes, so "45" gives 45 and "abc" gives 30.
                        int checkMaxTimeoutInt = 0;
                        if (!int.TryParse(Config.CheckMaxTimeOut, out checkMaxTimeoutInt))
                        {
                            checkMaxTimeoutInt = 30;
                        }
                        if ((DateTime.Now - fix.BeginWaitDplPutTray).TotalMinutes > checkMaxTimeoutInt && string.IsNullOrWhiteSpace(fix.Errorr)
                            && Common.SystemSet.Is10PPMLogistics(StartModee) && fix.PutTryFinish && _config.IsTimeoutRing)
                        {
                            // Setting Errorr first makes the blank-error test fail on later
                            // passes, so the tip, alarm and event fire once per timeout rather
                            // than on every call.
                            fix.Errorr = Resource.Thread0Send43;
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                            SetTimeOutAlarm(); // 设置报警信息
                            // Listeners of StatusTimeOut get the fixture ID and a fixed resource
                            // status text for this free-state timeout.
                            EventTimeOut item = new EventTimeOut();
                            item.FixID = fix.FixtureID;
                            item.AutoLineStatus = Resource.Thread0Send62;
                            StatusTimeOut(this, item);
                        }

                        // 工装状态变为空闲，把之前存储的托盘信息清空
                        if (Common.SystemSet.IsLY3PtProj(StartModee))
                        {
                            // This clearing runs on every pass while the fixture is free and
                            // IsLY3PtProj holds, whether or not a timeout occurred, so tray codes,
                            // process type and tray begin time stay blank for as long as the
                            // fixture is idle.
                            fix.TrayCode = string.Empty;
                            fix.TrayCodeRight = string.Empty;
                            fix.ProcessType = "";
                            fix.TrayBeginTime = DateTime.MinValue;
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.WaitStart)//等待开始
                    {
                        // Modes 29 and 60 are exempt from the wait-start timeout; all other modes
                        // flag a fixture that has waited more than 60 minutes since
                        // BeginWaitStartTime.
                        if (StartModee != (Common.SystemSet.StartMode)29
                        && StartModee != (Common.SystemSet.StartMode)60)
                        {
                            if ((DateTime.Now - fix.BeginWaitStartTime).TotalMinutes > 60 && string.IsNullOrWhiteSpace(fix.Errorr))
                            {
                                fix.Errorr = Resource.Thread0Send44;
                                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                            }
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.GetMesBarInfo)//获取MES电芯信息
                    {
                        // The MES cell-information request is allowed 3 minutes from
                        // BeginGetMesBarInfoTime, and its message is a literal string rather than
                        // a resource entry.
                        if ((DateTime.Now - fix.BeginGetMesBarInfoTime).TotalMinutes > 3 && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = "获取mes电芯信息超时";
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.GetBarcode//获取条码
                        || fix.Progres == FixtureStatus.Progress.GetBarcodeSOC
                        || fix.Progres == FixtureStatus.Progress.GetBarcodeDCR)
                    {
                        // The plain, SOC and DCR variants of the barcode stage share one 3-minute
                        // limit measured from BeginGetBarcodeTime.
                        if ((DateTime.Now - fix.BeginGetBarcodeTime).TotalMinutes > 3 && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = Resource.Thread0Send45;
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.GetStep//获取工艺
                        || fix.Progres == FixtureStatus.Progress.GetStepSOC
                        || fix.Progres == FixtureStatus.Progress.GetStepDCR)
                    {
                        // The three step-request variants likewise share BeginGetStepTime and a
                        // 3-minute limit.
                        if ((DateTime.Now - fix.BeginGetStepTime).TotalMinutes > 3 && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = Resource.Thread0Send46;
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.CheckCanStart//检查能否启动
                        || fix.Progres == FixtureStatus.Progress.CheckCanStartSOC
                        || fix.Progres == FixtureStatus.Progress.CheckCanStartDCR)
                    {
                        // Can-start checks, in all three variants, get 5 minutes; the message
                        // comes from Common.Resource.Resource rather than the Thread0Send entries.
                        if ((DateTime.Now - fix.BeginCheckCanStartTime).TotalMinutes > 5 && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = Common.Resource.Resource.CheckCanStartTimeOut;
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.Starting //启动
                        || fix.Progres == FixtureStatus.Progress.StartingSOC
                        || fix.Progres == FixtureStatus.Progress.StartingDCR)
                    {
                        //设置工步超时检查配置
                        if (_config.IsExectueReq1)
                        {
                            // With IsExectueReq1 set the start stage gets 15 minutes from
                            // BeginStartTime; otherwise the limit is 5 minutes, measured as below.
                            if ((DateTime.Now - fix.BeginStartTime).TotalMinutes > 15 && string.IsNullOrWhiteSpace(fix.Errorr))//启动超时
                            {
                                fix.Errorr = Resource.Thread0Send47;
                                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                            }
                        }
                        else
                        {
                            // 3点项目从请求下发工步后点击PC启动，故不用从点击PC启动之后计算时间
                            if (Common.SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee)
                                && fix.FirstStartTime != DateTime.MinValue)
                            {
                                // When the mode read from _sysConfig.sysSet passes IsLY3PtProj and
                                // FirstStartTime has been stamped, the 5 minutes count from
                                // FirstStartTime. A DateTime.MinValue there means no first start
                                // was recorded, and control falls to the BeginStartTime branch.
                                if ((DateTime.Now - fix.FirstStartTime).TotalMinutes > 5 && string.IsNullOrWhiteSpace(fix.Errorr))//启动超时
                                {
                                    fix.Errorr = Resource.Thread0Send47;
                                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                                }
                            }
                            else if ((DateTime.Now - fix.BeginStartTime).TotalMinutes > 5 && string.IsNullOrWhiteSpace(fix.Errorr))//启动超时
                            {
                                // All three start branches report the same Thread0Send47 text,
                                // whichever clock expired.
                                fix.Errorr = Resource.Thread0Send47;
                                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                            }
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.Export //上传数据
                       || fix.Progres == FixtureStatus.Progress.ExportSOC
                       || fix.Progres == FixtureStatus.Progress.ExportDCR)
                    {

                        // The export limit scales with the fixture's configuration list at half a
                        // minute per entry, so 24 entries give 12 minutes. An empty list gives 0,
                        // so any positive elapsed time is already past it.
                        double dExportTimeOutSpan = GetlistFixtureConfig(fix.FixtureID - 1).Count * 0.5;
                        var startTime = fix.BeginExportTime;
                        // In ATL modes the clock is taken from StartExportingTime once that stamp
                        // differs from DateTime.MinValue; before that, BeginExportTime is used.
                        if (Common.SystemSet.IsAtl(StartModee) && fix.StartExportingTime != DateTime.MinValue)
                        {
                            startTime = fix.StartExportingTime;
                        }
                        if ((DateTime.Now - startTime).TotalMinutes > dExportTimeOutSpan && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = Resource.Thread0Send48;
                            // Export overruns are the one stage reported at Warning level; every
                            // other stage here uses Error.
                            SendTip(fix.FixtureID, Common.Log.Leaver.Warning, fix.Errorr);
                            // 上传数据超时则更新数据库状态
                            if (_sysConfig.sysSet.StartModee == (Common.SystemSet.StartMode)17
                                || Common.SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee)
                                || Common.SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee)
                                || Common.SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee))
                            {
                                // Mode 17 and the QH, L52 and C2 auto projects also write the
                                // overrun to the database through UpdateDplSqlFloorStatus with
                                // floor state 32.
                                UpdateDplSqlFloorStatus(fix, (Interface.LeakRate.N2Define.FloorState)32);
                            }
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.AnalyticThrow)//上抛数据
                    {
                        // Analytic throw uses the same half-minute-per-entry rule but capped at 3
                        // minutes: 4 entries give 2 minutes, while 10 entries give min(5, 3) = 3.
                        double dAnalyticThrowTimeOutSpan = Math.Min(GetlistFixtureConfig(fix.FixtureID - 1).Count * 0.5, 3);
                        var startTime = fix.BeginAnalyticThrowTime;
                        // As with export, ATL modes measure from StartAnalyticThrowTime once it
                        // has been set.
                        if (Common.SystemSet.IsAtl(StartModee) && fix.StartAnalyticThrowTime != DateTime.MinValue)
                        {
                            startTime = fix.StartAnalyticThrowTime;
                        }
                        if ((DateTime.Now - startTime).TotalMinutes > dAnalyticThrowTimeOutSpan && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = "上抛数据超时";
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.GetResult)//获取结果
                    {
                        // Result retrieval gets 5 minutes from BeginGetResultTime.
                        if ((DateTime.Now - fix.BeginGetResultTime).TotalMinutes > 5 && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = Resource.Thread0Send49;
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.WaitPutTrayFinish)
                    {
                        // Waiting for the put-tray-finish signal and, below, sending the bed's
                        // put-tray-finish each get 5 minutes from their own stamps.
                        if ((DateTime.Now - fix.BeginWaitDplPutTrayFinish).TotalMinutes > 5 && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = Resource.Thread0Send50;
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.SendBedPutTrayFinish)
                    {
                        if ((DateTime.Now - fix.BeginSendBedPutTrayFinish).TotalMinutes > 5 && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = Resource.Thread0Send51;
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.SendDplGetTray)
                    {
                        // Same CheckMaxTimeOut parse and 30-minute fallback as the free state; the
                        // setting is read afresh on each pass.
                        int checkMaxTimeoutInt = 0;
                        if (!int.TryParse(Config.CheckMaxTimeOut, out checkMaxTimeoutInt))
                        {
                            checkMaxTimeoutInt = 30;
                        }
                        if ((DateTime.Now - fix.BeginSendDplGetTrayFinish).TotalMinutes > checkMaxTimeoutInt && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = Resource.Thread0Send52;
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                            // Unlike the free-state case, the tip is sent even with IsTimeoutRing
                            // off; only the alarm sound and the StatusTimeOut event depend on it.
                            if (_config.IsTimeoutRing)
                            {
                                SetTimeOutAlarm(); // 设置报警信息
                                EventTimeOut item = new EventTimeOut();
                                item.FixID = fix.FixtureID;
                                // Here the event carries the stage's display text from
                                // FixtureStatus.Text instead of a fixed resource string.
                                item.AutoLineStatus = FixtureStatus.Text(fix.Progres);
                                StatusTimeOut(this, item);
                            }
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.BlockUp)//封堵
                    {
                        // Block-up and, below, leak-rate stages each allow 30 minutes from their
                        // own start stamps.
                        if ((DateTime.Now - fix.BeginBlockUpTime).TotalMinutes > 30 && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = Resource.Thread0Send53;
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);

                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.LeakRate)//密封性
                    {
                        if ((DateTime.Now - fix.BeginLeakRateTime).TotalMinutes > 30 && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = Resource.Thread0Send54;
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);

                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.NoticeOutputTray)//通知出盘
                    {
                        // Notice-output-tray and, below, apply-disconnect-press also allow 30
                        // minutes each.
                        if ((DateTime.Now - fix.BeginNoticeOutputTray).TotalMinutes > 30 && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = Resource.Thread0Send55;
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.ApplyDisconnPress)//申请解压
                    {
                        if ((DateTime.Now - fix.BeginApplyDisconnPress).TotalMinutes > 30 && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = Resource.Thread0Send56;
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.CompleteProcess)//完工
                    {
                        // Complete-process allows 5 minutes from BeginCompleteProcess.
                        if ((DateTime.Now - fix.BeginCompleteProcess).TotalMinutes > 5 && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = Resource.Thread0Send57;
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.VerifyProcess)//核对
                    {
                        // Verification allows only 2 minutes from BeginVerifyProcess.
                        if ((DateTime.Now - fix.BeginVerifyProcess).TotalMinutes > 2 && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = Resource.Thread0Send58;
                            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.WaitPressClose)
                    {
                        // Waiting for the press to close allows 2 minutes and reuses the
                        // ClosedPressTimeOut text that the ClosedPress stage below also sends.
                        if ((DateTime.Now - fix.BeginWaitPressCloseTime).TotalMinutes > 2 && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = Common.Resource.Resource.ClosedPressTimeOut;
                            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.WaitPressDesc)
                    {
                        // Waiting for the press to descend allows 5 minutes.
                        if ((DateTime.Now - fix.BeginWaitPressDescTime).TotalMinutes > 5 && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = Common.Resource.Resource.WaitPressDescTimeOut;
                            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.WaitLocationControl)//等地位置控制
                    {
                        /// 液密检超时不能太短，因为在WaitLocationControl阶段
                        /// 需要根据取包面夹具是否复位才能判断是否是取包完成还去放包完成
                        if ((DateTime.Now - fix.BeginWaitLocCtlTime).TotalMinutes > 210 && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            // 210 minutes is 3.5 hours, the longest limit in this method.
                            fix.Errorr = Common.Resource.Resource.WaitLocCtlTimeOut;
                            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.ClosedPress)//压紧
                    {
                        // ClosedPress is the only stage measured in seconds: it trips once more
                        // than 30 seconds have passed since BeginClosedPressTime.
                        if ((DateTime.Now - fix.BeginClosedPressTime).TotalSeconds > 30 && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            fix.Errorr = Common.Resource.Resource.ClosedPressTimeOut;
                            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        }
                    }
                    else if (fix.Progres == FixtureStatus.Progress.OpenPress)//打开
                    {
                        if ((DateTime.Now - fix.BeginOpenPressTime).TotalMinutes > 5 && string.IsNullOrWhiteSpace(fix.Errorr))
                        {
                            // The open-bed message is formed by joining two resource strings,
                            // openBed followed by TimeOut.
                            fix.Errorr = Common.Resource.Resource.openBed + Common.Resource.Resource.TimeOut;
                            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        }
                    }
                }
            }
            // The CTO start and end markers are written only with DebugLog set and bracket one
            // full pass.
            if (DebugLog)
            {
                LogFile.LogHit(string.Format("CTO end"));
            }
        }

        /// <summary>
        /// 设置报警信息(报警状态，报警类型)
        /// </summary>
        private void SetTimeOutAlarm()
        {
            try
            {
                // CommonAlarmVoice.Instance is a single shared object; while its bRunning flag is
                // set, further timeouts return here without starting another alarm thread.
                if (common.CommonAlarmVoice.Instance.bRunning)
                    return;
                // The flag is raised before the thread starts, so a second call arriving meanwhile
                // returns at the check above.
                common.CommonAlarmVoice.Instance.bRunning = true;
                Thread t = new Thread(HandleSetTimeOutAlarm);
                // RefreshLanguage runs on the calling thread before the alarm thread is started.
                RefreshLanguage();
                // As a background thread the alarm does not keep the process alive at shutdown.
                t.IsBackground = true;
                t.Start();
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 设置报警信息(报警状态，报警类型)
        /// </summary>
        private void HandleSetTimeOutAlarm()
        {
            try
            {
                // Turns the alarm on with the named wave file; exceptions are logged here so they
                // do not escape this background thread.
                common.CommonAlarmVoice.Instance.SetAlarm(true, "fangkongjingbao.wav");
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Raises StartResult with the fixture, success flag, error code and device ID, where
        /// nDevID defaults to 0. Nothing is sent when no handler is attached.
        /// </summary>
        private void SendStartResult(int nFixID, bool bSuccess, string strErrCode, int nDevID = 0)
        {
            if (null != StartResult)
            {
                EventStartResult item = new EventStartResult();
                item.FixID = nFixID;
                item.Success = bSuccess;
                item.ErrCode = strErrCode;
                item.DevID = nDevID;
                StartResult(this, item);
            }
        }

        /// <summary>
        /// 温感采集压力采集
        /// </summary>
        private void RunTempPressThread()
        {
            // Runs forever on its own thread. It announces itself, then repeatedly sleeps for the
            // interval before uploading, so the first upload comes one full interval after start.
            // An abort ends the thread with an exit log; any other escaping exception is logged
            // and also ends it.
            try
            {
                LogFile.LogHit("启动温度压力采集线程");
                SendTip(0, Leaver.Normal, Resource.Thread0Send59);

                // The interval defaults to 60 seconds when UploadInterval is empty. A non-numeric
                // value makes int.Parse throw before the loop, and the general catch then ends the
                // thread.
                int sleepTime = 60;
                if (!string.IsNullOrEmpty(_config.UploadInterval))
                {
                    sleepTime = int.Parse(_config.UploadInterval);
                }

                while (true)
                {
                    // Errors inside UploadTempPress are caught there, so one failed upload does
                    // not stop this loop.
                    Thread.Sleep(1000 * sleepTime);
                    UploadTempPress();
                }
            }
            catch (ThreadAbortException)
            {
                LogFile.LogHit("退出温度压力采集线程");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 温感压力上传
        /// </summary>
        private void UploadTempPress()
        {
            // Sends temperature and pressure data over MQTT for each online fixture that is not
            // upgrading and not in the plain Export stage, and whose device is reachable through a
            // connected Client.
            try
            {
                // Same start index as CheckTimeOut: in mode 19 the pass begins at (StartDevID - 1)
                // * FixCountEachDev.
                int startFixIndex = 0;
                if (StartModee == (Common.SystemSet.StartMode)19)
                {
                    startFixIndex = (_config.StartDevID - 1) * _config.FixCountEachDev;
                }
                for (int i = startFixIndex; i < _config.TotalFixCount; i++)
                {
                    // Offline fixtures also skip the 100 ms pause at the end of the loop body.
                    if (!IsFixOnLine(i))
                    { continue; }

                    _config.GetChlConfig(i);
                    FixtureStatus fix = _listFistureStatus[i];

                    // 升级中的通道不上传温感压力
                    if (null != fix.UpgradeWnd)
                    {
                        continue;
                    }

                    // Only the plain Export stage is skipped; ExportSOC and ExportDCR still
                    // upload, and skipped fixtures still incur the 100 ms pause.
                    if (fix.Progres != FixtureStatus.Progress.Export)
                    {
                        Device dev = null;
                        // Device numbers are 1-based, and each device holds FixCountEachDev
                        // fixtures: with 4 per device, index 5 maps to 5 / 4 + 1 = 2.
                        ushort devId = (ushort)(i / _config.FixCountEachDev + 1);
                        // The device is looked up only on a connected client; otherwise dev stays
                        // null and nothing is uploaded for this fixture.
                        if (null != Client && Client.Connected)
                        {
                            dev = Client.LookForDev(DeviceType, devId);
                        }

                        if (null != dev)
                        {
                            // lock(this) serialises the upload with any other code that locks this
                            // same AutoLine instance.
                            lock (this)
                            {
                                UploadTempPressDataMqtt(fix);
                            }
                        }
                    }

                    // The pause adds 100 ms per fixture, so 32 fixtures reaching this point add
                    // about 3.2 seconds to one pass.
                    Thread.Sleep(100);
                }
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Heartbeat loop: every FTSHeartBeatTime seconds it calls RunTrayInfoHeartbeat, but only
        /// while _bIsStart is set.
        /// </summary>
        private void RunFTSHeartBeatThread()
        {
            try
            {
                LogFile.LogHit(Resource.ThreadStartHeartBeat);
                SendTip(0, Leaver.Normal, Resource.ThreadStartHeartBeat);

                // The interval is read once at thread start; values outside 1 to 86400 seconds
                // fall back to 60, so 0 or 100000 both give 60.
                int sleepTime = _config.FTSHeartBeatTime;
                if (_config.FTSHeartBeatTime <= 0 || _config.FTSHeartBeatTime > 86400)
                {
                    sleepTime = 60;
                }

                while (true)
                {
                    Thread.Sleep(1000 * sleepTime);
                    // While stopped the loop keeps sleeping and checking, so heartbeats resume on
                    // the first cycle after _bIsStart becomes true.
                    if (_bIsStart)
                    {
                        RunTrayInfoHeartbeat();
                    }
                }
            }
            catch (ThreadAbortException)
            {
                LogFile.LogHit(Resource.ThreadFTSHeartBeatExit);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 心跳询问物流服务器获取是否需要停机
        /// </summary>
        private void RunFTSHeartBeatLocStatusThread()
        {
            // Same loop shape as RunFTSHeartBeatThread, but it uses its own
            // FTSHeartBeatTimeLocStatus interval and calls RunLocStatusHeartbeat. It logs the same
            // start and exit resource texts.
            try
            {
                LogFile.LogHit(Resource.ThreadStartHeartBeat);
                SendTip(0, Leaver.Normal, Resource.ThreadStartHeartBeat);

                // Values outside 1 to 86400 seconds fall back to 60.
                int sleepTime = _config.FTSHeartBeatTimeLocStatus;
                if (_config.FTSHeartBeatTimeLocStatus <= 0 || _config.FTSHeartBeatTimeLocStatus > 86400)
                {
                    sleepTime = 60;
                }

                while (true)
                {
                    Thread.Sleep(1000 * sleepTime);
                    if (_bIsStart)
                    {
                        RunLocStatusHeartbeat();
                    }
                }
            }
            catch (ThreadAbortException)
            {
                LogFile.LogHit(Resource.ThreadFTSHeartBeatExit);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 空闲下通知FTS这边的机台状态
        /// </summary>
        private void RunProFreeNoticeFTSLocNoErrThread()
        {
            // Notifies on each cycle while _bIsStart is set. The cycle length is reread from
            // FTSLocNoErrCycle on every iteration, so a changed setting applies from the next
            // sleep.
            try
            {
                LogFile.LogHit(Resource.ThreadStartFTSLocNoErr);
                SendTip(0, Leaver.Normal, Resource.ThreadStartFTSLocNoErr);

                while (true)
                {
                    int sleepTime = _config.FTSLocNoErrCycle;
                    // The accepted range here is 1 to 600 seconds, narrower than the heartbeat
                    // loops; 0 or 900 fall back to 60.
                    if (sleepTime <= 0 || sleepTime > 600)
                    {
                        sleepTime = 60;
                    }

                    Thread.Sleep(1000 * sleepTime);
                    if (_bIsStart)
                    {
                        RunProFreeNoticeFTSLocNoErr();
                    }
                }
            }
            catch (ThreadAbortException)
            {
                LogFile.LogHit(Resource.ThreadFTSLocNoErrExit);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 字节数组转十六进制字符串
        /// </summary>
        /// <returns></returns>
        public string bytetohex(byte[] byteArray)
        {
            // Each byte becomes two lowercase hex digits followed by a space, trailing space
            // included: {0x0A, 0xFF} gives "0a ff ". An empty array gives an empty string.
            try
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < byteArray.Length; i++)
                {
                    sb.Append(byteArray[i].ToString("x2") + " ");
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // A null array throws when its Length is read; the error is logged and an empty
                // string is returned, the same result as for an empty array.
                return "";
            }
        }
        
        /// <summary>
        /// 获取容量化成标识  成功返回true 失败返回false
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public bool GetDispatchFormOrCap(ref FixtureStatus fix)
        {
            //获取容量化成流程标识
            int nFormOrCap = -1;

            // Sets fix.FormOrCap to 1 for formation or 2 for capacity, depending on the mode.
            // Modes 20 and 97 are fixed at 1 and mode 19 at 2, modes 34 and 65 ask IsFormation,
            // and all other modes query the factory. Returns false when the queried value is not 1
            // or 2, or, in mode 83, when it disagrees with fix.FormOrCap.
            if (StartModee == (Common.SystemSet.StartMode)20
                || StartModee == (Common.SystemSet.StartMode)19
                || StartModee == (Common.SystemSet.StartMode)97)
            {
                if (StartModee == (Common.SystemSet.StartMode)20
                    || StartModee == (Common.SystemSet.StartMode)97)
                {
                    // The fixed-value modes set the flag without a tip and skip the mode-31
                    // lookup, returning true.
                    fix.FormOrCap = 1;
                }
                else
                {
                    fix.FormOrCap = 2;
                }
            }
            else if (StartModee == (Common.SystemSet.StartMode)34
                || StartModee == (Common.SystemSet.StartMode)65)
            {
                if (IsFormation(fix))
                {
                    fix.FormOrCap = 1;
                }
                else
                {
                    fix.FormOrCap = 2;
                }
            }
            else
            {
                if (StartModee == (Common.SystemSet.StartMode)18
                    || StartModee == (Common.SystemSet.StartMode)24
                    || StartModee == (Common.SystemSet.StartMode)83
                || StartModee == (Common.SystemSet.StartMode)84
                || StartModee == (Common.SystemSet.StartMode)86
                || StartModee == (Common.SystemSet.StartMode)68
                || StartModee == (Common.SystemSet.StartMode)2
                || StartModee == (Common.SystemSet.StartMode)6
                || StartModee == (Common.SystemSet.StartMode)104
                || Common.SystemSet.IsFTW(StartModee))
                {
                    // The listed modes and FTW modes use the LYH query with IsMesReform; modes 7
                    // and 93 below use the same query with IsMesLYH instead.
                    nFormOrCap = _iFactory.GetFormOrCapFlagLYH(fix, StartModee, _config.IsMesReform);
                }
                else if (StartModee == (Common.SystemSet.StartMode)7 || StartModee == (Common.SystemSet.StartMode)93)
                {
                    nFormOrCap = _iFactory.GetFormOrCapFlagLYH(fix, StartModee, _config.IsMesLYH);
                }
                else
                {
                    // All remaining modes read the flag by fixture ID, narrowed to a byte for this
                    // call.
                    nFormOrCap = _iFactory.GetFormOrCapFlag((byte)fix.FixtureID);
                }


                if (StartModee == (Common.SystemSet.StartMode)83)
                {

                    // In mode 83 the return value of IsFormation is not used; the check below
                    // compares fix.FormOrCap, as it stands after that call, with the factory
                    // value.
                    IsFormation(fix);

                    if (fix.FormOrCap != nFormOrCap)
                    {
                        // The tip text follows the 1-means-formation, 2-means-capacity rule to say
                        // which source reported which type.
                        if (1 == fix.FormOrCap)
                            SendTip(fix.FixtureID, Leaver.Error, "从PLC获取标识符为 化成,从数据库获取标识符为 容量  标识符不一致");
                        else
                            SendTip(fix.FixtureID, Leaver.Error, "从PLC获取标识符为 容量,从数据库获取标识符为 化成  标识符不一致");

                        // A mismatch returns false without setting fix.Errorr or sending an error
                        // code to the PLC, unlike the unresolved-value path below.
                        return false;
                    }
                }
                else
                {

                    // Outside mode 83 the factory value is taken as is: 2 sets capacity and 1 sets
                    // formation, each with an informational tip.
                    if (2 == nFormOrCap)
                    {
                        fix.FormOrCap = 2;
                        //停工页面添加文字
                        SendTip(fix.FixtureID, Leaver.Normal, Resource.GetCaptype);
                    }
                    else if (1 == nFormOrCap)
                    {
                        fix.FormOrCap = 1;
                        //停工页面添加文字
                        SendTip(fix.FixtureID, Leaver.Normal, Resource.GetFromType);
                    }
                    else
                    {
                        // Any other value sends GetTestTypeFail to the PLC, stores the error on
                        // the fixture and aborts.
                        SendErrCodeToPLC(fix, AutoLine.ErrorCode.GetTestTypeFail);
                        fix.Errorr = string.Format(Resource.Thread0Send60);
                        SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        return false;
                    }
                }

                // Only mode 31, without IsMesReform and after capacity was chosen, also fetches
                // the full or simplified capacity test type; mode 83 reaches this test too but
                // cannot match it.
                if (StartModee == (Common.SystemSet.StartMode)31 && !_config.IsMesReform && fix.FormOrCap == 2)
                {
                    //从调度数据库中获取全容量/简化容量标识
                    IFactory.AGTestType agType = _iFactory.GetAGTestType(fix);
                    // The enum's default member signals a failed lookup and rejects the start.
                    if (agType == IFactory.AGTestType.默认值)
                    {
                        fix.Errorr = string.Format("从调度数据库获取容量测试类型失败");
                        SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        return false;
                    }
                    else
                    {
                        // The chosen test type is stored as its integer value in StepAGTestType.
                        fix.StepAGTestType = (int)agType;
                        //停工页面添加文字
                        SendTip(fix.FixtureID, Leaver.Normal, string.Format("从调度数据库获取全容量/简化容量,{0}", _iFactory.AGTestTypeText(agType)));
                    }
                }
            }

            // Reached directly by the fixed and IsFormation modes, and by the queried modes once
            // every check has passed.
            return true;
        }

        /// <summary>
        /// 获取返修标识  成功返回true 失败返回false
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public bool GetDispatchRetest(ref FixtureStatus fix)
        {
            // Sets fix.Retest from a mode-specific source, then for some modes sets fix.SpotCheck
            // as well. A value of 0 means normal, 1 means retest or spot check, and anything else
            // fails the start. The -1 start value never survives, since every branch assigns it.
            int nRetestFlag = -1;

            if (StartModee == (Common.SystemSet.StartMode)18
                || StartModee == (Common.SystemSet.StartMode)24
                || StartModee == (Common.SystemSet.StartMode)84
                || StartModee == (Common.SystemSet.StartMode)86
                || StartModee == (Common.SystemSet.StartMode)68
                || StartModee == (Common.SystemSet.StartMode)2
                || StartModee == (Common.SystemSet.StartMode)6
                || StartModee == (Common.SystemSet.StartMode)20
                || StartModee == (Common.SystemSet.StartMode)19
                || StartModee == (Common.SystemSet.StartMode)104
                || (StartModee == (Common.SystemSet.StartMode)7 && _config.IsMesAli)
                || Common.SystemSet.IsFTW(StartModee))
            {
                // Mode 7 lands here only with IsMesAli. With only IsMesLYH it goes to the CC_1200
                // branch below, and with both flags set this branch wins because it is tested
                // first.
                nRetestFlag = _iFactory.GetRetestValueSTF(fix);
            }
            else if (StartModee == (Common.SystemSet.StartMode)34
                || StartModee == (Common.SystemSet.StartMode)65
                || StartModee == (Common.SystemSet.StartMode)97)
            {
                // Modes 34, 65 and 97 always get the normal flow here.
                nRetestFlag = 0;
            }
            else if (StartModee == (Common.SystemSet.StartMode)83
                || ((StartModee == (Common.SystemSet.StartMode)7 || StartModee == (Common.SystemSet.StartMode)93) && _config.IsMesLYH))
            {
                nRetestFlag = _iFactory.GetRetestValueCC_1200(fix, _config.IsMesLYH);
            }
           
            else
            {
                // Everything else reads the flow type by fixture ID narrowed to a byte.
                nRetestFlag = _iFactory.GetFlowType((byte)fix.FixtureID);
            }

            if (nRetestFlag == 0)
            {
                fix.Retest = false;
                //停工页面添加文字
                SendTip(fix.FixtureID, Leaver.Normal, Resource.GetNormalFromDataBase);
            }
            else if (1 == nRetestFlag)
            {
                fix.Retest = true;
                //停工页面添加文字
                SendTip(fix.FixtureID, Leaver.Normal, Resource.GetRetestFromDataBase);
            }
            else
            {
                // Unlike the form/cap failure, this path also raises StartResult with success
                // false, so start listeners see the rejection.
                fix.Errorr = string.Format(Resource.Thread0Send61);
                SendStartResult(fix.FixtureID, false, fix.Errorr);
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                return false;
            }

            // The spot-check lookup runs for mode 86 unconditionally, and for the listed modes and
            // FTW modes only when IsMesLYH is set; other modes leave fix.SpotCheck untouched.
            if (StartModee == (Common.SystemSet.StartMode)86
                || ((StartModee == (Common.SystemSet.StartMode)7
                || StartModee == (Common.SystemSet.StartMode)93
                || StartModee == (Common.SystemSet.StartMode)18
                || StartModee == (Common.SystemSet.StartMode)2
                || StartModee == (Common.SystemSet.StartMode)6
                || StartModee == (Common.SystemSet.StartMode)68
                || StartModee == (Common.SystemSet.StartMode)104
                || Common.SystemSet.IsFTW(StartModee))
                && _config.IsMesLYH))
            {
                // nRetestFlag is reused to hold the spot-check value, with the same meaning for 0,
                // 1 and anything else.
                nRetestFlag = _iFactory.GetSpotCheckValue(fix, _config.IsMesLYH);
                if (nRetestFlag == 0)
                {
                    fix.SpotCheck = false;
                    //停工页面添加文字
                    SendTip(fix.FixtureID, Leaver.Normal, Resource.GetNormalProcess);
                }
                else if (1 == nRetestFlag)
                {
                    fix.SpotCheck = true;
                    //停工页面添加文字
                    SendTip(fix.FixtureID, Leaver.Normal, Resource.GetIsSpotCheck);
                }
                else
                {
                    // A failed spot-check lookup reports the same Thread0Send61 text as a failed
                    // retest lookup.
                    fix.Errorr = string.Format(Resource.Thread0Send61);
                    SendStartResult(fix.FixtureID, false, fix.Errorr);
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 3通道划分
        /// </summary>
        /// <param name="listFixtureConfig">所有点</param>
        /// <param name="fixID">点</param>
        public void GetFloorChlPrtInfo(List<FixtureConfig> listFixtureConfig, int fixID)
        {
            // Classifies each configured channel of the fixture and counts abnormal channels per
            // device unit, then hands the per-unit counts to JudgeFloorChlStatus. Each channel
            // falls into at most one class, tested in order: offline, protect or ErrNotIdle,
            // stopped, locked.
            try
            {
                // Keys are "<device uid>_<unit id>" strings and values count abnormal channels on
                // that unit; two protected channels and one stopped channel on the same unit give
                // 3 for that key.
                Dictionary<string, int> dicChlStatusTypeCount = new Dictionary<string, int>();

                foreach (FixtureConfig f in listFixtureConfig)
                {
                    // 描述通道是否处于线下或被锁的字典
                    Dictionary<ChlStatusType, int> dicTemp = new Dictionary<ChlStatusType, int>();
                    // A null result from the lookup is classed as offline.
                    Channel ch = LookForChl(fixID, f, false);
                    // The unit key exists only when a channel was found, so offline channels are
                    // never counted per unit.
                    string strDevUnit = null == ch ? string.Empty : string.Format("{0}_{1}",
                        ValueValidate.MakeDevUid((byte)ch.DevType, ch.DevID),
                        ch.UnitID);
                    if (null == ch)
                    {
                        SetChlStatusTypeCount(dicTemp, ChlStatusType.Offline);
                    }
                    else if (ch.WorkTypee == WorkType.type.Protect || ch.WorkTypee == WorkType.type.ErrNotIdle)
                    {
                        SetChlStatusTypeCount(dicTemp, ChlStatusType.Protect);
                        SetUnitStatusTypeCount(dicChlStatusTypeCount, strDevUnit);
                    }
                    else if (ch.WorkTypee == WorkType.type.Stop)
                    {
                        SetChlStatusTypeCount(dicTemp, ChlStatusType.Stop);
                        SetUnitStatusTypeCount(dicChlStatusTypeCount, strDevUnit);
                    }
                    else if (ch.mesLocked || ch.Locked)
                    {
                        SetChlStatusTypeCount(dicTemp, ChlStatusType.Locked);
                        SetUnitStatusTypeCount(dicChlStatusTypeCount, strDevUnit);
                    }
                }
                // JudgeFloorChlStatus receives only the per-unit counts, which form an empty
                // dictionary when no channel was protected, stopped or locked.
                JudgeFloorChlStatus(dicChlStatusTypeCount, fixID);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetFloorChlPrtInfo():" + ex.ToString());
            }
        }

        /// <summary>
        /// 统计通道状态类型个数
        /// </summary>
        /// <param name="dicChlStatusTypeCount"></param>
        /// <param name="ChlType"></param>
        public void SetChlStatusTypeCount(Dictionary<ChlStatusType, int> dicChlStatusTypeCount, ChlStatusType ChlType)
        {
            // Increments the count for ChlType, inserting it with 1 on first sight; a null
            // dictionary throws, and the error is only logged.
            try
            {
                if (dicChlStatusTypeCount.ContainsKey(ChlType))
                {
                    dicChlStatusTypeCount[ChlType]++;
                }
                else
                {
                    dicChlStatusTypeCount.Add(ChlType, 1);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SetChlStatusTypeCount():" + ex.ToString());
            }
        }

        /// <summary>
        /// 统计单元异常通道个数
        /// </summary>
        /// <param name="dicUnitStatusTypeCount"></param>
        /// <param name="strDevUnit"></param>
        public void SetUnitStatusTypeCount(Dictionary<string, int> dicUnitStatusTypeCount, string strDevUnit)
        {
            // Same counting rule keyed by unit string; a null dictionary or key throws inside
            // ContainsKey, and the error is only logged.
            try
            {
                if (dicUnitStatusTypeCount.ContainsKey(strDevUnit))
                {
                    dicUnitStatusTypeCount[strDevUnit]++;
                }
                else
                {
                    dicUnitStatusTypeCount.Add(strDevUnit, 1);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SetChlStatusTypeCount():" + ex.ToString());
            }
        }

        /// <summary>
        /// 某个点某个层异常通道个数
        /// </summary>
        /// <param name="dicChlStatusTypeCount"></param>
        /// <returns></returns>
        public int GetChlStatusCount(Dictionary<ChlStatusType, int> dicChlStatusTypeCount)
        {
            // Sums every count in the dictionary: {Protect: 2, Stop: 1} gives 3, and an empty
            // dictionary gives 0.
            int ChlStatusCount = 0;
            try
            {
                foreach (KeyValuePair<ChlStatusType, int> entity in dicChlStatusTypeCount)
                {
                    ChlStatusCount = ChlStatusCount + entity.Value;
                }
                return ChlStatusCount;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("JudgeFloorChlStatus():" + ex.ToString());
                // On an exception the sum gathered so far is returned rather than zero.
                return ChlStatusCount;
            }
        }
    }
}
