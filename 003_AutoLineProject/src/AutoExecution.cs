/*
 * Drives the fixtures of a production line from one background loop. Every 500 ms it runs the
 * pre-tick hooks, then walks the online heat fixtures. A fixture is skipped when it is PLC-only,
 * upgrading, rejected by the init or pre-analysis hooks, or still inside the configured interval
 * for its step; otherwise the handler the subclass maps to its progress value runs. Step changes
 * go through SaveProgress, which writes the step to the ini file and raises SaveProgressEvent; the
 * default handler clears per-run data and resets the leak-rate and hold-pressure helpers.
 * ResetAllFix should run before the loop so the fixture lists match the configured mapping and
 * each fixture's state is reloaded from the ini file.
 */
using Common;
using Common.AutoLinePlusConfig;
using Common.AutoLinePlusConfig.ConfigInterface;
using Common.Log;
using Common.Resource;
using Interface;
using Interface.LeakRate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Upgrade;

namespace AutoLineProject
{
    /// <summary>
    /// Subclasses supply the progress-to-handler table through GetProcessMethod. The base
    /// constructor calls it, so an override runs before the subclass constructor body and cannot
    /// rely on anything that body sets.
    /// </summary>
    public abstract class AutoExecution
    {
        /// <summary>
        /// Background thread running RunAutoExecutionThread; when it is null or no longer alive,
        /// StartExecution creates a new one.
        /// </summary>
        Thread _threadExecution = null;
        /// <summary>
        /// Should return a handler for every progress value a fixture can reach. A missing or null
        /// entry makes ImplementationProcess send an exception tip and stamp the step time instead
        /// of running anything.
        /// </summary>
        protected abstract Dictionary<LineStatusProgress.alStatusProgress, Action<FixStatusPlus>> GetProcessMethod();
        /// <summary>
        /// Fetched once in the constructor; GetProcessMethod is not called again afterwards.
        /// </summary>
        readonly Dictionary<LineStatusProgress.alStatusProgress, Action<FixStatusPlus>> _dicLineStatusAndExecution=null;
        /// <summary>
        /// One thread shared by all fixtures for the 波峰扫描启动 step, so at most one such start handler
        /// runs at a time; other fixtures wait until it has finished.
        /// </summary>
        Thread _threadStartTest;
        /// <summary>
        /// Decides whether a fixture may run the 波峰扫描启动 step now and remembers the last fixture
        /// started. SaveProgress resets it for a fixture whenever that fixture changes step.
        /// </summary>
        FixStaringScreeing _FixStaringScreeing = new FixStaringScreeing();

        /// <summary>
        /// Passed to the upgrade logic by reference, both when checking whether a fixture is
        /// upgrading and when deciding whether an upgrade should start.
        /// </summary>
        public List<Form> _listUpgrade = new List<Form>();//升级主窗口
        /// <summary>
        /// Started and closed on a thread pool thread, and only when listWCFType has entries.
        /// </summary>
        AutoLineLogistics.Offer.StartWCFServer _startWCFServer = new AutoLineLogistics.Offer.StartWCFServer();

        #region share variable
        /// <summary>
        /// Each property in this region reads and writes the ConfigVariable singleton directly, so
        /// all code using that singleton shares the same values and this class keeps no copy of its
        /// own.
        /// </summary>
        ILogInfo _logInfo
        {
            get { return AutoLineLogistics.Static.ConfigVariable.Instance.logInfo; }
            set { AutoLineLogistics.Static.ConfigVariable.Instance.logInfo = value; }
        }
        /// <summary>
        /// Reset to 0 when the loop thread starts and incremented after each tick. The default
        /// pre-tick handler passes it to the PLC communication before every tick.
        /// </summary>
        int _onTimerRunIndex
        {
            get { return AutoLineLogistics.Static.ConfigVariable.Instance.OnTimerRunIndex; }
            set { AutoLineLogistics.Static.ConfigVariable.Instance.OnTimerRunIndex = value; }
        }
        string _configFileName
        {
            get { return AutoLineLogistics.Static.ConfigVariable.Instance.ConfigFileName; }
            set { AutoLineLogistics.Static.ConfigVariable.Instance.ConfigFileName = value; }
        }
        SysConfigParam _sysConfig
        {
            get { return AutoLineLogistics.Static.ConfigVariable.Instance.SysConfig; }
            set { AutoLineLogistics.Static.ConfigVariable.Instance.SysConfig = value; }
        }
        public AutoLineConfigPlus _configPlus
        {
            get { return AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus; }
            set { AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus = value; }
        }
        /// <summary>
        /// Heat fixtures, indexed by FixtureID - 1. ResetAllFix_Heat sizes the list and assigns the
        /// IDs that keep this mapping true.
        /// </summary>
        List<FixStatusPlus> _listFistureStatusPlus
        {
            get { return AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus; }
            set { AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus = value; }
        }
        /// <summary>
        /// Cool fixtures. ResetAllFix_Cool only sizes this list and numbers the entries.
        /// </summary>
        List<CoolFixStatusPlus> _listCoolFixStatusPlus
        {
            get { return AutoLineLogistics.Static.ConfigVariable.Instance.ListCoolFixStatusPlus; }
            set { AutoLineLogistics.Static.ConfigVariable.Instance.ListCoolFixStatusPlus = value; }
        }
        /// <summary>
        /// Upgrade logic consulted each tick, both to skip fixtures that are upgrading and to
        /// decide whether an upgrade should begin.
        /// </summary>
        public AppointmentUpgradeLogic apUpgradeLogic { get; set; }
        #endregion

