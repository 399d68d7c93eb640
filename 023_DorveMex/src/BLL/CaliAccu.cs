/*
 * Runs an automatic accuracy test over a list of calibration channels. It drives a tooling
 * fixture, a multimeter and, when enabled, a temperature controller, and records each measured
 * point as a CaliGridDate row. StartPrecisCali connects the meter and passes each channel to
 * CaliAccuOneChl, which picks test types from the box type and config; CaliAccuType loops the set
 * points and calls CaliAccuTestOneMultMr to drive the channel and sample. Rows reach
 * _listCaliGridDate through EndCaliDateResult, and error rows are retested in rounds.
 * _caliDateTemp holds the point being measured, so the sampling callbacks can format status text
 * and judge each reading against its set value.
 */
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using Common.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static Common.Cail.CaliType;
using Common.Resource;
using System.Threading;
using static DorveMex.Methods.CaliMethodsEx;
namespace DorveMex.BLL
{
    /// <summary>
    /// 自动校准精确度流程
    /// </summary>
    public class CaliAccu
    {
        #region 成员变量
        /// <summary>
        /// Client connections; in automatic aux mode the main channel is looked up here by the
        /// box's server IP.
        /// </summary>
        private List<Network.Client> _listClient = new List<Network.Client>();
        private CaliSystemConfig _configCali;
        private CaliFunction _caliFunction;
        private ToolOperation _toolOperation;
        /// <summary>
        /// Task ID passed to _caliPeriod.GetAdjustPrec when fetching the set points for a test
        /// type.
        /// </summary>
        private int _nTaskID;
        private ITipLog _logInfo;
        private CaliPeriod _caliPeriod;
        /// <summary>
        /// Puts a channel into a working process (charging voltage, discharge current, or the mode
        /// chosen for the point) with a target value.
        /// </summary>
        private DoSetChlWorkPro _doSetChlWorkPro;
        private Sample _sample;
        /// <summary>
        /// CalculatePrec leaves its verdict in strError; a blank strError means the point is within
        /// tolerance.
        /// </summary>
        private DoCalculatePrec _doCalculatePrec;
        /// <summary>
        /// Occupies, shuts and releases channels around each group of tests.
        /// </summary>
        private ChlOperation _chlQccupy;
        private TemperatureCaliTool _TemperatureCaliTool;  //温度校准工具
        /// <summary>
        /// Started with BeginInvoke from UpdatelistCaliGridDate each time a row is added or
        /// replaced, rather than called directly.
        /// </summary>
        public Action UpdateEvent = null;               //开启线程处理爆表数据结果，主界面更新事件
        /// <summary>
        /// Index in _listCaliGridDate of the row most recently added or replaced, read by the
        /// UpdateEvent handler.
        /// </summary>
        private int _updateLocation = 0;                      //更新位置
        /// <summary>
        /// Seconds from the start of StartPrecisCali to its finally block, set even when the run
        /// fails.
        /// </summary>
        private double _totalTime_s = 0;
        private string _caliAccuExportPath;
        /// <summary>
        /// Receives the multi-line status text built by the two sampling callbacks.
        /// </summary>
        public event Action<string> actAutoCaliSamp;

        private MultimeterImp _Multimeter;
        /// <summary>
        /// Current channel, tool and meter box are kept so Stop can end calibration on whatever was
        /// last in use.
        /// </summary>
        private CaliChannel _currCaliChl;      //当前校准通道     
        private CailBox _currToolBox;    //当前校准的工装
        private CailBox _currmultiBox;
        /// <summary>
        /// Row being measured; the sampling callbacks read it and return early, or report failure,
        /// while it is null.
        /// </summary>
        private CaliGridDate _caliDateTemp;
        /// <summary>
        /// Maps a calibration channel to the tool channel ID written into toolBox.toolTempChlID
        /// before switching.
        /// </summary>
        private ToolMatchup _toolMatchup = new ToolMatchup();
        /// <summary>
        /// Live result rows, one per AutoPrecToString key; _lastListCaliGridDate keeps the previous
        /// run's rows when a run clears data.
        /// </summary>
        private List<CaliGridDate> _listCaliGridDate = new List<CaliGridDate>();
        private List<CaliGridDate> _lastListCaliGridDate = new List<CaliGridDate>();
        /// <summary>
        /// DateTime.MinValue means "not set"; the end time stays MinValue unless the run and its
        /// retest rounds finish without an exception.
        /// </summary>
        private DateTime _startCaliAccuTime = DateTime.MinValue;
        private DateTime _endCaliAccuTime = DateTime.MinValue;
        #endregion

        #region 属性
        /// <summary>
        /// 校准设备配置表
        /// </summary>
        public CaliSystemConfig configCali
        {
            get { return _configCali; }
            set { _configCali = value; }
        }
        /// <summary>
        /// 温控箱
        /// </summary>
        public CailBox Tempbox
        {
            // Must be set when IsTempcali is true, since StartPrecisCali reads Tempbox.conTempIP
            // to connect; CaliAccuTemp also uses it as the box of each temperature row.
            get; set;
        }
        /// <summary>
        /// 实时数据
        /// </summary>
        public List<CaliGridDate> listCaliGridDate
        {
            get { return _listCaliGridDate; }
            set { _listCaliGridDate = value; }
        }
        /// <summary>
        /// 上次精度测试数据
        /// </summary>
        public List<CaliGridDate> lastListCaliGridDate
        {
            get { return _lastListCaliGridDate; }
            set { _lastListCaliGridDate = value; }
        }
        /// <summary>
        /// 更新位置
        /// </summary>
        public int UpdateLocation
        {
            get { return _updateLocation; }
            set { _updateLocation = value; }
        }
        /// <summary>
        /// 总耗时(秒)
        /// </summary>
        public double totalTime_s
        {
            get { return _totalTime_s; }
            set { _totalTime_s = value; }
        }
        /// <summary>
        /// 精确度校准html路径
        /// </summary>
        public string CaliAccuExportPath
        {
            get { return _caliAccuExportPath; }
            set { _caliAccuExportPath = value; }
        }
        /// <summary>
        /// 精度测试时间戳
        /// </summary>
        public DateTime startCaliAccuTime
        {
            get
            {
                return _startCaliAccuTime;
            }
        }
        public DateTime endCaliAccuTime
        {
            get
            {
                return _endCaliAccuTime;
            }
        }
        /// <summary>
        /// 强制只校准误差段
        /// </summary>
        public bool OnlyCaliAccuErr { get; set; }
        /// <summary>
        /// 启用温度
        /// </summary>
        public bool IsTempcali { get; set; }
        /// <summary>
        /// 是否多次采集
        /// </summary>
        public bool IsMoreSampling { get; set; }
        /// <summary>
        /// 多次采集次数
        /// </summary>
        public int nMoreSamplCount { get; set; } = 1;
        /// <summary>
        /// 多次采集间隔
        /// </summary>
        public int nMoreSamplInterval { get; set; } = 150;
        #endregion

