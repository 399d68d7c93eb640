/*
 * Drives the calibration stages of each fixture's progress state machine, and supplies the helpers
 * used around them. Each CheckPro* method tests one Progress value and returns true when the
 * fixture is in that stage, so the caller can stop trying other stages; it then advances the stage
 * through SaveProgress, from Caliing to CaliAnalyticThrow or CaliFinish and onward by start mode.
 * The RunPro* methods do the work of a stage and branch on StartModee and on _config.bNewCali into
 * new or old calibration paths. Calibration callbacks write flags such as WXCalied,
 * CaliExportFilePath and GetCaliAnalyticThrowFinished onto the shared FixtureStatus objects, and
 * later checks read those flags. A single background thread performs the WX analytic upload, and
 * other helpers read step and DCIR results from NDC files and resolve MES URLs from configuration.
 */
using Bramedor.BTS.Service;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Cail;
using Common.Helper;
using Common.Ndc;
using Common.Resource;
using static Interface.LeakRate.N2Define;
using MiDaTest = AutoLine;
using BatMes;
using Network;
using Common.Log;
using Common.Nda;
using static Common.Nda.Curve;
using WCFManager;
using Newtonsoft.Json;
using static Common.SystemSet;
using static Common.Unit;
using ZwjList;
using CommonMySql;
using NwCali.BaseManager;
using AutoLine.PowerCalibration;
using StepType = Bramedor.BTS.Service.StepType;
using static Common.Cail.CailEnum;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 从BTS文件中获取台阶层数据（服务端）
        /// </summary>
        /// <param name="item"></param>
        /// <param name="chl"></param>
        /// <param name="chlresult"></param>
        /// <returns></returns>
        private bool GetlistStepResult(FixtureStatus fix, FixtureConfig item, Common.Channel chl, UInt32 nTestID, Common.Step step, ref ChannelResult chlresult)
        {
            // The list is replaced up front, so a failed open or an empty file returns false with
            // an empty StepResult list rather than leftover entries.
            chlresult.StepResult = new List<StepResult>();
            using (NdcFile file = new NdcFile())
            {
                // Without an entry for this channel index, no path is assigned before OpenFile is
                // called.
                if (fix.DicMainNdcPath.ContainsKey(item.Index))
                {
                    file.FilePathMain = fix.DicMainNdcPath[item.Index];
                }

                // A file that cannot be opened is reported as a tip and returns false.
                if (!file.OpenFile(true))
                {
                    SendTip(fix.FixtureID, Log.Leaver.Analyze_Err, string.Format("获取单通道工步层数据失败，通道{0}打开NDC文件失败", item.Remark));
                    return false;
                }
                // An empty file is only logged, not sent as a tip, and also returns false.
                if (file.DataCount(0, 0, 0, 0) <= 0)
                {
                    LogFile.LogErr(string.Format("获取单通道工步层数据失败，通道{0}数据为空", item.Remark));
                    return false;
                }
                file.Seek(0, 1, 0, 0);                                  //定位到第一个普通点 
                chlresult.StartTime = file.ATime();                     //开始时间

                NdcFile.CycleStatisticsCnd Condition = new NdcFile.CycleStatisticsCnd();
                Condition.CycleMode.CycleMode = CycleMode.by_ONE;
                // Statistics are grouped one cycle at a time (by_ONE), and each cycle's steps are
                // flattened into StepResult in file order; chlresult.OverTime and StopVol are
                // overwritten per step, so they end with the last step's values.
                List<CycleParam> listCycleRst = file.CycleStatisticsEx(Condition);
                foreach (CycleParam cyclerst in listCycleRst)
                {
                    foreach (StepParam ncdsteprst in cyclerst.ListStep)
                    {
                        chlresult.OverTime = ncdsteprst.EndATime;       //结束时间
                        // dTime is the step duration in Time3 display units; it feeds the CC/CV
                        // times, StopTime and the back-computed StartTime below.
                        double dTime = ncdsteprst.TestTime.ToDisplayValue(UnitIndex.Time3);

                        chlresult.StopVol = (int)ncdsteprst.EndVolt.ToDisplayValue(UnitIndex.Voltage);
                        StepResult sr = new StepResult();

                        sr.StepNo = ncdsteprst.StepIndex;                    //仅仅是测试号的Index
                        sr.StepType = fnStepType_BTS_TO_WXA123(ncdsteprst.StepTypee);
                        Int32 Capacity = 0;
                        var type = ncdsteprst.StepTypee;
                        if (Common.StepType.IsCharge(type))
                        {

                            // These channel totals are overwritten by every charge step, so the
                            // last charge step's accumulated capacity and energy remain.
                            chlresult.ChargeCap = (int)ncdsteprst.AutolineAccStepCap.ToDisplayValue(UnitIndex.Capacity);   //充电总容量
                            chlresult.ChargeEnergy = (int)ncdsteprst.AutolineAccStepEng.ToDisplayValue(UnitIndex.Energy); //充电总能量


                            sr.ChargeCap = (int)ncdsteprst.Cap.ToDisplayValue(UnitIndex.Capacity);                          //充电容量
                            sr.ChargeEnergy = (int)ncdsteprst.Eng.ToDisplayValue(UnitIndex.Energy);                       //充电能量
                            sr.ChargeStopVol = (int)ncdsteprst.EndVolt.ToDisplayValue(UnitIndex.Voltage);                   //"充电停止电压（mV）

                            // Capacity takes the charge-side CCap here and the discharge-side DCap
                            // in the discharge branch; for any other step type it stays 0.
                            Capacity = (int)ncdsteprst.CCap.ToDisplayValue(UnitIndex.Capacity);

                        }
                        else if (Common.StepType.IsDisCharge(type))
                        {

                            // As with charge, the last discharge step's accumulated values are
                            // what remain on chlresult.
                            chlresult.DischargeCap = (int)ncdsteprst.AutolineAccStepCap.ToDisplayValue(UnitIndex.Capacity);    //放电总容量
                            chlresult.DischargeEnergy = (int)ncdsteprst.AutolineAccStepEng.ToDisplayValue(UnitIndex.Energy);  //放电总能量


                            sr.DischargeCap = (int)ncdsteprst.Cap.ToDisplayValue(UnitIndex.Capacity);                    //放电容量
                            sr.DischargeEnergy = (int)ncdsteprst.Eng.ToDisplayValue(UnitIndex.Energy);                  //放电能量

                            Capacity = (int)ncdsteprst.DCap.ToDisplayValue(UnitIndex.Capacity);

                        }
                        // A pure CC or pure CV step attributes its whole duration and capacity to
                        // that one phase.
                        if ( type == Common.StepType.type.CC_CHG || type == Common.StepType.type.CC_DChg)
                        {
                            sr.CCTime = (decimal)dTime;
                            sr.CCCapacity = Capacity;
                        }
                        else if( type == Common.StepType.type.CV_CHG || type == Common.StepType.type.CV_DChg)
                        {
                            sr.CVTime = (decimal)dTime;
                            sr.CVCapacity = Capacity;
                        }
                        else if (type == Common.StepType.type.CCCV_CHG || type == Common.StepType.type.CCCV_DChg)
                        {


                            // A CCCV step is split: the CC part is computed from the file using
                            // the channel's voltage and charge current ranges. The CV part is the
                            // absolute difference from the step totals. For example, 3600 s and
                            // capacity 2000 with CC 2400 s and 1800 gives CV 1200 s and 200.
                            sr.CCTime = (decimal)((NDAStepParam)ncdsteprst).GetCCTime(step, file, chl.VoltRange, chl.ChgCurrRange).ToDisplayValue(Common.Unit.UnitIndex.Time3); ;
                            sr.CCCapacity = (int)((NDAStepParam)ncdsteprst).GetCCCap(step, file, chl.VoltRange, chl.ChgCurrRange).ToDisplayValue(Common.Unit.UnitIndex.Capacity); ;
                            sr.CVTime = Math.Abs((decimal)dTime - sr.CCTime);
                            sr.CVCapacity = Math.Abs(Capacity - sr.CCCapacity);

                            if (type == Common.StepType.type.CCCV_CHG)
                            {
                                // Zero step capacity yields rate 0 instead of dividing by zero;
                                // otherwise the rate is the CC share, e.g. 1800 / 2000 = 0.9,
                                // computed in decimal so it is not truncated by integer division.
                                if (Capacity == 0)
                                    chlresult.ChargeCurrentVolRate = 0;
                                else
                                    chlresult.ChargeCurrentVolRate = (decimal)(sr.CCCapacity / (decimal)Capacity);//充电和放电在unm文件中，步次结果恒相反！
                                sr.ChargeCurrentVolRate = chlresult.ChargeCurrentVolRate;//csf和unm文件没有返回充电CC容量比，临时算一个充电CC值，需要和算法确认，看是否需要修改

                                // Only a CCCV charge step sets the channel-level rate and CV time,
                                // and a later CCCV charge step overwrites them.
                                chlresult.ChargeVolTime = (int)sr.CVTime;//充电和放电在unm文件中，步次结果已经翻转！
                            }
                        }

                        sr.StartVoltage = (int)ncdsteprst.StartVolt.ToDisplayValue(UnitIndex.Voltage);                         //"开始电压（mV）
                        sr.StopVoltage = (int)ncdsteprst.EndVolt.ToDisplayValue(UnitIndex.Voltage);                           //"停止电压（mV）
                        sr.StopCapacity = Capacity;                                                                             //"结束容量
                        // The absolute value drops the sign of the end current.
                        sr.StopCurrent = Math.Abs((int)ncdsteprst.EndCurr.ToDisplayValue(UnitIndex.Current));      //"结束电流
                        sr.StopTime = (decimal)dTime;                                                                           //"结束时间
                        // The start is back-computed from the end time, treating dTime as seconds
                        // and adding one: end 10:00:00 with dTime 60 gives 09:59:01.
                        sr.StartTime = ncdsteprst.EndATime.AddSeconds(-dTime + 1);                                              //"开始时间
                        sr.OverTime = ncdsteprst.EndATime;                                                                      //"结束时间
                        int nPress = 0;
                        double dbTemp = 0;
                        // Temperature and pressure come only from the first auxiliary channel and
                        // stay 0 without one; they are read from chl, not the step, so every step
                        // gets the same values.
                        if (chl != null && chl.ListAuxChl.Count > 0)
                        {
                            // The low 16 bits of CCap are reinterpreted as a signed short, so
                            // 0xFFFF becomes -1; CEng is masked to its low 32 bits and cast to
                            // int.
                            dbTemp = (short)(chl.ListAuxChl[0].CCap & 0xffff);
                            nPress = (int)(chl.ListAuxChl[0].CEng & 0xffffffff);
                        }
                        sr.Temp = (decimal)dbTemp.ToDisplayValue(UnitIndex.Temperature5);                                                   //"温度
                        sr.Pressure = (int)((float)nPress).ToDisplayValue(UnitIndex.Pressure);
                        chlresult.StepResult.Add(sr);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Maps the NDC step type to the service StepType one case at a time; Step_Reserv11 maps to
        /// Step_Reserv9, and any value without a case returns Unkown.
        /// </summary>
        private StepType fnStepType_BTS_TO_WXA123(Common.StepType.type stepType)
        {
            StepType stptypeFromWxa123 = StepType.Unkown;
            switch (stepType)
            {
                case Common.StepType.type.unknown:
                    stptypeFromWxa123 = StepType.Unkown;
                    break;
                case Common.StepType.type.shelve:
                    stptypeFromWxa123 = StepType.Rest;
                    break;
                case Common.StepType.type.Endless:
                    stptypeFromWxa123 = StepType.GOTO;
                    break;
                case Common.StepType.type.CC_CHG:
                    stptypeFromWxa123 = StepType.CC_Chg;
                    break;
                case Common.StepType.type.CC_DChg:
                    stptypeFromWxa123 = StepType.CC_DChg;
                    break;
                case Common.StepType.type.CV_CHG:
                    stptypeFromWxa123 = StepType.CV_Chg;
                    break;
                case Common.StepType.type.CV_DChg:
                    stptypeFromWxa123 = StepType.CV_DChg;
                    break;
                case Common.StepType.type.CCCV_CHG:
                    stptypeFromWxa123 = StepType.CCCV_Chg;
                    break;
                case Common.StepType.type.CCCV_DChg:
                    stptypeFromWxa123 = StepType.CCCV_DChg;
                    break;
                case Common.StepType.type.Char_DCR:
                    stptypeFromWxa123 = StepType.Char_DCR;
                    break;
                case Common.StepType.type.DChg_DCR:
                    stptypeFromWxa123 = StepType.DChg_DCR;
                    break;
                case Common.StepType.type.Step_Reserv11:
                    stptypeFromWxa123 = StepType.Step_Reserv9;
                    break;
                case Common.StepType.type.Step_Reserv10:
                    stptypeFromWxa123 = StepType.Step_Reserv10;
                    break;
            }
            return stptypeFromWxa123;
        }


        /// <summary>
        /// 获取各通道的DCIR数据
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private System.Collections.Generic.Dictionary<int, DcrParam> GeDCIRValue(FixtureStatus fix)
        {
            // Keys are 1-based channel numbers (item.Index + 1); whatever was collected is
            // returned, including partial results if an exception stops the loop.
            System.Collections.Generic.Dictionary<int, DcrParam> _dicDcrInfo = new System.Collections.Generic.Dictionary<int, DcrParam>();
            try
            {
                // The configuration lookup is passed FixtureID - 1, the same offset used when
                // indexing _listFistureStatus by fixture ID; a null list returns an empty
                // dictionary.
                List<FixtureConfig> slaveListItem = GetlistFixtureConfig(fix.FixtureID - 1);
                if (slaveListItem == null)
                    return _dicDcrInfo;
                foreach (FixtureConfig item in slaveListItem)
                {
                    FormationResult result = new FormationResult();
                    //判断是否是无启动通道
                    if (!EliminationNoStartChl(fix, item))
                    {
                        // Channels that were not started get no dictionary entry.
                        continue;
                    }
                    //导出DCIR数据
                    DcrParam Dcr = ExportSinglePriralor8Ch(fix, item);
                    // Add throws on a repeated Index, and the catch below then returns the entries
                    // gathered so far.
                    _dicDcrInfo.Add(item.Index + 1, Dcr);
                }
                return _dicDcrInfo;
            }
            catch (System.Exception e)
            {
                LogFile.LogErr("GetUpDateInfo()" + e.ToString());
                return _dicDcrInfo;
            }
        }

        public void StartWCFM2()
        {
            // The flag is set before the service starts, so it is already true even if
            // StartWcfService throws.
            IsWCFStartServer = true;

            MiddleNotify.Instance.StartWcfService(_config.WCFBatteryBaseAddress, _config.WCFBatteryServiceAddress);
        }

        /// <summary>
        /// Returns true whenever the fixture is in Caliing, whether or not the stage advanced;
        /// bChanged is only ever set to true here, so the caller must initialise it.
        /// </summary>
        private bool CheckProCaliing(FixtureStatus fix, bool bClose, ref bool bChanged)
        {
            if (fix.Progres == FixtureStatus.Progress.Caliing)
            {
                if (IsWX(StartModee))
                {
                    // On the old calibration path, WX advances only after CaliResult has set
                    // WXCalied; with bNewCali the fixture stays in Caliing until another path,
                    // such as _nwCaliUIWnd_actAutoLineEnd, moves it.
                    if (fix.WXCalied == true && !_config.bNewCali)
                    {
                        fix.WXCaliing = false;
                        SaveProgress(fix, FixtureStatus.Progress.CaliAnalyticThrow);
                        bChanged = true;
                    }
                }
                else
                {
                    // Non-WX modes move to CaliFinish as soon as bClose is false.
                    if (bClose == false)
                    {
                        SaveProgress(fix, FixtureStatus.Progress.CaliFinish);
                        bChanged = true;
                    }
                }
                return true;
            }

            return false;
        }
        private bool CheckProCaliAnalyticThrow(FixtureStatus fix, ref bool bChanged)
        {
            if (fix.Progres == FixtureStatus.Progress.CaliAnalyticThrow)
            {
                // The flag is set by RunCaliAnalyticThrow on the background thread; until then the
                // fixture stays in CaliAnalyticThrow, and the method still returns true.
                if (fix.GetCaliAnalyticThrowFinished)
                {
                    SaveProgress(fix, FixtureStatus.Progress.CaliFinish);
                    bChanged = true;
                }
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns true for CaliFinish even when nothing changed; 3PT modes move on to
        /// NoticeOutputTray.
        /// </summary>
        private bool CheckProCaliFinish(FixtureStatus fix, ref bool bChanged)
        {
            if (fix.Progres == FixtureStatus.Progress.CaliFinish)
            {
                // Any calibration UI task held for this fixture is released before the
                // mode-specific step.
                if (_nwCaliUIWnd.QueryExistenceTask(fix.FixtureID))
                {
                    _nwCaliUIWnd.ReleaseFixTask(fix.FixtureID);
                }
                if (StartModee == StartMode.N2_AutoLine || StartModee == StartMode.N2_NW_4PT)
                {
                    // For N2 modes bChanged takes the result of GetAutoCaliFromSql, so here it can
                    // also be set back to false.
                    bChanged = GetAutoCaliFromSql(fix);
                }
                else if (IsLY3PtProj(StartModee))
                {
                    SaveProgress(fix, FixtureStatus.Progress.NoticeOutputTray);
                    bChanged = true;
                }
                else if (IsWX(StartModee))
                {
                    // WX runs CheckNeedClearCaliTask only on the old calibration path and leaves
                    // bChanged untouched in both cases.
                    if (!_config.bNewCali)
                    {
                        CheckNeedClearCaliTask(fix.FixtureID);
                    }
                }

                return true;
            }

            return false;
        }
        public void RunProWaitCali(FixtureStatus fix)
        {
            try
            {
                // A null condition ends the call without any action.
                ProgressCnd cnd = GetProgressCnd(fix, 1);
                if (cnd == null)
                {
                    return;
                }

                // Everything below runs only while bClose is false, and it repeats on every call
                // in that state, including the status update and the bed command.
                if (cnd.bClose == false)
                {
                    if(!_config.bNewCali)
                    {
                        // The old path tracks a single calibrating fixture in caliPipe, so the
                        // last fixture to pass here is the one recorded.
                        caliPipe.CaliingFixId = fix.FixtureID;
                    }

                    if (StartModee == StartMode.N2_AutoLine || StartModee == StartMode.N2_NW_4PT)
                    {
                        if (_config.bNewCali)
                        {
                            SetCaliStatus_New(fix.FixtureID, N2CaliStatus.Running, autolineCaliCode.None, string.Empty);
                        }
                        else
                            SetCaliStatus(N2CaliStatus.Running,0, string.Empty);

                        // The timeout is measured from BeginPreCaliTime; past 5 minutes Errorr is
                        // set. In this N2 branch it is not logged, and the bed command below is
                        // still sent.
                        if ((DateTime.Now - fix.BeginPreCaliTime).TotalMinutes >= 5)//5分钟超时
                        {
                            fix.Errorr = "闭合压床超时";
                        }
                    }
                    else if (IsLY3PtProj(StartModee))
                    {
                        if ((DateTime.Now - fix.BeginPreCaliTime).TotalMinutes >= 5)//5分钟超时
                        {
                            fix.Errorr = "闭合压床超时";
                            LogFile.LogErr(fix.Errorr);
                        }
                    }
                    else if (IsWX(StartModee))
                    {
                        if ((DateTime.Now - fix.BeginPreCaliTime).TotalMinutes >= 5)//5分钟超时
                        {
                            fix.Errorr = "闭合压床超时";
                            LogFile.LogErr(fix.Errorr);
                        }
                    }

                    SendTip(fix.FixtureID, Log.Leaver.User, string.Format(Common.Resource.Resource.AutoLineN20Send33));
                    // Devices are 1-based blocks of FixCountEachDev fixtures: with 8 per device,
                    // fixture 10 gives (9 / 8) + 1 = 2.
                    int devID = ((fix.FixtureID - 1) / _config.FixCountEachDev) + 1;
                    // The command's last argument is false; WX modes send no bed command from
                    // here.
                    if (IsLY3PtProj(StartModee))
                    {
                        _client.SendBedOpenClose(DeviceType, (byte)devID, (byte)Get3PTTrayIndexInDev(fix.FixtureID, devID), false);
                    }
                    else if (StartModee == StartMode.N2_AutoLine || StartModee == StartMode.N2_NW_4PT)
                    {
                        _client.SendBedOpenClose(DeviceType, (byte)devID, (byte)GetN2FloorID(fix), false);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.Message);
            }
        }

        /// <summary>
        /// _config.bNewCali picks exactly one of the two paths on each call.
        /// </summary>
        public void RunProCaliRunning(FixtureStatus fix)
        {
            if (_config.bNewCali)
            {
                RunProCaliRunning_New(fix);
                return;
            }
            RunProCaliRunning_Old(fix);
        }

        public void RunProCaliRunning_New(FixtureStatus fix)
        {
            
            // Unlike RunProWaitCali, this N2 group also includes N2_NW_Mstar_AutoLine; modes
            // outside all three groups do nothing.
            if (StartModee == StartMode.N2_AutoLine ||
                StartModee == StartMode.N2_NW_Mstar_AutoLine ||
                StartModee == StartMode.N2_NW_4PT)
            {
                this.RunProCaliRunningN2_New(fix);
            }
            else if (IsLY3PtProj(StartModee))
            {
                this.RunProCaliRunning3PT_New(fix);
            }
            else if (IsWX(StartModee))
            {
                
                this.RunProCaliRunningWX_New(fix);
            }
        }
        public void RunProCaliRunning_Old(FixtureStatus fix)
        {
            if (StartModee == StartMode.N2_AutoLine ||
                StartModee == StartMode.N2_NW_Mstar_AutoLine ||
                StartModee == StartMode.N2_NW_4PT)
            {
                this.RunProCaliRunningN2(fix);
            }
            else if (IsLY3PtProj(StartModee))
            {
                this.RunProCaliRunning3PT(fix);
            }
            else if (IsWX(StartModee))
            {
                // WaitPowerOnTimes counts down by one per call, and calibration is started only
                // once it is zero or below.
                if (fix.WaitPowerOnTimes > 0)
                {
                    if (fix.WaitPowerOnTimes % 5 == 0)
                    {
                        // A tip is emitted when the counter is a multiple of 5, with elapsed time
                        // shown as (SendSingleStartCmdTimeOut - WaitPowerOnTimes) * 10; a timeout
                        // of 30 and a counter of 25 show 50.
                        SendTip(fix.FixtureID, Log.Leaver.User, string.Format("等待工装上电，已等待{0}秒，预计需要{1}秒", (SendSingleStartCmdTimeOut - fix.WaitPowerOnTimes) * 10, FTSOutputTraySuccess));
                    }
                    fix.WaitPowerOnTimes--;
                    if (Config.DebugMode == true)
                    {
                        // The counter is reduced by the whole SendSingleStartCmdTimeOut, which
                        // ends the remaining wait whenever it started at or below that value.
                        fix.WaitPowerOnTimes -= SendSingleStartCmdTimeOut; //模拟模式不等待，直接开始校准
                        SendTip(fix.FixtureID, Log.Leaver.CuteDevices, string.Format("等待工装上电，模拟模式不等待，直接开启校准"));
                    }
                }
                else if (fix.WXCaliing == false)
                {
                    // When a calibration client exists and CaliTaskManager already holds a task
                    // for this fixture, nothing is started, so repeated calls do not create a
                    // second task.
                    if (this._nwcali != null)
                    {
                        if (Singleton<CaliTaskManager>.Ins.ContainsFixture(fix.FixtureID))
                        {
                            return;
                        }
                    }
                    this.RunProCaliRunningWX(fix, true);
                }
            }
        }

        /// <summary>
        /// 启动校准后台解析并上抛线程
        /// </summary>
        /// <param name="fix"></param>
        public void StartCaliAnalyticThrowThread(FixtureStatus fix)
        {
            // Only one analytic-upload thread runs at a time; a request while it is alive is
            // refused with a tip naming the fixture in progress and must be made again later.
            if (_threadCaliAnalyticThrow != null &&
                _threadCaliAnalyticThrow.IsAlive)
            {
                SendTip(fix.FixtureID, Log.Leaver.Analyze_Err, string.Format("正在校准解析上抛夹具{0}中，请稍后再解析上抛", _currCaliAnalyticThrowFixID));
                return;
            }
            _threadCaliAnalyticThrow = new Thread(RunProCaliAnalyticThrow);
            // As a background thread it does not keep the process alive on exit.
            _threadCaliAnalyticThrow.IsBackground = true;
            _threadCaliAnalyticThrow.Start(fix);
        }
        /// <summary>
        /// 运行校准后台解析并上抛线程
        /// </summary>
        /// <param name="fix"></param>
        public void RunProCaliAnalyticThrow(object objFix)
        {
            try
            {
                // The parameter is object because the thread is started with Thread.Start(object);
                // any argument that is not a FixtureStatus is ignored.
                FixtureStatus fix = objFix as FixtureStatus;
                if (fix != null)
                {
                    _currCaliAnalyticThrowFixID = fix.FixtureID;
                    this.RunCaliAnalyticThrow(fix);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
            // This reset follows the try, so the ID is cleared even when RunCaliAnalyticThrow
            // throws.
            _currCaliAnalyticThrowFixID = 0;
        }
        /// <summary>
        /// 运行校准后台解析并上抛
        /// </summary>
        /// <param name="fix"></param>
        private void RunCaliAnalyticThrow(FixtureStatus fix)
        {
            // FixErrorCount rises on every attempt, whether the upload succeeds or not.
            fix.FixErrorCount++;
            if (IsWX(StartModee))
            {
                bool ret = this.WXUploadData_Cali(fix);
                // A failed WX upload leaves GetCaliAnalyticThrowFinished false, so
                // CheckProCaliAnalyticThrow keeps the fixture in that stage; non-WX modes are
                // marked finished without any upload.
                if (ret == false)
                {
                    return;
                }
            }
            fix.GetCaliAnalyticThrowFinished = true;
        }

        public void RunProCaliFinish(FixtureStatus fix)
        {
            try
            {
                // The new path runs inside this try, so its exceptions are logged here as well.
                if (_config.bNewCali)
                {
                    RunProCaliFinish_New(fix);
                    return;
                }
                if (Common.SystemSet.IsWX(StartModee) && _sysConfig.sysSet.IsM2DPL)//M2DPL系统请求出盘
                {
                    // Once an output request has succeeded, later calls return at once; after a
                    // failure the flag stays false, and the next call retries.
                    if (fix.SendOutputTraySuccess == true)
                    {
                        return;
                    }
                    // The request needs the barcode mapped to this fixture and a WxStatusInfo
                    // entry for that barcode, whose Cell and TrayCode are sent.
                    if (!this._config.DicFixMapCellNew.ContainsKey(fix.FixtureID) || !WxStatusInfo.ContainsKey(_config.DicFixMapCellNew[fix.FixtureID]))
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Analyze_Err, string.Format("校准完成，未获得开始测试请求信息，无法请求出盘"));
                        return;
                    }
                    else
                    {
                        string sBarCode = this._config.DicFixMapCellNew[fix.FixtureID];
                        string sTrayNumber = this.WxStatusInfo[sBarCode].TrayCode;
                        IWCSInterface m5EWCSInterface = new IWCSInterface();
                        if (m5EWCSInterface.SendOutPutCmdToM2DPL(this.WxStatusInfo[sBarCode].Cell, this.WxStatusInfo[sBarCode].TrayCode, this._config.WCFDispatchServiceAddress, true, 0))
                        {
                            SendTip(fix.FixtureID, Log.Leaver.User, "M2DPL请求出盘成功");
                            fix.SendOutputTraySuccess = true;
                        }
                        else
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Analyze_Err, "M2DPL请求出盘失败");
                        }
                    }
                }
                else
                {

                    // Without M2DPL no request is sent, and the tray is treated as returned
                    // immediately.
                    fix.SendOutputTraySuccess = true;     //通知收回工装盘成功  
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Sends the same M2DPL request as the old path, but for other systems it does nothing, so
        /// SendOutputTraySuccess is not set there.
        /// </summary>
        private void RunProCaliFinish_New(FixtureStatus fix)
        {

            if (Common.SystemSet.IsWX(StartModee) && _sysConfig.sysSet.IsM2DPL)//M2DPL系统请求出盘
            {
                if (fix.SendOutputTraySuccess == true)
                {
                    return;
                }
                if (!this._config.DicFixMapCellNew.ContainsKey(fix.FixtureID) || !WxStatusInfo.ContainsKey(_config.DicFixMapCellNew[fix.FixtureID]))
                {
                    SendTip(fix.FixtureID, Log.Leaver.Analyze_Err, string.Format("校准完成，未获得开始测试请求信息，无法请求出盘"));
                    return;
                }
                else
                {
                    string sBarCode = this._config.DicFixMapCellNew[fix.FixtureID];
                    string sTrayNumber = this.WxStatusInfo[sBarCode].TrayCode;
                    IWCSInterface m5EWCSInterface = new IWCSInterface();
                    if (m5EWCSInterface.SendOutPutCmdToM2DPL(this.WxStatusInfo[sBarCode].Cell, this.WxStatusInfo[sBarCode].TrayCode, this._config.WCFDispatchServiceAddress, true, 0))
                    {
                        SendTip(fix.FixtureID, Log.Leaver.User, "M2DPL请求出盘成功");
                        fix.SendOutputTraySuccess = true;
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Analyze_Err, "M2DPL请求出盘失败");
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// 校准结束回应
        /// </summary>
        void _nwCaliUIWnd_actAutoLineEnd(int fixID)
        {
            // For N2 and 3PT modes the end event is reported through SetCaliStatus_New with the
            // task's calibration code and accuracy export path.
            if (StartModee == StartMode.N2_AutoLine || StartModee == StartMode.N2_NW_Mstar_AutoLine || StartModee == StartMode.N2_NW_4PT || IsLY3PtProj(StartModee))
            {
                NwCaliUI.TaskPage.DorveMexTaskPage caliInfo = _nwCaliUIWnd.GetCaliInfo(fixID);
                if (caliInfo != null)
                {
                    SetCaliStatus_New(fixID, N2CaliStatus.Finish, caliInfo.AutoWnd.caliCode, caliInfo.AutoWnd.autoCaliAccu.CaliAccuExportPath);
                    return;
                }
                // If the UI has no task for this fixture, Finish is still reported, but with the
                // error code and an empty path.
                SetCaliStatus_New(fixID, N2CaliStatus.Finish, autolineCaliCode.error, ""); //寻找不到校准任务
                return;
            }
            if (IsWX(StartModee))
            {
                // fixID is 1-based, matching the FixtureID - 1 indexing used elsewhere.
                FixtureStatus fixInfo = _listFistureStatus[fixID - 1];
                SaveProgress(fixInfo, FixtureStatus.Progress.CaliAnalyticThrow);
            }
        }


        #region 测试NTPA工装
        public void RunNegaPressCali(FixtureStatus fix)
        {
            // This list uses N2_NW_Mstar rather than N2_NW_Mstar_AutoLine; any other mode runs no
            // negative-pressure calibration.
            if (StartModee == StartMode.N2_AutoLine || StartModee == StartMode.N2_NW_Mstar || StartModee == StartMode.N2_NW_4PT)
                RunNegaPressCaliN2(fix);
            else if (IsLY3PtProj(StartModee))
                RunNegaPressCali3PT(fix);
        }
        #endregion

        #region 校准事件绑定

        void CaliStatus(NwCali.ClientConn.CaliDevComposition.eCaliStatus status, string msg, int fixtureID = 1)
        {
            try
            {
                // Only the message is forwarded, as a user-level tip for the given fixture;
                // failures are logged rather than rethrown to the calibration client's callback.
                SendTip(fixtureID, Log.Leaver.User, msg);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
        void CaliResult(bool bIsSuccess, string msg, int fixtureID = 0)
        {
            try
            {
                FixtureStatus fix = null;
                // Linear search over the first TotalFixCount entries; an unknown ID leaves fix
                // null, and only the tip is sent.
                for (int i = 0; i < _config.TotalFixCount; i++)
                {
                    if (_listFistureStatus[i].FixtureID == fixtureID)
                    {
                        fix = _listFistureStatus[i];
                        break;
                    }
                }
                if (bIsSuccess == true)
                {
                    SendTip(fixtureID, Log.Leaver.User, "收到校准结果 " + msg);
                }
                else
                {
                    SendTip(fixtureID, Log.Leaver.Analyze_Err, "收到校准结果 " + msg);
                    if (fix != null)
                    {
                        // On failure, the message becomes the fixture's error text.
                        fix.Errorr = msg;
                    }
                }
                if (fix != null)
                {
                    // WXCalied is set on success and failure alike; CheckProCaliing reads it to
                    // move a WX fixture out of Caliing. Removing the task stops
                    // RunProCaliRunning_Old's ContainsFixture check from blocking a new one.
                    fix.WXCalied = true;
                    if (this._nwcali != null)
                    {
                        Common.Helper.Singleton<NwCali.BaseManager.CaliTaskManager>.Ins.DeleteCaliTask(fix.FixtureID);
                    }
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr("CaliResult " + e.ToString());
            }

        }
        void CaliFilePathRec(string filePath, int fixtureID)
        {
            try
            {
                FixtureStatus fix = null;
                for (int i = 0; i < _config.TotalFixCount; i++)
                {//通过fixtureID查找到这个工装状态
                    if (_listFistureStatus[i].FixtureID == fixtureID)
                    {
                        fix = _listFistureStatus[i];
                        break;
                    }
                }
                if (fix != null)
                {
                    // The path is stored on the fixture for later stages; a path for an unknown
                    // fixture is only logged as a hit.
                    fix.CaliExportFilePath = filePath;
                    SendTip(fix.FixtureID, Log.Leaver.User, string.Format("收到校准文件{0}回应", filePath));//收到校准文件回应
                }
                else
                {
                    Common.LogFile.LogHit(string.Format("校准文件{0}回应找不到夹具{1}", filePath, fixtureID));
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr("CaliFilePathRec " + e.ToString());
            }
        }
        void CaliFinish(string msg)
        {
            try
            {
                LogFile.LogErr("收到校准软件退出信息: " + msg);
                if (this._nwcali != null)
                {
                    // The client app is closed, and after a one-second pause its events are reset,
                    // before this class resets its own.
                    this._nwcali.CloseApp();
                    Thread.Sleep(1000);
                    _nwcali.ResetCaliEvent();
                }

                ResetCaliEvent();   //校准自身程序重置相关功能
                // With _nwcali null, later checks such as those in CaliResult and
                // RunProCaliRunning_Old skip CaliTaskManager.
                _nwcali = null;
            }
            catch (Exception e)
            {
                LogFile.LogErr("CaliFinish " + e.ToString());
            }
        }
        #endregion

        #region 枚举和转换函数
        /// <summary>
        /// Returns the config node name for each URL type; getOCVValue and getOCVTime map to
        /// service names rather than their own names, and unlisted values give string.Empty.
        /// GetMesUrl uses these strings as dictionary keys.
        /// </summary>
        public static string MesUrlTypeText(MesUrlType t)
        {
            string str = string.Empty;
            switch (t)
            {

                //统一mesurl configxml节点名称和返回字符串,方便从旧版mes升级到新版mes
                case MesUrlType.CellTestIntegration:
                    str = "CellTestIntegration";
                    break;
                case MesUrlType.start:
                    str = "start";
                    break;
                case MesUrlType.postICResult:
                    str = "postICResult";
                    break;
                case MesUrlType.CompleteProcess:
                    str = "CompleteProcess";
                    break;

                case MesUrlType.CtiGetProcessFilePathAndStepByTrayId:
                    str = "CtiGetProcessFilePathAndStepByTrayId";
                    break;
                case MesUrlType.ctiGetSortingInfo:
                    str = "ctiGetSortingInfo";
                    break;
                case MesUrlType.miDataCollectForProcessLotForEach:
                    str = "miDataCollectForProcessLotForEach";
                    break;
                case MesUrlType.validate:
                    str = "validate";
                    break;
                case MesUrlType.MachineIntegration:
                    str = "MachineIntegration";
                    break;
                case MesUrlType.getCellListByTrayId:
                    str = "getCellListByTrayId";
                    break;
                case MesUrlType.getChannelStatus:
                    str = "getChannelStatus";
                    break;
                case MesUrlType.dataCollectForResource:
                    str = "dataCollectForResource";
                    break;
                case MesUrlType.getOCVValue:
                    str = "MiBatchStartAndGetParameterServiceService";
                    break;
                case MesUrlType.getOCVTime:
                    str = "MiDGChargeServiceService";
                    break;
                case MesUrlType.processLotStart:
                    str = "processLotStart";
                    break;
                default:
                    break;
            }
            return str;
        }
        /// <summary>
        /// Returns a human-readable label for the same enum values, with string.Empty for any value
        /// not listed.
        /// </summary>
        public static string MesUrlTypeToolText(MesUrlType t)
        {
            string str = string.Empty;
            switch (t)
            {
                case MesUrlType.CellTestIntegration:
                    str = "电芯集成测试（获取条码，获取化成工步文件路径，获取通道状态，获取电池结果）";
                    break;
                case MesUrlType.start:
                    str = "start接口";
                    break;
                case MesUrlType.postICResult:
                    str = "上抛数据";
                    break;
                case MesUrlType.CompleteProcess:
                    str = "完成接口";
                    break;
                case MesUrlType.CtiGetProcessFilePathAndStepByTrayId:
                    str = "获取分容工步文件路径";
                    break;
                case MesUrlType.ctiGetSortingInfo:
                    str = "获取电芯信息";
                    break;
                case MesUrlType.miDataCollectForProcessLotForEach:
                    str = "上传测试数据";
                    break;
                case MesUrlType.validate:
                    str = "上一工序是否测试确认";
                    break;
                case MesUrlType.MachineIntegration:
                    str = "上传冷压数据";
                    break;
                case MesUrlType.getCellListByTrayId:
                    str = "获取托盘中电芯列表";
                    break;
                case MesUrlType.getChannelStatus:
                    str = "获取通道状态";
                    break;
                case MesUrlType.dataCollectForResource:
                    str = "上抛漏率信息";
                    break;
                case MesUrlType.getOCVValue:
                    str = "获取OCV值";
                    break;
                case MesUrlType.getOCVTime:
                    str = "获取定容充放电时间";
                    break;
                case MesUrlType.processLotStart:
                    str = "电芯绑盘校验";
                    break;
                default:
                    break;
            }
            return str;
        }

        /// <summary>
        /// Resolves a URL by the configured mode: the prefix modes build it with PrefixCompletion,
        /// and the detailed modes look it up by the MesUrlTypeText key. The region modes pick their
        /// entry by fix.MesRegionName, so fix is only read there. Returns false with an empty URL
        /// when nothing matches or the mode is none of the four.
        /// </summary>
        public static bool GetMesUrl(FixtureStatus fix, AutoLineSysConfig config, StartMode startMode, MesUrlType t, out string strMesUrl)
        {
            strMesUrl = "";
            if (config.selectMesUrlConfigType == MesUrlConfigType.urlPrefix)
            {
                // A blank MesURL falls through to false.
                if (!string.IsNullOrWhiteSpace(config.MesURL))
                {
                    strMesUrl = PrefixCompletion(config.MesURL, startMode, t);
                    return true;
                }
            }
            else if (config.selectMesUrlConfigType == MesUrlConfigType.urlDetailed)
            {
                if (config.DirSelectMesUrl != null && config.DirSelectMesUrl.ContainsKey(MesUrlTypeText(t)))
                {
                    strMesUrl = config.DirSelectMesUrl[MesUrlTypeText(t)];
                    return true;
                }
            }
            else if (config.selectMesUrlConfigType == MesUrlConfigType.regionUrlPrefix)
            {
                if (config.DirRegionMesUrlregionUrlPrefixNow != null && config.DirRegionMesUrlregionUrlPrefixNow.ContainsKey(fix.MesRegionName))
                {
                    RegionalMes regionalMes = config.DirRegionMesUrlregionUrlPrefixNow[fix.MesRegionName];
                    strMesUrl = PrefixCompletion(regionalMes.UrlPrefix, startMode, t);
                    return true;
                }
            }
            else if (config.selectMesUrlConfigType == MesUrlConfigType.regionUrlDetailed)
            {
                if (config.DirRegionMesUrlregionUrlDetailedNow != null && config.DirRegionMesUrlregionUrlDetailedNow.ContainsKey(fix.MesRegionName))
                {
                    RegionalMes regionalMes = config.DirRegionMesUrlregionUrlDetailedNow[fix.MesRegionName];
                    // A region without a UrlDetailed map also yields false.
                    if (regionalMes.UrlDetailed != null)
                    {
                        if (regionalMes.UrlDetailed.ContainsKey(MesUrlTypeText(t)))
                        {
                            strMesUrl = regionalMes.UrlDetailed[MesUrlTypeText(t)];
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion
    }


}