        #region events
        /// <summary>
        /// 每定时器循环 开始时 启动一次
        /// </summary>
        public event Action OnTimerWhileBeforeEvent;
        /// <summary>
        /// 线程执行结束
        /// </summary>
        public event Action ThreadInterruptExitEvent;
        /// <summary>
        /// 线程结束承接方法 用于停止所有通信 本地监听
        /// </summary>
        public event Action ExecutionThreadFinallyEvent;
        /// <summary>
        /// 自动线 夹具状态的初始判断方法
        /// </summary>
        public event Func<FixStatusPlus, bool> FixExecutionInitJudgmenEvent;
        /// <summary>
        /// 产线定时程序预判断 预判断为true则继续执行,否则不执行该夹具定时器内其他程序
        /// </summary>
        public event Func<FixStatusPlus, bool> LineStatePre_AnalysisEvent;
        /// <summary>
        /// 进度保存后执行
        /// </summary>
        public event Action<FixStatusPlus> SaveProgressEvent;
        /// <summary>
        /// 每次定时器执行前启动
        /// </summary>
        public event Action OnTimerBeforeEvent;
        #endregion
        /// <summary>
        /// The default handlers are subscribed here, before any caller can subscribe. Multicast
        /// delegates run in subscription order, so these handlers run ahead of handlers added
        /// later.
        /// </summary>
        public AutoExecution()
        {
            _dicLineStatusAndExecution = GetProcessMethod();
            apUpgradeLogic = new AppointmentUpgradeLogic();
            SaveProgressEvent += AutoExecution_SaveProgressEvent;
            OnTimerBeforeEvent += AutoExecution_OnTimerBeforeEvent;
        }
        /// <summary>
        /// Null means unknown. StopExecution resets it to null; nothing in this class sets a true
        /// or false value.
        /// </summary>
        public bool? IsDplConnected {get;set;}
        /// <summary>
        /// 线程开始
        /// </summary>
        public void StartExecution()
        {
           
            // A second call while the loop is alive does nothing, so only one loop thread exists.
            // As a background thread, it does not keep the process running on exit.
            if (_threadExecution == null || !_threadExecution.IsAlive)
            {
                _threadExecution = new Thread(RunAutoExecutionThread);
                _threadExecution.IsBackground = true;
                _threadExecution.Start();
            }

            // BeginInvoke runs Start on a thread pool thread, so the caller returns without
            // waiting for the server to come up.
            if (_configPlus.listWCFType.Count > 0)
            {
                Action actionStartWCF_Server = _startWCFServer.Start;
                actionStartWCF_Server.BeginInvoke(null, null);
            }
        }
        /// <summary>
        /// 线程结束
        /// </summary>
        public void StopExecution()
        {
            // Abort raises ThreadAbortException inside the loop. The loop's catch then raises
            // ThreadInterruptExitEvent, and its finally raises ExecutionThreadFinallyEvent.
            if (_threadExecution != null && _threadExecution.IsAlive)
            {
                _threadExecution.Abort();
                _threadExecution = null;
            }
            
            if (_configPlus.listWCFType.Count > 0)
            {
                Action actionCloseWCF_Server = _startWCFServer.Close;
                actionCloseWCF_Server.BeginInvoke(null, null);
            }

            // Clears the connection state so the next start begins from unknown.
            IsDplConnected = null;
        }
        void RunAutoExecutionThread()
        {
            try
            {
                LogFile.LogHit("Start thread:RunAutoExecutionThread");
                // OnTimerWhileBeforeEvent fires once per thread start, after the tick counter is
                // zeroed and before the first sleep.
                _onTimerRunIndex = 0;
                this.OnTimerWhileBeforeEvent?.Invoke();
                while (true)
                {
                    // Ticks run roughly every 500 ms plus however long the tick itself takes; the
                    // first tick comes half a second after start.
                    Thread.Sleep(500);
                    this.OnTimerBeforeEvent?.Invoke();
                    // OnTimer catches its own exceptions. So only an exception from the sleep or
                    // from an OnTimerBeforeEvent handler reaches the general catch below, and that
                    // ends the loop for good.
                    this.OnTimer();
                    _onTimerRunIndex++;
                }
            }
            catch (ThreadAbortException)
            {
                // Reached when StopExecution aborts the thread. The runtime re-raises the abort
                // when this block ends, but the finally below still runs.
                LogFile.LogHit("Exit thread:RunAutoExecutionThread");
                this.ThreadInterruptExitEvent?.Invoke();
                return;
            }
            catch (Exception ex)
            {
                // Any other exception is logged and the loop ends; the thread is not restarted
                // here, so StartExecution must be called again.
                LogFile.LogErr("Exception thread:RunAutoExecutionThread;Abnormal:" + ex.ToString());
                return;
            }
            finally
            {
                // Runs on both the abort path and the error path, so its listeners see every way
                // the loop can end.
                this.ExecutionThreadFinallyEvent?.Invoke();
            }
        }
        /// <summary>
        /// 定时器循环 逐个在线夹具判断并执行进度
        /// </summary>
        void OnTimer()
        {


            try
            {

                #region 扫描夹具是否开机以及PLC连接报警状态
                // Walks fixture IDs TotalMinFixID..TotalMaxFixID inclusive as 0-based indexes;
                // with Min 3 and Max 5, i takes 2, 3 and 4. The list needs at least TotalMaxFixID
                // entries. An out-of-range index throws into the catch below, which drops every
                // later fixture for this tick.
                for (int i = _configPlus.TotalMinFixID - 1; i < _configPlus.TotalMaxFixID; i++)
                {
                    // IsFixOnLine_Heat takes the 0-based index, not the FixtureID.
                    if (!AutoLineLogistics.Offer.Fix.FixOnline.IsFixOnLine_Heat(i))
                    {
                        continue;
                    }  
                 


                    FixStatusPlus fix = _listFistureStatusPlus[i];
                    // Fixtures in ONLYPLCTEST mode keep the PLC link but run no step logic.
                    if (fix.Modee == FixMode.Mode.ONLYPLCTEST)//只连接PLC
                    {
                        continue;
                    }

                    // UpgradeWnd is passed by reference, so the upgrade logic may replace the
                    // fixture's window while checking.
                    if (this.apUpgradeLogic.CheckProUpdating(_listUpgrade, fix.FixtureID, ref fix.UpgradeWnd)) //升级过程中不运行
                    {
                        continue;
                    }

                    // A true result means an upgrade is pending or starting for this fixture, so
                    // it is skipped this tick.
                    if (CheckProToUpdate(fix))
                    {
                        continue;
                    }

                    #region 自动线初始状态判断 如果不通过则不在运行后续秒定时器程序
                    // Invoking a multicast Func returns only the last subscriber's result. With
                    // several subscribers, only the last one decides whether the fixture
                    // continues.
                    if (FixExecutionInitJudgmenEvent != null)
                    {
                        if (!FixExecutionInitJudgmenEvent(fix))
                        {
                            continue;
                        }
                    }
                    #endregion

                    #region 产线运行预判断 ---- 如果仍然是红外链接异常 就不在往下执行了 主要是产线扩展时使用
                    //产线运行预判断 ---- 如果仍然是红外链接异常 就不在往下执行了 主要是产线扩展时使用
                    if (this.LineStatePre_AnalysisEvent != null)
                    {
                        if (!LineStatePre_AnalysisEvent(fix))
                        {
                            continue;
                        }
                    }
                    #endregion



                    #region 启动成功判断
                    // This may call SaveProgress, which changes Progres and sets the new step's
                    // time to DateTime.MinValue. The interval check below then passes at once, and
                    // the new step's handler runs in this same tick.
                    JudgeStartupSuccess(fix);
                    #endregion

                    #region  为了避免后续步骤超时 通信太频繁
                    // False while the configured interval for the current step has not yet passed
                    // since its last run.
                    if (!TimeIntervalAndTimeout(fix))
                    {
                        continue;
                    }
                    #endregion


                    #region 进度执行
                    // Handlers for most steps run synchronously on the loop thread, so a slow
                    // handler delays every later fixture in the tick.
                    ImplementationProcess(fix);
                    #endregion
                }
                #endregion

            }
            catch (Exception ex)
            {
                // One failing fixture ends the walk for this tick; the next tick starts again from
                // TotalMinFixID.
                Common.LogFile.LogErr("OnTimer  Exception:" + ex.ToString());
            }



        }
        /// <summary>
        /// 夹具进度执行 加入多线程执行停止扫描功能
        /// </summary>
        /// <param name="fix"></param>
        public void ImplementationProcess(FixStatusPlus fix)
        {
            // Captured before the handler runs, so UpdateExecutionTime can tell whether the
            // handler moved the fixture to another step.
            LineStatusProgress.alStatusProgress currProgres = fix.Progres;
            try
            {
                if (this._dicLineStatusAndExecution == null)
                {
                    throw new Exception("产线状态对应的执行方法dicLineStatusAndExecution 不能为 null");
                }
                // Both failures are caught below, which sends a tip and stamps the step time. With
                // an interval configured for that step, the tip is then not resent on every tick.
                if (!_dicLineStatusAndExecution.ContainsKey(fix.Progres) || _dicLineStatusAndExecution[fix.Progres] == null)
                {
                    throw new Exception("产线状态对应的执行方法函数 不存在");
                }
                else if (fix.Progres == LineStatusProgress.alStatusProgress.波峰扫描启动)
                {
                    // When screening refuses, the method returns without stamping a time, so the
                    // fixture is tried again on the next tick.
                    if (_FixStaringScreeing.fixStaringScreening(fix, _listFistureStatusPlus))
                    {
                        // If another fixture's start thread is still alive, nothing happens and no
                        // time is stamped, so this fixture retries on later ticks until the thread
                        // is free.
                        if (_threadStartTest == null || !_threadStartTest.IsAlive)
                        {
                            _threadStartTest = new Thread(() =>
                            {
                                try
                                {
                                    this._dicLineStatusAndExecution[fix.Progres](fix);
                                    // Success stamps the step time and records this fixture as the
                                    // last one started. The failure path below stamps the time but
                                    // does not record the fixture.
                                    UpdateExecutionTime(fix, currProgres);
                                    _FixStaringScreeing.UpdateLastStaringFix(fix);
                                }
                                catch (Exception exStart)
                                {
                                    this._logInfo.SendTip(fix.FixtureID, Leaver.ba, string.Format("{0} Exception:{1}", LineStatusProgress.Text(currProgres), exStart.Message));
                                    UpdateExecutionTime(fix, currProgres);
                                }
                            });
                            _threadStartTest.IsBackground = true;
                            _threadStartTest.Start();
                        }
                    }
                    else
                        return;
                }
                else if (fix.Progres == LineStatusProgress.alStatusProgress.数据导出)
                {
                    // Export runs asynchronously. CallBackExported stamps its time when it
                    // finishes, instead of stamping it here.
                    Action<FixStatusPlus> actExport = this._dicLineStatusAndExecution[fix.Progres];
                    ExecutionExport_Multithreading(fix, actExport);
                }
                else
                {
                    this._dicLineStatusAndExecution[fix.Progres](fix);
                    UpdateExecutionTime(fix, currProgres);
                }
            }
            catch (Exception ex)
            {
                // Uses the current Progres for the tip text, which may differ from currProgres if
                // the handler switched step before throwing.
                this._logInfo.SendTip(fix.FixtureID, Leaver.ba, string.Format("{0} Exception:{1}", LineStatusProgress.Text(fix.Progres), ex.Message));
                UpdateExecutionTime(fix, currProgres);
            }

        }

