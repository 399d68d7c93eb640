/*
 * Grades every configured channel of a fixture after a test run and exports that fixture's
 * per-step data to CSV. The three grading methods follow the same path. Each fetches the channel
 * config and clears fix.ListTestResult. Unstarted channels get a default result. For each started
 * channel, GetEcahStepData reads the step summary into a dictionary from step ID to
 * "type_endVolt_cap". The configured checks then run in a fixed order until the first NG, and one
 * FormationResult is appended. ExportStepData reads ListTestResult, so a grading method must run
 * first; it then re-reads each channel's NDC file, builds LW112AllStepData rows and passes them to
 * SaveToCsv. GetAddCap keeps a running capacity through ref parameters in both reading passes.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AutoLine;
using NPOI.SS.Formula.Functions;
using static Common.SystemUnit;
using Common.Nda;
using BatMes;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Grades each channel with the step-count, capacity-grade, voltage-grade and end-voltage
        /// checks, in that order. Each check runs only while bAllOK is still true, so the first
        /// failing check decides TestResult. dicEndVol receives one entry per channel that reaches
        /// the end-voltage check. Because Dictionary.Add throws on an existing key, the caller's
        /// dictionary must not already hold these channel indexes.
        /// </summary>
        private void GetJudgeResult(FixtureStatus fix, ref Dictionary<int, double> dicEndVol) {
            // FixtureID is 1-based while the config list is looked up 0-based, so fixture 1 reads
            // entry 0. A null list returns before the Clear below, which leaves results from an
            // earlier run in place.
            List<FixtureConfig> lstConfigData = GetlistFixtureConfig(fix.FixtureID - 1);
            if (lstConfigData == null)
            {
                return;
            }

            // Results from an earlier grading are dropped.
            fix.ListTestResult.Clear();
            foreach (FixtureConfig FCitem in lstConfigData)
            {
                var data = new FormationResult();
                // A false return marks a channel that was not started. Such a channel skips every
                // check below. The result key used here must exist in DicJudgResults, otherwise
                // the indexer throws.
                if (!EliminationNoStartChl(fix, FCitem))
                {
                    data.strBarcode = GetInactiveBarcode(fix, FCitem.ChlID);
                    data.ChlNo = FCitem.Index + 1;
                    data.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.OkNoStartCh];//无条码未启动的默认自动判为OK
                    fix.ListTestResult.Add(data);
                    continue;
                }
                // When no channel is found, nothing is appended for this config entry, so
                // ListTestResult can end up shorter than the config list.
                Common.Channel lostChl = LookForChl(fix.FixtureID, FCitem);
                if (lostChl != null)
                {
                    string stICell = string.Empty;
                    uint TestId = GetTestID(fix, FCitem);
                    // stICell receives the cell barcode. On failure only this channel is skipped,
                    // with no result entry, and fix.Errorr keeps the last such message.
                    if (!GetBatteryCellFinish(fix.FixtureID, FCitem, TestId, ref stICell))
                    {
                        fix.Errorr = string.Format("通道{0}数据不存在", FCitem.Remark);
                        LogFile.LogErr(fix.Errorr);
                        continue;
                    }
                    Dictionary<string, string> dicBarStepData = new Dictionary<string, string>();
                    // Unlike the per-channel skips above, a failure here ends grading for the
                    // whole fixture. Results already appended stay in the list, and later channels
                    // get none.
                    if (!GetEcahStepData(fix, FCitem, out dicBarStepData))
                    {
                        LogFile.LogErr("BTS自动判断结果，获取电池工步数据时，失败！");
                        return;
                    }
                    if (_sysConfig.sysSet.HideCtrlStepID)//隐藏控制工步
                    {
                        // This filtering happens before the step count is taken below, so the
                        // count reflects the dictionary after control steps are removed.
                        EliminationControlStep(ref dicBarStepData);
                    }
                    data.ChlNo = FCitem.Index + 1;
                    data.strBarcode = stICell;

                    string checkResult = string.Empty;
                    bool bAllOK = true;
                    //-工步个数判断， 总工步数不在判断范围时，则为“NG”
                    if (_config.BTSjudg.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNG.type.StepCount)             //工步个数
                        && _config.DicJudgResults.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_StepCount))//工步个数NG
                    {
                        checkResult = string.Empty;
                        // The configured value is compared as text with the dictionary count, so
                        // it must be an exact number. For example, "12" passes only with exactly
                        // 12 entries, while a value such as "10-14" always gives NG.
                        string strRangeOfStepCount = _config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.StepCount][0];
                        int iCount = dicBarStepData.Count;
                        if (iCount.ToString() != strRangeOfStepCount)
                        {
                            checkResult = "NG";
                        }
                        else
                        {
                            checkResult = "OK";
                        }
                        if ("NG" == checkResult)
                        {
                            data.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_StepCount];
                            bAllOK = false;
                        }
                    }

                    // dCap and temp are passed by ref to the grade checks but are not read again
                    // in this method.
                    double dCap = 0;
                    int temp = 0;
                    bool haveValue = false;

                    // The capacity-grade check is enabled when any type in AllCapGrade has a
                    // BTSjudg entry. The loop stops at the first one it finds.
                    foreach (Common.BTSJudgOKNG.BTSJudgOKNG.type judgeType in Common.BTSJudgOKNG.BTSJudgOKNG.AllCapGrade)
                    {
                        if (_config.BTSjudg.ContainsKey(judgeType))
                        {
                            haveValue = true;
                            break;
                        }
                    }

                    if (bAllOK && haveValue
                        && _config.DicJudgResults.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_CapGrade))//电池容量等级
                    {
                        if (!JudgeCapGradeResultLw112(dicBarStepData, ref temp, ref dCap))
                        {
                            bAllOK = false;
                            data.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_CapGrade];
                        }
                    }

                    //-动态电压等级判断
                    double dVolt = 0;
                    // Both values are reset so that the voltage-grade search does not inherit the
                    // state left by the capacity-grade check.
                    temp = 0;
                    haveValue = false;
                    foreach (Common.BTSJudgOKNG.BTSJudgOKNG.type judgeType in Common.BTSJudgOKNG.BTSJudgOKNG.AllVoltGrade)
                    {
                        if (_config.BTSjudg.ContainsKey(judgeType))
                        {
                            haveValue = true;
                            break;
                        }
                    }
                    if (bAllOK && haveValue
                        && _config.DicJudgResults.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_VoltGrade))//电池动态电压
                    {
                        if (!JudgeVoltGradeResult(dicBarStepData, ref temp, ref dVolt))
                        {
                            bAllOK = false;
                            data.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_VoltGrade];
                        }
                    }

                    double dEndVolt = 0;
                    //判断截止电压
                    if (bAllOK && _config.BTSjudg.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNG.type.EndVolt)   //截止电压
                        && _config.DicJudgResults.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_VoltGrade))
                    {
                        checkResult = string.Empty;
                        string strStandVoltValueMinVoltRange = _config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.EndVolt][0];
                        string strStandVoltValueMaxVoltRange = _config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.EndVolt][1];
                        string strStandVoltStep = _config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.EndVolt][2];
                        dEndVolt = 0;
                        if (dicBarStepData.ContainsKey(strStandVoltStep))
                        {
                            // Index 1 matches the end-voltage position in the "type_endVolt_cap"
                            // string that GetEcahStepData builds for each step.
                            dEndVolt = Convert.ToDouble(GetStepDataValue(dicBarStepData[strStandVoltStep], 1));
                            // Both bounds are inclusive. With min 3.0 and max 4.2, an end voltage
                            // of 4.2 is OK and 4.21 is NG.
                            if (dEndVolt < Convert.ToDouble(strStandVoltValueMinVoltRange)
                                || dEndVolt > Convert.ToDouble(strStandVoltValueMaxVoltRange))
                            {
                                checkResult = "NG";
                            }
                            else
                            {
                                checkResult = "OK";
                            }
                            dicEndVol.Add(FCitem.Index, dEndVolt);
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("截止电压-指定工步:{0}，不存在", strStandVoltStep));
                            checkResult = "NG";
                            // A missing step is recorded as 0 in dicEndVol and graded NG, so every
                            // channel that reaches this check gets an entry.
                            dicEndVol.Add(FCitem.Index, 0);
                        }
                        if ("NG" == checkResult)
                        {
                            data.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_VoltGrade];
                            bAllOK = false;
                        }
                    }
                    // On success Ok_Ok replaces any earlier value. On failure TestResult already
                    // holds the code of the first failing check, and checkResult is not read
                    // afterwards.
                    if (bAllOK)
                    {
                        checkResult = "OK";
                        data.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.Ok_Ok];
                    }
                    else
                    {
                        checkResult = "NG";
                    }
                    fix.ListTestResult.Add(data);
                }
            }
        }

        //LW112项目自动判断
        private void GetFromJudgeResultMELVOFEN112(FixtureStatus fix)
        {
            // Follows the same per-channel flow as GetJudgeResult, with a different check set:
            // exact step count, then JudgeEndCap with the VoltCV rule, then JudgeEndVolt with the
            // EndDCur rule. Unstarted channels get OkNoStartCh_112, and no end voltages are
            // collected.
            List<FixtureConfig> lstConfigData = GetlistFixtureConfig(fix.FixtureID - 1);
            if (lstConfigData == null)
            {
                return;
            }

            fix.ListTestResult.Clear();
            foreach (FixtureConfig FCitem in lstConfigData)
            {
                var data = new FormationResult();
                if (!EliminationNoStartChl(fix, FCitem))
                {
                    data.strBarcode = GetInactiveBarcode(fix, FCitem.ChlID);
                    data.ChlNo = FCitem.Index + 1;
                    // OkNoStartCh_112 must be present in DicJudgResults; unlike the checks below,
                    // this lookup is not guarded by ContainsKey.
                    data.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.OkNoStartCh_112];//无条码未启动的默认自动判为OK
                    fix.ListTestResult.Add(data);
                    continue;
                }
                Common.Channel lostChl = LookForChl(fix.FixtureID, FCitem);
                if (lostChl != null)
                {
                    string stICell = string.Empty;
                    uint TestId = GetTestID(fix, FCitem);
                    if (!GetBatteryCellFinish(fix.FixtureID, FCitem, TestId, ref stICell))
                    {
                        fix.Errorr = string.Format("通道{0}数据不存在", FCitem.Remark);
                        LogFile.LogErr(fix.Errorr);
                        continue;
                    }
                    Dictionary<string, string> dicBarStepData = new Dictionary<string, string>();
                    if (!GetEcahStepData(fix, FCitem, out dicBarStepData))
                    {
                        LogFile.LogErr("BTS自动判断结果，获取电池工步数据时，失败！");
                        return;
                    }
                    if (_sysConfig.sysSet.HideCtrlStepID)//隐藏控制工步
                    {
                        EliminationControlStep(ref dicBarStepData);
                    }
                    data.ChlNo = FCitem.Index + 1;
                    data.strBarcode = stICell;
                    string checkResult = string.Empty;
                    bool bAllOK = true;
                    if ((_config.BTSjudg.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNG.type.StepCount))  //工步个数
                        && _config.DicJudgResults.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_StepCount))//工步个数NG
                    {
                        checkResult = string.Empty;
                        string strRangeOfStepCount = _config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.StepCount][0];
                        int iCount = dicBarStepData.Count;
                        if (iCount.ToString() != strRangeOfStepCount)
                        {
                            checkResult = "NG";
                        }
                        else
                        {
                            checkResult = "OK";
                        }
                        if ("NG" == checkResult)
                        {
                            data.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_StepCount];
                            bAllOK = false;
                        }
                    }

                    // The && chain short-circuits. JudgeEndCap is called only when earlier checks
                    // passed and both config keys exist, so an unconfigured rule is never
                    // evaluated.
                    if (bAllOK && _config.DicJudgResults.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_StandVoltValue)   //截止电压NG
                        && _config.BTSjudg.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNG.type.VoltCV)//CV静置时间	
                        && !JudgeEndCap(Common.BTSJudgOKNG.BTSJudgOKNG.type.VoltCV, dicBarStepData))		//截止电压NG
                    {
                        bAllOK = false;
                        data.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_StandVoltValue];
                    }

                    //判断末次电流范围
                    if (bAllOK && _config.DicJudgResults.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_EndDCur)   //末次电流范围NG
                        && _config.BTSjudg.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNG.type.EndDCur)//末次电流范围
                        && !JudgeEndVolt(Common.BTSJudgOKNG.BTSJudgOKNG.type.EndDCur, dicBarStepData))
                    {
                        bAllOK = false;
                        data.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_EndDCur];
                    }


                    if (bAllOK)
                    {
                        checkResult = "OK";
                        data.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.Ok_Ok];
                    }
                    else
                    {
                        checkResult = "NG";
                    }
                    fix.ListTestResult.Add(data);
                }
            }
        }


        //LW112项目自动判断
        private void GetCapJudgeResultMELVOFEN112(FixtureStatus fix)
        {
            // Same flow as the other grading methods, but it uses the _2014 result codes. Its
            // checks are an exact step count from ChargeStepCount, then JudgeEndCap with
            // ChargeEndDCur, then JudgeEndVolt with ChargeEndVolt. Unstarted channels get
            // OkNoStartCh_2014.
            List<FixtureConfig> lstConfigData = GetlistFixtureConfig(fix.FixtureID - 1);
            if (lstConfigData == null)
            {
                return;
            }

            fix.ListTestResult.Clear();
            foreach (FixtureConfig FCitem in lstConfigData)
            {
                var data = new FormationResult();
                if (!EliminationNoStartChl(fix, FCitem))
                {
                    data.strBarcode = GetInactiveBarcode(fix, FCitem.ChlID);
                    data.ChlNo = FCitem.Index + 1;
                    data.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.OkNoStartCh_2014];//无条码未启动的默认自动判为OK
                    fix.ListTestResult.Add(data);
                    continue;
                }
                Common.Channel lostChl = LookForChl(fix.FixtureID, FCitem);
                if (lostChl != null)
                {
                    string stICell = string.Empty;
                    uint TestId = GetTestID(fix, FCitem);
                    if (!GetBatteryCellFinish(fix.FixtureID, FCitem, TestId, ref stICell))
                    {
                        fix.Errorr = string.Format("通道{0}数据不存在", FCitem.Remark);
                        LogFile.LogErr(fix.Errorr);
                        continue;
                    }
                    Dictionary<string, string> dicBarStepData = new Dictionary<string, string>();
                    if (!GetEcahStepData(fix, FCitem, out dicBarStepData))
                    {
                        LogFile.LogErr("BTS自动判断结果，获取电池工步数据时，失败！");
                        return;
                    }
                    if (_sysConfig.sysSet.HideCtrlStepID)//隐藏控制工步
                    {
                        EliminationControlStep(ref dicBarStepData);
                    }
                    data.ChlNo = FCitem.Index + 1;
                    data.strBarcode = stICell;
                    string checkResult = string.Empty;
                    bool bAllOK = true;
              
                    if ((_config.BTSjudg.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNG.type.ChargeStepCount))  //工步个数
                        && _config.DicJudgResults.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_StepCount_2014))//工步个数NG
                    {
                        checkResult = string.Empty;
                        // The count compared here covers every entry in the dictionary, not only
                        // charge steps.
                        string strRangeOfStepCount = _config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.ChargeStepCount][0];
                        int iCount = dicBarStepData.Count;
                        if (iCount.ToString() != strRangeOfStepCount)
                        {
                            checkResult = "NG";
                        }
                        else
                        {
                            checkResult = "OK";
                        }
                        if ("NG" == checkResult)
                        {
                            data.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_StepCount_2014];
                            bAllOK = false;
                        }
                    }


                    // The end-current warning is judged by its own rule (ChargeEndDCur).
                    if (bAllOK && _config.DicJudgResults.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_EndDCur_2014)   //末次电流预警NG
                        && _config.BTSjudg.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNG.type.ChargeEndDCur)			//末次电流预警
                        && !JudgeEndCap(Common.BTSJudgOKNG.BTSJudgOKNG.type.ChargeEndDCur, dicBarStepData))
                    {
                        bAllOK = false;
                        data.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_EndDCur_2014];
                    }

                    //判断末次电压预警
                    if (bAllOK && _config.DicJudgResults.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_StandVoltValue_2014)   //末次电压预警NG
                        && _config.BTSjudg.ContainsKey(Common.BTSJudgOKNG.BTSJudgOKNG.type.ChargeEndVolt)	//末次电压预警
                        && !JudgeEndVolt(Common.BTSJudgOKNG.BTSJudgOKNG.type.ChargeEndVolt, dicBarStepData))		//末次电压预警NG
                    {
                        bAllOK = false;
                        data.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_StandVoltValue_2014];
                    }

                    if (bAllOK)
                    {
                        checkResult = "OK";
                        data.TestResult = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.Ok_Ok];
                    }
                    else
                    {
                        checkResult = "NG";
                    }
                    fix.ListTestResult.Add(data);
                }
            }
        }

        /// <summary>
        /// Builds the step dictionary for one channel from its main NDC file. The out parameter is
        /// assigned before the try block, so callers get an empty dictionary on any failure.
        /// Failures on the path, on opening the file, or from an exception are reported and return
        /// false.
        /// </summary>
        private bool GetEcahStepData(FixtureStatus fix, FixtureConfig chlItem, out Dictionary<string, string> dicBarStepData)
        {
            dicBarStepData = new Dictionary<string, string>();
            Common.Ndc.NdcFile ndcFile = new Common.Ndc.NdcFile();
            try
            {
                // A path cached in DicMainNdcPath for this channel index is preferred. Otherwise
                // the path is resolved from the channel's test ID through GetNDCFilePath.
                if (fix.DicMainNdcPath.ContainsKey(chlItem.Index))
                {
                    ndcFile.FilePathMain = fix.DicMainNdcPath[chlItem.Index];
                }
                else
                {
                    // When the channel cannot be found, no path is assigned here, and the
                    // whitespace check below decides whether reading can go on.
                    Channel c = LookForChl(fix.FixtureID, chlItem);
                    if (c != null)
                    {
                        uint id1 = GetTestID(fix, chlItem);

                        string strMainNDCFilePath = "";
                        string strAuxNDCFilePath = "";
                        if (!GetNDCFilePath(c, id1, ref strMainNDCFilePath, ref strAuxNDCFilePath))
                        {
                            fix.Errorr = string.Format("通道{0},获取NDC路径失败", c.ToString());
                            SendTip(fix.FixtureID, Common.Log.Leaver.LEVEL_ERR, fix.Errorr);
                            return false;
                        }
                        ndcFile.FilePathMain = strMainNDCFilePath;
                    }
                }
                if (string.IsNullOrWhiteSpace(ndcFile.FilePathMain))
                {
                    fix.Errorr = "获取电池结果前，请先导出数据";
                    SendTip(fix.FixtureID, Common.Log.Leaver.LEVEL_ERR, fix.Errorr);
                    return false;
                }
                if (!ndcFile.OpenFile(true))
                {
                    fix.Errorr = string.Format("BTS自动判断结果，获取电池工步数据时,通道{0}打开ndc数据失败", chlItem.Remark);
                    SendTip(fix.FixtureID, Common.Log.Leaver.LEVEL_ERR, fix.Errorr);
                    LogFile.LogErr(fix.Errorr);
                    return false;
                }
                // The reader is positioned with Seek before the statistics pass. ExportStepData
                // makes the same call before its own pass.
                ndcFile.Seek(0, 1, 0, 0);

                Common.Ndc.NdcFile.CycleStatisticsCnd cond = new Common.Ndc.NdcFile.CycleStatisticsCnd();
                // Loop-end cycle mode is used here, while ExportStepData uses EStd.
                // Constant-current, discharge and rest steps are included; auxiliary data is not.
                cond.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.ELoopEnd;
                cond.CCStep = true;
                cond.DCStep = true;
                cond.RestStep = true;
                cond.Aux = false;
                // This state is created once per channel and threaded through GetAddCap, so
                // capacity can accumulate across consecutive steps of the same kind within this
                // channel only.
                double lastStepCapValue = 0;
                ChargeType lastCapChargeType = ChargeType.eUndef;
                foreach (Common.Nda.Curve.CycleParam cyc in ndcFile.CycleStatisticsEx(cond))
                {
                    foreach (var stepItem in cyc.ListStep)
                    {
                        var stepType = stepItem.StepTypee;
                        string keyStepID = stepItem.StepID.ToString();
                        double dEndVoltDisplay = Common.SystemUnit.ToDisplayValue(stepItem.EndVolt, Common.Unit.UnitIndex.EBTSUVolt);
                        double AddCap = GetAddCap(stepItem.StepTypee, ref lastCapChargeType, ref lastStepCapValue, stepItem.Cap, _config.IsAddCap);
                        // The indexer overwrites rather than adds. If a step ID appears in several
                        // cycles, the last occurrence wins, and the count used by the step-count
                        // checks equals the number of distinct step IDs.
                        dicBarStepData[keyStepID] = string.Format("{0}_{1}_{2}",
                            Common.StepType.Text(stepType),
                            dEndVoltDisplay.ToString(),
                            AddCap.ToString());
                    }
                }
                return true;
            }
            catch (Exception ee)
            {
                LogFile.LogErr("GetEcahStepData()" + ee.ToString());
                return false;
            }
        }

        /// <summary>
        /// Checks a capacity against the BTSjudg entry for judgType, which holds min, max, step ID
        /// and an accumulate flag. A missing step, an out-of-range value or an unknown flag sets
        /// strResult to "NG" and returns false. Otherwise it sets "OK" and returns true.
        /// </summary>
        private bool JudgeFormCapResult(
            Common.BTSJudgOKNG.BTSJudgOKNG.type judgType,
            Dictionary<string, string> dicBarStepData,
            ref string strResult)
        {
            string strMinVal = _config.BTSjudg[judgType][0];
            string strMaxVal = _config.BTSjudg[judgType][1];
            string strJudgStep = _config.BTSjudg[judgType][2];
            string strJudgStepIsAdd = _config.BTSjudg[judgType][3];
            if (!dicBarStepData.ContainsKey(strJudgStep))
            {
                LogFile.LogErr(string.Format("{0}--指定工步:{1}，不存在",
                    Common.BTSJudgOKNG.BTSJudgOKNG.Text(judgType),
                    strJudgStep));
                strResult = "NG";
                return false;
            }
            Common.StepType.type workStepType = Common.StepType.GetStepType(GetStepDataValue(dicBarStepData[strJudgStep], 0));
            // An empty flag is treated as "否", meaning the step's own capacity is judged without
            // accumulation.
            if (string.IsNullOrWhiteSpace(strJudgStepIsAdd))
            {
                strJudgStepIsAdd = "否";
            }
            if (strJudgStepIsAdd == "否")
            {
                double Value = Convert.ToDouble(GetStepDataValue(dicBarStepData[strJudgStep], 2));
                if (Value < Convert.ToDouble(strMinVal) || Value > Convert.ToDouble(strMaxVal))
                {
                    strResult = "NG";
                    return false;
                }
            }
            else if (strJudgStepIsAdd == "是")
            {
                // With "是", the walk goes backward from the configured step to step 1. For VoltCV
                // it sums charge capacities and stops at the first discharge step; for other types
                // it sums discharge capacities and stops at the first charge step. For example,
                // VoltCV on step 4, with step 3 CC 1.2 and step 4 CV 0.3, gives 1.5. Every step ID
                // walked must exist as a key.
                int stepID = int.Parse(strJudgStep);
                double Values = 0;
                for (int i = stepID; i > 0; i--)
                {
                    var judgStepType = Common.StepType.GetStepType(GetStepDataValue(dicBarStepData[i.ToString()], 0));
                    if (judgType == Common.BTSJudgOKNG.BTSJudgOKNG.type.VoltCV)
                    {
                        if (Common.StepType.IsDisCharge(judgStepType))
                        {
                            break;
                        }
                        if (Common.StepType.IsCharge(judgStepType))
                        {
                            double value = Convert.ToDouble(GetStepDataValue(dicBarStepData[i.ToString()], 2));
                            Values += value;
                        }
                    }
                    else
                    {
                        if (Common.StepType.IsCharge(judgStepType))
                        {
                            break;
                        }
                        if (Common.StepType.IsDisCharge(judgStepType))
                        {
                            double value = Convert.ToDouble(GetStepDataValue(dicBarStepData[i.ToString()], 2));
                            Values += value;
                        }
                    }
                }
                // The same inclusive bounds apply as in the single-step case, now applied to the
                // summed value.
                if (Values < Convert.ToDouble(strMinVal) || Values > Convert.ToDouble(strMaxVal))
                {
                    strResult = "NG";
                    return false;
                }
            }
            else
            {
                LogFile.LogErr(string.Format("截止充电容量-是否累加：{0}；类型不符合", strJudgStepIsAdd));
                strResult = "NG";
                return false;
            }

            strResult = "OK";
            return true;
        }
        /// <summary>
        /// Holds one exported CSV row for one step of one channel. Every field except Step is a
        /// string that is already formatted for output.
        /// </summary>
        class LW112AllStepData
        {
            public string chlID;
            public int Step;
            public string status;
            public string MI;
            public string barCode;
            public string StartATime;
            public string OpenVolt;
            public string EndVolt;
            public string EndCurrent;
            public string DTime;
            public string Cap;
            public string Energy;
            public string AverageVoltage;
            public string MedianVoltage;
            public string CCap;
            public string CCCapacity;
            public string Result;
            public string Temp;
            public string Pressure;
        };
        //导出工步数据
        private bool ExportStepData(FixtureStatus fix)
        {
            // A single NdcFile instance is reused for every channel, with FilePathMain reassigned
            // on each pass.
            Common.Ndc.NdcFile ndcFile = new Common.Ndc.NdcFile();
            List<LW112AllStepData> listData = new List<LW112AllStepData>();
            Common.Step stepinfo = null;
            try
            {
                bool isRun = true;
                List<FixtureConfig> lstConfigData = GetlistFixtureConfig(fix.FixtureID - 1);
                string Barcode = string.Empty;
                // time ends up as the start time of the last exported step across all channels. It
                // is passed to both SaveToCsv and NGBarcodeBackUp, and it stays at the default
                // DateTime value if no row is built.
                DateTime time = new DateTime();
                if (lstConfigData == null)
                {
                    return false;
                }
                foreach (FixtureConfig FCitem in lstConfigData)
                {
                    if (!EliminationNoStartChl(fix, FCitem))
                    {
                        continue;
                    }
                    // The result is looked up by channel number, because the list can be shorter
                    // than the config. A channel without a result is not exported.
                    int resultIndex = fix.ListTestResult.FindIndex(r => r.ChlNo == FCitem.Index + 1);
                    if (resultIndex < 0)
                    {
                        continue;
                    }
                    Barcode = fix.ListTestResult[resultIndex].strBarcode;
                    if (fix.DicMainNdcPath.ContainsKey(FCitem.Index))
                    {
                        ndcFile.FilePathMain = fix.DicMainNdcPath[FCitem.Index];
                    }
                    else
                    {
                        Channel c = LookForChl(fix.FixtureID, FCitem);
                        if (c != null)
                        {
                            uint id1 = GetTestID(fix, FCitem);

                            string strMainNDCFilePath = "";
                            string strAuxNDCFilePath = "";
                            if (!GetNDCFilePath(c, id1, ref strMainNDCFilePath, ref strAuxNDCFilePath))
                            {
                                fix.Errorr = string.Format("通道{0},获取NDC路径失败", c.ToString());
                                SendTip(fix.FixtureID, Common.Log.Leaver.LEVEL_ERR, fix.Errorr);
                                return false;
                            }
                            ndcFile.FilePathMain = strMainNDCFilePath;
                        }
                    }

                    if (string.IsNullOrWhiteSpace(ndcFile.FilePathMain))
                    {
                        fix.Errorr = "获取电池结果前，请先导出数据";
                        SendTip(fix.FixtureID, Common.Log.Leaver.LEVEL_ERR, fix.Errorr);
                        return false;
                    }
                    if (!ndcFile.OpenFile(true))
                    {
                        fix.Errorr = string.Format("BTS自动判断结果，获取电池工步数据时,通道{0}打开ndc数据失败", FCitem.Remark);
                        SendTip(fix.FixtureID, Common.Log.Leaver.LEVEL_ERR, fix.Errorr);
                        LogFile.LogErr(fix.Errorr);
                        return false;
                    }
                    // The step plan is taken from the first channel that gets this far. SaveToCsv
                    // uses it to order and filter the rows of all channels.
                    if (isRun)
                    {
                        stepinfo = GetStepInfo(LookForChl(fix.FixtureID, FCitem));
                        isRun = false;
                    }
                    List<TempPress> listTP = new List<TempPress>();
                    // GetTempPress moves the reader through every record, which is why the Seek
                    // below comes after it.
                    GetTempPress(fix, ndcFile, ref listTP);

                    ndcFile.Seek(0, 1, 0, 0);
                    Common.Ndc.NdcFile.CycleStatisticsCnd cond = new Common.Ndc.NdcFile.CycleStatisticsCnd();
                    cond.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.EStd;
                    cond.CCStep = true;
                    cond.DCStep = true;
                    cond.RestStep = true;
                    cond.Aux = false;

                    var cyclist = ndcFile.CycleStatisticsEx(cond);
                    double lastStepCapValue = 0;
                    ChargeType lastCapChargeType = ChargeType.eUndef;
                    // MultiCurrentRest steps produce no row. Each one shifts later step numbers
                    // down by one: StepID 3 after one such step is exported as step 2. SaveToCsv
                    // matches these renumbered values against the plan's StepIDs.
                    int CVstepCount = 0;
                    foreach (Common.Nda.Curve.CycleParam cyc in cyclist)
                    {
                        foreach (var stepItem in cyc.ListStep)
                        {
                            if (stepItem.StepTypee == Common.StepType.type.MultiCurrentRest)
                            {
                                CVstepCount++;
                            }
                            else
                            {
                                LW112AllStepData data = new LW112AllStepData();
                                data.chlID = (FCitem.Index + 1).ToString();
                                data.Step = (int)stepItem.StepID - CVstepCount;
                                data.status = GetStepType(stepItem.StepTypee);
                                // MI is the first three characters of the barcode. A shorter
                                // barcode makes Substring throw, and the outer catch turns that
                                // into a false return.
                                data.MI = Barcode.Substring(0, 3);
                                data.barCode = Barcode;
                                data.StartATime = stepItem.StartATime.ToString("yyyy/MM/dd HH:mm:ss");
                                data.OpenVolt = SystemUnit.ToDisplayValue(stepItem.StartVolt, Common.Unit.UnitIndex.EBTSUVolt).ToString("f4");
                                data.EndVolt = SystemUnit.ToDisplayValue(stepItem.EndVolt, Common.Unit.UnitIndex.EBTSUVolt).ToString("f4");
                                data.EndCurrent = SystemUnit.ToDisplayValue(stepItem.EndCurr, Common.Unit.UnitIndex.EBTSUCurrent).ToString("f4");
                                // TestTime in milliseconds is divided by 60000 to give minutes, so
                                // 90000 ms becomes "1.5000".
                                data.DTime = (SystemUnit.ToDisplayValue(stepItem.TestTime, Common.Unit.UnitIndex.EBTSUTimeMS) / 60000d).ToString("f4");
                                data.Cap = GetAddCap(stepItem.StepTypee, ref lastCapChargeType, ref lastStepCapValue, stepItem.Cap, _config.IsAddCap).ToString("f4");
                                data.Energy = SystemUnit.ToDisplayValue(stepItem.Eng, Common.Unit.UnitIndex.EBTSUEnergy).ToString("f4");  //当前工步能量
                                // This is double division, so a VoltDataCount of zero produces
                                // infinity or NaN text rather than an exception.
                                data.AverageVoltage = (SystemUnit.ToDisplayValue(stepItem.TotalVolt, Common.Unit.UnitIndex.EBTSUVolt) / stepItem.VoltDataCount).ToString("f4");
                                data.MedianVoltage = SystemUnit.ToDisplayValue(stepItem.GetMidVolt(ndcFile), Common.Unit.UnitIndex.EBTSUVolt).ToString("f4");

                                if (Common.StepType.IsCharge(stepItem.StepTypee))
                                {
                                    data.CCap = SystemUnit.ToDisplayValue(stepItem.CCap, Common.Unit.UnitIndex.EBTSUCap).ToString("f4");
                                }
                                else
                                {
                                    data.CCap = "0";
                                }

                                //CCCapacity
                                if (stepItem.StepTypee == Common.StepType.type.CC || stepItem.StepTypee == Common.StepType.type.CCCV)
                                {
                                    data.CCCapacity = SystemUnit.ToDisplayValue(stepItem.Cap, Common.Unit.UnitIndex.EBTSUCap).ToString("f4");
                                }
                                else
                                {
                                    data.CCCapacity = "0";
                                }

                                // Every row of a channel carries the same verdict. It is OK only
                                // when the channel's TestResult equals the Ok_Ok value, and NG for
                                // any failure code.
                                if (fix.ListTestResult[resultIndex].TestResult == _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.Ok_Ok])
                                {
                                    data.Result = "OK";
                                }
                                else
                                {
                                    data.Result = "NG";
                                }
                                //温度压力
                                data.Temp = double.Parse(CalculatedEnd(listTP, stepItem, TestTempPress.Temp)).ToString();
                                data.Pressure = double.Parse(CalculatedEnd(listTP, stepItem, TestTempPress.Press)).ToString();

                                listData.Add(data);

                                time = stepItem.StartATime;
                            }
                        }
                    }
                }
                SaveToCsv(fix, listData, time, stepinfo);
                NGBarcodeBackUp(fix, time);
                return true;
            }
            catch (System.Exception eee)
            {
                LogFile.LogErr("ExportStepData()" + eee.ToString());
                return false;
            }
        }

        /// <summary>
        /// With bAdd, consecutive charge steps or consecutive discharge steps accumulate capacity,
        /// and switching between charge and discharge resets the running value to zero. Other steps
        /// report their own capacity and leave the state unchanged. For example, charge 1.0, rest
        /// 0.0, charge 0.5 gives 1.0, 0.0 and 1.5. Without bAdd, each step's own display capacity
        /// is returned.
        /// </summary>
        public double GetAddCap(Common.StepType.type stepType, ref ChargeType lastCapChargeType, ref double lastStepCapValue,
            double stepValue, bool bAdd = true)
        {
            //按相充电累加，否则按照工步累加
            double CapValue = 0;
            if (bAdd)
            {
                if (Common.StepType.IsCharge(stepType))
                {
                    if (ChargeType.eCharge != lastCapChargeType)
                    {
                        lastCapChargeType = ChargeType.eCharge;
                        lastStepCapValue = 0;
                    }
                    CapValue = lastStepCapValue + SystemUnit.ToDisplayValue(stepValue, Common.Unit.UnitIndex.EBTSUCap);
                    lastStepCapValue = CapValue;
                }
                else if (Common.StepType.IsDisCharge(stepType))
                {
                    if (ChargeType.eDisCharge != lastCapChargeType)
                    {
                        lastCapChargeType = ChargeType.eDisCharge;
                        lastStepCapValue = 0;
                    }
                    CapValue = lastStepCapValue + SystemUnit.ToDisplayValue(stepValue, Common.Unit.UnitIndex.EBTSUCap);
                    lastStepCapValue = CapValue;
                }
                else
                {
                    CapValue = SystemUnit.ToDisplayValue(stepValue, Common.Unit.UnitIndex.EBTSUCap);
                }
            }
            else
            {//按工步累加
                CapValue = SystemUnit.ToDisplayValue(stepValue, Common.Unit.UnitIndex.EBTSUCap);
            }
            return CapValue;
        }

        //存数据到CSV表格
        private void SaveToCsv(FixtureStatus fix, List<LW112AllStepData> listData, DateTime dtStartTime, Common.Step stepinfo)
        {
            try
            {
                // The fixture must be a key in DicFixMapCellNew. Otherwise the indexer throws, and
                // the catch below reports the error through SendTip.
                string filePath = Createxwd112ExportFile(fix, dtStartTime, _config.DicFixMapCellNew[fix.FixtureID].ToString(), fix.FixtureID.ToString(), "", false);

                CsvStreamWriter push_item = new CsvStreamWriter();
                // The file is overwritten (append is false) and written in the platform default
                // encoding.
                StreamWriter fs = new StreamWriter(filePath, false, Encoding.Default);

                var titles = Common.SystemUnit.GetCsvTitle112IntegratedData();
                for (int i = 0; i < titles.Count; i++)
                {
                    // The CsvStreamWriter indexer is addressed as row, column starting at 1, so
                    // data rows begin at 2.
                    push_item[1, i + 1] = titles[i];
                }

                int index = 2;
                for (int j = 0; j < stepinfo.ListStep.Count; j++)
                {
                    foreach (var item in listData)
                    {
                        if (stepinfo.ListStep[j].StepID == item.Step)
                        {
                            int colume = 1;
                            push_item[index, colume++] = _config.DicFixMapCellNew[fix.FixtureID].ToString(); //机台编号
                            push_item[index, colume++] = fix.FixtureID.ToString();     //机种编号
                            push_item[index, colume++] = item.chlID;
                            push_item[index, colume++] = item.Step.ToString(); //工步号
                            push_item[index, colume++] = item.status; //工步类型
                            push_item[index, colume++] = item.MI; //MI
                            push_item[index, colume++] = item.barCode; //条码
                            push_item[index, colume++] = item.StartATime; //日期,测试时间
                            push_item[index, colume++] = fix.HaveMaterialTime; //班次
                            push_item[index, colume++] = item.OpenVolt; //开路电压
                            push_item[index, colume++] = item.EndVolt; //截止电压 
                            push_item[index, colume++] = item.EndCurrent; //截止电流 
                            push_item[index, colume++] = item.DTime; //工步时长
                            push_item[index, colume++] = item.Cap; //工步容量 
                            push_item[index, colume++] = item.Energy; //能量
                            push_item[index, colume++] = item.AverageVoltage;  //平均电压
                            push_item[index, colume++] = item.MedianVoltage;    //中值电压
                            push_item[index, colume++] = item.CCap;   //当前工步充电容量
                            // The constant and blank cells keep the following columns under their
                            // titles.
                            push_item[index, colume++] = "0%";   //工步SOC
                            push_item[index, colume++] = ""; //总充电容量
                            push_item[index, colume++] = ""; //总放电容量
                            push_item[index, colume++] = ""; //golden容量
                            push_item[index, colume++] = ""; //新增工步号(容)
                            push_item[index, colume++] = ""; //容量相对偏差(容)
                            push_item[index, colume++] = ""; //新增工步号(压)
                            push_item[index, colume++] = ""; //新增工步号(平)
                            push_item[index, colume++] = ""; //新增工步号(中)
                            push_item[index, colume++] = ""; //新增工步号(标)
                            push_item[index, colume++] = ""; //新增工步偏压
                            push_item[index, colume++] = "";
                            push_item[index, colume++] = item.CCCapacity;
                            push_item[index, colume++] = ""; //乘以系数K
                            push_item[index, colume++] = ""; //平均电压
                            push_item[index, colume++] = ""; //中值电压
                            push_item[index, colume++] = ""; //平均电流
                            push_item[index, colume++] = item.Result; //判断结果
                            push_item[index, colume++] = item.Pressure; //工步压力
                            push_item[index, colume++] = item.Temp; //工步温度
                            push_item[index, colume++] = _config.OperatorName;   //录入人员
                            index++;
                        }
                    }
                }

                push_item.Save(fs);
                fs.Close();
                push_item = new CsvStreamWriter();
                SendTip(fix.FixtureID, Common.Log.Leaver.LEVEL_INFO, Common.Resource.Resource.Byd8CH0Send10);
                // Exported is set only after a successful save. On an exception it keeps its
                // previous value.
                fix.Exported = true;
            }
            catch (Exception e)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.LEVEL_ERR, e.ToString());
            }
        }

        //获取温度压力
        private void GetTempPress(FixtureStatus fix, Common.Ndc.NdcFile ndc, ref List<TempPress> listTP)
        {
            for (uint i = 0; i < ndc.DataCount(0, 0, 0, 0); i++)
            {
                TempPress temp;
                temp = new TempPress();
                if (DeviceType >= Common.DevType.type.MC_1_32)
                {
                    ndc.Seek(0, i + 1, 0, 0);
                    // The cycle ID is stored plus one. CalculatedEnd compares it directly with
                    // StepParam.CycleID.
                    temp.cycID = (int)ndc.CycleID() + 1;
                    temp.StepID = (int)ndc.StepID();
                    ndc.Seek(1, i + 1, 0, 0);
                    if (ndc.IsOK() != true)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.LEVEL_ERR, Common.Resource.Resource.Export0Send25);
                        return;
                    }
                    temp.Temp = double.Parse(SysUnit.ToDisplayTempStr(ndc.Temp().ToString(), false));
                    // Pressure is read from the CCap field at the second seek position and divided
                    // by 10000.
                    temp.Press = long.Parse(ndc.CCap().ToString()) / 10000d;
                    listTP.Add(temp);
                }
            }
        }

        //计算末值
        public string CalculatedEnd(List<TempPress> listTP, Common.Nda.Curve.StepParam stepData, TestTempPress t)
        {
            string result = string.Empty;
            if (t == TestTempPress.Temp)
            {
                result = (from p in listTP
                          where p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex
                          select p.Temp).LastOrDefault().ToString("f4");
            }
            else if (t == TestTempPress.Press)
            {
                result = (from p in listTP
                          where p.cycID == stepData.CycleID && p.StepID == stepData.StepIndex
                          select p.Press).LastOrDefault().ToString("f4");
            }
            return result;
        }
    }
}
