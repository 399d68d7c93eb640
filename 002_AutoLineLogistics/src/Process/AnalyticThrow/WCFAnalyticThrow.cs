/*
 * Builds the test result of one fixture and sends it to the dispatch service over WCF. Run picks
 * the handler by WCF type, and only type 0 is handled. R7WCFAnalyticThrow fills the Cell, Ops,
 * tray code and process name, and GetdicChannelResult adds one ChannelResult per kept channel.
 * GetlistStepResult turns each channel's NDC file cycle statistics into per-step results, with
 * fnStepType_BTS_TO_WXA123 mapping step types. Any failure logs a tip and returns false, and the
 * result is sent only after every channel succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;


using WCFManager;
using Bramedor.BTS.Service;
using Common;
using Common.AutoLinePlusConfig;
using AutoLineLogistics.Static;
using Common.Log;
using AutoLineLogistics.Process.CheckBarcodeFinish;
using AutoLineLogistics.Offer;
using Newtonsoft.Json;
using AutoLineLogistics.Offer.OfferSql;
using AutoLineLogistics.Offer.GetDevFixID;
using static Common.Nda.Curve;
using Common.Ndc;
using Common.Resource;
using static Common.Unit;

namespace AutoLineLogistics.Process.AnalyticThrow
{
    public class WCFAnalyticThrow
    {
        /// <summary>
        /// Returns true only after the dispatch service accepted the result. Unsupported WCF types
        /// and any exception, including one raised while reading NDC data, end in false with a tip
        /// rather than an exception.
        /// </summary>
        public bool Run(FixStatusPlus fix)
        {
            try
            {
                if (ConfigVariable.Instance.ConfigPlus.currWCFType == (AutoLinePlusConfig.MethodOfObta.WCFType)0)
                {
                    if (!R7WCFAnalyticThrow(fix))
                    {
                        return false;
                    }
                }
                else
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, (Leaver)1, "WCFAnalyticThrow当前选择的WCF类型没有实现功能");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("WCFAnalyticThrow Run Exception:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, (Leaver)3, "WCF上抛参数失败：" + ex.Message);
                return false;
            }
        }



        private bool R7WCFAnalyticThrow(FixStatusPlus fix)
        {
            AutoLineConfigPlus configPlus = ConfigVariable.Instance.ConfigPlus;
            TestResult testResult = new TestResult();
            // The Cell sent back is read from the same fixture-to-Cell map that StartWCFServer
            // searches by value when a start arrives, so a fixture without an entry cannot be
            // reported.
            if (!configPlus.dicFixIDRename.ContainsKey(fix.FixtureID))
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.MBTS, "该夹具对应的产线配置别名不存在");
                return false;
            }
            testResult.Cell = configPlus.dicFixIDRename[fix.FixtureID];
            testResult.Ops = fix.Ops;
            testResult.TrayCode = fix.TrayCode;
            // Only the file name of the step file path is sent, not its directory.
            testResult.ProcessName = Path.GetFileName(fix.strStepilePath);
            Dictionary<int, ChannelResult> dicChannelResult = new Dictionary<int, ChannelResult>();
            if (!GetdicChannelResult(fix, out dicChannelResult))
            {
                return false;
            }
            testResult.ChannelResult = dicChannelResult;
            string testDataMessage = string.Format("上抛调度的测试数据:{0}", JsonConvert.SerializeObject(testResult));
            // The serialized payload goes either to the visible tip log or only to the log file,
            // depending on IsPrintInterfaInfo.
            if (configPlus.IsPrintInterfaInfo)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, (Leaver)2, testDataMessage);
            }
            else
            {
                LogFile.LogHit(string.Format("夹具{0} {1}", fix.FixtureID, testDataMessage));
            }
            IWCSInterface.WcfReturnResult wcfReturnResult = default(IWCSInterface.WcfReturnResult);
            IWCSInterface iWCSInterface = new IWCSInterface(configPlus.ProvideServiceAddress_R7WCF);
            using (new FuncTime("R7WCFAnalyticThrow", 10.0, true))
            {
                // In simulated docking mode the remote call is skipped and Success is assumed, so
                // the rest of the flow runs without a dispatch service.
                if (configPlus.WCFAnalogDocking)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, (Leaver)2, "模拟上抛调度的测试数据");
                    wcfReturnResult.resultCode = IWCSInterface.ResultCodeType.Success;
                }
                else
                {
                    wcfReturnResult = iWCSInterface.fnGetFinishTest(testResult, configPlus.DispatchServiceAddress_R7WCF, configPlus.TransferMode);
                }
            }
            // Any result code other than Success is reported with the returned code and message
            // and makes the upload fail.
            if (wcfReturnResult.resultCode != IWCSInterface.ResultCodeType.Success)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, (Leaver)3, string.Format(Resource2.Minicell2LogDPT1, wcfReturnResult.resultCode, wcfReturnResult.resultMessage));
                return false;
            }
            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, (Leaver)1, "上抛结果至调度成功");
            return true;
        }

        /// <summary>
        /// Walks the fixture's channel configuration using the 0-based index FixtureID - 1 and
        /// skips channels for which EliminationNoStartChl returns false. Each kept channel needs
        /// the channel object, its step data from the local database and a nonzero test ID. If any
        /// of these is missing, the whole fixture fails.
        /// </summary>
        private bool GetdicChannelResult(FixStatusPlus fix, out Dictionary<int, ChannelResult> dicChannelResult)
        {
            dicChannelResult = new Dictionary<int, ChannelResult>();
            AutoLineConfigPlus configPlus = ConfigVariable.Instance.ConfigPlus;
            foreach (var item in configPlus.GetChlConfig(fix.FixtureID - 1).ToList())
            {
                if (CheckBarcodeFinish.CheckBarcodeFinish.EliminationNoStartChl(fix, item))
                {
                    Channel chl = GetChannel.LookForChl(fix, item, false);
                    if (chl == null)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.MBTS, string.Format("上抛数据失败，通道{0}不存在", item.Remark));
                        return false;
                    }
                    Step step = MysqlBts.GetStep(chl, false);
                    if (step == null)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, (Leaver)1, "从本机数据库获取工步信息为空");
                        return false;
                    }
                    uint testID = GetTestIDClass.GetTestID(fix, item);
                    if (testID == 0)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.MBTS, string.Format("上抛数据失败，通道{0}获取测试ID失败", item.Remark));
                        return false;
                    }
                    ChannelResult channelResult = new ChannelResult();
                    channelResult.BatteryCode = MysqlBts.GetBarcode(chl, testID);
                    // Location is the fixture's Cell, so every channel of a fixture carries the
                    // same value.
                    channelResult.Location = configPlus.dicFixIDRename[fix.FixtureID];
                    if (!GetlistStepResult(fix, item, chl, testID, step, ref channelResult))
                    {
                        return false;
                    }
                    // Keys are 1-based channel numbers, so config Index 0 becomes key 1; a later
                    // channel with the same Index overwrites the earlier entry.
                    dicChannelResult[(item.Index + 1)] = channelResult;
                }
            }
            return true;
        }

        /// <summary>
        /// Fills chlresult from the channel's NDC data file, whose path comes from the database.
        /// StartTime is the time read after the seek, and each step of each cycle returned by
        /// CycleStatisticsEx becomes one StepResult, in that order. Channel-level fields such as
        /// OverTime, StopVol, ChargeCap and DischargeCap are overwritten step by step. They end up
        /// holding the values of the last step, or of the last charge or discharge step.
        /// </summary>
        private bool GetlistStepResult(FixStatusPlus fix, FixtureConfig item, Channel chl, uint nTestID, Step step, ref ChannelResult chlresult)
        {
            chlresult.StepResult = new List<StepResult>();
            // The using block disposes the NDC file on every return path, including the early
            // failures.
            using (NdcFile ndcFile = new NdcFile())
            {
                string NDCfilePath;
                if (!MysqlBts.GetNDCFilePath(chl, nTestID, out NDCfilePath))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, (Leaver)3, string.Format("获取单通道工步层数据失败，通道{0}查询获取NDC路径失败", item.Remark));
                    return false;
                }
                ndcFile.FilePathMain = NDCfilePath;
                if (!ndcFile.OpenFile(true))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, (Leaver)3, string.Format("获取单通道工步层数据失败，通道{0}打开NDC文件失败", item.Remark));
                    return false;
                }
                // An empty file fails the channel but is written only to the error log, not shown
                // as a tip.
                if (ndcFile.DataCount(0, 0, 0, 0u) <= 0)
                {
                    LogFile.LogErr(string.Format("获取单通道工步层数据失败，通道{0}数据为空", item.Remark));
                    return false;
                }
                ndcFile.Seek(0, 1u, 0, 0);
                chlresult.StartTime = ndcFile.ATime();
                NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                cnd.CycleMode.CycleMode = (CycleMode)1;
                foreach (CycleParam cycleParam in ndcFile.CycleStatisticsEx(cnd))
                {
                    foreach (StepParam stepParam in cycleParam.ListStep)
                    {
                        chlresult.OverTime = stepParam.EndATime;
                        // testTime is in the display unit of UnitIndex 3 and is used as seconds by
                        // AddSeconds below.
                        double testTime = SystemUnit.ToDisplayValue(stepParam.TestTime, (UnitIndex)3);
                        chlresult.StopVol = (int)SystemUnit.ToDisplayValue(stepParam.EndVolt, (UnitIndex)19);
                        StepResult stepResult = new StepResult();
                        stepResult.StepNo = stepParam.StepIndex;
                        stepResult.StepType = fnStepType_BTS_TO_WXA123(stepParam.StepTypee);
                        int stopCapacity = 0;
                        Common.StepType.type fr = stepParam.StepTypee;
                        // For the channel, charge steps use the accumulated AutolineAccStepCap and
                        // AutolineAccStepEng; for the step, they use its own Cap and Eng.
                        // stopCapacity takes CCap for charge steps and DCap for discharge steps.
                        if (Common.StepType.IsCharge(fr))
                        {
                            chlresult.ChargeCap = (int)SystemUnit.ToDisplayValue(stepParam.AutolineAccStepCap, (UnitIndex)51);
                            chlresult.ChargeEnergy = (int)SystemUnit.ToDisplayValue(stepParam.AutolineAccStepEng, (UnitIndex)67);
                            stepResult.ChargeCap = (int)SystemUnit.ToDisplayValue(stepParam.Cap, (UnitIndex)51);
                            stepResult.ChargeEnergy = (int)SystemUnit.ToDisplayValue(stepParam.Eng, (UnitIndex)67);
                            stepResult.ChargeStopVol = (int)SystemUnit.ToDisplayValue(stepParam.EndVolt, (UnitIndex)19);
                            // stopCapacity stays 0 for steps that are neither charge nor discharge, so
                            // their StopCapacity is 0.
                            stopCapacity = (int)SystemUnit.ToDisplayValue(stepParam.CCap, (UnitIndex)51);
                        }
                        else if (Common.StepType.IsDisCharge(fr))
                        {
                            chlresult.DischargeCap = (int)SystemUnit.ToDisplayValue(stepParam.AutolineAccStepCap, (UnitIndex)51);
                            chlresult.DischargeEnergy = (int)SystemUnit.ToDisplayValue(stepParam.AutolineAccStepEng, (UnitIndex)67);
                            stepResult.DischargeCap = (int)SystemUnit.ToDisplayValue(stepParam.Cap, (UnitIndex)51);
                            stepResult.DischargeEnergy = (int)SystemUnit.ToDisplayValue(stepParam.Eng, (UnitIndex)67);
                            stopCapacity = (int)SystemUnit.ToDisplayValue(stepParam.DCap, (UnitIndex)51);
                        }
                        // Types 1 and 2 put the whole step time and capacity into the CC fields,
                        // types 3 and 19 into the CV fields, and types 7 and 20 split them; other
                        // types leave all four at their defaults.
                        switch (fr)
                        {
                            case (Common.StepType.type)1:
                            case (Common.StepType.type)2:
                                stepResult.CCTime = (decimal)testTime;
                                stepResult.CCCapacity = stopCapacity;
                                break;
                            case (Common.StepType.type)3:
                            case (Common.StepType.type)19:
                                stepResult.CVTime = (decimal)testTime;
                                stepResult.CVCapacity = stopCapacity;
                                break;
                            case (Common.StepType.type)7:
                            case (Common.StepType.type)20:
                                // For types 7 and 20 the CC part is computed from the step and NDC
                                // data with the channel's voltage and charge current ranges, and
                                // the CV part is the remainder. A 3600 s step with 2400 s of CC
                                // gives CVTime 1200, and a stop capacity of 2000 with 1800 CC
                                // capacity gives CVCapacity 200.
                                stepResult.CCTime = (decimal)SystemUnit.ToDisplayValue(stepParam.GetCCTime(step, ndcFile, chl.VoltRange, chl.ChgCurrRange), (UnitIndex)3);
                                stepResult.CCCapacity = (int)SystemUnit.ToDisplayValue(stepParam.GetCCCap(step, ndcFile, chl.VoltRange, chl.ChgCurrRange), (UnitIndex)51);
                                stepResult.CVTime = Math.Abs((decimal)testTime - stepResult.CCTime);
                                stepResult.CVCapacity = Math.Abs(stopCapacity - stepResult.CCCapacity);
                                // Only type 7 sets the channel's CC ratio and CV time. With the
                                // numbers above the ratio is 1800 / 2000 = 0.9, and a zero
                                // stopCapacity gives 0 instead of a division by zero.
                                if (fr == (Common.StepType.type)7)
                                {
                                    if (stopCapacity == 0)
                                    {
                                        chlresult.ChargeCurrentVolRate = decimal.Zero;
                                    }
                                    else
                                    {
                                        chlresult.ChargeCurrentVolRate = (decimal)stepResult.CCCapacity / (decimal)stopCapacity;
                                    }
                                    stepResult.ChargeCurrentVolRate = chlresult.ChargeCurrentVolRate;
                                    chlresult.ChargeVolTime = (int)stepResult.CVTime;
                                }
                                break;
                        }
                        stepResult.StartVoltage = (int)SystemUnit.ToDisplayValue(stepParam.StartVolt, (UnitIndex)19);
                        stepResult.StopVoltage = (int)SystemUnit.ToDisplayValue(stepParam.EndVolt, (UnitIndex)19);
                        stepResult.StopCapacity = stopCapacity;
                        // The sign of the end current is dropped, so StopCurrent is never
                        // negative.
                        stepResult.StopCurrent = Math.Abs((int)SystemUnit.ToDisplayValue(stepParam.EndCurr, (UnitIndex)35));
                        stepResult.StopTime = (decimal)testTime;
                        // Step start is derived from its end: with testTime 60 the StartTime is
                        // EndATime minus 59 seconds, the +1 adding one second back.
                        stepResult.StartTime = stepParam.EndATime.AddSeconds(-testTime + 1.0);
                        stepResult.OverTime = stepParam.EndATime;
                        // Temperature and pressure come from the channel's first auxiliary
                        // channel, not from the step record, and stay 0 when it has none.
                        int auxPressure = 0;
                        double auxTemp = 0.0;
                        if (chl != null && chl.ListAuxChl.Count > 0)
                        {
                            // Auxiliary channels of type 26 are parsed by AuxCustom and give their
                            // first pressure and first temperature, if present; other types carry
                            // the raw values packed in CCap and CEng.
                            if (chl.ListAuxChl[0].ChlType == (ChlType.type)26)
                            {
                                Offer.Other.AuxCustom auxCustom = new Offer.Other.AuxCustom();
                                auxCustom.builder(chl.ListAuxChl[0]);
                                if (auxCustom.listPress.Count > 0)
                                {
                                    auxPressure = (int)auxCustom.listPress[0];
                                }
                                if (auxCustom.listTemp.Count > 0)
                                {
                                    auxTemp = auxCustom.listTemp[0];
                                }
                            }
                            else
                            {
                                // Only the low 16 bits of CCap are kept and read as signed, so a
                                // raw 0xFFFF gives -1; pressure keeps the low 32 bits of CEng.
                                auxTemp = (short)((ulong)(long)chl.ListAuxChl[0].CCap & 0xFFFF);
                                auxPressure = (int)((ulong)(long)chl.ListAuxChl[0].CEng & 0xFFFFFFFFu);
                            }
                        }
                        stepResult.Temp = (decimal)SystemUnit.ToDisplayValue(auxTemp, (UnitIndex)113);
                        stepResult.Pressure = (int)SystemUnit.ToDisplayValue((float)auxPressure, (UnitIndex)130);
                        chlresult.StepResult.Add(stepResult);
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Maps the local step type numbers onto the service's StepType values; any type not listed
        /// maps to 0, the same as type 0.
        /// </summary>
        private Bramedor.BTS.Service.StepType fnStepType_BTS_TO_WXA123(Common.StepType.type stepType)
        {
            Bramedor.BTS.Service.StepType result = (Bramedor.BTS.Service.StepType)0;
            switch (stepType)
            {
                case (Common.StepType.type)0:
                    result = (Bramedor.BTS.Service.StepType)0;
                    break;
                case (Common.StepType.type)4:
                    result = (Bramedor.BTS.Service.StepType)1;
                    break;
                case (Common.StepType.type)22:
                    result = (Bramedor.BTS.Service.StepType)2;
                    break;
                case (Common.StepType.type)1:
                    result = (Bramedor.BTS.Service.StepType)100;
                    break;
                case (Common.StepType.type)2:
                    result = (Bramedor.BTS.Service.StepType)101;
                    break;
                case (Common.StepType.type)3:
                    result = (Bramedor.BTS.Service.StepType)102;
                    break;
                case (Common.StepType.type)19:
                    result = (Bramedor.BTS.Service.StepType)103;
                    break;
                case (Common.StepType.type)7:
                    result = (Bramedor.BTS.Service.StepType)104;
                    break;
                case (Common.StepType.type)20:
                    result = (Bramedor.BTS.Service.StepType)105;
                    break;
                case (Common.StepType.type)9:
                    result = (Bramedor.BTS.Service.StepType)106;
                    break;
                case (Common.StepType.type)8:
                    result = (Bramedor.BTS.Service.StepType)107;
                    break;
                case (Common.StepType.type)11:
                    result = (Bramedor.BTS.Service.StepType)108;
                    break;
                case (Common.StepType.type)10:
                    result = (Bramedor.BTS.Service.StepType)109;
                    break;
            }
            return result;
        }
    }
}