        /// <summary>
        /// 更新进度执行时间
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="currProgres"></param>
        void UpdateExecutionTime(FixStatusPlus fix, LineStatusProgress.alStatusProgress currProgres)
        {
            // If the handler switched step, SaveProgress has already set the new step's time to
            // MinValue, and leaving it so lets the new step run on the next pass. Example: a
            // handler moves A to B; currProgres is A, Progres is B, so nothing is stamped.
            if (currProgres == fix.Progres)
            {
                // dicExecutionTime is created by TimeIntervalAndTimeout, which OnTimer runs before
                // ImplementationProcess.
                fix.dicExecutionTime[fix.Progres] = DateTime.Now;//防止通信过频繁
            }
        }
        /// <summary>
        ///  产品状态切换 编号切换
        /// </summary>
        /// <param name="fix"></param>
        public void SaveProgress_AutoSwitch(FixStatusPlus fix)
        {

            // The order of listalStatusProgress defines the step sequence that this method
            // advances along.
            List<LineStatusProgress.alStatusProgress> listProgress = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listalStatusProgress;
            if (!listProgress.Contains(fix.Progres))
            {
                // Builds the configured steps as comma-joined text, with a trailing comma, for the
                // tip; the fixture's step is left unchanged.
                string alSteps = "";
                foreach (LineStatusProgress.alStatusProgress s in listProgress)
                {
                    alSteps = alSteps + LineStatusProgress.Text(s) + ",";
                }
                AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ba, string.Format(Resource2.AutomaticProductionLineSwitchingStateTheCurrentStateOfTheProductionLineProductionLineIsNotConfiguredToUseCentralizedProductionLine, LineStatusProgress.Text(fix.Progres), alSteps));
                return;
            }
            else
            {
                // FindIndex returns the first occurrence, so a step listed twice always advances
                // from its first position.
                int McurrentProgress = listProgress.FindIndex(delegate (LineStatusProgress.alStatusProgress item)
                {
                    return item.Equals(fix.Progres);
                });
                // Moves forward past steps whose Text is blank. At the last step it returns
                // without saving. Example: list [A, B, C] with Text(B) blank; from A the index
                // goes 0, 1 (blank), 2, and C is saved. From C nothing changes.
                do
                {
                    if (((McurrentProgress + 1) != listProgress.Count))
                    {
                        McurrentProgress += 1;
                    }
                    else
                    {
                        return;
                    }
                } while (string.IsNullOrWhiteSpace(LineStatusProgress.Text(listProgress[McurrentProgress])));
                this.SaveProgress(fix, listProgress[McurrentProgress]);
            }
        }


