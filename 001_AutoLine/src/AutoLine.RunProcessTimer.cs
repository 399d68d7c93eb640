/*
 * Drives every fixture through its process steps on each timer tick. OnTimerRunProcess walks the
 * fixtures from dev0idx up to TotalFixCount and skips any fixture that is offline, shielded, just
 * online, in debug mode, not allowed to act, or has an upgrade window open. For the rest it calls
 * RunProgress, then branches on fix.Progres to a step handler, each gated by its own per-fixture
 * timestamp so the step is retried at its own interval. Slow steps run on background threads kept
 * in shared fields, either one per step kind or indexed slots for export, analytic throw and
 * pretest export, and a new thread starts only when the old one is null or no longer alive.
 * RunProWaitStart records pressure and temperature checks in IsPressInRange and IsTempInRange.
 * RunProWaitPutTrayFinish queries the floor-rail location service and sets PutTryFinish.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Network;
using System.Threading;
using Common;
using System.Linq;
namespace AutoLine
{
    public partial class AutoLine
    {
        #region Start

        /// <summary>
        /// 启动过程中真正的事件循环
        /// </summary>
        private void OnTimerRunProcess()
        {
            // The try wraps the whole loop, so an exception from one fixture also ends the loop
            // for every later fixture on this tick. The error is logged below, and the next tick
            // starts again from dev0idx.
            try
            {
                if (DebugLog)
                {
                    // Start and end markers are written only when DebugLog is on, which lets the
                    // length of one tick be read from the log.
                    LogFile.LogHit(string.Format("OTRP start"));
                }
                // dev0idx is the zero-based index of the first fixture this process drives; 0
                // means the scan starts with the first fixture.
                int dev0idx = 0;
                if (StartModee == SystemSet.StartMode.NanYang)  //多个单进程同时跑时，每个单进程启动一个定时器
                {
                    // In NanYang mode each process starts at its own device's block. Example:
                    // StartDevID 3 with FixCountEachDev 8 gives (3-1)*8 = 16, so the loop runs
                    // from index 16 to TotalFixCount-1.
                    dev0idx = (this._config.StartDevID - 1) * this._config.FixCountEachDev;
                }

                // idx is zero-based while FixtureID is one-based, which is why code further down
                // passes FixtureID - 1 to IsFixOnLine. The list is read at every idx up to
                // TotalFixCount-1.
                for (int idx = dev0idx; idx < _config.TotalFixCount; idx++)
                {
                    // The online check comes before the list is read, so an offline fixture is
                    // skipped without touching its status object.
                    if (!IsFixOnLine(idx))
                    {
                        continue;
                    }
                  
                    {
                        FixtureStatus fix = this._listFistureStatus[idx];

                        // None of these skips updates a timestamp, so once the blocking condition
                        // clears, the fixture's step runs on the next tick whose interval has
                        // passed.
                        if (IsShieldFix(fix))
                        {
                            continue;
                        }
                        // A fixture that CheckJustOnline reports as just having come online is
                        // left for a later tick.
                        if (CheckJustOnline(fix, true))
                        {
                            continue;
                        }
                        if (fix.Modee == FixtureStatus.Mode.debug)
                        {
                            continue;
                        }
                        if (!fix.AllowAction)
                        {
                            continue;
                        }
                        // A fixture is not driven while an upgrade window is open for it.
                        if (fix.UpgradeWnd != null)
                        {
                            continue;
                        }
                        // RunProgress runs before the server-health gates and before the branch on
                        // fix.Progres. It is called for every fixture that passes the filters,
                        // even when export is blocked below, and the branch reads fix.Progres
                        // after it returns.
                        RunProgress(fix);
                        // Server health gates apply only to the three export steps: a disk status
                        // of 2 or more, or any positive memory, thread or MySQL status, sends a
                        // warning tip and skips the fixture. Fixtures in other steps carry on. The
                        // checks run in the order disk, memory, thread, MySQL, so only the first
                        // matching warning is sent for a fixture per tick.
                        if (_client.SvrDisStatus >= 2)
                        {
                            if (fix.Progres == FixtureStatus.Progress.Export || fix.Progres == FixtureStatus.Progress.ExportDCR || fix.Progres == FixtureStatus.Progress.ExportSOC)
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.Export, Common.Resource.Resource.svrDiskWarn);
                                continue;
                            }
                        }
                        // Any positive memory status blocks export, unlike the disk gate, which
                        // starts at 2.
                        if (_client.SvrMemoryStatus > 0)
                        {
                            if (fix.Progres == FixtureStatus.Progress.Export || fix.Progres == FixtureStatus.Progress.ExportDCR || fix.Progres == FixtureStatus.Progress.ExportSOC)
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.Export, Common.Resource.Resource.svrMemoryWarn);
                                continue;
                            }
                        }
                        // The thread status gate follows the same pattern as the memory gate.
                        if (_client.SvrThreadStatus > 0)
                        {
                            if (fix.Progres == FixtureStatus.Progress.Export || fix.Progres == FixtureStatus.Progress.ExportDCR || fix.Progres == FixtureStatus.Progress.ExportSOC)
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.Export, Common.Resource.Resource.svrThreadWarn);
                                continue;
                            }
                        }
                        // The MySQL status gate is the last one, so its tip appears only when
                        // disk, memory and thread are all fine.
                        if (_client.SvrMysqlStatus > 0)
                        {
                            if (fix.Progres == FixtureStatus.Progress.Export || fix.Progres == FixtureStatus.Progress.ExportDCR || fix.Progres == FixtureStatus.Progress.ExportSOC)
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.Export, Common.Resource.Resource.svrMysqlWarn);
                                continue;
                            }
                        }

                        // A free fixture does work only in 10PPM logistics modes with timed
                        // ringing enabled. In every other mode this branch does nothing.
                        if (fix.Progres == FixtureStatus.Progress.Free)
                        {
                            #region Waitstart
                            if (Common.SystemSet.Is10PPMLogistics(StartModee))
                            {
                                if (_config.IsTimeoutRing)       //判定是否存在定时响铃
                                {
                                    int onceOutTray = 0;
                                    // CheckLocateDelay is read as a period in seconds. A
                                    // non-numeric value, zero or a negative value falls back to
                                    // SendSingleStartCmdTimeOut.
                                    if (!int.TryParse(Config.CheckLocateDelay, out onceOutTray) || onceOutTray <= 0)
                                    {
                                        onceOutTray = SendSingleStartCmdTimeOut;
                                    }
                                    // num is the count of whole seconds since the fixture began
                                    // waiting for the rail to put a tray.
                                    int num = (int)(DateTime.Now - fix.BeginWaitDplPutTray).TotalSeconds;

                                    // This fires only on ticks whose whole-second count is an
                                    // exact nonzero multiple of the period. Example: with a period
                                    // of 30 it fires at 30, 60 and 90 s, while a tick that lands
                                    // on 31 s does nothing.
                                    if (num % onceOutTray == 0 && num != 0)
                                    {
                                        // While the put-tray is unfinished, the wait start is
                                        // reset to now, so num restarts from 0 and the next round
                                        // comes one full period later. Once PutTryFinish is true,
                                        // the original start time is kept.
                                        if (!fix.PutTryFinish)
                                        {
                                            fix.BeginWaitDplPutTray = DateTime.Now;
                                        }
                                        // A single location-query thread is shared by all
                                        // fixtures. If another fixture's query is still running,
                                        // this fixture's round is not started and waits for its
                                        // next multiple.
                                        if (_threadGetDPLLocation == null
                                                || !_threadGetDPLLocation.IsAlive)
                                        {
                                            _threadGetDPLLocation = new System.Threading.Thread(
                                                new System.Threading.ParameterizedThreadStart(RunProWaitPutTrayFinish));
                                            RefreshLanguage();
                                            _threadGetDPLLocation.IsBackground = true;
                                            // The fixture is passed as object;
                                            // RunProWaitPutTrayFinish casts it back with as.
                                            _threadGetDPLLocation.Start(fix);
                                        }
                                    }
                                }
                            }
                            #endregion
                        }

                        else if (fix.Progres == FixtureStatus.Progress.WaitStart)
                        {
                            #region WaitStart
                            // WaitStart is throttled in milliseconds: 2000 by default,
                            // FTSOutputTraySuccess for EVE and EVESOC, and 3000 for WY.
                            int LockTime = 2000;
                            if (StartModee == SystemSet.StartMode.EVE || StartModee == SystemSet.StartMode.EVESOC)
                            {
                                LockTime = FTSOutputTraySuccess;    //给启动循环查询增加延时
                            }
                            if(StartModee == SystemSet.StartMode.WY)
                            {
                                LockTime = 3000;    //给启动循环查询增加延时
                            }
                            // RunProWaitStart runs synchronously on this timer pass, and
                            // LastWaitStartTime is set after it returns, so the lockout counts
                            // from the end of the check.
                            if ((DateTime.Now - fix.LastWaitStartTime).TotalMilliseconds > LockTime)
                            {
                                RunProWaitStart(fix);
                                fix.LastWaitStartTime = DateTime.Now;
                            }                            
                            
                            #endregion
                        }
                        else if (fix.Progres == FixtureStatus.Progress.LocInfoQuery)
                        {
                            #region LocInfoQuery
                            // The location query starts at most every 10 s and only when the
                            // shared query thread is idle. The timestamp is set when the thread
                            // starts, not when it finishes.
                            if ((DateTime.Now - fix.LastLocInfoQueryTime).TotalSeconds >= 10
                               && (_threadLocInfoQuery == null
                                   || !_threadLocInfoQuery.IsAlive))
                            {
                                // This one thread field serves every fixture in LocInfoQuery, so
                                // fixtures take turns as each query ends.
                                _threadLocInfoQuery = new System.Threading.Thread(
                                    new System.Threading.ParameterizedThreadStart(RunLocInfoQuery));
                                _threadLocInfoQuery.IsBackground = true;
                                _threadLocInfoQuery.Start(fix);
                                fix.LastLocInfoQueryTime = DateTime.Now;
                            }
                            #endregion
                        }
                        else if (fix.Progres == FixtureStatus.Progress.NoticePutTray)
                        {
                            #region NoticePutTray
                            // The notice-put-tray request follows the same 10 s, one-shared-thread
                            // pattern.
                            if ((DateTime.Now - fix.LastNoticePutTrayTime).TotalSeconds >= 10
                               && (_threadNoticePutTray == null
                                   || !_threadNoticePutTray.IsAlive))
                            {
                                _threadNoticePutTray = new System.Threading.Thread(
                                    new System.Threading.ParameterizedThreadStart(RunNoticePutTray));
                                _threadNoticePutTray.IsBackground = true;
                                _threadNoticePutTray.Start(fix);
                                fix.LastNoticePutTrayTime = DateTime.Now;
                            }
                            #endregion
                        }
                        else if (fix.Progres == FixtureStatus.Progress.NoticePutTrayFinish)
                        {
                            #region NoticePutTrayFinish
                            // The put-tray-finish notice follows the same 10 s, one-shared-thread
                            // pattern.
                            if ((DateTime.Now - fix.LastNoticePutTrayFinishTime).TotalSeconds >= 10
                               && (_threadNoticePutTrayFinish == null
                                   || !_threadNoticePutTrayFinish.IsAlive))
                            {
                                _threadNoticePutTrayFinish = new System.Threading.Thread(
                                    new System.Threading.ParameterizedThreadStart(RunNoticePutTrayFinish));
                                _threadNoticePutTrayFinish.IsBackground = true;
                                _threadNoticePutTrayFinish.Start(fix);
                                fix.LastNoticePutTrayFinishTime = DateTime.Now;
                            }
                            #endregion
                        }
                        else if (fix.Progres == FixtureStatus.Progress.TriggerScanCode)
                        {
                            #region TriggerScanCode
                            // The scan-code trigger follows the same 10 s, one-shared-thread
                            // pattern.
                            if ((DateTime.Now - fix.LastTriggerScanCodeTime).TotalSeconds >= 10
                               && (_threadTriggerScanCode == null
                                   || !_threadTriggerScanCode.IsAlive))
                            {
                                _threadTriggerScanCode = new System.Threading.Thread(
                                    new System.Threading.ParameterizedThreadStart(RunTriggerScanCode));
                                _threadTriggerScanCode.IsBackground = true;
                                _threadTriggerScanCode.Start(fix);
                                fix.LastTriggerScanCodeTime = DateTime.Now;
                            }
                            #endregion
                        }

                        else if (fix.Progres == FixtureStatus.Progress.GetMesBarInfo)
                        {
                            // GetShortingInfo runs synchronously on this pass at most once every
                            // 10 s per fixture; exactly 10 s is not enough.
                            if ((DateTime.Now - fix.LastGetMesBarInfoTime).TotalSeconds > 10)
                            {
                                GetShortingInfo(fix);
                                fix.LastGetMesBarInfoTime = DateTime.Now;
                            }
                        }
                        else if (fix.Progres == FixtureStatus.Progress.GetBarcode
                            || fix.Progres == FixtureStatus.Progress.GetBarcodeDCR
                            || fix.Progres == FixtureStatus.Progress.GetBarcodeSOC
                            || fix.Progres == FixtureStatus.Progress.PretestGetBarcode)
                        {
                            #region GetMesBarInfo
                            // GetBarcodeTimeInterval is compared with TotalSeconds, so it is taken
                            // as seconds.
                            int getBarcodeInterval = this._config.GetBarcodeTimeInterval;
                            if (StartModee == SystemSet.StartMode.BAT
                                || StartModee == SystemSet.StartMode.MES)
                            {
                                getBarcodeInterval = this._config.GetBarcodeTimeInterval;
                            }
                            // The strict comparison means an interval of 5 fires only after more
                            // than 5 s have passed.
                            if ((DateTime.Now - fix.LastGetBarcodeTime).TotalSeconds > getBarcodeInterval)
                            {
                                GetBarcode(fix);
                                fix.LastGetBarcodeTime = DateTime.Now;
                            }

                            #endregion
                        }
                        else if (fix.Progres == FixtureStatus.Progress.GetStep
                            || fix.Progres == FixtureStatus.Progress.GetStepDCR
                            || fix.Progres == FixtureStatus.Progress.GetStepSOC
                            || fix.Progres == FixtureStatus.Progress.PretestGetStep)
                        {
                            #region GetMesBarInfo
                            // The step fetch is synchronous and spaced by GetStepTimeInterval
                            // seconds.
                            if ((DateTime.Now - fix.LastGetStepTime).TotalSeconds > this._config.GetStepTimeInterval)
                            {
                                GetStartStep(fix);
                                fix.LastGetStepTime = DateTime.Now;
                            }
                            #endregion
                        }
                        else if (fix.Progres == FixtureStatus.Progress.BlockUp)
                        {
                            #region RunProgressBlockUp
                            // The block-up step runs synchronously at most every 10 s.
                            if ((DateTime.Now - fix.LastBlockUpTime).TotalSeconds > 10)
                            {
                                RunProgressBlockUp(fix);
                                fix.LastBlockUpTime = DateTime.Now;
                            }
                            #endregion
                        }
                        else if (fix.Progres == FixtureStatus.Progress.LeakRate)
                        {
                            #region RunProgressLeakRate
                            // The leak-rate step runs synchronously at most every 10 s.
                            if ((DateTime.Now - fix.LastLeakRateTime).TotalSeconds > 10)
                            {
                                RunProgressLeakRate(fix);
                                fix.LastLeakRateTime = DateTime.Now;
                            }
                            #endregion
                        }
                        #region ClosedPress
                        else if (fix.Progres == FixtureStatus.Progress.ClosedPress)
                        {
                            // Closing pressure is retried at most once a minute and only while
                            // fix.Errorr is blank. A recorded error stops the retries until the
                            // error is cleared.
                            if ((DateTime.Now - fix.LastClosedPressTime).TotalSeconds >= 60
                                && string.IsNullOrWhiteSpace(fix.Errorr))
                            {
                                ClosedPressStart(fix);
                                fix.LastClosedPressTime = DateTime.Now;
                            }
                        }
                        #endregion
                        #region CheckCanStart
                        else if (fix.Progres == FixtureStatus.Progress.CheckCanStart
                            || fix.Progres == FixtureStatus.Progress.CheckCanStartDCR
                            || fix.Progres == FixtureStatus.Progress.CheckCanStartSOC)
                        {
                            // The channel start check uses a configurable interval in seconds;
                            // reaching it exactly is enough.
                            if ((DateTime.Now - fix.LastCheckCanStartTime).TotalSeconds >= this._config.CheckCanStartInterval)
                            {
                                CheckChlCanStart(fix);
                                fix.LastCheckCanStartTime = DateTime.Now;
                            }
                        }
                        #endregion
                        #region WaitBedReady
                        else if (fix.Progres == FixtureStatus.Progress.WaitBedReady)
                        {
                            // Waiting for the bed to be ready is polled every 10 s or more.
                            if ((DateTime.Now - fix.LastWaitBedReadyTime).TotalSeconds >= 10)
                            {
                                RunWaitBedReady(fix);
                                fix.LastWaitBedReadyTime = DateTime.Now;
                            }
                        }
                        #endregion
                        //发送启动指令，如果发送成功，清理启动指令重发器
                        else if (FixtureStatus.IsStartingProgress(fix.Progres))
                        {
                            #region Starting
                            // Three conditions must all hold for a start: StartingTimeInterval
                            // seconds have passed, CheckFixCanSendStep (given dev0idx) agrees, and
                            // the single shared start-step thread is idle.
                            if ((DateTime.Now - fix.LastStartTime).TotalSeconds
                                >= this._config.StartingTimeInterval
                                && CheckFixCanSendStep(dev0idx, fix)
                                && (_threadSendStartStep == null
                                    || !_threadSendStartStep.IsAlive))
                            {
                                // The tip is sent just before the thread starts, so the log shows
                                // each start attempt.
                                SendTip(fix.FixtureID, Common.Log.Leaver.Task, Common.Resource.Resource.StartSendStartStepThread);

                                _threadSendStartStep = new System.Threading.Thread(
                                    new System.Threading.ParameterizedThreadStart(SendStartStep));
                                _threadSendStartStep.IsBackground = true;
                                RefreshLanguage();
                                _threadSendStartStep.Start(fix);
                                fix.LastStartTime = DateTime.Now;
                                // DateTime.MinValue marks "not yet started", so FirstStartTime
                                // keeps the first attempt across all retries.
                                if (fix.FirstStartTime == DateTime.MinValue)
                                    fix.FirstStartTime = DateTime.Now;
                            }
                            #endregion
                        }
                        #region Export
                        else if (fix.Progres == FixtureStatus.Progress.Export
                            || fix.Progres == FixtureStatus.Progress.ExportDCR
                            || fix.Progres == FixtureStatus.Progress.ExportSOC)
                        {

                            #region 原有
                            // exCount counts how many other fixtures stand ahead of this one in
                            // the export queue.
                            int exCount = 0;
                            int thCount = 1;
                            // The thread count is ExportThreadCnt capped at 20, with a blank value
                            // or 0 giving 1. Example: "25" gives 20 and "4" gives 4.
                            if (!string.IsNullOrWhiteSpace(_config.ExportThreadCnt)) thCount = int.Parse(_config.ExportThreadCnt) > 20 ? 20 : int.Parse(_config.ExportThreadCnt);
                            if (thCount == 0)
                                thCount = 1;
                            // ATL and WX modes leave the queue decision to ExportPriority; the
                            // other modes count competitors below.
                            if (SystemSet.IsAtl(StartModee) || SystemSet.IsWX(StartModee))
                            {
                                if (!ExportPriority(fix,thCount))          //判断优先级
                                    continue;
                            }
                            else
                            {
                                foreach (FixtureStatus fixt in this._listFistureStatus)
                                {
                                    if (fixt.Modee == FixtureStatus.Mode.debug)
                                    {
                                        continue;
                                    }
                                    // A competitor counts when it is not in debug mode, has
                                    // exported before, last exported earlier than this fixture,
                                    // both fixtures are online, and it has fewer than 3 export
                                    // errors. A fixture never counts itself. A fixture that has
                                    // never exported has LastExportTime MinValue, so nothing
                                    // counts against it and it always proceeds.
                                    if (fix.LastExportTime > fixt.LastExportTime
                                        && fixt.LastExportTime != DateTime.MinValue
                                        && IsFixOnLine(fix.FixtureID - 1)
                                        && IsFixOnLine(fixt.FixtureID - 1)
                                        && fixt.ExportErrCnt < 3)
                                    {
                                        exCount++;
                                    }
                                }
                                // Example with thCount 2: a fixture with three or more older
                                // competitors waits, while one with two or fewer goes on.
                                if (exCount > thCount)
                                {
                                    continue;
                                }
                                #endregion
                            }

                            // ExportTimeInterval is in seconds and is converted to milliseconds,
                            // because the check below uses TotalMilliseconds.
                            int timeLimit = this._config.ExportTimeInterval * 1000;
                            switch(StartModee)
                            {
                                //自研版本
                                case SystemSet.StartMode.MES:
                                case SystemSet.StartMode.XZB:
                                case SystemSet.StartMode.DH:
                                case SystemSet.StartMode.EVE:
                                case SystemSet.StartMode.WY:
                                case SystemSet.StartMode.HNSSSPSM:
                                case SystemSet.StartMode.EVESOC:
                                    // These modes drop the interval to 300 ms, so their export
                                    // threads are relaunched almost at once.
                                    timeLimit = 300;
                                    break;
                                default:
                                break;
                            }

                            if ((DateTime.Now - fix.LastExportTime).TotalMilliseconds >= timeLimit)
                            {
                                // Only the first thCount slots are tried.
                                for (int th = 0; th < thCount; th++)
                                {
                                    if (_threadReports[th] == null || !_threadReports[th].IsAlive)
                                    {
                                        // Exporting is set before the thread starts, so once one
                                        // free slot is taken, later iterations in this loop see it
                                        // and skip. A fixture therefore holds at most one slot per
                                        // tick.
                                        if (!fix.Exporting && !fix.Exported)
                                        {
                                            int fixID = fix.FixtureID;
                                            if (StartModee == SystemSet.StartMode.FTWENREN)
                                            {
                                                // In FTWENREN mode the mapped ID is used only in the
                                                // log line; the thread still receives the fixture
                                                // object.
                                                fixID = GetFTWFixID(fix.FixtureID);
                                            }
                                            Common.LogFile.LogHit(string.Format("线程{0},夹具号:{1}，执行导出数据"
                                                , th + 1, fixID));
                                            fix.Exporting = true;
                                            _threadReports[th] = new System.Threading.Thread(
                                                new System.Threading.ParameterizedThreadStart(ExportDataThread));
                                            RefreshLanguage();
                                            _threadReports[th].IsBackground = true;
                                            _threadReports[th].Start(fix);
                                            fix.LastExportTime = DateTime.Now;
                                            // StartExportingTime is set once, at the first export
                                            // launch, and is kept across relaunches.
                                            if (fix.StartExportingTime == DateTime.MinValue)
                                                fix.StartExportingTime = DateTime.Now;
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        else if (fix.Progres == FixtureStatus.Progress.AnalyticThrow)//分析上抛数据
                        {
                            #region AnalyticThrow
                            // InitThrowThread decides whether analytic throw may run and sets
                            // thCount through ref.
                            int thCount = 0;
                            if (InitThrowThread(fix,ref thCount))
                            {
                                // Analytic throw is relaunched only after more than 60 s for a
                                // fixture.
                                if ((DateTime.Now - fix.LastAnalyticThrowTime).TotalSeconds > 60)
                                {
                                    for (int th = 0; th < thCount; th++)
                                    {
                                        if (_AnalyticThrowThreads[th] == null || !_AnalyticThrowThreads[th].IsAlive)
                                        {
                                            // Throwing is set before the thread starts, which
                                            // keeps a fixture to one slot, the same way as in the
                                            // export loop.
                                            if (!fix.Throwing && !fix.GetAnalyticThrowFinished)
                                            {
                                                Common.LogFile.LogHit(string.Format("线程{0},夹具号:{1}，执行解析上抛"
                                               , th + 1, fix.FixtureID));
                                                fix.Throwing = true;
                                                _AnalyticThrowThreads[th] = new System.Threading.Thread(
                                                    new System.Threading.ParameterizedThreadStart(AnalyticThrowDataThread));
                                                RefreshLanguage();
                                                _AnalyticThrowThreads[th].IsBackground = true;
                                                _AnalyticThrowThreads[th].Start(fix);
                                                fix.LastAnalyticThrowTime = DateTime.Now;

                                                // StartAnalyticThrowTime records the first launch
                                                // only, with MinValue as the unset marker.
                                                if (fix.StartAnalyticThrowTime == DateTime.MinValue)
                                                    fix.StartAnalyticThrowTime = DateTime.Now;
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                            
                        }                        
                        else if (fix.Progres == FixtureStatus.Progress.GetResult)
                        {
                            #region GetResult
                            // The result-poll interval comes from GetResultTimeInter per fixture
                            // and is in seconds.
                            int getResultInterTime = GetResultTimeInter(fix);

                            // One result thread is shared by all fixtures; the timestamp moves
                            // only when a thread actually starts.
                            if ((DateTime.Now - fix.LastGetResultTime).TotalSeconds > getResultInterTime
                                && (_threadResult == null || !_threadResult.IsAlive))
                            {
                                _threadResult = new System.Threading.Thread(
                                    new System.Threading.ParameterizedThreadStart(GetResultThread));
                                _threadResult.IsBackground = true;
                                RefreshLanguage();
                                _threadResult.Start(fix);

                                fix.LastGetResultTime = DateTime.Now;
                            }
                            #endregion
                        }
                        else if (fix.Progres == FixtureStatus.Progress.SendResult)
                        {
                            #region SendResult
                            // The result is sent synchronously at most once every 10 minutes per
                            // fixture.
                            if ((DateTime.Now - fix.LastSendResultTime).TotalSeconds > 600)
                            {
                                SendResult(fix);//这里注意 如果其他线程正在执行这个请求需要返回OK否则会找不到信息
                                fix.LastSendResultTime = DateTime.Now;
                            }
                            #endregion
                        }
                        #region OpenPress
                        else if (fix.Progres == FixtureStatus.Progress.OpenPress)
                        {
                            // Opening pressure is retried every 30 s, and only while no error is
                            // recorded.
                            if ((DateTime.Now - fix.LastOpenPressTime).TotalSeconds >= 30
                                && string.IsNullOrWhiteSpace(fix.Errorr))
                            {
                                RunOpenPress(fix);
                                fix.LastOpenPressTime = DateTime.Now;
                            }
                        }
                        #endregion
                        #region WaitPutTrayFinish
                        else if (fix.Progres == FixtureStatus.Progress.WaitPutTrayFinish)    //等待地轨放盘完成
                        {
                            // Here the put-tray query runs synchronously every 2 s or more,
                            // whereas the Free branch runs the same method on a background thread.
                            if ((DateTime.Now - fix.LastQueryDplPutTrayFinish).TotalSeconds > 2)
                            {
                                RunProWaitPutTrayFinish(fix);
                                fix.LastQueryDplPutTrayFinish = DateTime.Now;
                            }
                        }
                        else if (fix.Progres == FixtureStatus.Progress.SendBedPutTrayFinish)    //bed等待烘房回传允许放盘
                        {
                            // The timestamp moves only when RunProSendBedPutTrayFinish returns
                            // true. A false return leaves the 600 s condition true, so the send is
                            // retried on every tick until it succeeds.
                            if ((DateTime.Now - fix.LastSendBedPutTrayFinish).TotalSeconds > 600)
                            {
                                if (RunProSendBedPutTrayFinish(fix))
                                {
                                    fix.LastSendBedPutTrayFinish = DateTime.Now;
                                }
                            }
                        }
                        else if (fix.Progres == FixtureStatus.Progress.SendDplGetTray)
                        {
                            // While GetTraySuccess is false, the get-tray request is sent every 5
                            // s or more, and the tray code is cleared after each send.
                            if ((DateTime.Now - fix.LastSendDplGetTrayFinish).TotalSeconds > 5)
                            {
                                if (!fix.GetTraySuccess)
                                {
                                    RunProSendDplGetTray(fix);
                                    // The tray code is cleared after each request call returns,
                                    // whatever that call did.
                                    fix.TrayCode = "";
                                    // The key joins TrayCode with the one-based fixture ID, for
                                    // example TrayCode7 for fixture 7, the same key ClearTrayCode
                                    // empties.
                                    WriteIni(string.Format("TrayCode{0}", fix.FixtureID), fix.TrayCode);
                                    Common.LogFile.LogHit(string.Format("夹具{0}通知物流取盘，清除托盘号", fix.FixtureID));
                                    fix.LastSendDplGetTrayFinish = DateTime.Now;
                                }
                                else
                                {
                                    // The timestamp is not moved in this branch, so once 5 s have
                                    // passed this debug line is written on every tick.
                                    Common.LogFile.LogDebug(string.Format("夹具{0}出盘请求已发送成功", fix.FixtureID));
                                }
                            }
                        }
                        #endregion
                        #region WaitCali
                        else if (fix.Progres == FixtureStatus.Progress.WaitCali)
                        {
                            // The wait for calibration is polled every 30 s or more.
                            if ((DateTime.Now - fix.LastPreCaliTime).TotalSeconds > 30)
                            {
                                RunProWaitCali(fix);
                                fix.LastPreCaliTime = DateTime.Now;
                            }
                        }
                        #endregion
                        #region Caliing
                        else if (fix.Progres == FixtureStatus.Progress.Caliing)
                        {
                            // A running calibration is checked every 10 s or more.
                            if ((DateTime.Now - fix.LastCaliingTime).TotalSeconds > 10)
                            {
                                RunProCaliRunning(fix);
                                fix.LastCaliingTime = DateTime.Now;
                            }
                        }
                        #endregion
                        #region CaliAnalyticThrow
                        else if (fix.Progres == FixtureStatus.Progress.CaliAnalyticThrow)
                        {
                            // Calibration analytic throw uses its own single shared thread and
                            // runs at most every 10 s.
                            if ((DateTime.Now - fix.LastCaliAnalyticThrowTime).TotalSeconds > 10
                                && (_threadCaliAnalyticThrow == null || !_threadCaliAnalyticThrow.IsAlive))
                            {
                                _threadCaliAnalyticThrow = new System.Threading.Thread(
                                      new System.Threading.ParameterizedThreadStart(RunProCaliAnalyticThrow));
                                _threadCaliAnalyticThrow.IsBackground = true;
                                _threadCaliAnalyticThrow.Start(fix);
                                fix.LastCaliAnalyticThrowTime = DateTime.Now;
                            }
                        }
                        #endregion
                        #region CaliFinish
                        else if (fix.Progres == FixtureStatus.Progress.CaliFinish)
                        {
                            // The calibration-finish step runs synchronously at most every 10 s.
                            if ((DateTime.Now - fix.LastCaliedTime).TotalSeconds > 10)
                            {
                                RunProCaliFinish(fix);
                                fix.LastCaliedTime = DateTime.Now;
                            }
                        }
                        #endregion
                        #region WaitNegaPressCali
                        else if (fix.Progres == FixtureStatus.Progress.WaitNegaPressCali)
                        {
                            // The wait for negative-pressure calibration is polled every 30 s or
                            // more.
                            if ((DateTime.Now - fix.LastWaitNegaPressCaliTime).TotalSeconds > 30)
                            {
                                RunProWaitNegaPressCali(fix);
                                fix.LastWaitNegaPressCaliTime = DateTime.Now;
                            }
                        }
                        #endregion
                        #region NegaPressCali
                        else if (fix.Progres == FixtureStatus.Progress.NegaPressCali)
                        {
                            // Negative-pressure calibration is retried only after more than 60 s.
                            if ((DateTime.Now - fix.LastNegaPressCaliTime).TotalSeconds > 60)
                            {
                                RunNegaPressCali(fix);//这里注意 如果其他线程正在执行这个请求需要返回OK否则会找不到信息
                                fix.LastNegaPressCaliTime = DateTime.Now;
                            }
                        }

                        #endregion
                        #region RunNoticeOutputTray
                        else if (fix.Progres == FixtureStatus.Progress.NoticeOutputTray)
                        {
                            if ((DateTime.Now - fix.LastNoticeOutputTray).TotalSeconds > 30)
                            {
                                // While SendTraySuccess is false, the call runs on a thread-pool
                                // thread through the delegate's asynchronous invoke. No check is
                                // made for an earlier call still running, so the 30 s spacing is
                                // what keeps calls apart.
                                if (!fix.SendTraySuccess)
                                {
                                    new NoticeOutputTrayDelegate(RunNoticeOutputTray).BeginInvoke(fix, null, null);
                                    fix.LastNoticeOutputTray = DateTime.Now;
                                }
                            }
                        }
                        #endregion
                        #region ApplyDisconnPress
                        else if (fix.Progres == FixtureStatus.Progress.ApplyDisconnPress)
                        {
                            if ((DateTime.Now - fix.LastApplyDisconnPress).TotalSeconds > 30)
                            {
                                // The disconnect-pressure request is repeated every 30 s or more
                                // while the fixture stays in this step.
                                RunApplyDisconnPress(fix);
                                fix.LastApplyDisconnPress = DateTime.Now;
                            }
                        }
                        else if (fix.Progres == FixtureStatus.Progress.CompleteProcess)
                        {
                            if ((DateTime.Now - fix.LastCompleteProcess).TotalSeconds > 30)
                            {
                                // Completing the process is retried every 30 s or more.
                                RunCompleteProcess(fix);
                                fix.LastCompleteProcess = DateTime.Now;
                            }
                        }
                        else if (fix.Progres == FixtureStatus.Progress.VerifyProcess)
                        {
                            // TotalMinutes > 1 means more than 60 s between verify calls.
                            if ((DateTime.Now - fix.LastVerifyProcess).TotalMinutes > 1)
                            {
                                RunVerifyProcess(fix);
                                fix.LastVerifyProcess = DateTime.Now;
                            }
                        }
                        else if (fix.Progres == FixtureStatus.Progress.WaitPressClose)    //等待地轨允许关闭气压
                        {
                            if ((DateTime.Now - fix.LastSendPressCloseTime).TotalSeconds > 15)
                            {
                               // Asking the rail to allow closing pressure repeats every 15 s or
                               // more.
                               RunSendPressClose(fix);
                               fix.LastSendPressCloseTime = DateTime.Now;
                            }
                        }
                        else if (fix.Progres == FixtureStatus.Progress.WaitPressDesc)
                        {
                            if ((DateTime.Now - fix.LastWaitPressDescTime).TotalSeconds > 15)
                            {
                                // The wait for pressure to fall is polled every 15 s or more.
                                RunWaitPressDesc(fix);
                                fix.LastWaitPressDescTime = DateTime.Now;
                            }
                        }
                        #endregion
                        #region PreExport
                        else if (fix.Progres == FixtureStatus.Progress.PretestExport)
                        {

                            #region 预测
                            // Unlike the export branch, this branch uses TryParse. A non-numeric
                            // value gives 1, values above 20 are capped at 20, and a parsed 0
                            // stays 0, so no slot is tried.
                            int thCount = 0;
                            if (!int.TryParse(_config.ExportThreadCnt, out thCount))
                            {
                                thCount = 1;
                            }
                            thCount = thCount > 20 ? 20 : thCount;

                            // PreExportPriority decides whether this fixture's turn has come for a
                            // pretest export.
                            if (PreExportPriority(fix, thCount))          //判断优先级
                            {
                                int preExportTime = _config.ExportTimeInterval;
                                // ExportTimeInterval is compared in seconds here, not converted to
                                // milliseconds as in the export branch.
                                if ((DateTime.Now - fix.PretestExportTime).TotalSeconds > preExportTime)
                                {
                                    for (int th = 0; th < thCount; th++)
                                    {
                                        if (_threadPreExports[th] == null || !_threadPreExports[th].IsAlive)
                                        {
                                            // This branch does not set PretestExportTime.
                                            // IsPretestExporting, set before the thread starts, is
                                            // what stops a second slot from taking the same
                                            // fixture in this loop.
                                            if (!fix.IsPretestExporting && !fix.PretestExported)
                                            {
                                                Common.LogFile.LogHit(string.Format("线程{0},夹具号:{1}，执行预测导出数据"
                                               , th + 1, fix.FixtureID));
                                                fix.IsPretestExporting = true;
                                                _threadPreExports[th] = new System.Threading.Thread(
                                                    new System.Threading.ParameterizedThreadStart(RunPretestExport));
                                                RefreshLanguage();
                                                _threadPreExports[th].IsBackground = true;
                                                _threadPreExports[th].Start(fix);
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                        #endregion
                        #region NoticeOutputTray
                        else if (fix.Progres == FixtureStatus.Progress.NoticeWCSOutputTray)
                        {
                            // The WCS output-tray step mirrors SendDplGetTray: it resends every 5
                            // s while GetTraySuccess is false and clears the stored tray code each
                            // time.
                            if ((DateTime.Now - fix.LastOutputTrayTime).TotalSeconds > 5)
                            {
                                if (!fix.GetTraySuccess)
                                {
                                    RunNoticeWCSOutputTray(fix);
                                    fix.TrayCode = "";
                                    // The fixture's tray code is emptied both in memory and in the
                                    // ini file, under the same TrayCode key.
                                    WriteIni(string.Format("TrayCode{0}",fix.FixtureID), fix.TrayCode);
                                    Common.LogFile.LogHit(string.Format("夹具{0}通知物流取盘，清除托盘号",fix.FixtureID));
                                    fix.LastOutputTrayTime = DateTime.Now;
                                }
                                else
                                {
                                    // After success the timestamp is not moved, so this debug line
                                    // repeats on every tick once 5 s have passed.
                                    Common.LogFile.LogDebug(string.Format("夹具{0}出盘请求已发送成功",fix.FixtureID));
                                }
                            }
                        }
                        #endregion

                        else if (fix.Progres == FixtureStatus.Progress.CheckRunning)
                        {
                            // BeginCheckTime moves only when a check thread actually starts, so a
                            // busy shared thread makes the next tick try again at once.
                            if ((DateTime.Now - fix.BeginCheckTime).TotalSeconds > 10)
                            {
                                if (_threadCheckRuning == null || !_threadCheckRuning.IsAlive)
                                {
                                    _threadCheckRuning = new System.Threading.Thread(
                                       new System.Threading.ParameterizedThreadStart(ChlCheckStartRun));
                                    _threadCheckRuning.IsBackground = true;
                                    _threadCheckRuning.Start(fix);
                                    fix.BeginCheckTime = DateTime.Now;
                                }                                
                            }
                        }
                    }
			    }
                // This end marker is reached only when the loop finishes without an exception.
                if (DebugLog)
                {
                    LogFile.LogHit(string.Format("OTRP end"));
                }
            }
            catch (Exception err)
            {
                // The full exception text is logged, and the loop stays stopped until the next
                // tick calls this method again.
                Common.LogFile.LogErr("执行流程时，程序异常" + err.ToString());
            }
        }
        #region  wait start
        /// <summary>
        /// Decides whether a fixture waiting to start meets its start-mode's pressure and
        /// temperature conditions, storing the answers in IsPressInRange and IsTempInRange. It
        /// returns at the first failing check and does not change fix.Progres.
        /// </summary>
        public void RunProWaitStart(FixtureStatus fix)
        {
            // GetChlConfig takes the zero-based index. With no channels the method returns and
            // both flags keep their earlier values.
            List<FixtureConfig> c = _config.GetChlConfig(fix.FixtureID - 1);
            if (c.Count <= 0)       //判断是否存在通道
            {
                return;
            }
            // Conditions are read for the device of the first channel only. A null result leaves
            // both flags unchanged.
            ProgressCnd dProg = GetProgressCnd(fix, c[0].DevID);
            if (dProg == null)
            {
                return;
            }
            #region 压力
            // Other, Car, SLOPE, SquareIron and ATL modes use the shared pressure check
            // JudgePressOK.
            if (StartModee == SystemSet.StartMode.Other
                || StartModee == SystemSet.StartMode.Car
                || StartModee == SystemSet.StartMode.SLOPE
                || StartModee == SystemSet.StartMode.SquareIron
                || SystemSet.IsAtl(StartModee))
            {
                if (SystemSet.IsAtl(StartModee))
                {
                    // For ATL the flow type comes from the fixture's form-or-capacity value, which
                    // CheckFormOrCap fills in first.
                    CheckFormOrCap(fix);
                    dProg.FlowType = (FORM_TYPE)fix.FormOrCap;
                }
                // A failed pressure check returns before the temperature step, so IsTempInRange
                // keeps whatever value it had.
                if (!JudgePressOK(dProg.dPressure, dProg.FlowType, fix))
                {
                    fix.IsPressInRange = false;
                    return;
                }
                else
                {
                    fix.IsPressInRange = true;
                }
                
            }
            else
            {
                // JQDC, JMYW and HLNY use their own checks and return in both outcomes, so the
                // temperature and tray-code steps never run for them.
                if (StartModee == SystemSet.StartMode.JQDC)
                {
                    if(!JQDCIR_fnWaitStart(fix))
                    {
                        fix.IsPressInRange = false;
                        return;
                    }
                    else
                    {
                        fix.IsPressInRange = true;
                        return;
                    }
                }
                else if (StartModee == SystemSet.StartMode.JMYW)
                {
                    if(!JMYW_fnWaitStart(fix))
                    {
                        fix.IsPressInRange = false;
                        return;
                    }
                    else
                    {
                        fix.IsPressInRange = true;
                        return;
                    }
                }
                else if (StartModee == SystemSet.StartMode.HLNY)
                {
                    if(!HLNY_fnWaitStart(fix))
                    {
                        fix.IsPressInRange = false;
                        return;
                    }
                    else
                    {
                        fix.IsPressInRange = true;
                        return;
                    }
                }
                else if (StartModee == SystemSet.StartMode.HubeiTaifeng
                    || StartModee == SystemSet.StartMode.HNSS)
                {

                    // HubeiTaifeng and HNSS only set the flow type here and leave IsPressInRange
                    // unassigned. They then reach the temperature step, which sets IsTempInRange
                    // true for them.
                    CheckFormOrCap(fix);
                    dProg.FlowType = (FORM_TYPE)fix.FormOrCap;
                }
                else if (StartModee == SystemSet.StartMode.HNSSSPSM)
                {
                    // HNSSSPSM treats pressure as in range only when m_HNSSDicStartTestInfo has at
                    // least one entry, and returns either way.
                    if (m_HNSSDicStartTestInfo != null && m_HNSSDicStartTestInfo.Count > 0)
                    {
                        fix.IsPressInRange = true;
                        return;
                    }
                    else
                    {
                        fix.IsPressInRange = false;
                        return;
                    }
                }
                else
                {
                    // Every other mode treats pressure as in range without any check.
                    fix.IsPressInRange = true;
                }
            }
         
            #endregion

            #region 温度
            // The temperature group adds OtherONT0HSJK, which reached here through the final
            // pressure else with IsPressInRange set true.
            if (StartModee == SystemSet.StartMode.Other
                 || StartModee == SystemSet.StartMode.Car
                 || StartModee == SystemSet.StartMode.SLOPE
                 || StartModee == SystemSet.StartMode.SquareIron
                 || StartModee == SystemSet.StartMode.OtherONT0HSJK)
            {
                if(StartModee == SystemSet.StartMode.OtherONT0HSJK)
                {
                    // OtherONT0HSJK always checks temperature against the FORM type, whatever flow
                    // type the device reported.
                    dProg.FlowType = FORM_TYPE.FORM;    //统一形态
                }
                if (!JudgeTempOK(dProg.FlowType, fix))
                {
                    fix.IsTempInRange = false;
                    return;
                }
                else
                {
                    fix.IsTempInRange = true;
                }
            }
            else if (SystemSet.IsAtl(StartModee))
            {
                // ATL uses a floor-temperature check instead of JudgeTempOK.
                if (!JudgeFloorTempOK(fix))
                {
                    fix.IsTempInRange = false;
                    return;
                }
                else
                {
                    fix.IsTempInRange = true;
                }
            }
            else
            {
                // Modes outside both groups treat temperature as in range.
                fix.IsTempInRange = true;
            }
            #endregion

            // In BAT mode with the material start check on and no barcodes yet, the tray-code
            // window flow is started. Nothing here checks IsTrayCodeWndCheck first, so while
            // DicBarcode stays empty this runs on every WaitStart pass.
            if(StartModee == SystemSet.StartMode.BAT
                && fix.DicBarcode.Count == 0 
                && this._config.IsHaveMaterialStartCheck)
            {
                fix.DicBarcode.Clear();
                fix.IsTrayCodeWndCheck = true;
                // The fixture is first filled from the configured tray-code window settings, then
                // AutoLineTrayCodeWnd is invoked with the mode and the fixture.
                TrayCodeAutolineToFix(fix,this._config.TrayCodeWnd);
                AutoLineTrayCodeWnd.Invoke(StartModee, fix);
            }
        }
        #endregion
        #region wait put tray
        /// <summary>
        /// Takes object so it can serve as a ParameterizedThreadStart and also be called directly
        /// with a FixtureStatus. The as cast yields null for any other type.
        /// </summary>
        public void RunProWaitPutTrayFinish(Object fixStatus)
        {
            FixtureStatus fix = fixStatus as FixtureStatus;
            // Default objects are created so the ref arguments below refer to objects before the
            // query fills them.
            LocationRequestInfo dLocationRequestInfo = new LocationRequestInfo();
            WebReference_wuliu.LocationInfo dLocInfo = new WebReference_wuliu.LocationInfo();
            WebReference_wuliu_L48.LocationInfo dLocInfo_L48 = new WebReference_wuliu_L48.LocationInfo();

            // Rail locations are keyed by the one-based FixtureID. A fixture with no entry only
            // gets the FTSLocat0Send21 tip.
            if (Config.DictFixtureLocation.ContainsKey(fix.FixtureID))
            {
                dLocationRequestInfo = Config.DictFixtureLocation[fix.FixtureID];
                bool bExcuteState = false;
                // IsL48 picks the service flavour. The two branches below are the same apart from
                // the location types they use.
                if (_config.IsL48)
                {
                    bExcuteState = QueryLocationInfo_L48(fix.FixtureID, dLocationRequestInfo, ref dLocInfo_L48);
                }
                else
                {
                    bExcuteState = QueryLocationInfo(fix.FixtureID, dLocationRequestInfo, ref dLocInfo);
                }

                if (bExcuteState)
                {
                    if (_config.IsL48)
                    {
                        // Only the first entry of EachLocationInfo is logged and compared.
                        string str = string.Format(Common.Resource.ResourceN.RunProgressNLogDPT1, dLocInfo_L48.EachLocationInfo[0].Zone, dLocInfo_L48.EachLocationInfo[0].row,
                            dLocInfo_L48.EachLocationInfo[0].col, dLocInfo_L48.EachLocationInfo[0].layerNo, dLocInfo_L48.EachLocationInfo[0].LocationFlag
                            , dLocInfo_L48.EachLocationInfo[0].LocationState);
                        LogDplHit(fix.FixtureID, Common.Log.Leaver.DPT, str);
                        #region 根据地轨状态，设置夹具地轨坐标。
                        // The reply counts only when zone, row, column and layer all match the
                        // requested location. A mismatch is logged at Export level and leaves
                        // PutTryFinish alone.
                        if (dLocInfo_L48.EachLocationInfo[0].Zone == dLocationRequestInfo.Zone
                            && dLocInfo_L48.EachLocationInfo[0].row == dLocationRequestInfo.RowNo
                            && dLocInfo_L48.EachLocationInfo[0].col == dLocationRequestInfo.ColNo
                            && dLocInfo_L48.EachLocationInfo[0].layerNo == dLocationRequestInfo.LayerNo)
                        {
                            if (dLocInfo_L48.EachLocationInfo[0].LocationState == 4)    //已经放盘完成
                            {
                                // PutTryFinish is only ever set true here. Once set, the Free
                                // branch stops resetting BeginWaitDplPutTray.
                                fix.PutTryFinish = true;
                                SendTip(fix.FixtureID, Common.Log.Leaver.DPT, string.Format(Common.Resource.Resource.RunProgress0Send1));
                            }                          

                        }
                        else
                        {
                            LogDplHit(fix.FixtureID, Common.Log.Leaver.Export, string.Format(Common.Resource.Resource.RunProgress0LogDPT1));
                        }
                        #endregion
                    }
                    else
                    {
                        string str = string.Format(Common.Resource.ResourceN.RunProgressNLogDPT1, dLocInfo.EachLocationInfo[0].Zone, dLocInfo.EachLocationInfo[0].row,
                            dLocInfo.EachLocationInfo[0].col, dLocInfo.EachLocationInfo[0].layerNo, dLocInfo.EachLocationInfo[0].LocationFlag
                            , dLocInfo.EachLocationInfo[0].LocationState);
                        LogDplHit(fix.FixtureID, Common.Log.Leaver.DPT, str);
                        #region 根据地轨状态，设置夹具地轨坐标。
                        // The non-L48 reply goes through the same four-field match against the
                        // requested location.
                        if (dLocInfo.EachLocationInfo[0].Zone == dLocationRequestInfo.Zone
                            && dLocInfo.EachLocationInfo[0].row == dLocationRequestInfo.RowNo
                            && dLocInfo.EachLocationInfo[0].col == dLocationRequestInfo.ColNo
                            && dLocInfo.EachLocationInfo[0].layerNo == dLocationRequestInfo.LayerNo)
                        {
                            if (dLocInfo.EachLocationInfo[0].LocationState == 4)    //已经放盘完成
                            {
                                // This sets the same flag as in the L48 branch, which the Free
                                // branch then reads.
                                fix.PutTryFinish = true;
                                SendTip(fix.FixtureID, Common.Log.Leaver.DPT, string.Format(Common.Resource.Resource.RunProgress0Send1));
                            }

                        }
                        else
                        {
                            LogDplHit(fix.FixtureID, Common.Log.Leaver.Export, string.Format(Common.Resource.Resource.RunProgress0LogDPT1));
                        }
                        #endregion
                    }

                }
                else
                {
                    // A failed query sends a tip and changes no fixture state.
                    SendTip(fix.FixtureID, Common.Log.Leaver.Export, Common.Resource.Resource.RunProgress0Send2);
                }
            }
            else
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Export, Common.Resource.Resource.FTSLocat0Send21);
            }
        }
        #endregion

        /// <summary>
        /// Empties the stored tray code for a one-based fixture ID, under the same TrayCode key
        /// that the output-tray steps clear.
        /// </summary>
        public void ClearTrayCode(int fixID)
        {
            WriteIni(string.Format("TrayCode{0}", fixID), "");
        }

        #endregion Start
    }
}