        #region 事件
        /// <summary>
        /// Raised once per retest round with the error rows when OnlyCaliAccuErr is false; whether
        /// those rows get retested depends on the handler.
        /// </summary>
        public event Action<List<CaliGridDate>> actStartCaliAccuErrSegmEvent;
        #endregion
        #region 方法
        #region public
        /// <summary>
        /// Builds the helpers on the same config, CaliFunction and log, and subscribes to four
        /// _sample callbacks so sampling can report progress and ask this class whether a reading
        /// passes.
        /// </summary>
        public CaliAccu(List<Network.Client> listClient, CaliSystemConfig nwcaliConfig, int taskID, CaliFunction caliFunction, MultimeterImp multimeter, ITipLog logInfo)
        {
            _configCali = nwcaliConfig;
            _caliFunction = caliFunction;
            _nTaskID = taskID;
            _listClient = listClient;
            _Multimeter = multimeter;
            _toolOperation = new ToolOperation(listClient, nwcaliConfig, _caliFunction, logInfo);
            _logInfo = logInfo;
            _caliPeriod = new CaliPeriod();
            _doSetChlWorkPro = new DoSetChlWorkPro(_caliFunction);
            _sample = new Sample(nwcaliConfig, _caliFunction, logInfo, false, _Multimeter);
            _sample.actSampleEvent += _sample_actSampleEvent;
            _sample.actSampleEventForTemp += _sample_actSampleEventForTemp;
            //比较误差测试
            _sample.fucIsOK_show_Meter += _sample_fucIsOK_show_Meter;
            _sample.fucIsOK_show_Meter_Temp += _sample_fucIsOK_show_Meter_Temp;

            _doCalculatePrec = new DoCalculatePrec(nwcaliConfig);
            _chlQccupy = new ChlOperation(nwcaliConfig, listClient, _caliFunction, logInfo);
            _TemperatureCaliTool = new TemperatureCaliTool(_configCali, _logInfo);
        }
        /// <summary>
        /// 当前强制结束测试以后的动作
        /// </summary>
        public void Stop()
        {
            //结束校准--当前工装
            if (_currToolBox != null)
                _toolOperation.ToolChlEndCali(_currToolBox);
            //结束校准--当前校准通道
            if (_currCaliChl != null)
            {
                // The channel leaves calibration mode before its occupation is released and it is
                // shut; this acts on the last channel set, even if its tests already finished.
                _caliFunction.ChlEndCali(_currCaliChl.Box, _currCaliChl.ChlID);
                _chlQccupy.Release(_currCaliChl);
                _chlQccupy.ChlShut(_currCaliChl);
            }
            //停止测试--当前表头
            if (_Multimeter!=null)
            {
                // Stops the meter measurement so a forced stop does not leave it running.
                _Multimeter.Stop();
            }
        }
        #endregion
        #region 精度
        /// <summary>
        /// 校准精度 
        /// </summary>
        public void StartPrecisCali(List<CaliChannel> listCaliChl, Dictionary<string, CailBox> dicToolBox, CailBox multiBox, bool bClearDate = true)
        {
            //记录开始时间
            _startCaliAccuTime = DateTime.Now;
            // Reset so that a MinValue end time marks a run that has not completed.
            _endCaliAccuTime = DateTime.MinValue;
            _totalTime_s = 0;
            // Multi-sampling settings are copied into _sample at every run, so changes to these
            // properties take effect on the next start.
            _sample.IsMoreSampling = IsMoreSampling;
            _sample.nMoreSamplCount = nMoreSamplCount;
            _sample.nMoreSamplInterval = nMoreSamplInterval;
            try
            {
                _logInfo.SendTip(Leaver.User, Common.Resource.Resource.StartCalibrationAccuracy);
                // With bClearDate the previous rows move to _lastListCaliGridDate and the live
                // list starts empty; with false, new results merge into existing rows by key.
                if (bClearDate)
                {
                    _lastListCaliGridDate.Clear();
                    _lastListCaliGridDate.AddRange(_listCaliGridDate);
                    //清除 实时数据集
                    _listCaliGridDate.Clear();
                }
                _currmultiBox = multiBox;
                // A failed meter connection ends the run here; the finally block still logs the
                // elapsed time.
                if (!_Multimeter.Connect(multiBox))
                {
                    return;
                }
                //是否启用温度
                if (IsTempcali)
                {
                    //连接温度设备
                    if (!_TemperatureCaliTool.Connect(Tempbox.conTempIP))
                    {
                        return;
                    }
                }
                //执行对应
                foreach (var caliChl in listCaliChl)
                {
                    CailBox toolBox = null;
                    // Tools are looked up by the box's ToString text; a channel whose box has no
                    // tool is logged and skipped.
                    if (!dicToolBox.ContainsKey(caliChl.Box.ToString()))
                    {
                        _logInfo.SendTip(Leaver.Error, string.Format(Resource1.needXwjDevNotFoundDev, caliChl.Box.ToString()));
                        continue;
                    }
                    toolBox = dicToolBox[caliChl.Box.ToString()];
                    // Remembered for Stop, which ends calibration on the channel and tool in use.
                    _currCaliChl = caliChl;      //当前校准通道     
                    _currToolBox = toolBox; //当前校准的工装

                    CaliAccuOneChl(caliChl, toolBox, multiBox);
                }
                // The meter is stopped once all channels are done; the temperature tool is closed
                // when the config selects aux temperature.
                _Multimeter.Stop();
                if (_configCali.PrecTypeSel.bAuxTemp)
                {
                    _TemperatureCaliTool.Close();
                }
                _logInfo.SendTip(Leaver.User, Common.Resource.Resource.NormalTestAccuracyCompleted);
                //校准误差段
                var nCranialCount = _configCali.nCranialCount;
                _logInfo.SendTip(Leaver.User, string.Format(string.Format(Resource1.NumberOfErrorRetests, nCranialCount)));
                // Each round filters error rows afresh from the live list, so rows that passed in
                // an earlier round drop out, and the loop breaks once none remain. Example:
                // nCranialCount 3 with five errors; if round 1 fixes four, round 2 retests one,
                // and if that passes, round 3 breaks at once.
                for (var nForeachCount = 0; nForeachCount < nCranialCount; nForeachCount++)
                {
                    // ToList takes a snapshot, because retesting replaces rows in
                    // _listCaliGridDate while this list is being walked.
                    var listCaliDateError = _listCaliGridDate.Where(f => f.bError).ToList();
                    if (listCaliDateError.Count < 1)
                    {
                        break;
                    }
                    // OnlyCaliAccuErr retests the rows here in-process; otherwise they are handed
                    // to the event subscriber.
                    if (OnlyCaliAccuErr)
                    {                       
                        StartCaliAccuErrSegm(listCaliDateError);
                    }
                    else
                    {
                        actStartCaliAccuErrSegmEvent?.Invoke(listCaliDateError);
                    }
                    _logInfo.SendTip(Leaver.User, string.Format(string.Format(Resource1.RoundErrorRetestEnds, nForeachCount + 1)));
                }
                //记录结束时间
                _endCaliAccuTime = DateTime.Now;
            }
            catch (System.Threading.ThreadAbortException)
            {
                // A thread abort returns without logging an error; the finally block still runs.
                return;
            }
            catch (Exception ex)
            {
                LogNC.LogErr("StartPrecisCali Exception:" + ex.ToString());
                _logInfo.SendTip(Leaver.Error, ex.Message);
            }
            finally
            {
                // Elapsed time is computed here so it is recorded on success, early return or
                // exception alike.
                _totalTime_s = (DateTime.Now - _startCaliAccuTime).TotalSeconds;
                // Seconds are converted to the minute unit before being formatted for display.
                string strLog = string.Format(Resource1.TimeConsumingAccuracyTest, SystemUnit.SetTimeDispaly(SystemUnit.ToBaseValue(_totalTime_s, Unit.UnitIndex.Minute), true, true));
                LogNCTemp.LogHit(strLog);
                _logInfo.SendTip(Leaver.User, strLog);
            }
        }
        #region
        /// <summary>
        /// 校准一个通道的精度
        /// </summary>
        private void CaliAccuOneChl(CaliChannel caliChl, CailBox toolBox, CailBox multiBox)
        {
            #region 设置工装切换通道
            //工装相关
            //设置工装当前校准的通道
            toolBox.toolTempChlID = _toolMatchup.GetToolChlID(caliChl);
            #endregion
            int chlWait;
            #region 箱体是电压电流类型的 CV, CC, DV, DC
            // VI boxes test CV, then DV, then CC and DC for each needed current range; each type
            // runs when PrecisDefault is set or its own flag is selected. Voltage types always use
            // range index 0.
            if (caliChl.Box.boxType == CailEnum.BoxType.VI)
            {
                #region C V
                if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bCV)
                {
                    if (!CaliAccuType(caliChl, toolBox, multiBox, 0, Common.Cail.CaliType.byCV))
                        return;
                }
                #endregion
                #region D V
                if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bDV)
                {
                    if (!CaliAccuType(caliChl, toolBox, multiBox, 0, Common.Cail.CaliType.byDV))
                        return;
                }
                #endregion
                #region C C
                // CCRangeHigh keys are 0-based range indices while listCaliAccuNeedCaliRange holds
                // 1-based numbers, hence indexR + 1: key 0 is tested only if the list contains 1.
                foreach (var rng in caliChl.Box.CCRangeHigh)
                {
                    //范围索引
                    var indexR = rng.Key;
                    //不需要校准的电流电压范围
                    if (!_configCali.listCaliAccuNeedCaliRange.Contains(indexR + 1))
                        continue;
                    if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bCC)
                    {
                        if (!CaliAccuType(caliChl, toolBox, multiBox, indexR, Common.Cail.CaliType.byCC))
                            return;
                    }
                    if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bDC)
                    {
                        if (!CaliAccuType(caliChl, toolBox, multiBox, indexR, Common.Cail.CaliType.byDC))
                            return;
                    }
                }
                #endregion
            }
            #endregion
            #region 辅助电压输出扩展箱，只有C V
            else if (caliChl.Box.boxType == CailEnum.BoxType.Aux)
            {
                //输出电压，辅助电压输出，只需要手动校准，所以进行采集数据插入到数据库
                if (_configCali.PrecisDefault || _configCali.PrecTypeSel.bAuxDV)
                {
                    // Aux boxes test the aux output voltage at range 0, then temperature points if
                    // aux temperature is selected.
                    if (!CaliAccuType(caliChl, toolBox, multiBox, 0, Common.Cail.CaliType.byAuxV))
                        return;
                }
                #region TEMP
                // Temperature uses its own point list and temperature controller rather than the
                // tool and meter path of the voltage types.
                if (_configCali.PrecTypeSel.bAuxTemp)
                {
                    CaliAccuTemp(caliChl, toolBox, multiBox);
                }
                #endregion
            }
            #endregion
            #region 其它未知类型
            else
            {
                // Unsupported box types are logged and left without ending tool calibration,
                // releasing the channel or waiting.
                _logInfo.SendTip(Leaver.Error, string.Format(Common.Resource.Resource2.ChlDoesNotSupportCaliEndCaliOfThisChannel, caliChl.ToString(), BoxCalc.GetBoxTypeStr(caliChl.Box)));
                return;
            }
            #endregion
            //通知工装结束通道校准 ----------- 红色框框
            if (!_toolOperation.ToolChlEndCali(toolBox))
            {
                // If the tool cannot leave calibration mode, the channel is not released and the
                // switch wait is skipped.
                _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ToolExitCaliModeFailCaliChl, toolBox.ToString()));
                return;
            }
            //释放校准通道
            if (!_chlQccupy.Release(caliChl))
            {
                // A failed release is only logged; the method still waits before the next channel.
                _logInfo.SendTip(Leaver.Error, string.Format(Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
            }
            //工装切换通道等待
            chlWait = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
            // The wait gives the tool time to switch before the next channel in StartPrecisCali
            // starts.
            _logInfo.SendTip(Leaver.User, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), chlWait).ToString());
            Thread.Sleep(chlWait);
        }
        /// <summary>
        /// 校准单个通道的电压电流
        /// </summary>
        /// <returns></returns>
        private bool CaliAccuType(CaliChannel caliChl, CailBox toolBox, CailBox multiBox, int nRangeIndex, byte byCaliType)
        {
            List<double> listCaliValue = new List<double>();
            // When no set points come back, this type is treated as having nothing to test and the
            // caller moves on.
            if (!_caliPeriod.GetAdjustPrec(_configCali, caliChl.Box, nRangeIndex, byCaliType, out listCaliValue, _nTaskID))
            {
                return true;
            }
            _logInfo.SendTip(Leaver.User, string.Format(Resource1.StartCalibration, CaliCallMethod.EquiCaliPrint(caliChl, byCaliType, (byte)nRangeIndex)));
            //通道独占
            if (!_chlQccupy.Qccupy(caliChl))
            {
                // An occupation failure ends only this test type; returning true lets the caller
                // go on to the next type.
                _logInfo.SendTip(Leaver.Error, string.Format(Resource1.FailToOccupyChannelEndTypeOfCalibration, CaliCallMethod.EquiCaliPrint(caliChl, byCaliType, (byte)nRangeIndex)));
                return true;
            }
            //退出校准模式
            if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
            {
                // The channel is taken out of calibration mode before it is driven for accuracy
                // measurement; on failure this type is skipped.
                _logInfo.SendTip(Leaver.Error, string.Format(Resource1.TheChannelExitsCaliModeAndFailsTypeOfCaliEnds, CaliCallMethod.EquiCaliPrint(caliChl, byCaliType, (byte)nRangeIndex)));
                return true;
            }
            //通用切换工装的标记位
            bool bFirst = true;//是不是第一次切换工装，主要是针对第一个通道的工装切换
            #region 循环电压值
            // One row per set point; i becomes the row's precIndex, which forms part of its key
            // and its displayed point number.
            for (int i = 0; i < listCaliValue.Count; i++)
            {
                string strError = "";
                var dCaliValue = listCaliValue[i];
                // The row is built before switching so that a failed switch can still be recorded
                // against this point.
                CaliGridDate caliDate = CaliCallMethod.GetInitCaliDate(caliChl, toolBox, multiBox, nRangeIndex, i, byCaliType, dCaliValue);
                //切换     
                if (!_toolOperation.SwitchTool(caliChl, toolBox, nRangeIndex, byCaliType, true, ref bFirst))
                {
                    // A failed tool switch is recorded as an error row, so the retest rounds pick
                    // it up, and the loop moves to the next point.
                    strError = Common.Resource.Resource.FailedToSwitchTooling;
                    EndCaliDateResult(caliDate, strError);
                    continue;
                }
                //采集一个值
                CaliAccuTestOneMultMr(ref caliDate, out strError);
                // The measurement error is logged with the point's description; the row is
                // recorded either way.
                if (!string.IsNullOrWhiteSpace(strError))
                {
                    _logInfo.SendTip(Leaver.Error, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (byte)nRangeIndex, i) + " " + strError);
                }
                //刷新显示值
                EndCaliDateResult(caliDate, strError);
            }
            #endregion
            //校准通道退出
            //校准完成一种电压模式，继续下一种测试                 
            _chlQccupy.ChlShut(caliChl);

            // Every path after fetching the set points returns true, so the callers' return
            // branches only guard against a false result.
            return true;
        }
        /// <summary>
        /// 采集一个点，通过万用表校准
        /// </summary>
        private void CaliAccuTestOneMultMr(ref CaliGridDate caliDate, out string strError)
        {
            // Blank on return means the point passed; callers set bError from it.
            strError = "";
            var caliChl = caliDate.caliChl;
            var toolBox = caliDate.toolBox;
            var multiBox = caliDate.multiBox;
            var nRangeIndex = caliDate.nRangeIndex;
            var byCaliType = caliDate.byCaliType;
            var dSetValue = caliDate.SetValue;
            var precIndex = caliDate.precIndex;
            caliDate.StartTime = DateTime.Now;
            // Temperature points set the controller in display units, wait RetestWaitTimeInter,
            // then sample into _caliDateTemp; both shown callers set that field to this same row
            // first. No channel is driven and CalculatePrec is not used here.
            if (caliDate.byCaliType == byTEMP)
            {
                //给温控设置值
                double dSetValueT = Common.SystemUnit.ToDisplayValue(dSetValue, Unit.UnitIndex.Temperature);
                _TemperatureCaliTool.SetTempValue(dSetValueT);
                //等待温度
                Thread.Sleep(_configCali.RetestWaitTimeInter);
                _sample.DlgSampleMr_TempCali(ref _caliDateTemp, out strError);
                return;
            }
            //根据校准项获取校准步骤和设置表计类型           
            CaliWorkType.GetStepAndMeterMode(ref caliDate);
            // Only DV and AuxV use this clamp: a set value at or above the box's maximum voltage
            // range is lowered by 0.001. Example: maximum 5 with a set value of 5 gives 4.999; a
            // set value of 3 stays 3.
            double dActualReleaseValue = 0;
            if (byCaliType == byDV || byCaliType == byAuxV)
            {
                if (dSetValue >= BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box))
                {
                    dActualReleaseValue = BoxCalc.GetBoxMaxVoltRangeVal(caliChl.Box) - 0.001f;
                }
                else
                {
                    dActualReleaseValue = dSetValue;
                }
            }
            // The tool range is computed once and used for the tool calibration mode and for meter
            // configuration.
            var nToolRange = _toolOperation.GetToolRange(caliChl, toolBox, nRangeIndex, byCaliType);

            //工装不支持DV校准
            if (_configCali.IgnoreDV && byCaliType == byDV && !toolBox.ToolSupportSpecPower && !BoxCalc.JudgeDVSuport(caliChl.Box, toolBox, byCaliType))
            {
                // In this case the point is not driven or sampled; strError is set, so the row
                // counts as an error.
                strError = Common.Resource.Resource.ToolAndEquipmentSupportDVModeItWillStillBeCali;
            }
            else
            {
                #region 输出电压，辅助电压输出,设置束数据即可
                // Aux voltage points are produced by the tool (manual mode) or by the paired main
                // channel (automatic mode) rather than by the channel's working status.
                if (byCaliType == byAuxV)
                {
                    // dActualReleaseValue never exceeds dSetValue here, so this takes the clamped
                    // value: set 5 against a maximum of 5 gives 4.999.
                    double dActualReleaseValueAux = dSetValue > dActualReleaseValue ? dActualReleaseValue : dSetValue;
                    // In manual mode the tool outputs the voltage, and a single-range tool is also
                    // switched into DV calibration mode at the tool range, followed by the tool
                    // wait time.
                    if (_configCali.AuxEquipAdjustMode == CailEnum.AuxAutoCali.MANUAL)//辅助箱手动校准
                    {
                        _caliFunction.SetToolOutputVolt(toolBox, toolBox.toolTempChlID, dActualReleaseValueAux, 0);
                        #region 切换工装电压输出范围
                        //注意，这里和其他情况有所不同，因为设置了输出电压的量程，如果还按照一般的情况去判断，将会影响到输出电压的设置
                        if (!BoxCalc.IsMultRangeTool(toolBox))
                        {
                            //设置工装校准模式
                            if (!_caliFunction.SetToolCaliModelByCaliType(toolBox, toolBox.toolTempChlID, (byte)nToolRange, Common.Cail.CaliType.byDV))
                            {
                                strError = Common.Resource.Resource.FailedToSetToolingCalibrationMode;
                                return;
                            }
                            Thread.Sleep(ToolWaitTime.GetToolWaitTime(_configCali));
                        }
                        #endregion
                    }
                    else if (_configCali.AuxEquipAdjustMode == CailEnum.AuxAutoCali.AUTO)//辅助箱自动校准
                    {
                        // Automatic mode finds the main channel on the client matched by server
                        // IP; if none is found, the method returns without measuring.
                        var chlMain = Oter.GetMainChl(ClientSelect.GetClient(_listClient, caliChl.Box.dev.SvrIP), caliChl, _logInfo);
                        if (chlMain == null)
                        {
                            return;
                        }
                        //设置实际输出值
                        if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.CHARGING_VOLTAGE, chlMain.Box, chlMain.ChlID, nRangeIndex, dSetValue))
                        {
                            // The main channel's charging voltage is set to the full set value,
                            // not the clamped value.
                            strError = Common.Resource.Resource.FailedSetTheToolVoltageValueCorrespondMainChlCharging;
                            return;
                        }
                    }
                }
                #endregion
                else
                {
                    #region 切换主控量程
                    //注意：校准电流增益的时候CCRange应该是小于10
                    if (byCaliType == byDV || byCaliType == byFixedDV)
                    {
                        // When the box lacks DV support, the tool supplies the voltage (last
                        // argument 0), and a single-range tool is put into this type's calibration
                        // mode before the tool wait.
                        if (!BoxCalc.DVSupport(caliChl.Box))
                        {
                            //工装值
                            if (!_caliFunction.SetToolOutputVolt(toolBox, toolBox.toolTempChlID, dSetValue, 0))
                            {
                                strError = Common.Resource.Resource.FailedToSetOutputVoltageOfTooling;
                                return;
                            }
                            #region 切换工装电压输出范围
                            //注意，这里和其他情况有所不同，因为设置了输出电压的量程，如果还按照一般的情况去判断，将会影响到输出电压的设置
                            if (!BoxCalc.IsMultRangeTool(toolBox))
                            {
                                //设置工装校准模式
                                if (!_caliFunction.SetToolCaliModelByCaliType(toolBox, toolBox.toolTempChlID, (byte)nToolRange, byCaliType))
                                {
                                    strError = Common.Resource.Resource.FailedToSetToolingCalibrationMode;
                                    return;
                                }
                                Thread.Sleep(ToolWaitTime.GetToolWaitTime(_configCali));
                            }
                            #endregion
                        }
                    }
                    #endregion
                    #region 切换步骤较准工装电压电流 针对主控电源SD-CP0530移除
                    //工装规格提示为7V轮询显示范围         
                    if (BoxCalc.DVSupport(caliChl.Box) && byCaliType == byDV)//增加28V工装范围，当主控支持28V功能时，28V工装也需要发送0.downloadstep=16,ex=1
                    {
                        // When the box supports DV and the tool has special power, the tool output
                        // is set with last argument 1 before the channel's own working status is
                        // set.
                        if (toolBox.ToolSupportSpecPower)
                        {
                            if (!_caliFunction.SetToolOutputVolt(toolBox, toolBox.toolTempChlID, dSetValue, 1))
                            {
                                strError = Common.Resource.Resource.FailedToSetOutputVoltageOfTooling;
                                return;
                            }
                        }
                    }
                    #endregion
                    #region 增加0A进入充放电小电流需要切换一次放电MD(CSTK-5341),CSD_CP05系列已废弃
                    // For DC points whose ActualReleaseValue is below 8064, the channel is first
                    // put into discharge at the current CurrentLongToFloat derives from 8064 for
                    // this range, and only then into the point's own mode.
                    if (byCaliType == byDC)
                    {
                        if (caliDate.ActualReleaseValue < 8064)
                        {
                            double dValueCC = BoxKBCalc.CurrentLongToFloat(caliChl.Box, 8064, BoxCalc.GetBoxCurrRangeVal(caliChl.Box, nRangeIndex), CailEnum.DA_ADType.GET_DA_REAL_VOLTAGE);

                            if (!_doSetChlWorkPro.DoSetChl(CaliWorkType.WorkProcessType.DISCHARGE_CURRENT, caliChl.Box, caliChl.ChlID, nRangeIndex, dValueCC))
                            {
                                strError = Common.Resource.Resource.SetChannelWorkingStatusDischargeCurrentFailed;
                                return;
                            }
                        }
                    }
                    #endregion
                    // cmdMode and ActualReleaseValue come from caliDate, which GetStepAndMeterMode
                    // updated by ref above.
                    if (!_doSetChlWorkPro.DoSetChl(caliDate.cmdMode, caliChl.Box, caliChl.ChlID, nRangeIndex, caliDate.ActualReleaseValue))
                    {
                        strError = string.Format(Resource1.FailedToSetChannelWorkingStatus, caliDate.cmdMode.ToString());
                        return;
                    }
                    _logInfo.SendTip(Leaver.User, string.Format(Resource2.SetChannelWorkingStatus, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (byte)nRangeIndex, precIndex), caliDate.cmdMode.ToString()));
                }

                // The meter is configured for this type and range, then the output is given the
                // configured stabilisation time before any reading.
                _Multimeter.Config(caliChl, toolBox, multiBox, nRangeIndex, byCaliType, nToolRange);
                int outWait = ToolWaitTime.GetVoltOutputWait(_configCali);
                _logInfo.SendTip(Leaver.User, string.Format(Resource2.VoltageStabilizationTimeMs, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (byte)nRangeIndex, (byte)precIndex), outWait));
                Thread.Sleep(outWait);
                //数据 库初始化更新
                _doCalculatePrec.UpdateInitSeg(caliChl, byCaliType, nRangeIndex);
                // Set before sampling so the callbacks fired during DlgSampleMr report this point
                // and judge readings against its SetValue.
                _caliDateTemp = caliDate;
                //比较误差测试
                _Multimeter.StartMeasurement();
                //读取值           
                _sample.DlgSampleMr(ref caliDate, nToolRange);
                //判断精度是否满足要求
                _doCalculatePrec.CalculatePrec(dSetValue, caliDate.MeterValue, caliDate.ShowValue);
                // The final verdict comes from CalculatePrec on the set, meter and shown values
                // after sampling.
                strError = _doCalculatePrec.strError;
            }
        }
        /// <summary>
        /// Builds the status block (type, set value, channel ID, 1-based point number, shown and
        /// meter values) for each sample and passes it to actAutoCaliSamp.
        /// </summary>
        private void _sample_actSampleEvent(double dshow, double dMeter)
        {
            // Samples that arrive before any point is being measured are ignored.
            if (_caliDateTemp == null)
            {
                return;
            }
            //线程的语言环境
            CaliCallMethod.ThreadUpdateLanguage(Thread.CurrentThread, _configCali);
            // The thread's language is set from the config first, so the resource strings below
            // are read in the configured language.
            string strText = "----------------" + Common.Resource.Resource.status + "----------------\r\n";
            strText += string.Format(Common.Resource.Resource.CaliType + "：{0} ---- {1}\r\n",
                CaliType.Text(CaliType.GetType(_caliDateTemp.byCaliType)),
                CaliType.byCaliTypeDisplayValue_Unit(_caliDateTemp.byCaliType, _caliDateTemp.SetValue));
            strText += string.Format(
                   Resource2.CalibrationChannelNumberChannelPoint + "\r\n",
               _caliDateTemp.caliChl.ChlID,
               _caliDateTemp.precIndex + 1);
            strText += "----------------" + Common.Resource.Resource.Sampling + "----------------\r\n";
            strText += string.Format(Resource2.SamplingValueMultimeterValue,
                CaliType.byCaliTypeDisplayValue_Unit(_caliDateTemp.byCaliType, dshow),
                CaliType.byCaliTypeDisplayValue_Unit(_caliDateTemp.byCaliType, dMeter));
            actAutoCaliSamp?.Invoke(strText);
        }
        /// <summary>
        /// Temperature version of the status block: base values are converted to display
        /// temperature and rounded to two decimals, so 25.456 shows as "25.46℃".
        /// </summary>
        private void _sample_actSampleEventForTemp(double tempValue)
        {
            if (_caliDateTemp == null)
            {
                return;
            }
            //线程的语言环境
            CaliCallMethod.ThreadUpdateLanguage(Thread.CurrentThread, _configCali);
            string strText = "----------------" + Common.Resource.Resource.status + "----------------\r\n";
            double setTempValue = Common.SystemUnit.ToDisplayValue(_caliDateTemp.SetValue, Unit.UnitIndex.Temperature);
            strText += string.Format(Common.Resource.Resource.CaliType + "：{0} ---- {1}\r\n",
                CaliType.Text(CaliType.eStepType.Temp),
                (Math.Round(setTempValue, 2).ToString("f2")) + "℃");
            strText += string.Format(
                   Resource2.CalibrationChannelNumberChannelPoint + "\r\n",
               _caliDateTemp.caliChl.ChlID,
               _caliDateTemp.precIndex + 1);
            strText += "----------------" + Common.Resource.Resource.Sampling + "----------------\r\n";
            setTempValue = Common.SystemUnit.ToDisplayValue(tempValue, Unit.UnitIndex.Temperature);
            strText += string.Format("采样值:{0}", (Math.Round(setTempValue, 2).ToString("f2")) + "℃");
            actAutoCaliSamp?.Invoke(strText);
        }
        /// <summary>
        /// 比较误差值
        /// 注意：这里比较误差值，已经用不到基准值测试
        /// </summary>
        /// <param name="dshow"></param>
        /// <param name="dMeter"></param>
        /// <returns></returns>
        private bool _sample_fucIsOK_show_Meter(double dshow, double dMeter)
        {
            // With no current point, every reading is reported as failing.
            if (_caliDateTemp == null)
            {
                return false;
            }
            // Uses the same CalculatePrec check as the final verdict, so a reading passes only
            // when strError comes back blank; the final value is recomputed after sampling.
            _doCalculatePrec.CalculatePrec(_caliDateTemp.SetValue, dMeter, dshow);
            return string.IsNullOrWhiteSpace(_doCalculatePrec.strError);
        }
        /// <summary>
        /// Passes when the gap between the set and shown temperatures, in display units, does not
        /// exceed TemperaturePrecisRange: a gap of 0.3 passes against a range of 0.5, and a gap of
        /// exactly 0.5 also passes.
        /// </summary>
        private bool _sample_fucIsOK_show_Meter_Temp(double setValue, double showValue)
        {
            if (_caliDateTemp == null)
            {
                return false;
            }
            if (Common.SystemUnit.ToDisplayValue(Math.Abs(showValue - setValue), Unit.UnitIndex.Temperature) > _configCali.TemperaturePrecisRange)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 更新校准精度结果，并刷新到Grid表格
        /// </summary>
        private void EndCaliDateResult(CaliGridDate caliDate, string strError)
        {
            // bError follows strError and is the flag the retest rounds filter on.
            caliDate.EndTime = DateTime.Now;
            caliDate.bError = !string.IsNullOrWhiteSpace(strError);
            caliDate.strErr = strError;
            //刷新界面
            UpdatelistCaliGridDate(caliDate);
        }
        /// <summary>
        /// 更新实时数据
        /// </summary>
        /// <param name="cgd"></param>
        private void UpdatelistCaliGridDate(CaliGridDate cgd)
        {
            // Linear search by AutoPrecToString: a matching row is replaced, so retests overwrite
            // the earlier result instead of adding a second row; unmatched rows are appended.
            int nIndex = -1;
            for (int i = 0; i < _listCaliGridDate.Count; i++)
            {
                if (_listCaliGridDate[i].AutoPrecToString() == cgd.AutoPrecToString())
                {
                    nIndex = i;
                    break;
                }
            }
            if (nIndex < 0)
            {
                _listCaliGridDate.Add(cgd);
            }
            else
            {
                _listCaliGridDate[nIndex] = cgd;
            }
            //记录刷新的位置
            _updateLocation = _listCaliGridDate.FindIndex(f => f.AutoPrecToString() == cgd.AutoPrecToString());
            // BeginInvoke starts the handler instead of calling it inline.
            UpdateEvent?.BeginInvoke(null, null);
        }
        #region 误差段测试
        /// <summary>
        /// 开始 误差段有关的校准
        /// </summary>
        public void StartCaliAccuErrSegm(List<CaliGridDate> listCaliDateError)
        {
            try
            {
                // An empty list returns before the meter is connected or stopped.
                if (listCaliDateError.Count < 1)
                {
                    return;
                }
                // Each error row is retested on its own: occupy, leave calibration mode, switch
                // the tool (except temperature), measure, end tool calibration, shut, release and
                // wait.
                foreach (var currCaliDate in listCaliDateError)
                {
                    var caliDate = currCaliDate;
                    var caliChl = caliDate.caliChl;
                    var toolBox = caliDate.toolBox;
                    var multiBox = caliDate.multiBox;
                    // Remembered for Stop, in the same way as during the normal pass.
                    _currCaliChl = caliChl;      //当前校准通道     
                    _currToolBox = toolBox; //当前校准的工装
                    _currmultiBox = multiBox; //当前校准的表计
                    var nRangeIndex = caliDate.nRangeIndex;
                    var precIndex = caliDate.precIndex;
                    var byCaliType = caliDate.byCaliType;
                    // Set before measuring so the sampling callbacks refer to the row being
                    // retested.
                    _caliDateTemp = caliDate;
                    //连接表计
                    if (!_Multimeter.Connect(multiBox))
                    {
                        // The meter is connected for each row; a failure abandons the remaining
                        // rows without stopping the meter.
                        return;
                    }
                    //是否启用温度
                    if (_configCali.PrecTypeSel.bAuxTemp && Tempbox!=null)
                    {
                        //连接温度设备
                        if (!_TemperatureCaliTool.Connect(Tempbox.conTempIP))
                        {
                            return;
                        }
                    }
                    // Temperature rows skip tool matching and switching; the temperature branch of
                    // CaliAccuTestOneMultMr drives the controller instead.
                    if (byCaliType == Common.Cail.CaliType.byTEMP)
                    {
                        //通道独占
                        if (!_chlQccupy.Qccupy(caliChl))
                        {
                            _logInfo.SendTip(Leaver.Error, string.Format(Resource1.FailToOccupyChannelEndTypeOfCalibration, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (byte)nRangeIndex, precIndex)));
                            // An occupation failure skips only this row, while a failure to leave
                            // calibration mode ends the whole retest.
                            continue;
                        }
                        //退出校准模式
                        if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
                        {
                            _logInfo.SendTip(Leaver.Error, string.Format(Resource1.TheChannelExitsCaliModeAndFailsTypeOfCaliEnds, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (byte)nRangeIndex, precIndex)));
                            return;
                        }
                    }
                    else
                    {
                        //设置工装 ---通道选择
                        currCaliDate.toolBox.toolTempChlID = _toolMatchup.GetToolChlID(currCaliDate.caliChl);
                        //通道独占
                        if (!_chlQccupy.Qccupy(caliChl))
                        {
                            _logInfo.SendTip(Leaver.Error, string.Format(Resource1.FailToOccupyChannelEndTypeOfCalibration, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (byte)nRangeIndex, precIndex)));
                            continue;
                        }
                        //退出校准模式
                        if (!_caliFunction.ChlEndCali(caliChl.Box, caliChl.ChlID))
                        {
                            _logInfo.SendTip(Leaver.Error, string.Format(Resource1.TheChannelExitsCaliModeAndFailsTypeOfCaliEnds, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (byte)nRangeIndex, precIndex)));
                            return;
                        }
                        // Reset for each row, because each retest switches the tool from scratch.
                        bool bFirst = true;
                        if (!_toolOperation.SwitchTool(caliChl, toolBox, nRangeIndex, byCaliType, true, ref bFirst))
                        {
                            _logInfo.SendTip(Leaver.Error, string.Format(Resource1.FailedToSwitchToolingEndTheCalibrationOfThisSegment, CaliCallMethod.CaliAccuPrint(caliChl, byCaliType, (byte)nRangeIndex, precIndex)));
                            // A failed switch leaves this row's earlier result in place and moves
                            // on to the next row.
                            continue;
                        }
                    }

                    string strError = "";//只关心错误结果
                    // The retested row is measured through the same path as the normal pass and
                    // replaces the old row by key.
                    CaliAccuTestOneMultMr(ref caliDate, out strError);
                    if (!string.IsNullOrWhiteSpace(strError))
                    {
                        _logInfo.SendTip(Leaver.Error, strError);
                    }
                    //刷新显示值
                    EndCaliDateResult(caliDate, strError);
                    // Only tool-based rows tell the tool to end calibration; a failure ends the
                    // retest before the channel is shut or released.
                    if (byCaliType != Common.Cail.CaliType.byTEMP)
                    {
                        //通知工装结束通道校准 ----------- 红色框框
                        if (!_toolOperation.ToolChlEndCali(toolBox))
                        {
                            _logInfo.SendTip(Leaver.Error, string.Format(Resource1.ToolExitCaliModeFailCaliChl, toolBox.ToString()));
                            return;
                        }
                    }
                    #region 释放占用和通道等待
                    //校准完成一种电压模式，继续下一种测试     
                    if (!_chlQccupy.ChlShut(caliChl))
                    {
                        // If shutting fails, the retest ends without releasing the channel.
                        return;
                    }
                    //释放校准通道
                    if (!_chlQccupy.Release(caliChl))
                    {
                        _logInfo.SendTip(Leaver.Error, string.Format(Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
                    }
                    int chlWait = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
                    _logInfo.SendTip(Leaver.User, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), chlWait).ToString());
                    Thread.Sleep(chlWait);
                    #endregion
                }
                // Reached only when every row has been handled without an early return.
                if (_configCali.PrecTypeSel.bAuxTemp)
                {
                    _TemperatureCaliTool.Close();
                }
                _Multimeter.Stop();

            }
            catch (Exception ex)
            {
                // Exceptions are logged only; the caller's retest loop carries on to its next
                // round.
                LogNC.LogErr(ex.ToString());
            }
        }
        #endregion
        #endregion

        #region 校准UTST类温度
        private void CaliAccuTemp(CaliChannel caliChl, CailBox toolBox, CailBox multiBox)
        {
            try
            {
                _logInfo.SendTip(Leaver.User, Common.Resource.Resource.StartTempCali);
                // Points come from CaliPeriod's static GetListCaliPointValue, not the private
                // method of the same name below.
                List<PrecisionPoint> listCaliPoint = CaliPeriod.GetListCaliPointValue(_configCali);
                //通道独占
                if (!_chlQccupy.Qccupy(caliChl))
                {
                    // Without occupation no temperature point is measured.
                    _logInfo.SendTip(Leaver.Error, string.Format(Resource1.FailToOccupyChannelEndTypeOfCalibration, caliChl.ToString()));
                    return;
                }
                //执行
                int precIndex = 0;
                // precIndex counts the points, giving each row a distinct key.
                foreach (var point in listCaliPoint)
                {
                    string strError = "";
                    // Point values are in display units and are stored on the row in base units.
                    double setValue = Common.SystemUnit.ToBaseValue(point.dValue, Unit.UnitIndex.Temperature);
                    // A fresh row is stored in _caliDateTemp and passed by ref, so the measurement
                    // and the callbacks work on the same object; tool and meter boxes are added
                    // afterwards.
                    _caliDateTemp = CaliCallMethod.GetInitCaliDate(caliChl, Tempbox, 0, precIndex, CaliType.byTEMP, setValue);
                    _caliDateTemp.StartTime = DateTime.Now;
                    _caliDateTemp.toolBox = toolBox;
                    _caliDateTemp.multiBox = multiBox;
                    //采集一个值
                    CaliAccuTestOneMultMr(ref _caliDateTemp, out strError);
                    //刷新显示值
                    EndCaliDateResult(_caliDateTemp, strError);
                    // Advanced after each point, whether it passed or failed.
                    precIndex++;
                }
                //释放校准通道                      
                _chlQccupy.ChlShut(caliChl);
                // A release failure is logged, and the switch wait still follows.
                if (!_chlQccupy.Release(caliChl))
                {
                    _logInfo.SendTip(Leaver.Error, string.Format(Resource1.QccupyReleaseFailedEndAdjus, caliChl.ToString()));
                }
                //工装切换通道等待
                int chlWait = ToolWaitTime.GetChlSwitchWaitTime(_configCali);
                _logInfo.SendTip(Leaver.User, string.Format(Resource2.ChannelSwitchingWaitingTimeBetweenChannelsMs, caliChl.ToString(), chlWait));
                Thread.Sleep(chlWait);
            }
            catch (Exception ex)
            {
                LogNC.LogErr("CaliAccuTemp Exception:" + ex.ToString());
                _logInfo.SendTip(Leaver.Error, ex.Message);
            }
        }
        /// <summary>
        /// 由于温控校准值在币型上，因此获取配置中选择温度校准点
        /// </summary>
        private List<PrecisionPoint> GetListCaliPointValue()
        {
            // MANUAL gives seven fixed temperatures in range 1; SETTINGS takes the selected Temp
            // points from the custom list; any other selection type returns an empty list.
            List<PrecisionPoint> listCaliPoint = new List<PrecisionPoint>();
            if (_configCali.precisionSelectType == CailEnum.SelectType.MANUAL)
            {
                double[] dArray = { -40, -20, 0, 25, 45, 60, 85 };
                foreach (var d in dArray)
                {
                    var point = new PrecisionPoint();
                    point.IsSelect = true;
                    point.CaliStepType = CaliType.eStepType.Temp;
                    point.nRangeID = 1;

                    // The proportion places the temperature on a span from -200 to 260. Example:
                    // 25 gives (25 + 200) / 460 × 100 ≈ 48.91, rounded to 48.9; -40 gives ≈ 34.8.
                    var rate = (d + 200) / 460 * 100;
                    point.dProportion = Math.Round(rate, 1);
                    point.dValue = d;
                    listCaliPoint.Add(point);
                }
            }
            else if (_configCali.precisionSelectType == CailEnum.SelectType.SETTINGS)
            {
                // Only points that are both of Temp type and selected are kept.
                listCaliPoint = _configCali.listPrecisionPointCustom.Where(f => f.CaliStepType == CaliType.eStepType.Temp && f.IsSelect).ToList();
            }
            return listCaliPoint;
        }
        #endregion
        #endregion
        #endregion
    }
}