        public void SaveProgress(FixStatusPlus fix, LineStatusProgress.alStatusProgress newProgress)
        {
            // Stored as an integer under alStatusProgress{FixtureID}, the key ResetAllFix_Heat
            // reads back at startup.
            AutoLineLogistics.Static.ConfigVariable.Instance.WriteIni(string.Format("alStatusProgress{0}", fix.FixtureID), ((int)newProgress).ToString());


            // Built before Progres is overwritten below, so the log shows the old step and then
            // the new one.
            string msg = string.Format(Resource2.AutoLine2Send1, LineStatusProgress.Text(fix.Progres), LineStatusProgress.Text(newProgress));
            LogFile.LogHit(string.Format("夹具{0},{1}", fix.FixtureID, msg));


            // Derived from the new step and persisted under IsPredictionState{FixtureID}, which
            // ResetAllFix_Heat reads back.
            fix.IsPredictionState = LineStatusProgress.IsPrediction_yu(newProgress);
            AutoLineLogistics.Static.ConfigVariable.Instance.WriteIni(string.Format("IsPredictionState{0}", fix.FixtureID), fix.IsPredictionState ? "1" : "0");


            fix.Progres = newProgress;
            // MinValue makes TimeIntervalAndTimeout let the new step run on the next pass without
            // waiting for its interval.
            fix.dicExecutionTime[newProgress] = DateTime.MinValue;
            fix.Exporting = false;


            // The event is raised last so handlers see the new Progres, the cleared Exporting flag
            // and the reset screening state.
            this._FixStaringScreeing.ResetLastStaringFix(fix);
            this.SaveProgressEvent?.Invoke(fix);
        }

        public string ReadIniStr(string strKey, string strDefault)
        {
            // Reads section BTS of <config dir>\<_configFileName>.ini, with values up to 1024
            // characters.
            return IniFile.Read(BTS.ConfigDir() + "\\" + _configFileName + ".ini", "BTS", strKey, strDefault, 1024);
        }
        public int ReadIniInt(string strKey, string strDefault)
        {
            // The default is passed as a string and used when the key is missing.
            return IniFile.ReadInt(BTS.ConfigDir() + "\\" + _configFileName + ".ini", "BTS", strKey, strDefault);
        }

        /// <summary>
        /// 重置所有夹具 包括状态 以及泄漏率 等等 特殊工站状态重置问题
        /// </summary>
        public void ResetAllFix()
        {
            // Heat fixtures first, then cool fixtures; the two lists are independent.
            ResetAllFix_Heat();
            ResetAllFix_Cool();
        }


        #region 热老化
        /// <summary>
        /// 重置所有夹具 包括状态 以及泄漏率 等等 特殊工站状态重置问题 
        /// </summary>
        void ResetAllFix_Heat()
        {
            // The heat list is sized to the highest FixID in the device mapping, or 0 if the
            // mapping is empty. Mapping FixIDs {1, 2, 5} give 5 fixtures; 3 and 4 exist but get no
            // devices.
            int nLastFixID = 0;
            if (_configPlus.listFixDeviceMapping.Count > 1)
            {
                nLastFixID = this._configPlus.listFixDeviceMapping.Max(m => m.FixID);
            }
            else if (_configPlus.listFixDeviceMapping.Count == 1)
            {
                nLastFixID = this._configPlus.listFixDeviceMapping[0].FixID;
            }

            #region 夹具数量调整
            // Extra entries are removed from the end and missing ones are appended. Surviving
            // fixture objects are reused, so their attached helper windows carry over.
            if (_listFistureStatusPlus.Count > nLastFixID)
            {
                while (_listFistureStatusPlus.Count > nLastFixID)
                {
                    _listFistureStatusPlus.RemoveAt(_listFistureStatusPlus.Count - 1);
                }
            }
            else if (_listFistureStatusPlus.Count < nLastFixID)
            {
                while (_listFistureStatusPlus.Count < nLastFixID)
                {
                    FixStatusPlus fsp = new FixStatusPlus();
                    _listFistureStatusPlus.Add(fsp);
                }
            }
            #endregion

            for (int i = 0; i < _listFistureStatusPlus.Count; i++)
            {
                #region 初始化基本信息
                FixStatusPlus fix = _listFistureStatusPlus[i];
                // Establishes the invariant FixtureID = index + 1 that the rest of the class
                // relies on.
                fix.FixtureID = i + 1;
                fix.ListDevID.Clear();
                IEnumerable<int> listDevID = this._configPlus.listFixDeviceMapping.Where(f => f.FixID == fix.FixtureID).Select(f => f.DevID);
                fix.ListDevID.AddRange(listDevID.ToList());
                // The step saved by SaveProgress is restored here; a missing key gives step 0.
                fix.Progres = (LineStatusProgress.alStatusProgress)ReadIniInt(string.Format("alStatusProgress{0}", fix.FixtureID), "0");
                fix.Modee = (FixMode.Mode)ReadIniInt(string.Format("Mode{0}", fix.FixtureID), "0");
                fix.FormationName = ReadIniStr(string.Format("FormationName{0}", fix.FixtureID), "");
                DateTime dtLastStartTime;
                // LastStartDate is left unchanged when the stored text is missing or not a valid
                // date.
                if (DateTime.TryParse(ReadIniStr(string.Format("LastStartTime{0}", fix.FixtureID), ""), out dtLastStartTime))
                {
                    fix.LastStartDate = dtLastStartTime;
                }
                fix.LastStartIndex = ReadIniInt(string.Format("LastStartIndex{0}", fix.FixtureID), "1");



                #region 不启动的通道
                string noStargChl = ReadIniStr(string.Format("listNoStartingChlindex{0}", fix.FixtureID), "");
                // Comma-separated channel indexes; entries that do not convert to int are dropped.
                fix.listNoStartingChlindex = InitAddList<int>(noStargChl);

                string str_PredictionNgChlindex = ReadIniStr(string.Format("PredictionNgChlindex{0}", fix.FixtureID), "");
                fix.PredictionNgChlindex = InitAddList<int>(str_PredictionNgChlindex);
                #endregion
                // Any stored non-zero value counts as true.
                fix.IsPredictionState = ReadIniInt(string.Format("IsPredictionState{0}", fix.FixtureID), "0") != 0 ? true : false;

                #region 重测标志位
                // Only a stored value of 2 sets Retest; the default of 1 leaves it false.
                fix.Retest = ReadIniInt(string.Format("Retest{0}", fix.FixtureID), "1") == 2 ? true : false;
                #endregion

                #region Tray码
                fix.TrayCode = ReadIniStr(string.Format("TrayCode{0}", fix.FixtureID), "");
                #endregion
                #endregion

                #region 其它清零
                fix.Ops = "";

                // Runs after Modee and FormationName are loaded, because the leak-rate and
                // hold-pressure helpers copy those values.
                InitfixhalfwayStopChl(fix);
                ResetFixLeakRate(fix);
                ResetFixBlockUp(fix);
                #endregion


                #region 产线重置
                // ResetFixInfo may move the fixture back to an earlier step; the change is only
                // reported, not written to the ini file, until the next SaveProgress.
                LineStatusProgress.alStatusProgress progressBefore = fix.Progres;
                ResetFixInfo(fix);
                if (fix.Progres != progressBefore)
                {
                    _logInfo.SendTip(fix.FixtureID, Leaver.Shunt, string.Format(Resource2.AutoLine2Send1, LineStatusProgress.Text(progressBefore), LineStatusProgress.Text(fix.Progres)));
                }
                #endregion

                // The return value of each lookup is not used here; the call is made for its
                // effect on the fixture.
                UpdateFixtureDicChls(fix);//关联dev配置信息到通道
            }
        }

