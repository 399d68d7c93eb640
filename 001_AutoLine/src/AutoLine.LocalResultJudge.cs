/*
 * Judges and collects per-channel battery results for a fixture from three sources: step data read
 * from a channel's NDC file, local or channel-state values, and a web service. GetBarStepData
 * turns each NDC step record into a "type_volt_cap" string keyed by step number. Resultjudg checks
 * that map against the limits in _config.BTSjudg and writes the matching code from
 * _config.DicJudgResults into the FormationResult. GetLocalResult and chlProtectStateGetResult
 * rebuild fix.Result and fix.ListTestResult, while GetICResultFromSTF and GetCapResultFromSTF fill
 * a barcode-to-result dictionary from the service reply. Failures are reported through fix.Errorr,
 * SendTip and LogFile rather than thrown.
 */
using BatMes.Service.Model;
using Common;
using Common.Log;
using Keyence.AutoID.SDK;
using Network;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using System.Timers;
using Common.Ndc;
using Common.Resource;
using Bramedor.BTS.Service;
using System.Web;
using Newtonsoft.Json;
using System.Net.Sockets;
using Upgrade;
using Interface;
using Common.BTSJudgOKNG;
using System.Windows.Forms;
using AutoLine;
using StepType = Common.StepType;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region  通过BIS的PIEF接口获取结果判定

        #region >>>判断结果
        /// <summary>
        /// 结果判定
        /// </summary>
        /// <param name="_testResult"></param>
        /// <param name="dicBarStepData"></param>
        private void Resultjudg(ref FormationResult _testResult, Dictionary<string, string> dicBarStepData)
        {
            // The checks run in a fixed order, and the first one that fails writes its NG code and
            // returns. A cell that fails both a voltage and a capacity check therefore ends as
            // VolNG, and later checks never run for it.
            try
            {
                #region 截止电压
                // Each of the five voltage kinds takes part only if it is configured and VolNG is
                // mapped. JudgeVol returns true otherwise, so an unconfigured kind is skipped
                // rather than failed.
                if (!JudgeVol(BTSJudgOKNG.type.EndV, dicBarStepData, ref _testResult)) return;
                if (!JudgeVol(BTSJudgOKNG.type.StartV, dicBarStepData, ref _testResult)) return;
                if (!JudgeVol(BTSJudgOKNG.type.StandbyV, dicBarStepData, ref _testResult)) return;
                if (!JudgeVol(BTSJudgOKNG.type.las4, dicBarStepData, ref _testResult)) return;
                if (!JudgeVol(BTSJudgOKNG.type.MidV, dicBarStepData, ref _testResult)) return;

                #endregion

                #region 截止充电容量
                // Both the limit entry and a CapNG code must exist. Without CapNG in
                // DicJudgResults the charge capacity check is skipped even when configured,
                // because JudgeCap itself indexes that code on every failure path.
                if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.Cap)
                   && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.CapNG))
                    if (!JudgeCap(BTSJudgOKNG.type.Cap, dicBarStepData, ref _testResult)) return;
                #endregion

                #region 截止放电容量
                // Same guard as above for the discharge capacity; both capacity kinds report
                // through the single CapNG code.
                if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.ECap)
                 && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.CapNG))
                    if (!JudgeCap(BTSJudgOKNG.type.ECap, dicBarStepData, ref _testResult)) return;

                #endregion

                #region 容量分级判断

                // Grading runs if at least one grade in BTSJudgOKNG.AllCapGrade has a configured
                // entry. JudgeCapGrade then walks every grade itself, so this loop only decides
                // whether to call it.
                bool hasGrade = false;
                foreach (BTSJudgOKNG.type btstype in BTSJudgOKNG.AllCapGrade)
                    if (_config.BTSjudg.ContainsKey(btstype))
                    {
                        hasGrade = true;
                        break;
                    }

                if (hasGrade && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.CapNG))
                    if (!JudgeCapGrade(dicBarStepData, ref _testResult)) return;
                #endregion

                #region 总步数
                if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.Step) &&
                    _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.StepNG))
                {
                    // Entry 0 of the Step setting holds the expected step count as text, and the
                    // comparison is between strings. A 12-step map matches "12" but would not
                    // match "012" or "12 ".
                    string StepNo = _config.BTSjudg[BTSJudgOKNG.type.Step][0];
                    if (dicBarStepData.Count.ToString() != StepNo)
                    {
                        _testResult.TestResult = _config.DicJudgResults[BTSJudgOKNGResult.type.StepNG];
                        return;
                    }
                }
                #endregion

                #region 全部OK状态
                // Reached only when every configured check either passed or was skipped.
                _testResult.TestResult = _config.DicJudgResults[BTSJudgOKNGResult.type.Ok];
                #endregion 

            }
            catch (Exception ex)
            {
                // The full exception text is logged, but no NG code is written here. The caller
                // sees TestResult as it stood when the exception occurred, for example after a bad
                // number in the config or step data.
                LogFile.LogErr(string.Format("BTS对结果进行判断异常：{0}", ex.ToString()));
            }

        }
        /// <summary>
        /// 判断电压是否满足条件
        /// </summary>
        /// <param name="btstype"></param>
        /// <param name="dicBarStepData"></param>
        /// <param name="_testResult"></param>
        /// <returns></returns>
        private bool JudgeVol(BTSJudgOKNG.type btstype, Dictionary<string, string> dicBarStepData, ref FormationResult _testResult)
        {
            // Returns true (pass) when this kind is not configured or no VolNG code exists, so an
            // unconfigured kind never fails a cell. Otherwise entries 0 and 1 are the lower and
            // upper limits, and entry 2 is the step key into dicBarStepData.
            if (_config.BTSjudg.ContainsKey(btstype) &&
                        _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.VolNG))
            {
                //上下限值、总工步所在的字典KEY
                string[] SEVStr = new string[] { _config.BTSjudg[btstype][0], _config.BTSjudg[btstype][1], _config.BTSjudg[btstype][2] };
                // A configured step that is missing from the cell's data counts as a voltage
                // failure and is logged, rather than being skipped.
                if (dicBarStepData.ContainsKey(SEVStr[2]))
                {
                    // Index 1 selects the voltage position of the "type_volt_cap" value that
                    // GetBarStepData builds.
                    double endV = Convert.ToDouble(GetStepDataValue(dicBarStepData[SEVStr[2]], 1));
                    //判断截止电压是否满足
                    if ((endV < Convert.ToDouble(SEVStr[0]) || endV > Convert.ToDouble(SEVStr[1])))
                    {
                        // The limits are inclusive. With limits 3.0 and 4.2, a reading of exactly
                        // 4.2 passes and 4.21 fails.
                        _testResult.TestResult = _config.DicJudgResults[BTSJudgOKNGResult.type.VolNG];
                        return false;
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("截止电压-指定工步:{0}，不存在", SEVStr[2]));
                    _testResult.TestResult = _config.DicJudgResults[BTSJudgOKNGResult.type.VolNG];
                    return false;
                }

            }

            return true;
        }
        /// <summary>
        /// 判断容量是否满足条件
        /// </summary>
        /// <param name="judgType"></param>
        /// <param name="dicBarStepData"></param>
        /// <param name="_testResult"></param>
        /// <returns></returns>
        private bool JudgeCap(BTSJudgOKNG.type judgType, Dictionary<string, string> dicBarStepData, ref FormationResult _testResult)
        {

            // Unlike JudgeVol, this reads four entries without checking the key, so the type must
            // already be in BTSjudg, as Resultjudg ensures. Entries 0 and 1 are the inclusive
            // limits, 2 is the step key and 3 is the accumulate flag.
            string[] SEVStr = new string[] { _config.BTSjudg[judgType][0], _config.BTSjudg[judgType][1],
                _config.BTSjudg[judgType][2],_config.BTSjudg[judgType][3]};
            // A missing target step is a capacity failure, not a skip.
            if (!dicBarStepData.ContainsKey(SEVStr[2]))
            {
                LogFile.LogErr(string.Format("{0}--指定工步:{1}，不存在", BTSJudgOKNG.Text(judgType), SEVStr[2]));
                _testResult.TestResult = _config.DicJudgResults[BTSJudgOKNGResult.type.CapNG];
                return false;
            }

            // Index 0 is the step-type text, turned back into a StepType so the direction of the
            // target step can be checked.
            StepType.type curStepType = StepType.GetStepType(GetStepDataValue(dicBarStepData[SEVStr[2]], 0));

            // Cap requires the target step to be a charge step. ECap, or any other kind passed in,
            // requires a discharge step. A step of the wrong type fails the cell with CapNG.
            if (judgType == BTSJudgOKNG.type.Cap)
            {
                if (!StepType.IsCharge(curStepType))
                {
                    LogFile.LogErr(string.Format("{0}--指定工步:{1}，不是充电工步", BTSJudgOKNG.Text(judgType), SEVStr[2]));
                    _testResult.TestResult = _config.DicJudgResults[BTSJudgOKNGResult.type.CapNG];
                    return false;
                };
            }
            else
            {
                if (!StepType.IsDisCharge(curStepType))
                {
                    LogFile.LogErr(string.Format("{0}--指定工步:{1}，不是放电工步", BTSJudgOKNG.Text(judgType), SEVStr[2]));
                    _testResult.TestResult = _config.DicJudgResults[BTSJudgOKNGResult.type.CapNG];
                    return false;
                };
            }

            // Flag "否" (no) compares only the target step's own capacity, and "是" (yes) sums back
            // through earlier steps. Any other value is logged and fails the cell.
            if (SEVStr[3] == "否")
            {
                // Index 2 is the capacity position. GetBarStepData stores 0 there for steps that
                // are neither charge nor discharge.
                double cap = Convert.ToDouble(GetStepDataValue(dicBarStepData[SEVStr[2]], 2));
                //判断容量是否满足
                if ((cap < Convert.ToDouble(SEVStr[0]) || cap > Convert.ToDouble(SEVStr[1])))
                {
                    _testResult.TestResult = _config.DicJudgResults[BTSJudgOKNGResult.type.CapNG];
                    return false;
                }
            }
            else if (SEVStr[3] == "是")
            {
                // The step key must parse as an integer here, since the loop counts down from it.
                // A non-numeric key throws, and the exception reaches the catch in Resultjudg.
                int CurStepNo = int.Parse(SEVStr[2]);
                double curCap = 0; //总容量
                // Walks back from the target step to step 1, adding the capacities of
                // same-direction steps and stopping at the first opposite-direction step. Steps of
                // neither direction add nothing but do not stop the walk. For Cap with target 3:
                // charge 1500 at step 3, rest at step 2 and charge 500 at step 1 give 2000. If
                // step 1 were a discharge, the sum would be 1500.
                for (int i = CurStepNo; i > 0; i--)
                {

                    // Every step number from the target down to the stop point is looked up
                    // directly. A gap in the step keys throws instead of being passed over.
                    StepType.type stepType = StepType.GetStepType(GetStepDataValue(dicBarStepData[i.ToString()], 0));
                    if (judgType == BTSJudgOKNG.type.Cap)
                    {
                        if (StepType.IsDisCharge(stepType)) break;
                        if (StepType.IsCharge(stepType))
                        {
                            double cap = Convert.ToDouble(GetStepDataValue(dicBarStepData[i.ToString()], 2));
                            curCap += cap;
                        }
                    }
                    else
                    {
                        if (StepType.IsCharge(stepType)) break;
                        if (StepType.IsDisCharge(stepType))
                        {
                            double cap = Convert.ToDouble(GetStepDataValue(dicBarStepData[i.ToString()], 2));
                            curCap += cap;
                        }
                    }
                }
                // The summed capacity is held to the same inclusive limits as the single-step
                // case.
                if ((curCap < Convert.ToDouble(SEVStr[0]) || curCap > Convert.ToDouble(SEVStr[1])))
                {
                    _testResult.TestResult = _config.DicJudgResults[BTSJudgOKNGResult.type.CapNG];
                    return false;
                }
            }
            else
            {
                LogFile.LogErr(string.Format("截止充电容量-是否累加：{0}；类型不符合", SEVStr[3]));
                _testResult.TestResult = _config.DicJudgResults[BTSJudgOKNGResult.type.CapNG];
                return false;
            }



            return true;
        }
        /// <summary>
        /// 容量分级判断
        /// </summary>
        /// <param name="dicBarStepData"></param>
        /// <param name="_testResult"></param>
        /// <returns></returns>
        private bool JudgeCapGrade(Dictionary<string, string> dicBarStepData, ref FormationResult _testResult)
        {
            // Stays false unless a grade matched, in which case the cell becomes CapNG after the
            // loop.
            bool Result = false;
            // Grades are tried in the enumeration order of DicCapGrade, and the first configured
            // grade whose range holds the capacity wins. Each grade maps through its int value to
            // a result type in BTSJudgOKNGResult.DicCapGrade.
            foreach (KeyValuePair<BTSJudgOKNG.type, int> keyvalue in BTSJudgOKNG.DicCapGrade)
            {
                if (_config.BTSjudg.ContainsKey(keyvalue.Key))
                {
                    // Entries 0 and 1 are the grade's bounds and entry 2 is its step key, so each
                    // grade may point at a different step.
                    string[] SEVStr = new string[] { _config.BTSjudg[keyvalue.Key][0],
                                                     _config.BTSjudg[keyvalue.Key][1],
                                                     _config.BTSjudg[keyvalue.Key][2]};
                    // A configured grade whose step is missing fails the whole grading at once,
                    // even if a later grade could have matched.
                    if (!dicBarStepData.ContainsKey(SEVStr[2]))
                    {
                        LogFile.LogErr(string.Format("{0}--指定工步:{1}，不存在", BTSJudgOKNG.Text(keyvalue.Key), SEVStr[2]));
                        _testResult.TestResult = _config.DicJudgResults[BTSJudgOKNGResult.type.CapNG];
                        return false;
                    }
                    double cap = Convert.ToDouble(GetStepDataValue(dicBarStepData[SEVStr[2]], 2));
                    // The lower bound is exclusive and the upper inclusive, so adjacent grades
                    // 2000–2100 and 2100–2200 do not overlap: 2100 falls in the first and 2100.1
                    // in the second. A grade whose result code is not mapped is passed over even
                    // when the capacity is in range.
                    if (cap > Convert.ToDouble(SEVStr[0]) && cap <= Convert.ToDouble(SEVStr[1])
                     && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.DicCapGrade[keyvalue.Value]))
                    {
                        _testResult.TestResult = _config.DicJudgResults[BTSJudgOKNGResult.DicCapGrade[keyvalue.Value]];
                        Result = true;
                        break;
                    }
                }
            }
            // No matching grade, including a capacity outside every range, ends as CapNG.
            if (!Result)
            {
                _testResult.TestResult = _config.DicJudgResults[BTSJudgOKNGResult.type.CapNG];
                return false;
            }

            return true;
        }
        #endregion

        #region >>>获取数据
        /// <summary>
        /// 获取判断所需的数据
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="chlItem"></param>
        /// <param name="dicBarStepData"></param>
        /// <returns></returns>
        private bool GetBarStepData(FixtureStatus fix, FixtureConfig chlItem, out Dictionary<string, string> dicBarStepData)
        {
            // The out map is created first, so callers receive an empty map, never null, on every
            // failure path.
            dicBarStepData = new Dictionary<string, string>();
            NdcFile ndcMain = new NdcFile();
            try
            {
                #region 获取ndc文件路径

                // A path stored in fix.DicMainNdcPath for this channel index is used as is. Only
                // without one is the path resolved from the live channel and its test ID.
                if (fix.DicMainNdcPath.ContainsKey(chlItem.Index))
                {
                    ndcMain.FilePathMain = fix.DicMainNdcPath[chlItem.Index];
                }
                else
                {
                    #region 获取通道信息
                    // Without a matching channel the method returns false with no tip and no log
                    // entry.
                    Channel chlNo = LookForChl(fix.FixtureID, chlItem);
                    if (chlNo == null)
                        return false;
                    #endregion

                    // 获取NDC文件路径
                    // 通道测试ID
                    uint testID = GetTestID(fix, chlItem);
                    string mainndcFilePath = "";
                    string testResultFolder = "";
                    if (!GetNDCFilePath(chlNo, testID, ref mainndcFilePath, ref testResultFolder))
                    {
                        fix.Errorr = string.Format("通道{0},获取NDC路径失败", chlNo);
                        SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        return false;
                    }
                    ndcMain.FilePathMain = mainndcFilePath;
                }


                // Either source can yield a blank path, which is reported as needing the data to
                // be exported first.
                if (string.IsNullOrWhiteSpace(ndcMain.FilePathMain))
                {
                    fix.Errorr = "获取电池结果前，请先导出数据";
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }
                #endregion

                #region 打开ndc
                if (!ndcMain.OpenFile())
                {
                    fix.Errorr = string.Format(("BTS自动判断结果，获取电池工步数据时,通道{0}打开ndc数据失败"), chlItem.Remark);
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    LogFile.LogErr(fix.Errorr);
                    return false;
                }


                #endregion

                #region 获取数据
                // Records are read by seeking to each index from 1 up to the data count, and the
                // count is evaluated again on each pass. If the file holds no records, the loop
                // does not run and the method returns true with an empty map.
                for (uint step = 1; step <= ndcMain.DataCount(0, 0, 0, 0); step++)
                {
                    // The device-type test sits inside the loop, so on older devices the first
                    // record makes the method return false.
                    if (DeviceType >= DevType.type.BTS_79_32CH)
                    {
                        #region 5V6A改造版
                        // Records that fail IsOK are skipped without adding an entry.
                        ndcMain.Seek(0, step, 0, 0);
                        // 判断记录是否合法	
                        if (ndcMain.IsOK())
                        {
                            // 获取当前工步
                            int iDataIdx = ndcMain.CurStepRange();

                            Common.StepType.type stepType = (Common.StepType.type)ndcMain.StepType();
                            // Raw voltage, and capacity below, are converted to display values in
                            // V and mAh using the record's current step range.
                            double Volt = Convert.ToDouble(ToDisplayValue(ndcMain.Volt(), Common.Unit.type.ValueV, iDataIdx));
                            // The key is the record's step ID, not the loop index. A later record
                            // with the same step ID replaces the earlier entry, so the map holds
                            // the last record of each step.
                            string StepNo = ndcMain.StepID().ToString();
                            // Capacity stays 0 for steps that are neither charge nor discharge.
                            // Charge steps take the charge capacity and discharge steps the
                            // discharge capacity.
                            double Cap = 0;
                            if (Common.StepType.IsCharge(stepType) || Common.StepType.IsDisCharge(stepType))
                            {
                                if (Common.StepType.IsCharge(stepType))
                                {
                                    Cap = Convert.ToDouble(ToDisplayValue(ndcMain.CCap(), Common.Unit.type.CapmAh, iDataIdx));
                                }
                                else
                                {
                                    Cap = Convert.ToDouble(ToDisplayValue(ndcMain.DCap(), Common.Unit.type.CapmAh, iDataIdx));
                                }
                            }

                            // This "type_volt_cap" layout is what the judge methods read back by
                            // positions 0, 1 and 2. For example, a charge step at 4.2 V and 1500
                            // mAh stores its type text followed by _4.2_1500.
                            dicBarStepData[StepNo] = string.Format("{0}_{1}_{2}", Common.StepType.Text(stepType), Volt, Cap);

                        }
                        #endregion
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("BTS自动判断结果，获取电池工步数据时，设备类型小于BTS79"));
                        return false;
                    }
                }
                #endregion

                return true;

            }
            catch (Exception ex)
            {
                // Only the exception message is logged here, without the stack trace.
                LogFile.LogErr(string.Format("BTS自动判断结果，获取电池工步数据时异常:{0}", ex.Message));
                return false;
            }
            finally
            {
                // The file is closed on every exit, including the early returns before OpenFile.
                ndcMain.CloseFile();
            }
        }
        #endregion

        #endregion

        #region >>>获取本地结果
        /// <summary>
        /// 获取本地结果
        /// </summary>
        /// <param name="fix"></param>
        private void GetLocalResult(FixtureStatus fix)
        {
            // With isDebug fixed to true, the mode checked by IsLY3PtProj returns here without any
            // tip. fix.Result and fix.ListTestResult are left untouched.
            bool isDebug = true;
            if (Common.SystemSet.IsLY3PtProj(StartModee) && isDebug) return;

            SendTip(fix.FixtureID, Leaver.Send, Resource.IFactory0Send70);

            // The per-channel values come from one comma-separated string, one value per channel
            // position.
            string[] resultVal = TestSimuIni.GetVirCellResult().Split(',');

            int _resultCount = 0;
            // In 10PPM logistics mode with double-sided fixtures, only half the channel count is
            // read. The cast truncates, so 24 channels give 12 and 25 also give 12.
            if (Common.SystemSet.Is10PPMLogistics(StartModee))
            {
                if (_config.IsDoubleSide)
                {
                    _resultCount = (int)(_config.TotalChlCountEachFix / 2.0); ;
                }
                else
                {
                    _resultCount = _config.TotalChlCountEachFix;
                }
            }
            else
            {
                _resultCount = _config.TotalChlCountEachFix;
            }
            // fix.Result is replaced and the list cleared on every call, so values from an earlier
            // run do not carry over.
            fix.Result = new int[_resultCount];
            fix.ListTestResult.Clear();
            // 转换测试结果
            for (int i = 0; i < Math.Min(_resultCount, resultVal.Count()); i++)
            {
                // Slots beyond the shorter of the two counts, and values that do not parse, stay
                // at 0.
                int rst = 0;
                if (int.TryParse(resultVal[i], out rst))
                {
                    // 对于CST这样的情况，设置结果保留原值，
                    if (Common.SystemSet.IsCMesResult(StartModee))
                    {
                        // In CMes result mode every parsed value is shifted up by one, so "0" is
                        // stored as 1 and "1" as 2.
                        fix.Result[i] = rst + 1;
                    }
                    else
                    {
                        fix.Result[i] = rst;
                    }
                }
            }


            //读通道数据文件
            try
            {
                // Fixture IDs are 1-based here, while GetlistFixtureConfig takes a 0-based index.
                List<FixtureConfig> fixConfigs = GetlistFixtureConfig(fix.FixtureID - 1);
                foreach (FixtureConfig chlItem in fixConfigs)
                {
                    // Only channels passing EliminationNoStartChl get an entry; the others are
                    // left out of ListTestResult entirely.
                    if (EliminationNoStartChl(fix, chlItem))
                    {
                        string batchunidText = "";
                        uint testID = GetTestID(fix, chlItem);

                        // 获取电芯条码和测试结果
                        if (!GetBatteryCellFinish(fix.FixtureID, chlItem, testID, ref batchunidText))
                        {
                            // A failed barcode export stops the whole fixture. Channels already
                            // added stay in the list, and the closing tip at the end is not sent.
                            fix.Errorr = string.Format("通道{0}导出数据失败", chlItem.Remark);
                            LogFile.LogErr(fix.Errorr);
                            return;
                        }

                        FormationResult _testResult = new FormationResult();
                        _testResult.strBarcode = batchunidText;
                        _testResult.ChlNo = chlItem.ChlID;

                        // 判断测试状态
                        if (fix.Result.Count() > chlItem.ChlID)
                        {
                            // The local result is indexed by ChlID. A ChlID at or past the end of
                            // fix.Result gives 0.
                            _testResult.TestResult = fix.Result[chlItem.ChlID];
                        }
                        else
                        {
                            _testResult.TestResult = 0;
                        }

                        fix.ListTestResult.Add(_testResult);
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception the error tip is sent, and the closing tip below is still
                // sent after it.
                SendTip(fix.FixtureID, Leaver.Send, Resource.IFactory0Send71 + ex.Message);
            }
            SendTip(fix.FixtureID, Leaver.Send, Resource.IFactory0Send72);
        }
        #endregion

        #region >>> 新增酚醛三防漆贴完测试电池的夹具停止后(通道没有Start)，
        /// <summary>
        /// 酚醛三防漆贴完测试电池的夹具停止后(通道没有Start)
        /// </summary>
        /// <param name="fix"></param>
        private void chlProtectStateGetResult(FixtureStatus fix)
        {
            try
            {
                SendTip(fix.FixtureID, Leaver.Send, Resource.IFactory0Send70);
                // Unlike GetLocalResult, the array always has the full channel count, and slots
                // are indexed by chlItem.Index rather than ChlID.
                int _resultCount =  _config.TotalChlCountEachFix; 
                fix.Result = new int[_resultCount];
                fix.ListTestResult.Clear();
                List<FixtureConfig> fixConfigs = GetlistFixtureConfig(fix.FixtureID - 1);
                foreach (FixtureConfig chlItem in fixConfigs)
                {

                    FormationResult _testResult = new FormationResult();
                    _testResult.ChlNo = chlItem.ChlID;
                    // Channels that never started still get an entry with result 0 and an empty
                    // barcode, so every configured channel appears in ListTestResult.
                    if (!EliminationNoStartChl(fix, chlItem))
                    {
                        fix.Result[chlItem.Index] = 0;
                        _testResult.TestResult = 0;
                        _testResult.strBarcode = "";
                        fix.ListTestResult.Add(_testResult);
                        continue; //如果通道没有测试连接无电芯，无需获取条码判定，直接判0
                    }

                    string batchunidText = "";
                    uint testID = GetTestID(fix, chlItem);

                    // 获取电芯条码和测试结果
                    if (!GetBatteryCellFinish(fix.FixtureID, chlItem, testID, ref batchunidText))
                    {
                        // As in GetLocalResult, an export failure returns at once, leaving a
                        // partial list and no closing tip.
                        fix.Errorr = string.Format("通道{0}导出数据失败", chlItem.Remark);
                        Common.LogFile.LogErr(fix.Errorr);
                        return;
                    }
                    _testResult.strBarcode = batchunidText;


                    #region 进行判定 
                    // The decision uses the channel's work type, not its step data. A missing
                    // channel sends an error tip and returns without the closing tip.
                    Channel chlNo = LookForChl(fix.FixtureID, chlItem);
                    if (chlNo == null)
                    {
                        SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.KBAuto1Send2, chlItem.Remark));
                        return;
                    }
                    if (WorkType.ToType(chlNo.WorkType) == Common.WorkType.type.Ok ||
                        WorkType.ToType(chlNo.WorkType) == Common.WorkType.type.ClTimeOver)
                    {
                        //处于OK结束，和容量超时结束状态，测试结果判定合格
                        fix.Result[chlItem.Index] = 1;
                        _testResult.TestResult = 1;
                    }
                    else
                    {
                        fix.Result[chlItem.Index] = 0;
                        _testResult.TestResult = 0;
                    }
                    #endregion

                    fix.ListTestResult.Add(_testResult);

                }

            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.Send, Resource.IFactory0Send71 + ex.Message);
            }
            SendTip(fix.FixtureID, Leaver.Send, Resource.IFactory0Send72);
        }
        #endregion 

        #region >>> 从Web服务接口获取数据
        /// <summary>
        /// 调用Web服务获化成结果信息
        /// </summary> 
        /// <param name="fix"></param>
        /// <param name="DictICResult"></param>
        /// <returns></returns>
        private bool GetICResultFromSTF(FixtureStatus fix, ref Dictionary<string, int> DictICResult)
        {
            try
            {
                string Code = "";
                // A blank service URL fails before any barcode is collected or any request is
                // made.
                if (string.IsNullOrWhiteSpace(Config.UrlConfig))
                {
                    fix.Errorr = string.Format(Resource.IFactory0Send73);
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }

                // Blank barcodes are left out of the request, and the reply is later matched
                // position by position against the barcodes actually sent.
                string url = Config.UrlConfig + "/BIS/PIEF/GetICResult/";
                List<string> listBarCode = new List<string>();
                foreach (BarcodeDefine _barcode in fix.ListBarcode)
                {
                    if (!string.IsNullOrWhiteSpace(_barcode.Barcode))
                        listBarCode.Add(_barcode.Barcode);
                }
                // If every barcode is blank, the service is not called.
                if (listBarCode.Count == 0)
                {
                    fix.Errorr = string.Format(Resource.IFactory0Send74);
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }
                string[] barCode = listBarCode.ToArray();
                // The barcode array is passed to the service method GetICResult at this URL, and
                // the reply text is parsed as a JSON object below.
                string strResult = WebServiceHelper.InvokeWebService(url, "GetICResult", barCode).ToString();

                Dictionary<string, object> json = JsonConvert.DeserializeObject<Dictionary<string, object>>(strResult);
                // A Code node other than "0", or a missing Code or Data node, fails the call with
                // only a log entry and no tip.
                if (json.ContainsKey("Code"))
                {
                    Code = json["Code"].ToString();
                    if (Code != "0")
                    {
                        LogFile.LogErr(string.Format("调用webAPI:GetICResult，URL:{0} Input:{1} Out: {2} Code 节点失败:{3}", url, barCode, strResult, Code));
                        return false;
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("调用webAPI:GetICResult，URL:{0} Input:{1} Out: {2} 无法找到Code节点", url, barCode, strResult));
                    return false;
                }
                if (json.ContainsKey("Data"))
                {
                    // Data is serialized back to JSON and read as a DataTable, so rows and columns
                    // can be addressed by position.
                    DataTable resultTable = JsonConvert.DeserializeObject<DataTable>(JsonConvert.SerializeObject(json["Data"]));
                    // The row count must equal the number of barcodes sent, and row i must
                    // carry the barcode at position i; any mismatch rejects the whole reply.
                    if (resultTable.Rows.Count != listBarCode.Count)
                    {
                        fix.Errorr = string.Format(Resource.IFactory0Send77);
                        SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        return false;
                    }
                    string barCodeRet;
                    string strJudgResult;
                    int intJudgResult = 0;
                    for (int i = 0; i < resultTable.Rows.Count; i++)
                    {
                        barCodeRet = resultTable.Rows[i][0].ToString();//条码下标从0开始
                        if (barCodeRet == listBarCode[i])//返回的条码与保存的电池条码相同
                        {
                            strJudgResult = resultTable.Rows[i][1].ToString(); //判定结果下标从1开始
                            if (string.IsNullOrWhiteSpace(strJudgResult))
                            {
                                // Row positions in this tip are 1-based, so the first row reports
                                // 1.
                                fix.Errorr = string.Format(Resource1.IFactory1Send55, i + 1);
                                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                                return false;
                            }
                            // Any text other than OK or NG must be an integer code. A non-numeric
                            // value throws into the catch below and fails the call.
                            if (strJudgResult == "OK")//OK转化为0
                            {
                                intJudgResult = 0;
                            }
                            else if (strJudgResult == "NG")//NG转化为1
                            {
                                intJudgResult = 1;
                            }
                            else
                                intJudgResult = int.Parse(strJudgResult);
                            // Entries are written as rows are checked, so when a later row fails,
                            // the dictionary keeps the earlier rows' results. A barcode sent twice
                            // keeps the last row's value.
                            DictICResult[barCodeRet] = intJudgResult;
                        }
                        else
                        {
                            fix.Errorr = string.Format(ResourceN.IFactoryNSend3, i + 1, barCodeRet, listBarCode[i]);
                            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                            return false;
                        }
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("调用webAPI:GetICResult，URL:{0} Input:{1} Out: {2} 无法找到Data节点", url, barCode, strResult));
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the request, the JSON parsing or int.Parse is logged in full
                // and returns false.
                LogFile.LogErr(ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// 调用Web服务获容量结果信息
        /// </summary> 
        /// <param name="fix"></param>
        /// <param name="DictCapResult"></param>
        /// <returns></returns>
        private bool GetCapResultFromSTF(FixtureStatus fix, ref Dictionary<string, int> DictCapResult)
        {
            try
            {
                string Code = "";
                if (string.IsNullOrWhiteSpace(Config.UrlConfig))
                {
                    fix.Errorr = string.Format(Resource.IFactory0Send76);
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }

                string url = Config.UrlConfig + "/BIS/PIEF/GetCapcityResult/";
                List<string> listBarCode = new List<string>();
                foreach (BarcodeDefine _barcode in fix.ListBarcode)
                {
                    if (!string.IsNullOrWhiteSpace(_barcode.Barcode))
                        listBarCode.Add(_barcode.Barcode);
                }
                if (listBarCode.Count == 0)
                {
                    fix.Errorr = string.Format("电芯条码为空，调用获取化成结果的接口：GetICResult 失败！");
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }
                listBarCode.Add("AG");//取容量工步时需单独传入"AG"
                // The marker comes after the real barcodes, so positions 0 to n-1 still line up
                // with the reply rows.
                string[] barCode = listBarCode.ToArray();
                string strResult = WebServiceHelper.InvokeWebService(url, "GetCapcityResult", barCode).ToString();

                Dictionary<string, object> json = JsonConvert.DeserializeObject<Dictionary<string, object>>(strResult);
                if (json.ContainsKey("Code"))
                {
                    Code = json["Code"].ToString();
                    if (Code != "0")
                    {
                        LogFile.LogErr(string.Format("调用webAPI:GetCapcityResult，URL:{0} Input:{1} Out: {2} Code 节点失败:{3}", url, barCode, strResult, Code));
                        return false;
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("调用webAPI:GetCapcityResult，URL:{0} Input:{1} Out: {2} 无法找到Code节点", url, barCode, strResult));
                    return false;
                }
                if (json.ContainsKey("Data"))
                {
                    DataTable resultTable = JsonConvert.DeserializeObject<DataTable>(JsonConvert.SerializeObject(json["Data"]));
                    // The reply must hold one row per real barcode, excluding the appended marker.
                    // With 3 barcodes plus the marker, 3 rows are expected, and the marker is
                    // never compared.
                    if (resultTable.Rows.Count != listBarCode.Count - 1)
                    {
                        fix.Errorr = string.Format(Resource.IFactory0Send77);
                        SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        return false;
                    }
                    string barCodeRet;
                    string strJudgResult;
                    int intJudgResult = 0;
                    for (int i = 0; i < resultTable.Rows.Count; i++)
                    {
                        barCodeRet = resultTable.Rows[i][0].ToString();//条码下标从0开始
                        if (barCodeRet == listBarCode[i])//返回的条码与保存的电池条码相同
                        {
                            strJudgResult = resultTable.Rows[i][2].ToString();//判定结果下标从2开始
                            if (string.IsNullOrWhiteSpace(strJudgResult))
                            {
                                fix.Errorr = string.Format(Resource1.IFactory1Send55, i + 2);
                                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                                return false;
                            }
                            // Here the result must already be numeric, with no OK/NG text mapping
                            // as in GetICResultFromSTF. A non-numeric value throws into the catch.
                            intJudgResult = int.Parse(strJudgResult);
                            DictCapResult[barCodeRet] = intJudgResult;
                        }
                        else
                        {
                            fix.Errorr = string.Format(ResourceN.IFactoryNSend3, i + 1, barCodeRet, listBarCode[i]);
                            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                            return false;
                        }
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("调用webAPI:GetCapcityResult，URL:{0} Input:{1} Out: {2} 无法找到Data节点", url, barCode, strResult));
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }

            return true;
        }
        #endregion

        #region 通过BIS的PIEF接口获取结果
        /// <summary>
        /// 获取测试结果
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool GetFormationResult(FixtureStatus fix, ref List<string> listTestResult)
        {
            // FormOrCap 1 selects the formation result and 2 the capacity result. Any other value
            // leaves ret false and is reported with the same tip as a failed call.
            bool ret = false;
            if (fix.FormOrCap == 1)
            {
                ret = GetICResultFromBIS(fix, ref listTestResult);
            }
            else if (fix.FormOrCap == 2)
            {
                ret = GetCapResultFromBIS(fix, ref listTestResult);
            }
            if (!ret)
            {
                fix.Errorr = string.Format(Resource.IFactory0Send78);
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                return false;
            }
            return true;
        }
        #endregion

        #region *** 从Web服务获取电芯测试结果（解析返回到List中的数据)
        /// <summary>
        /// 从Web服务获取电芯测试结果（解析返回到List中的数据)
        /// </summary>
        /// <param name="strTestMsg"></param>
        /// <param name="strBarcode"></param>
        /// <param name="strResult"></param>
        private void AnalysisTestResult(string strTestMsg, ref string strBarcode, ref string strResult)
        {
            // AC0900121FC00393_1
            if (strTestMsg.Length > 10)
            {
                // Messages longer than 10 characters are split at underscores into barcode (part
                // 0) and result (part 1), as in the example above, and anything after a second
                // underscore is ignored. A long message without an underscore has no part 1, so
                // the indexing throws to the caller.
                string[] strTemp = strTestMsg.Split('_');
                strBarcode = strTemp[0];
                strResult = strTemp[1];
            }
            else
            {
                // A message of 10 characters or fewer, such as "1", is taken as the result alone,
                // and the barcode is cleared.
                strResult = strTestMsg; ;
                strBarcode = "";
            }

        }
        #endregion
    }
}
