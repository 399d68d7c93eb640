/*
 * Turns test settings received from the dispatch service into validated device steps, and
 * exchanges fixture alarms, tray status and temperatures with that service. AnalysisInterface
 * stores each start message in WxStatusInfo under its cell name and writes the whole dictionary to
 * _strPathFile. CreateStep later reads that same entry's ProtectSetting to fill step limits and
 * protections, and fnCheckStepOK checks each step against the fixture's first channel.
 * Realtimemonitor runs per fixture: it pushes queued entries in _WxInterfaceCall.MonitAlarmUse
 * through fnAlarmDisplay under one shared 60-second retry throttle, and raises alarms from channel
 * protection codes. _config.DicFixMapCellNew, which maps 1-based fixture IDs to cell names, links
 * all of these paths.
 */
using Common;
using Common.Log;
using CommonMySql;
using Network;
using Bramedor.BTS.Service;
using Newtonsoft.Json;
using NPOI.HSSF.Record;
using NwCaliUI;
using System;
using System.Collections.Generic;
using System.Linq;
using WCFManager;
using Resource = Common.Resource;
namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 创建工步
        /// </summary>
        /// <param name="info">读取工步中的部分可用工步信息</param>
        /// <returns>实际可用的工步信息</returns>
        private StepItem CreateStep(FixtureStatus fix, btsStepSetting info, string cell, ref StepAtlPrt prt, ref bool FirstOCVPro, bool bLogPrint = true)
        {
            // Builds one StepItem from a dispatch step. The switch sets the step type and copies
            // the limits that type uses; charge or discharge protections then come from the cell's
            // ProtectSetting, and fnCheckStepOK decides whether the step is kept. prt is shared
            // across the calls for one process, so its fields are filled only while still blank or
            // null, and the first step to fill them wins. FirstOCVPro is likewise used up by the
            // first OCV step. Returns null when the check fails or anything throws; the exception
            // is logged first.
            try
            {
                StepItem stepItem = new StepItem();
                // Step types absent from this switch leave StepTypee at its default value. They
                // still get the delta bounds below and still go through fnCheckStepOK.
                switch (info.StepType)
                {
                    case btsStepType.静置步:
                        stepItem.StepTypee = Common.StepType.type.Rest;
                        break;
                    case btsStepType.静置时间保护步:
                        stepItem.StepTypee = Common.StepType.type.RestTimeCheck;
                        stepItem.Limit.limitTime = info.Duration;
                        break;
                    case btsStepType.电压检测工步:
                        stepItem.StepTypee = Common.StepType.type.OCV;
                        // Only the first OCV step built while the caller's flag is true gets the
                        // FirstOcvMax/FirstOcvMin bounds. Clearing the ref flag here makes later
                        // OCV steps in the same process skip them.
                        if (FirstOCVPro)
                        {
                            FirstOCVPro = false;
                            stepItem.Prt.prtVoltH = WxStatusInfo[cell].ProtectSetting.FirstOcvMax;
                            stepItem.Prt.prtVoltL = WxStatusInfo[cell].ProtectSetting.FirstOcvMin;
                        }
                        break;
                    case btsStepType.主通道恒流放电:
                        stepItem.StepTypee = Common.StepType.type.CC_DChg;
                        stepItem.Limit.limitTime = info.Duration;
                        stepItem.Limit.limitCurr = info.Current;
                        stepItem.Limit.cutoffSOC = info.SOC;
                        stepItem.Limit.limitCap = info.StopCapacity;
                        stepItem.Limit.cutoffVolt = info.StopVoltage;
                        // Each of these three fields is copied from the cell's settings only when
                        // it is blank. A value already placed in prt by the caller or by an
                        // earlier step is kept.
                        if (string.IsNullOrWhiteSpace(prt.Atl.CCChg.prtAtlVoltH))
                        {
                            prt.Atl.CCChg.prtAtlVoltH = WxStatusInfo[cell].ProtectSetting.ChargeVoltageCheckMax;
                        }
                        if (string.IsNullOrWhiteSpace(prt.Atl.CCChg.prtAtlVoltL))
                        {
                            prt.Atl.CCChg.prtAtlVoltL = WxStatusInfo[cell].ProtectSetting.ChargeVoltageCheckMin;
                        }
                        if (string.IsNullOrWhiteSpace(prt.Atl.CCChg.chg_time))
                        {
                            prt.Atl.CCChg.chg_time = WxStatusInfo[cell].ProtectSetting.ChargeVoltageCheckTime;
                        }
                        // The rise-speed section is built when any of the three settings is
                        // nonzero and no section exists yet. For example, CheckMax 4200 with
                        // CheckTime 0 and DeltaV 0 still creates it, with Interval 0 and Value 0.
                        if (WxStatusInfo[cell].ProtectSetting.ChargeConstantCurrentCheckMax != 0 || WxStatusInfo[cell].ProtectSetting.ChargeConstantCurrentCheckTime != 0 || WxStatusInfo[cell].ProtectSetting.ChargeConstantCurrentDeltaV != 0)
                        {
                            if (prt.Atl.CCChg.chgVoltRiseSpeed1 == null)
                            {
                                prt.Atl.CCChg.chgVoltRiseSpeed1 = new AtlVoltSectionPrt();
                                prt.Atl.CCChg.chgVoltRiseSpeed1.Upper = WxStatusInfo[cell].ProtectSetting.ChargeConstantCurrentCheckMax;//双极片截止电压
                                prt.Atl.CCChg.chgVoltRiseSpeed1.Interval = WxStatusInfo[cell].ProtectSetting.ChargeConstantCurrentCheckTime;//值放上WCF参数中的检查周期
                                prt.Atl.CCChg.chgVoltRiseSpeed1.Compare = AtlVoltSectionPrt.CompareType.GreaterEqual;
                                prt.Atl.CCChg.chgVoltRiseSpeed1.Value = WxStatusInfo[cell].ProtectSetting.ChargeConstantCurrentDeltaV;
                            }
                        }
                        break;
                    case btsStepType.主通道恒流充电:
                        stepItem.StepTypee = Common.StepType.type.CC_Chg;
                        stepItem.Limit.limitTime = info.Duration;
                        stepItem.Limit.limitCurr = info.Current;
                        stepItem.Limit.cutoffSOC = info.SOC;
                        stepItem.Limit.limitCap = info.StopCapacity;
                        stepItem.Limit.cutoffVolt = info.StopVoltage;
                        break;
                    case btsStepType.主通道恒压放电:
                        stepItem.StepTypee = Common.StepType.type.CV_DChg;
                        stepItem.Limit.limitTime = info.Duration;
                        stepItem.Limit.limitVolt = info.Voltage;
                        stepItem.Limit.cutoffSOC = info.SOC;
                        stepItem.Limit.limitCap = info.StopCapacity;
                        stepItem.Limit.cutoffCurr = info.StopCurrent;
                        // The delay string is copied only when it has visible text; otherwise
                        // prtCVDeltaIDelay keeps its default.
                        if (!string.IsNullOrWhiteSpace(WxStatusInfo[cell].ProtectSetting.ChargeConstantVoltageDeltaADelay))
                        {
                            stepItem.Prt.prtCVDeltaIDelay = WxStatusInfo[cell].ProtectSetting.ChargeConstantVoltageDeltaADelay;
                        }
                        if (WxStatusInfo[cell].ProtectSetting.ChargeConstantVoltageCheckMax != 0 || WxStatusInfo[cell].ProtectSetting.ChargeConstantVoltageCheckTime != 0 || WxStatusInfo[cell].ProtectSetting.ChargeConstantVoltageDeltaA != 0)
                        {
                            // The current section is created whenever any of the three CV settings
                            // is nonzero. It is stored only when the list does not exist yet, so
                            // an existing list keeps its entries and this object is dropped.
                            AtlCurrSectionPrt cur = new AtlCurrSectionPrt();
                            cur.Upper = WxStatusInfo[cell].ProtectSetting.ChargeConstantVoltageCheckMax;//双极片上限
                            cur.Interval = WxStatusInfo[cell].ProtectSetting.ChargeConstantVoltageCheckTime;//值放上WCF参数中的检查周期
                            cur.Compare = AtlCurrSectionPrt.CompareType.GreaterEqual;
                            cur.Value = WxStatusInfo[cell].ProtectSetting.ChargeConstantVoltageDeltaA;
                            if (prt.Atl.CVChg.ListCurrRiseSpeed == null)
                            {
                                prt.Atl.CVChg.ListCurrRiseSpeed = new List<AtlCurrSectionPrt>();
                                prt.Atl.CVChg.ListCurrRiseSpeed.Add(cur);
                            }
                        }
                        break;
                    case btsStepType.主通道恒压充电:
                        stepItem.StepTypee = Common.StepType.type.CV_Chg;
                        stepItem.Limit.limitTime = info.Duration;
                        stepItem.Limit.limitVolt = info.Voltage;
                        stepItem.Limit.cutoffSOC = info.SOC;
                        stepItem.Limit.limitCap = info.StopCapacity;
                        stepItem.Limit.cutoffCurr = info.StopCurrent;
                        if (!string.IsNullOrWhiteSpace(WxStatusInfo[cell].ProtectSetting.ChargeConstantVoltageDeltaADelay))
                        {
                            stepItem.Prt.prtCVDeltaIDelay = WxStatusInfo[cell].ProtectSetting.ChargeConstantVoltageDeltaADelay;
                        }
                        break;
                    case btsStepType.主通道恒流恒压充电:
                        stepItem.StepTypee = Common.StepType.type.CCCV_Chg;
                        stepItem.Limit.limitTime = info.Duration;
                        stepItem.Limit.limitCurr = info.Current;
                        stepItem.Limit.limitVolt = info.Voltage;
                        stepItem.Limit.cutoffSOC = info.SOC;
                        stepItem.Limit.limitCap = info.StopCapacity;
                        stepItem.Limit.cutoffCurr = info.StopCurrent;
                        // Same fill-only-if-blank rule as above, applied to the CCCVChg group of
                        // the shared prt.
                        if (string.IsNullOrWhiteSpace(prt.Atl.CCCVChg.prtAtlVoltH))
                        {
                            prt.Atl.CCCVChg.prtAtlVoltH = WxStatusInfo[cell].ProtectSetting.ChargeVoltageCheckMax;
                        }
                        if (string.IsNullOrWhiteSpace(prt.Atl.CCCVChg.prtAtlVoltL))
                        {
                            prt.Atl.CCCVChg.prtAtlVoltL = WxStatusInfo[cell].ProtectSetting.ChargeVoltageCheckMin;
                        }
                        if (string.IsNullOrWhiteSpace(prt.Atl.CCCVChg.chg_time))
                        {
                            prt.Atl.CCCVChg.chg_time = WxStatusInfo[cell].ProtectSetting.ChargeVoltageCheckTime;
                        }
                        if (!string.IsNullOrWhiteSpace(WxStatusInfo[cell].ProtectSetting.ChargeConstantVoltageDeltaADelay))
                        {
                            stepItem.Prt.prtCVDeltaIDelay = WxStatusInfo[cell].ProtectSetting.ChargeConstantVoltageDeltaADelay;
                        }
                        // Built once per shared prt, under the same any-nonzero condition used for
                        // the CC group.
                        if (WxStatusInfo[cell].ProtectSetting.ChargeConstantCurrentCheckMax != 0 || WxStatusInfo[cell].ProtectSetting.ChargeConstantCurrentCheckTime != 0 || WxStatusInfo[cell].ProtectSetting.ChargeConstantCurrentDeltaV != 0)
                        {
                            if (prt.Atl.CCCVChg.chgVoltRiseSpeed1 == null)
                            {
                                prt.Atl.CCCVChg.chgVoltRiseSpeed1 = new AtlVoltSectionPrt();
                                prt.Atl.CCCVChg.chgVoltRiseSpeed1.Upper = WxStatusInfo[cell].ProtectSetting.ChargeConstantCurrentCheckMax;//双极片截止电压
                                prt.Atl.CCCVChg.chgVoltRiseSpeed1.Interval = WxStatusInfo[cell].ProtectSetting.ChargeConstantCurrentCheckTime;//值放上WCF参数中的检查周期
                                prt.Atl.CCCVChg.chgVoltRiseSpeed1.Compare = AtlVoltSectionPrt.CompareType.GreaterEqual;
                                prt.Atl.CCCVChg.chgVoltRiseSpeed1.Value = WxStatusInfo[cell].ProtectSetting.ChargeConstantCurrentDeltaV;
                            }
                        }
                        break;
                    case btsStepType.主通道恒功率充电:
                        stepItem.StepTypee = Common.StepType.type.CP_Chg;
                        stepItem.Limit.limitTime = info.Duration;
                        stepItem.Limit.limitCurr = info.Current;
                        stepItem.Limit.limitVolt = info.Voltage;
                        stepItem.Limit.cutoffSOC = info.SOC;
                        stepItem.Limit.limitCap = info.StopCapacity;
                        stepItem.Limit.cutoffCurr = info.StopCurrent;
                        if (!string.IsNullOrWhiteSpace(WxStatusInfo[cell].ProtectSetting.ChargeConstantVoltageDeltaADelay))
                        {
                            stepItem.Prt.prtCVDeltaIDelay = WxStatusInfo[cell].ProtectSetting.ChargeConstantVoltageDeltaADelay;
                        }
                        break;
                    case btsStepType.主通道恒功率放电:
                        stepItem.StepTypee = Common.StepType.type.CP_DChg;
                        stepItem.Limit.limitTime = info.Duration;
                        stepItem.Limit.limitCurr = info.Current;
                        stepItem.Limit.cutoffSOC = info.SOC;
                        stepItem.Limit.limitCap = info.StopCapacity;
                        stepItem.Limit.cutoffVolt = info.StopVoltage;
                        stepItem.Limit.limitPow = info.Power;
                        break;
                    case btsStepType.主通道恒阻放电:
                        stepItem.StepTypee = Common.StepType.type.CR_DCHG;
                        stepItem.Limit.limitTime = info.Duration;
                        stepItem.Limit.limitCurr = info.Current;
                        stepItem.Limit.cutoffSOC = info.SOC;
                        stepItem.Limit.limitCap = info.StopCapacity;
                        stepItem.Limit.cutoffVolt = info.StopVoltage;
                        stepItem.Limit.limitPow = info.Power;
                        break;
                    case btsStepType.主通道直流内阻法恒流放电:
                        stepItem.StepTypee = Common.StepType.type.CCIR_DChg;
                        stepItem.Limit.limitTime = info.Duration;
                        stepItem.Limit.limitCurr = info.Current;
                        stepItem.Limit.cutoffSOC = info.SOC;
                        stepItem.Limit.limitCap = info.StopCapacity;
                        stepItem.Limit.cutoffVolt = info.StopVoltage;
                        stepItem.Limit.limitIr = info.Resistance;
                        break;
                    case btsStepType.主通道直流内阻法恒流充电:
                        stepItem.StepTypee = Common.StepType.type.CCIR_Chg;
                        stepItem.Limit.limitTime = info.Duration;
                        stepItem.Limit.limitCurr = info.Current;
                        stepItem.Limit.cutoffSOC = info.SOC;
                        stepItem.Limit.limitCap = info.StopCapacity;
                        stepItem.Limit.cutoffVolt = info.StopVoltage;
                        stepItem.Limit.limitIr = info.Resistance;
                        break;
                    case btsStepType.主通道搁置步:
                        stepItem.StepTypee = Common.StepType.type.CC_Chg;
                        stepItem.Limit.limitTime = info.Duration;
                        stepItem.Limit.limitCurr = info.Current;
                        stepItem.Limit.cutoffSOC = info.SOC;
                        stepItem.Limit.limitCap = info.StopCapacity;
                        stepItem.Limit.cutoffVolt = info.StopVoltage;
                        break;
                }

                // The four delta bounds are copied for every step type, including any type the
                // switch did not handle.
                stepItem.Prt.DeltaIUpper = info.PlusDeltaA;
                stepItem.Prt.DeltaILower = info.MinusDeltaA;
                stepItem.Prt.DeltaVUpper = info.PlusDeltaV;
                stepItem.Prt.DeltaVLower = info.MinusDeltaV;
                // Charge steps take capacity, current and voltage bounds from the settings exactly
                // as stored.
                if (Common.StepType.IsCharge(stepItem.StepTypee))
                {
                    stepItem.Prt.prtCapH = WxStatusInfo[cell].ProtectSetting.ChargeCapacityMax;
                    stepItem.Prt.prtCapL = WxStatusInfo[cell].ProtectSetting.ChargeCapacityMin;
                    stepItem.Prt.prtCurrH = WxStatusInfo[cell].ProtectSetting.ChargeCurrentMax;
                    stepItem.Prt.prtCurrL = WxStatusInfo[cell].ProtectSetting.ChargeCurrentMin;
                    stepItem.Prt.prtVoltH = WxStatusInfo[cell].ProtectSetting.ChargeVoltageMax;
                    stepItem.Prt.prtVoltL = WxStatusInfo[cell].ProtectSetting.ChargeVoltageMin;
                }
                else if (Common.StepType.IsDisCharge(stepItem.StepTypee))
                {
                    stepItem.Prt.prtCapH = WxStatusInfo[cell].ProtectSetting.DischargeCapacityMax;
                    stepItem.Prt.prtCapL = WxStatusInfo[cell].ProtectSetting.DischargeCapacityMin;
                    int UpCur = 0;
                    int DownCur = 0;
                    // The discharge current bounds are parsed as integers and negated, and their
                    // roles swap: the negated minimum becomes the upper bound and the negated
                    // maximum the lower one. For Max "500" and Min "100", prtCurrH becomes "-100"
                    // and prtCurrL "-500". Text that int.TryParse rejects, such as "1.5" or blank,
                    // yields 0, and a zero result leaves that bound unchanged.
                    int.TryParse(WxStatusInfo[cell].ProtectSetting.DischargeCurrentMax, out UpCur);
                    int.TryParse(WxStatusInfo[cell].ProtectSetting.DischargeCurrentMin, out DownCur);
                    UpCur = -UpCur; DownCur = -DownCur;
                    if (DownCur != 0)
                    {
                        stepItem.Prt.prtCurrH = DownCur.ToString();
                    }
                    if (UpCur != 0)
                    {
                        stepItem.Prt.prtCurrL = UpCur.ToString();
                    }
                    stepItem.Prt.prtVoltH = WxStatusInfo[cell].ProtectSetting.DischargeVoltageMax;
                    stepItem.Prt.prtVoltL = WxStatusInfo[cell].ProtectSetting.DischargeVoltageMin;
                }
                // A step that fails validation is discarded here. fnCheckStepOK has already raised
                // the alarm and recorded the NG state for an error result.
                if (!fnCheckStepOK(fix, stepItem, bLogPrint))
                {
                    return null;
                }
                return stepItem;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("CreateStep 函数异常。异常代码:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// Validates a step against the ranges of the first channel that LookForChl finds for the
        /// fixture. On any check error it reports the ranges, raises an S2 alarm and records NG
        /// code 6 for the current progress. Returns false with no message when no channel is found.
        /// bLogPrint only controls whether individual warnings and errors are shown; the failure
        /// handling runs either way.
        /// </summary>
        private bool fnCheckStepOK(FixtureStatus fix, StepItem step, bool bLogPrint = true)
        {
            var rangeC = 0f;
            var rangeV = 0;
            var bAuxChl = true;
            var rangeTemp = 0;
            var rangeTemp1 = 0;
            SystemSet sysSet = _sysConfig.sysSet;
            Common.Channel chl = null;
            // Fixture configs are indexed from 0 while FixtureID starts at 1, hence the -1. The
            // loop stops at the first config that resolves to a channel.
            foreach (var item in GetlistFixtureConfig(fix.FixtureID - 1))
            {
                chl = LookForChl(fix.FixtureID, item, false);
                if (chl != null)
                {
                    break;
                }
            }
            if (chl == null)
            {
                return false;
            }
            rangeC = chl.ChgCurrRange;
            rangeV = (int)chl.VoltRange;
            // Parallel channels only produce an informational tip; checking continues with the
            // single channel's ranges.
            if (chl.ParallChls.Count > 0)
            {
                SendTip(fix.FixtureID, Leaver.TI, "暂时不支持并联的主通道量程工步！！！");
            }
            // Auxiliary voltage and temperature ranges come from the first auxiliary channel only.
            // With no auxiliary channel, bAuxChl is passed as false and both ranges stay 0.
            if (chl.ListAuxChl.Count > 0)
            {
                bAuxChl = true;
                rangeTemp1 = (int)chl.ListAuxChl[0].VoltRange;
                rangeTemp = (int)chl.ListAuxChl[0].TempRange;
            }
            else
            {
                bAuxChl = false;
            }
            Common.Device dev = _client.LookForDev(this.DeviceType, chl.DevID);
            // The step's ListCheckWarning and ListCheckErr are read after this call to report
            // problems and to decide the result.
            step.CheckStep(chl.ListStepRange, rangeC, rangeV, bAuxChl, rangeTemp1, rangeTemp, sysSet, chl.DevType, dev);
            if (bLogPrint)
            {
                foreach (var item in step.ListCheckWarning)
                {
                    SendTip(fix.FixtureID, Leaver.TW, item.Error);
                }

                foreach (var item in step.ListCheckErr)
                {
                    SendTip(fix.FixtureID, Leaver.TE, item.Error);
                }
            }

            if (step.ListCheckErr.Count > 0)
            {
                // The power figure converts mA to A before multiplying: rangeC 10000 mA and rangeV
                // 5 V print 50.0000 W. rangeC is a float, so the division keeps fractions; for
                // example, 500 mA gives 0.5 A.
                SendTip(fix.FixtureID, Leaver.TE, $"参考对比值：电流量程：{rangeC} mA，电压量程：{rangeV} V, 功率的最大量程：{rangeC / 1000 * rangeV :F4} W，辅助通道电压量程：{rangeTemp1}，辅助通道温度量程：{rangeTemp}");
                _WxInterfaceCall.fnAlarmValue(fix.FixtureID, "S2", "下发工步失败导致库位异常:工步参数设置出错");
                // Records the NG code against the progress stage the fixture is in now, then saves
                // it through WriteProcessNg.
                fix.dicWxProcessNG[fix.Progres] = 6;
                WriteProcessNg(fix);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends one alarm for a fixture's cell through the dispatch service and echoes it as a
        /// tip. When chl is given, the tip is prefixed with the channel's device, unit and channel
        /// IDs. Returns false, without calling the service, when the fixture has no cell mapping.
        /// It also returns false, after a failure tip, when the result code is not a success.
        /// Realtimemonitor uses the return value to tell whether the alarm was delivered.
        /// </summary>
        private bool fnAlarmDisplay(int fixID, string LogCode, string LogValue, Common.Channel chl = null)
        {
            if (!_config.DicFixMapCellNew.ContainsKey(fixID))
            {
                return false;
            }
            IWCSInterface.WcfReturnResult res = _WxInterfaceCall.fnGetAlarm(_config.DicFixMapCellNew[fixID], LogCode, LogValue, _config.WCFDispatchServiceAddress);
            if (!_WxInterfaceCall.IsResultSuccess(res.resultCode))
            {
                SendTip(fixID, Leaver.TE, "调度库位告警接口连接失败！！！");
                return false;
            }
            if (chl != null)
            {
                SendTip(fixID, Leaver.TI, $"通道{chl.DevID}-{chl.UnitID}-{chl.ChlID}:上传告警信息。Cell:{_config.DicFixMapCellNew[fixID]},Code:{LogCode}, Message:{LogValue}.");
            }
            else
            {
                SendTip(fixID, Leaver.TI, $"上传告警信息。Cell:{_config.DicFixMapCellNew[fixID]},Code:{LogCode}, Message:{LogValue}.");
            }
            return true;
        }

        /// <summary>
        /// Per-fixture monitor pass. First it delivers queued alarms in MonitAlarmUse for all
        /// fixtures, not only status, and drops stale ones. Then it turns the protection code of
        /// status's first resolved channel into a new alarm, or clears the queued one. Does nothing
        /// in debug mode. Any exception is logged and swallowed.
        /// </summary>
        private void Realtimemonitor(FixtureStatus status)
        {
            try
            {
                if (Config.DebugMode)
                {
                    return;
                }
                // Iterating a copy lets the loop replace and remove entries in MonitAlarmUse.
                // Changing a Dictionary while enumerating it directly throws
                // InvalidOperationException.
                var MonitAlarmUse = new Dictionary<int, IWCSInterface.alarmInfo>(_WxInterfaceCall.MonitAlarmUse);
                foreach (var item in MonitAlarmUse)
                {

                    // Alarm keys are 1-based fixture IDs, so key 3 maps to the fixture at index 2.
                    var fix = _listFistureStatus[item.Key - 1];//获取对应的FixtureStatus信息

                    if (item.Value.bUse) //打开或者关闭告警信息。
                    {
                        // AlarmSleepTime and RecodeAlarmTime form one throttle shared by all
                        // fixtures. A send is tried only while AlarmSleepTime is negative. Once a
                        // send fails or is skipped, the counter rises to 0 or above and blocks
                        // further tries until 60 seconds after the last reset, when it returns to
                        // -1. Trace: the counter starts at -1, a send fails and it becomes 0;
                        // later passes skip the call and keep counting up; after 60 s it resets
                        // and the send is retried.
                        if ((DateTime.Now - RecodeAlarmTime).TotalSeconds > 60)
                        {
                            AlarmSleepTime = -1;
                            RecodeAlarmTime = DateTime.Now;

                        }
                        // The && short-circuits, so fnAlarmDisplay is not called at all while the
                        // throttle is holding.
                        if (AlarmSleepTime < 0 && fnAlarmDisplay(item.Key, item.Value.strAlarmCode, item.Value.strTipInfo))
                        {
                            AlarmSleepTime = -1;
                            RecodeAlarmTime = DateTime.Now;
                            // After a successful send, the entry is replaced by one with bUse
                            // false, so the same alarm is not sent again on the next pass. Its
                            // code, text and nIsHave are kept.
                            IWCSInterface.alarmInfo tempAlarm = new IWCSInterface.alarmInfo();
                            tempAlarm.bUse = false;
                            tempAlarm.nIsHave = item.Value.nIsHave;
                            tempAlarm.strAlarmCode = item.Value.strAlarmCode;
                            tempAlarm.strTipInfo = item.Value.strTipInfo;
                            _WxInterfaceCall.MonitAlarmUse[item.Key] = tempAlarm;
                            // Test results are uploaded only when the fixture maps to a cell with
                            // stored settings and its _bTestDataRecode flag is absent or false.
                            // AnalysisInterface sets that flag to false when a YongHui start
                            // arrives.
                            if (_config.DicFixMapCellNew.ContainsKey(item.Key) && WxStatusInfo.ContainsKey(_config.DicFixMapCellNew[item.Key]) && (!_bTestDataRecode.ContainsKey(item.Key) || !_bTestDataRecode[item.Key]))
                            {

                                if (!UploadDataToControl(fix))
                                {
                                    SendTip(fix.FixtureID, Leaver.TE, "上抛测试结果失败!");
                                }
                                else
                                {
                                    // Progress moves to TestFinish only after a successful upload,
                                    // and only for fixtures not marked WXCalied.
                                    if (!fix.WXCalied)
                                    {
                                        SaveProgress(fix, FixtureStatus.Progress.TestFinish);
                                    }
                                }

                            }
                        }
                        else
                        {
                            // Counting advances only for fixtures with a cell mapping; an unmapped
                            // fixture leaves the throttle as it was.
                            if (_config.DicFixMapCellNew.ContainsKey(item.Key))
                            {
                                AlarmSleepTime++;
                            }
                        }

                    }
                    //解决清除异常情况下，没有清除告警
                    if (item.Value.nIsHave == -1 && fix.Progres.Equals(FixtureStatus.Progress.PretestGetBarcode) == false &&
                         fix.Progres.Equals(FixtureStatus.Progress.PretestGetStep) == false && fix.Progres.Equals(FixtureStatus.Progress.GetBarcode) == false &&
                        fix.Progres.Equals(FixtureStatus.Progress.GetStep) == false && fix.Progres.Equals(FixtureStatus.Progress.AnalyticThrow) == false)
                    {
                        // An entry whose nIsHave is -1 is dropped once the fixture has left the
                        // barcode, step-fetch and throw-analysis stages. The removal runs under
                        // AlarmLock, the same lock RemoveMonitAlarmError holds.
                        if (fix.FixtureID == item.Key)
                        {
                            lock (_WxInterfaceCall.AlarmLock)
                            {
                                _WxInterfaceCall.MonitAlarmUse.Remove(item.Key);
                            }
                        }
                    }
                }

                #region 通道读数据处理逻辑
                // Every branch that finds a channel ends with break, so only the first config that
                // resolves to a channel is examined. Configs with no channel only produce a tip,
                // and the loop moves on.
                foreach (FixtureConfig c in GetlistFixtureConfig(status.FixtureID - 1))
                {
                    Common.Channel chl = LookForChl(status.FixtureID, c, false);
                    if (chl == null)
                    {
                        SendTip(status.FixtureID, Leaver.TE, string.Format(Resource.Resource1.KBAuto1Send2, c.Remark));
                        continue;
                    }
                    // For a channel under test or halted, its PrtCode is looked up in DevLog. The
                    // alarm is skipped when the code is unknown, has no WXErrorCode, the fixture
                    // is Free, or the same code is already queued for this fixture; that last
                    // check stops one fault from being raised on every pass.
                    if (Common.WorkType.ToType(chl.WorkType) == Common.WorkType.type.TEST || Common.WorkType.ToType(chl.WorkType) == Common.WorkType.type.HALTONTHEWAY)
                    {
                        uint ErrorCode = chl.PrtCode;//获取当前的PrtCode异常
                        //获取当前的DevLogItem 对应 WXErrorCode
                        if (!Common.DevLog.GetInstance().DicLogs.ContainsKey(ErrorCode))
                        {
                            break;
                        }
                        Common.DevLogItem devLoggItem = Common.DevLog.GetInstance().DicLogs[ErrorCode];
                        if (string.IsNullOrEmpty(devLoggItem.WXErrorCode))
                        {
                            break;
                        }
                        if (status.Progres == FixtureStatus.Progress.Free)
                        {
                            break;
                        }
                        if (_WxInterfaceCall.MonitAlarmUse.ContainsKey(status.FixtureID))
                        {
                            if (_WxInterfaceCall.MonitAlarmUse[status.FixtureID].strAlarmCode == devLoggItem.WXErrorCode)
                            {
                                break;
                            }
                        }
                        _WxInterfaceCall.fnAlarmValue(status.FixtureID, devLoggItem.WXErrorCode, devLoggItem.PrtCh, 0);
                        break;
                    }
                    else
                    {
                        // For any other work type, the fixture's queued alarm is removed, but only
                        // if its nIsHave is 0.
                        RemoveMonitAlarmError(status.FixtureID);
                        break;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("Realtimemonitor 函数异常。异常代码:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Removes a fixture's alarm entry only when its nIsHave is 0; entries with other nIsHave
        /// values stay queued. The removal runs under AlarmLock, but the lookups before it do not.
        /// </summary>
        public void RemoveMonitAlarmError(int nFixId)//用于周期扫描复位异常
        {
            if (_WxInterfaceCall.MonitAlarmUse.ContainsKey(nFixId))
            {
                if (_WxInterfaceCall.MonitAlarmUse[nFixId].nIsHave == 0)
                {
                    lock (_WxInterfaceCall.AlarmLock)
                    {
                        _WxInterfaceCall.MonitAlarmUse.Remove(nFixId);
                    }
                }
            }
        }

        /// <summary>
        /// Answers the tray-start request with a TrayType code, after first resetting the fixture's
        /// status. In debug mode it returns common unless IsM2DPL is set. Otherwise the fixture
        /// must map to a cell with stored settings, or undefined is returned. A stored tray type of
        /// btsTrayType.整盘 gives ignored, then IsM2DPL gives hellDuty, and anything else gives
        /// common.
        /// </summary>
        private int StartUpReqWx(FixtureStatus fix)//收入盘信号
        {
            InitStatusInfo(fix);//先初始化夹具状态正确
            if (Config.DebugMode && !_sysConfig.sysSet.IsM2DPL)
            {
                return (int)IWCSInterface.TrayType.common;
            }
            if (_config.DicFixMapCellNew.ContainsKey(fix.FixtureID))
            {
                var temp = _config.DicFixMapCellNew[fix.FixtureID];
                if (WxStatusInfo.ContainsKey(temp))
                {
                    if (WxStatusInfo[temp].TrayType == btsTrayType.整盘)
                    {
                        return (int)IWCSInterface.TrayType.ignored;
                    }
                    else if (_sysConfig.sysSet.IsM2DPL)
                    {
                        return (int)IWCSInterface.TrayType.hellDuty;//内部预处理方式
                    }
                    return (int)IWCSInterface.TrayType.common;
                }
            }
            return (int)IWCSInterface.TrayType.undefined;
        }

        /// <summary>
        /// Starts the WCF service. Only on success does it mark the service as running and attach
        /// AnalysisInterface and WxGetTempInfo as the start-test and temperature callbacks. On
        /// failure nothing is attached and IsWCFStartServer is left unchanged. Each successful call
        /// adds the handlers again, because += subscribes again each time.
        /// </summary>
        private void StartWCFWX()
        {
            if (MiddleNotify.Instance.StartWcfService(_config.WCFBatteryBaseAddress, _config.WCFBatteryServiceAddress))
            {
                IsWCFStartServer = true;
                MiddleNotify.Instance.GetStartTestInfo += AnalysisInterface;//开始测试时调用的函数
                MiddleNotify.Instance.GetActScanTempInfo += WxGetTempInfo;
            }
        }

        #region WCF-接口交互处理
        /// <summary>
        /// Handles a start message from the dispatch service. The settings are stored in
        /// WxStatusInfo under the cell name, replacing any earlier entry, and the whole dictionary
        /// is written to _strPathFile. The reply is Success whenever startParams is non-null, even
        /// when Cell is blank or no fixture maps to the cell. Only a null request or an exception
        /// gives Failed.
        /// </summary>
        public ServiceResult AnalysisInterface(TestSetting startParams) //异步调度信息处理
        {
            ServiceResult result = new ServiceResult();
            try
            {
                //入盘开始信号接受入口。WCF。
                if (startParams != null)
                {
                    if (!string.IsNullOrWhiteSpace(startParams.Cell))
                    {
                        var info = new btsTestSetting(startParams);
                        WxStatusInfo[startParams.Cell] = info;
                        // A cell with no fixture mapping only draws a warning; its settings are
                        // still stored and saved.
                        if (!_config.DicFixMapCellNew.ContainsValue(WxStatusInfo[startParams.Cell].Cell))
                        {
                            SendTip(0, Leaver.TW, string.Format(Resource.Resource1.locationInCell, startParams.Cell));
                        }
                        fnCleanNullFile(_strPathFile);
                        Serializer.SerializeBinary(this.WxStatusInfo, _strPathFile);
                        // GetFixMapID returns -1 when no fixture maps to the cell, and that skips
                        // the protection clearing below.
                        int fixID = GetFixMapID(startParams.Cell);//获取FixtureID
                        if (fixID != -1)
                        {
                            SendTip(fixID, Leaver.TI, string.Format("收到库位{0}的入盘信息", startParams.Cell));
                            var sysFix = _listFistureStatus.Find((p) => { return p.FixtureID == fixID; });
                            if (sysFix != null)
                            {
                                var dicMonitAlarm = new Dictionary<int, Tuple<string, string>>();
                                // When GetWxErrorCode returns true for this fixture, its
                                // protection is cleared through ClearAwayProtect and the clearing
                                // is logged.
                                if (GetWxErrorCode(sysFix, ref dicMonitAlarm))
                                {
                                    LogFile.LogHit(string.Format("夹具{0} 库位{1}入盘时整盘保护,自动清除标记!", sysFix.FixtureID, startParams.Cell));
                                    ClearAwayProtect(sysFix.FixtureID);
                                }
                            }
                        }
                        // In YongHui mode the Batch field is parsed as an integer. The process
                        // starts at once only when that value exceeds 1, the fixture has at least
                        // two channel configs, and GetProgressCnd reports material present. Batch
                        // "3000" qualifies; "1", blank or non-numeric text do not.
                        if (this.StartModee == SystemSet.StartMode.YongHui)
                        {
                            var sysFix = _listFistureStatus.Find(p => p.FixtureID == fixID);
                            int milliampHour = 0;
                            int.TryParse(startParams.Batch, out milliampHour);
                            if (sysFix != null && milliampHour > 1)
                            {
                                List<FixtureConfig> lstCfg = this._config.GetChlConfig(sysFix.FixtureID - 1);
                                if (lstCfg != null && lstCfg.Count > 1)
                                {
                                    ProgressCnd cnd = GetProgressCnd(sysFix, lstCfg[0].DevID);
                                    if (cnd != null && cnd.bHaveMaterial)
                                    {
                                        // Resetting the flag to false lets Realtimemonitor upload
                                        // this run's results later.
                                        if (this._bTestDataRecode.ContainsKey(sysFix.FixtureID))
                                        {
                                            this._bTestDataRecode[sysFix.FixtureID] = false;
                                        }
                                        else
                                        {
                                            this._bTestDataRecode.Add(sysFix.FixtureID, false);
                                        }
                                        // The process is started before progress is saved as
                                        // PretestGetBarcode.
                                        GetStartProcess(sysFix);
                                        SaveProgress(sysFix, FixtureStatus.Progress.PretestGetBarcode);
                                    }
                                }
                            }
                        }
                    }
                    result.Code = ResultCode.Success;
                    result.Message = "接收开始信息成功！";
                }
                else
                {
                    result.Code = ResultCode.Failed;
                    result.Message = "数据为空";
                    LogFile.LogHit("从调度获取启动数据为空!");
                }
                return result;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("AnalysisInterface error:" + ex.ToString());
                result.Code = ResultCode.Failed;
                result.Message = "客户端保存开始信息异常！";
                return result;
            }
        }

        #region 获取temp信力 WxGetTempInfo
        /// <summary>
        /// Builds the temperature reply for the dispatch service. Every mapped cell starts at Temp
        /// 0. Then each online fixture that is neither shielded nor in debug mode gets the average
        /// temperature of its first channel that has auxiliary channels and returns readings.
        /// Fixtures skipped by those checks keep the 0 entry; a checked fixture with no readings
        /// gets a new default CellInfo.
        /// </summary>
        public ServiceResult<Dictionary<string, CellInfo>> WxGetTempInfo()
        {
            ServiceResult<Dictionary<string, CellInfo>> result = new ServiceResult<Dictionary<string, CellInfo>>();
            try
            {
                result.Data = new Dictionary<string, CellInfo>();
                // Seeding every mapped cell first makes the reply list all mapped cells, including
                // offline and shielded ones.
                foreach (var item in _config.DicFixMapCellNew)
                {
                    var sCell = item.Value;
                    CellInfo cell = new CellInfo() { Temp = 0M };
                    if (!result.Data.ContainsKey(sCell))
                    {
                        result.Data.Add(sCell, cell);
                    }
                    else
                    {
                        result.Data[sCell] = cell;
                    }
                }
                // The loop index is the 0-based fixture index, so i = 0 is looked up in the map as
                // key 1. The count check skips indexes beyond the status list when TotalFixCount
                // is larger than that list.
                for (int i = 0; i < _config.TotalFixCount; i++)
                {
                    if (!IsFixOnLine(i))
                    {
                        continue;
                    }
                    if (i >= _listFistureStatus.Count)
                    {
                        continue;
                    }
                    var fix = _listFistureStatus[i];
                    if (IsShieldFix(fix) || fix.Modee == FixtureStatus.Mode.debug)
                    {
                        continue;
                    }
                    var listChlCfgs = GetlistFixtureConfig(fix.FixtureID - 1);
                    CellInfo cell = new CellInfo();

                    foreach (FixtureConfig item in listChlCfgs)
                    {
                        var chl = LookForChl(fix.FixtureID, item, false);
                        if (chl == null)
                        {
                            SendTip(fix.FixtureID, Leaver.TE, string.Format(Resource.Resource1.KBAuto1Send2, item.Remark));
                            continue;
                        }
                        if (chl.ListAuxChl != null && chl.ListAuxChl.Count > 0)//只要有就统计
                        {
                            // GetTemps is given CellTempCount. The first channel with any readings
                            // supplies the average, and the loop stops there; for example, 25, 26
                            // and 27 give 26.
                            var temps = GetTemps(chl, this._config.CellTempCount);
                            if (temps.Count > 0)
                            {
                                cell.Temp = (decimal)temps.Average();
                                break;
                            }
                        }
                    }
                    if (_config.DicFixMapCellNew.ContainsKey(i + 1))
                    {
                        var sCell = _config.DicFixMapCellNew[i + 1];
                        if (!result.Data.ContainsKey(sCell))
                        {
                            result.Data.Add(sCell, cell);
                        }
                        else
                        {
                            result.Data[sCell] = cell;
                        }
                    }
                }
                result.Code = ResultCode.Success;
                result.Message = "温度获取成功";
                JsonConvert.SerializeObject(result);
                return result;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("WxGetTempInfo error:" + ex.ToString());
                result.Code = ResultCode.Failed;
                result.Message = "温度心跳包调取失败！";
                return result;
            }
        }
        #endregion

        #endregion
    }
}