        /// <summary>
        /// 夹具半道停止的通道
        /// </summary>
        /// <param name="fix"></param>
        void InitfixhalfwayStopChl(FixStatusPlus fix)
        {
            // Entries are kept as strings without trimming. Split keeps empty pieces, so "1,,2"
            // yields "1", "" and "2".
            string _strNoStartlist = ReadIniStr(string.Format("halfwayStopChl{0}", fix.FixtureID), "");
            fix.halfwayStopChl.Clear();
            if (!string.IsNullOrWhiteSpace(_strNoStartlist))
            {
                string[] arrList = _strNoStartlist.Split(',');
                fix.halfwayStopChl.AddRange(arrList);
            }
        }
        /// <summary>
        /// 转换初始化列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="strList"></param>
        /// <returns></returns>
        List<T> InitAddList<T>(string strList)
        {
            // Each comma-separated piece is converted with Convert.ChangeType, and pieces that
            // fail are skipped silently; "1,x,3" as int gives [1, 3]. Null or blank input gives an
            // empty list.
            List<T> _list = new List<T>();
            if (!string.IsNullOrWhiteSpace(strList))
            {
                foreach (string t in strList.Split(','))
                {
                    try
                    {
                        T ta = (T)Convert.ChangeType(t, typeof(T));
                        _list.Add(ta);
                    }
                    catch (Exception)
                    {

                    }
                }

            }
            return _list;
        }
        /// <summary>
        /// 泄漏率重置
        /// </summary>
        void ResetFixLeakRate(FixStatusPlus fix)
        {
            // Does nothing unless 泄漏率测试 is one of the configured steps, or when the fixture has no
            // device mapping.
            if (!_configPlus.listalStatusProgress.Contains(LineStatusProgress.alStatusProgress.泄漏率测试))
            {
                return;
            }
            IEnumerable<FixDeviceMapping> listFixDev = this._configPlus.listFixDeviceMapping.Where(f => f.FixID == fix.FixtureID);
            if (listFixDev.Count() < 1)
            {
                return;
            }
            // An existing instance is reused, so its event handlers are attached only once, when
            // the instance is first created.
            LeakRate leakRate = fix.LeakRateWnd as LeakRate;

            if (leakRate == null)
            {
                leakRate = new LeakRate(_sysConfig.sysSet.StartModee);
                leakRate.actTip += new Action<object, EventTip>(LeakRateWnd_Tip);
                leakRate.actWriteIni += new Action<string, string>(actWriteIni_Evert);
                leakRate.funcGetPlcProgressCnd += new Func<int, PlcProgressCnd>(funcGetPlcProgressCnd_Evert);
            }

            // ListDevID is filled from the same mapping checked above, so it holds at least one
            // device here. ExtensionName is 1-based and becomes a 0-based index; 2 gives 1.
            leakRate.devID = fix.ListDevID[0];
            leakRate.fixIndexInDev = listFixDev.ToList()[0].ExtensionName - 1;
            leakRate.FixID = fix.FixtureID;
            leakRate.deviceType = AutoLineLogistics.Static.ConfigVariable.Instance.devType;
            leakRate.sysConfig = _sysConfig;
            // A fresh config object is built on each reset, so later config changes reach the
            // helper only at the next reset.
            leakRate.leakRateConfig = GetLeakRateConfig();
            leakRate.Modee = fix.Modee;
            leakRate.FormationName = fix.FormationName;
            fix.LeakRateWnd = leakRate;
        }
        /// <summary>
        /// 保压重置
        /// </summary>
        /// <param name="fix"></param>
        void ResetFixBlockUp(FixStatusPlus fix)
        {
            // Same pattern as ResetFixLeakRate, gated on the 保压测试 step. Only the tip handler is
            // attached to a new instance.
            if (!_configPlus.listalStatusProgress.Contains(LineStatusProgress.alStatusProgress.保压测试))
            {
                return;
            }
            IEnumerable<FixDeviceMapping> listFixDev = this._configPlus.listFixDeviceMapping.Where(f => f.FixID == fix.FixtureID);
            if (listFixDev.Count() < 1)
            {
                return;
            }
            BlockUp blockUp = fix.BlockUpWnd as BlockUp;

            if (blockUp == null)
            {
                blockUp = new BlockUp(_sysConfig.sysSet.StartModee);
                blockUp.actTip += new Action<object, EventTip>(BlockUpWnd_Tip);
            }

            blockUp.devID = fix.ListDevID[0];
            blockUp.fixIndexInDev = listFixDev.ToList()[0].ExtensionName - 1;
            blockUp.fixID = fix.FixtureID;
            blockUp.deviceType = AutoLineLogistics.Static.ConfigVariable.Instance.devType;
            blockUp.sysConfig = _sysConfig;
            blockUp.leakRateConfig = GetLeakRateConfig();
            blockUp.modee = fix.Modee;
            blockUp.FormationName = fix.FormationName;

            fix.BlockUpWnd = blockUp;
        }
        /// <summary>
        /// 泄漏率测试线程返回是否需要上料工位取反
        /// </summary>
        /// <param name="fixID"></param>
        /// <returns></returns>
        private PlcProgressCnd funcGetPlcProgressCnd_Evert(int fixID)
        {
            // FixID is 1-based. An ID past the end of the list returns null instead of a status.
            int fixindex = fixID - 1;
            if (fixindex >= AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus.Count)
            {
                return null;
            }
            // Reads the singleton's list directly; it is the same list as _listFistureStatusPlus.
            FixStatusPlus modfix = AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus[fixindex];
            return new PlcProgressCnd()
            {
                bHaveMaterial = AutoLineLogistics.Offer.Plc.GetPlcStatus.bHaveMaterial(modfix)
            };
        }

        void actWriteIni_Evert(string strKey, string strValue)
        {
            // Lets the leak-rate helper persist keys to the same ini file that SaveProgress writes
            // to.
            AutoLineLogistics.Static.ConfigVariable.Instance.WriteIni(strKey, strValue);
        }

        /// <summary>
        /// 泄漏率界面返回提示
        /// </summary>
        /// <param name="e"></param>
        void LeakRateWnd_Tip(object sender, EventTip e)
        {
            // Warnings are sent at level Leaver.ba and other tips at Leaver.Shunt, using the
            // leak-rate message format.
            if (e.IsWarning)
            {
                _logInfo.SendTip(e.FixID, Leaver.ba, string.Format(Resource1.AutoLine1Send2, e.Tip));
            }
            else
            {
                _logInfo.SendTip(e.FixID, Leaver.Shunt, string.Format(Resource1.AutoLine1Send2, e.Tip));
            }
        }
        /// <summary>
        /// 保压界面返回提示
        /// </summary>
        /// <param name="e"></param>
        void BlockUpWnd_Tip(object sender, EventTip e)
        {
            // Same split as LeakRateWnd_Tip, using the hold-pressure message format.
            if (e.IsWarning)
            {
                _logInfo.SendTip(e.FixID, Leaver.ba, string.Format(Resource1.AutoLine1Send1, e.Tip));
            }
            else
            {
                _logInfo.SendTip(e.FixID, Leaver.Shunt, string.Format(Resource1.AutoLine1Send1, e.Tip));
            }
        }

        /// <summary>
        /// 泄漏率和保压配置信息
        /// </summary>
        /// <returns></returns>
        LeakRateConfig GetLeakRateConfig()
        {
            // All values are passed as strings produced by ToString on the current config values.
            return new LeakRateConfig()
            {
                BlockUpSteadyTime = _configPlus.BlockUpSteadyTime.ToString(),
                BlockUpTime = _configPlus.BlockUpTime.ToString(),
                BlockUpValue = _configPlus.BlockUpValue.ToString(),
                HighVacummH = _configPlus.HighVacummH.ToString(),
                HighVacummL = _configPlus.HighVacummL.ToString(),
                LeakRateDelayTime = _configPlus.LeakRateDelayTime.ToString(),
                LeakRateMaintainTime = _configPlus.LeakRateMaintainTime.ToString(),
                LeakRatePressH = _configPlus.LeakRatePressH.ToString(),
                LeakRatePressL = _configPlus.LeakRatePressL.ToString(),
                LeakRateSteadyTime = _configPlus.LeakRateSteadyTime.ToString(),
                LeakRateVacuumTime = _configPlus.LeakRateVacuumTime.ToString(),
                LeakRateValue = _configPlus.LeakRateValue.ToString(),
                SlightH = _configPlus.SlightH.ToString(),
                SlightL = _configPlus.SlightL.ToString(),
            };
        }


        #endregion

        #region 冷老化相关
        /// <summary>
        ///  冷老化产线信息
        /// </summary>
        void ResetAllFix_Cool()
        {
            // The cool list is sized from CoolFixCount and its entries are only numbered; no ini
            // state is loaded for them.
            int nLastFixID = this._configPlus.CoolFixCount;
            #region 夹具数量调整
            if (_listCoolFixStatusPlus.Count > nLastFixID)
            {
                while (_listCoolFixStatusPlus.Count > nLastFixID)
                {
                    _listCoolFixStatusPlus.RemoveAt(_listCoolFixStatusPlus.Count - 1);
                }
            }
            else if (_listCoolFixStatusPlus.Count < nLastFixID)
            {
                while (_listCoolFixStatusPlus.Count < nLastFixID)
                {
                    CoolFixStatusPlus fsp = new CoolFixStatusPlus();
                    _listCoolFixStatusPlus.Add(fsp);
                }
            }
            #endregion 

            for (int i = 0; i < _listCoolFixStatusPlus.Count; i++)
            {
                #region 初始化基本信息
                _listCoolFixStatusPlus[i].FixtureID = i + 1;
                #endregion
            }
        }

        #endregion



        /// <summary>
        /// 单个夹具信息重置
        /// </summary>
        /// <param name="fix"></param>
        protected virtual void ResetFixInfo(FixStatusPlus fix)
        {  
            // Runs at startup after the ini reload and maps steps that a restart cut off back to
            // an earlier step. For example, a fixture saved in 泄漏率测试 restarts at _匹条码完成; unlisted
            // steps are left as they are. Overrides can change this mapping.
            if (fix.Progres == LineStatusProgress.alStatusProgress.错误码处理
             || fix.Progres == LineStatusProgress.alStatusProgress.泄漏率测试
             || fix.Progres == LineStatusProgress.alStatusProgress.温度曲线监控
             || fix.Progres == LineStatusProgress.alStatusProgress.产品上报
             || fix.Progres == LineStatusProgress.alStatusProgress.波峰扫描启动
             || fix.Progres == LineStatusProgress.alStatusProgress.保压测试
             )
            {
                fix.Progres = LineStatusProgress.alStatusProgress._匹条码完成;
            }
            else if (fix.Progres == LineStatusProgress.alStatusProgress.烤箱前数据导出
             || fix.Progres == LineStatusProgress.alStatusProgress.烤箱前数据上报
             || fix.Progres == LineStatusProgress.alStatusProgress.上料将变继测
               )
            {
                fix.Progres = LineStatusProgress.alStatusProgress.进烤箱前;
            }
            else if (fix.Progres == LineStatusProgress.alStatusProgress.数据导出
                  || fix.Progres == LineStatusProgress.alStatusProgress.保温测试数据导出
                  || fix.Progres == LineStatusProgress.alStatusProgress.保温测试数据上报
                  || fix.Progres == LineStatusProgress.alStatusProgress.保温测试数据保存
              )
            {
                fix.Progres = LineStatusProgress.alStatusProgress.进第二段加热保温烤箱;
            }
            else if (fix.Progres == LineStatusProgress.alStatusProgress.继测
                || fix.Progres == LineStatusProgress.alStatusProgress.继测上报
                )
            {
                fix.Progres = LineStatusProgress.alStatusProgress.清空将测试;
            }
        }

        /// <summary>
        /// 通道关联dev配置信息
        /// </summary>
        /// <param name="fix"></param>
        void UpdateFixtureDicChls(FixStatusPlus fix)
        {
            // GetChlConfig takes the 0-based fixture index.
            foreach (FixtureConfig fc in this._configPlus.GetChlConfig(fix.FixtureID - 1))
            {
                AutoLineLogistics.Offer.GetDevFixID.GetChannel.LookForChl(fix, fc, true);
            }
        }
        /// <summary>
        /// 判断时间超时和时间间隔控制
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        bool TimeIntervalAndTimeout(FixStatusPlus fix)
        {
            // The dictionary is created lazily; a step without an entry starts at MinValue.
            if (fix.dicExecutionTime == null)
            {
                fix.dicExecutionTime = new Dictionary<LineStatusProgress.alStatusProgress, DateTime>();
            }

            if (!fix.dicExecutionTime.ContainsKey(fix.Progres))
            {
                fix.dicExecutionTime.Add(fix.Progres, DateTime.MinValue);
            }
            DateTime dtExecutionTime = fix.dicExecutionTime[fix.Progres];

            // MinValue means the step has not run since the last switch, so it runs at once.
            if (dtExecutionTime == DateTime.MinValue)
            {
                return true;
            }


            // Example: with an interval of 10 s, a step last run 4 s ago returns false and one run
            // 12 s ago returns true. With no entry or a value of 0 or less, the step runs every
            // tick.
            double tsTimeSpan = (DateTime.Now - dtExecutionTime).TotalSeconds;
            int icouldStartAgainSecond = -1;
            if (this._configPlus.dicTimeInterval.ContainsKey(fix.Progres))
            {
                icouldStartAgainSecond = this._configPlus.dicTimeInterval[fix.Progres];
            }
            if (icouldStartAgainSecond > 0)
            {
                if (tsTimeSpan < icouldStartAgainSecond)
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// 启动成功判断 int & out
        /// </summary>
        /// <param name="fix"></param>
        void JudgeStartupSuccess(FixStatusPlus fix)
        {
            // Fixtures already in a completion step are left alone.
            if ((fix.Progres == LineStatusProgress.alStatusProgress.批号完成)
               || (fix.Progres == LineStatusProgress.alStatusProgress.进烤箱前继测扫码完成))
            {
                return;
            }
            else if ((fix.Progres == LineStatusProgress.alStatusProgress.波峰扫描启动) || (fix.Progres == LineStatusProgress.alStatusProgress.上料将变继测))
            {
                // Marks each device that has a running channel. These flags are only cleared by
                // the SaveProgressEvent handler when a completion step is entered.
                foreach (FixtureConfig fc in this._configPlus.GetChlConfig(fix.FixtureID - 1))
                {
                    Common.Channel c = AutoLineLogistics.Offer.GetDevFixID.GetChannel.LookForChl(fix, fc, true);
                    if (c != null)
                    {
                        if (c.IsRunning)
                        {
                            fix.DicStartFlag[c.DevID] = true;

                        }

                    }
                }
                //判断下启动命令是否都成功
                if (fix.sendStartParam == null ||
                    fix.sendStartParam.btDevIDAndListBarcode == null ||
                    fix.sendStartParam.btDevIDAndListBarcode.Count < 1)
                {
                    return;
                }
                // Every device with a non-empty barcode list must have a true flag. Example:
                // devices 1 (two barcodes), 2 (none) and 3 (one), with flags {1: true}. Device 1
                // is added to listRuningDev, 2 is skipped, and 3 has no flag, so the method
                // returns and retries next tick.
                foreach (KeyValuePair<ushort, List<BarcodeDefine>> kvp in fix.sendStartParam.btDevIDAndListBarcode)
                {
                    ushort key = kvp.Key;
                    List<BarcodeDefine> value = kvp.Value;
                    if (value == null || value.Count < 1)
                    {
                        continue;
                    }
                    if (!fix.DicStartFlag.ContainsKey(key))
                    {
                        return;
                    }

                    if (!fix.DicStartFlag[key])
                    {
                        return;
                    }
                    if(!fix.listRuningDev.Contains(key))
                    {
                        fix.listRuningDev.Add(key);
                    }
                }

                // Prediction-state fixtures complete to 进烤箱前继测扫码完成, others to 批号完成.
                if (fix.IsPredictionState == true)
                {
                    SaveProgress(fix, LineStatusProgress.alStatusProgress.进烤箱前继测扫码完成);
                }
                else
                {
                    SaveProgress(fix, LineStatusProgress.alStatusProgress.批号完成);
                }
                return;
            }
            else
            {
                //排除产品空 即通道启动失败
                //在线工位减少后 通道启动成功判断保持不变
                foreach (FixtureConfig fc in this._configPlus.GetChlConfig(fix.FixtureID - 1))
                {
                    Common.Channel c = AutoLineLogistics.Offer.GetDevFixID.GetChannel.LookForChl(fix, fc, true);
                    if ((c != null) && (c.IsRunning))
                    {
                        if (fix.IsPredictionState == true)
                        {
                            SaveProgress(fix, LineStatusProgress.alStatusProgress.进烤箱前继测扫码完成);
                        }
                        else
                        {
                            SaveProgress(fix, LineStatusProgress.alStatusProgress.批号完成);
                        }
                        return;
                    }
                }
                return;
            }


        }

        /// <summary>
        /// 设定夹具对应的产品模式
        /// </summary>
        /// <param name="nFixID"></param>
        /// <param name="mode"></param>
        public void SetFixProductMode(int nFixID, FixMode.Mode mode)
        {
            // IDs are 1-based; 0 or anything above the list count is ignored.
            if ((nFixID <= 0) || (nFixID > _listFistureStatusPlus.Count))
            {
                return;
            }

            _listFistureStatusPlus[nFixID - 1].Modee = mode;

            // Persisted under Mode{FixtureID} so ResetAllFix_Heat restores it. The leak-rate and
            // hold-pressure helpers keep the old mode until the next reset.
            AutoLineLogistics.Static.ConfigVariable.Instance.WriteIni(string.Format("Mode{0}", nFixID), ((int)mode).ToString());
        }

        /// <summary>
        /// 老化统一导出代码 利用线程池多线程运行
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="actExport"></param>
        private void ExecutionExport_Multithreading(FixStatusPlus fix, Action<FixStatusPlus> actExport)
        {
            // A fixture already exporting is not queued or started again.
            if (fix.Exporting == true)
            {
                return;
            }
            // Queue order is arrival order. Entries are then pruned if the ID is out of range, if
            // that fixture has left 数据导出, or if it is offline.
            if (!listExportQueue.Contains(fix.FixtureID))
            {
                listExportQueue.Add(fix.FixtureID);
            }
            listExportQueue.RemoveAll(id => id < 1 || id > _listFistureStatusPlus.Count
                || _listFistureStatusPlus[id - 1].Progres != LineStatusProgress.alStatusProgress.数据导出
                || !AutoLineLogistics.Offer.Fix.FixOnline.IsFixOnLine_Heat(id - 1));

            if (listExportQueue.Count > 0)
            {
                // Only the fixture at the head of the queue may start. Example: queue [2, 4]; a
                // call for 4 returns, while a call for 2 may start it, leaving [4].
                if (listExportQueue[0] != fix.FixtureID)
                {
                    return;
                }
            }


            var list = this._listFistureStatusPlus.Where(f => f.Exporting == true);
            list.Count();
            // Caps concurrent exports at ExportThreadCnt. The Where query is re-evaluated on each
            // Count, so it reflects flags cleared by callbacks; a cap of 0 or less lets no export
            // start.
            if (list.Count() >= this._configPlus.ExportThreadCnt)
            {
                return;
            }
            // The export runs asynchronously through the delegate. Exporting is set just before so
            // the next pass does not start it twice, and the fixture leaves the queue only once it
            // has actually started.
            fix.Exporting = true;
            actExport.BeginInvoke(fix, CallBackExported, fix);
            listExportQueue.Remove(fix.FixtureID);
        }

        /// <summary>
        /// Fixture IDs (1-based) waiting for an export slot, in arrival order.
        /// </summary>
        List<int> listExportQueue = new List<int>();

        /// <summary>
        /// callback异步方法释放内存
        /// </summary>
        /// <param name="iar"></param>
        void CallBackExported(IAsyncResult iar)
        {
            // Runs on a thread pool thread when the export delegate finishes. The step time is
            // stamped only if the fixture is still in 数据导出, so that step's interval counts from
            // the end of the export. A fixture moved on keeps the MinValue set by SaveProgress.
            FixStatusPlus fix = (FixStatusPlus)(iar.AsyncState);
            fix.Exporting = false;
            if (fix.Progres == LineStatusProgress.alStatusProgress.数据导出)
            {
                fix.dicExecutionTime[fix.Progres] = DateTime.Now;// 数据导出 多线程转换存在时间差 
            }
        }


        /// <summary>
        ///  默认进度切换结束执行内容 以及 对泄漏率和保压的清理
        /// </summary>
        void AutoExecution_SaveProgressEvent(FixStatusPlus fix)
        {
            // Entering a completion step clears the previous run's barcodes, steps, test IDs,
            // start request and start flags, and starts the test clock. listRuningDev is kept, and
            // is cleared on the next switch to any other step.
            if (fix.Progres == LineStatusProgress.alStatusProgress.进烤箱前继测扫码完成
            || fix.Progres == LineStatusProgress.alStatusProgress.批号完成)
            {
                fix.Step = null;
                if (fix.ListBarcode != null)
                {
                    fix.ListBarcode.Clear();
                }
                if (fix.DicBarcode != null)
                {
                    fix.DicBarcode.Clear();
                }
                if (fix.DicStepList != null)
                {
                    fix.DicStepList.Clear();
                }
                if (fix.DicTestID != null)
                {
                    fix.DicTestID.Clear();
                }
                fix.sendStartParam = null;
                // DicStartFlag is cleared without a null check, unlike the collections above.
                fix.DicStartFlag.Clear();
                fix.TestBenginTime = DateTime.Now;

            }
            else
            {
                fix.listRuningDev.Clear();

                fix.HsDevIsRuned.Clear();
            }

            // Entering 泄漏率测试 resets its helper to Init with no error. Switching to any other step
            // also stops the helper first.
            if (_configPlus.listalStatusProgress.Contains(LineStatusProgress.alStatusProgress.泄漏率测试))
            {
                if (fix.Progres == LineStatusProgress.alStatusProgress.泄漏率测试)
                {
                    LeakRate leakRate = fix.LeakRateWnd as LeakRate;
                    if (leakRate != null)
                    {
                        leakRate.errCode = string.Empty;
                        leakRate.currProgress = LeakRateProgress.Progress.Init;
                    }
                }
                else
                {
                    LeakRate leakRate = fix.LeakRateWnd as LeakRate;
                    if (leakRate != null)
                    {
                        leakRate.Stop();
                        leakRate.currProgress = LeakRateProgress.Progress.Init;
                        leakRate.errCode = string.Empty;
                    }
                }
            }
            //添加了变化曲线监控保存时 夹具异常报警状态清理代码
            if (_configPlus.listalStatusProgress.Contains(LineStatusProgress.alStatusProgress.温度曲线监控))
            {
                // Entering 温度曲线监控 restarts both monitoring reference times from now and clears the
                // abnormal flag.
                if (fix.Progres == LineStatusProgress.alStatusProgress.温度曲线监控)
                {


                    fix.tempCheck_TimeoutRecordPoint = System.DateTime.Now;
                    fix.tempCheck_StableRecordPoint = System.DateTime.Now;
                    fix.tempCheck_PrintingAbnormal = false;


                }

            }
            // Same rule as the leak-rate block, applied to the hold-pressure helper for 保压测试.
            if (_configPlus.listalStatusProgress.Contains(LineStatusProgress.alStatusProgress.保压测试))
            {
                if (fix.Progres == LineStatusProgress.alStatusProgress.保压测试)
                {
                    BlockUp leakRate = fix.BlockUpWnd as BlockUp;
                    if (leakRate != null)
                    {
                        leakRate.errCode = string.Empty;
                        leakRate.currProgress = LeakRateProgress.Progress.Init;
                    }
                }
                else
                {
                    BlockUp leakRate = fix.BlockUpWnd as BlockUp;
                    if (leakRate != null)
                    {
                        leakRate.Stop();
                        leakRate.currProgress = LeakRateProgress.Progress.Init;
                        leakRate.errCode = string.Empty;
                    }
                }
            }

        }


        void AutoExecution_OnTimerBeforeEvent()
        {
            // Subscribed in the constructor, so it runs before every tick ahead of any
            // caller-added pre-tick handlers.
            AutoLineLogistics.Offer.Plc.PlcTcpClient.PlcCommunication_OnTimer(_onTimerRunIndex);
        }

        bool CheckProToUpdate(FixStatusPlus fix)
        {
            // The request flag is true only while the fixture is in 连接PLC or 未连接PLC.
            bool bStateReq = fix.Progres == LineStatusProgress.alStatusProgress.连接PLC || fix.Progres == LineStatusProgress.alStatusProgress.未连接PLC;
            // Tells the upgrade logic whether a device belongs to this fixture. With
            // OneZwjSomeFix, the fixture's first mapping entry must name that device; otherwise
            // the device's first mapping entry must name this fixture. Example: mapping [(fix 1,
            // dev 7), (fix 2, dev 7)] with the flag off gives dev 7 to fixture 1 only.
            Func<ushort, bool> func = delegate (ushort byDevID)
            {
                if (this._configPlus.OneZwjSomeFix)
                {
                    IEnumerable<FixDeviceMapping> list = this._configPlus.listFixDeviceMapping.Where(f => f.FixID == fix.FixtureID);
                    if (list.Count() < 1)
                    {
                        return false;
                    }

                    if (list.ToList()[0].DevID != byDevID)
                    {
                        return false;
                    }
                }
                else
                {
                    IEnumerable<FixDeviceMapping> list = this._configPlus.listFixDeviceMapping.Where(f => f.DevID == byDevID);
                    if (list.Count() < 1)
                    {
                        return false;
                    }

                    if (list.ToList()[0].FixID != fix.FixtureID)
                    {
                        return false;
                    }
                }
                return true;
            };
            // _listUpgrade and UpgradeWnd are passed by reference, so the upgrade logic may
            // replace them. True makes OnTimer skip the fixture this tick.
            return this.apUpgradeLogic.CheckProToUpdate(bStateReq, fix.FixtureID, ref this._listUpgrade, ref fix.UpgradeWnd, func);
        }

    }
}
