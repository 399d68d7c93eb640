/*
 * Builds a result code for each configured channel of a fixture from its recorded step data and
 * the configured list of custom checks. GetResult loads step data per channel through
 * StandardTemplatecs and skips channels that never started. For each started channel it looks up
 * the channel, its test ID and barcode, then hands the channel's rows to JudgeBatteryResults. That
 * method starts from the OK code and replaces it with the NG code of the first failing check.
 * Checks read single rows picked by GetItemvaluesData and compare values through
 * IsScopeConditionsMet, and the DCR check derives a value from four picked rows. Results collect
 * in fix.listFormationResult, which is cleared first and printed at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Log;
using Common.AutoLinePlusConfig;
using AutoLineLogistics.Static;
using Common.Resource;
using AutoLineLogistics.Process.Export;
using AutoLineLogistics.Offer.GetDevFixID;
using AutoLineLogistics.Offer.OfferSql;
using Common.BramedorCalculation;
using StanTempItemItemvalues = AutoLineLogistics.Process.Export.StandardTemplatecs.StanTempItemItemvalues;
using AutoLineLogistics.Offer.Other;

namespace AutoLineLogistics.Process.GetResult
{
    public static class CustomizeResult
    {
        /// <summary>
        /// Stops with false at the first started channel whose channel lookup or test ID fails;
        /// entries already added for earlier channels stay in listFormationResult.
        /// </summary>
        public static bool GetResult(FixStatusPlus fix)
        {
            try
            {
                // Cleared first so a repeated call for the same fixture does not append to an
                // earlier run's results.
                fix.listFormationResult.Clear();

                Dictionary<FixtureConfig, List<StanTempItemItemvalues>> dicStepData = StandardTemplatecs.GetStandardTempData(fix, null, null);
                if (dicStepData == null)
                {
                    return false;
                }

                List<FixtureConfig> listChl = ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1);

                foreach (FixtureConfig ch in listChl)
                {
                    FormationResult testResult = new FormationResult();
                    testResult.ChlID = ch.Index + 1;
                    // A channel that did not start still gets an entry, with an empty barcode and
                    // the DecisionResultNotStarted code, so a successful run holds one entry per
                    // configured channel.
                    if (!CheckBarcodeFinish.CheckBarcodeFinish.EliminationNoStartChl(fix, ch)) //筛除没有启动的通道
                    {
                        testResult.strBarcode = "";
                        testResult.TestResult = ConfigVariable.Instance.ConfigPlus.DecisionResultNotStarted;
                        fix.listFormationResult.Add(testResult);
                        continue;
                    }

                    Channel chl = GetChannel.LookForChl(fix, ch, false);
                    if (chl == null)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ORG, string.Format(Resource1.AcquisitionFailureAndChannelDoesNotExist, ch.Remark));
                        return false;
                    }

                    // A test ID of 0 is treated as a failed lookup and aborts the whole fixture.
                    uint testID = GetTestIDClass.GetTestID(fix, ch);
                    if (testID == 0)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ORG, string.Format(Resource1.AcquisitionFailureAndChannelAcquiredFailedTestId, ch.Remark));
                        return false;
                    }

                    testResult.strBarcode = MysqlBts.GetBarcode(chl, testID);

                    JudgeBatteryResults(fix, dicStepData[ch], ref testResult);
                    fix.listFormationResult.Add(testResult);
                }

                dicStepData.Clear();
                ClearMemory.Clear();

                PrintResult(fix);

                return true;
            }
            catch (Exception ex)
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ORG, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Checks run in list order, and the first failure returns that check's NgjudgmentResult,
        /// so when several would fail the earliest configured one decides. If none fail, the OK
        /// code set below stays.
        /// </summary>
        private static void JudgeBatteryResults(FixStatusPlus fix,  List<StanTempItemItemvalues> listStepData, ref FormationResult testResult)
        {
            AutoLineConfigPlus config = ConfigVariable.Instance.ConfigPlus;

            testResult.TestResult = config.OKJudgResult;

            foreach(CustomGetResultsParameter curCustomResult in config.listcustomGetResultsParameters)
            {
                // In prediction state only 利用中止后预测版本 checks apply. Outside it, those checks are
                // skipped. 来料版本不进行判断 checks are skipped when Other.GetIsFrom returns true, and
                // 自身版本不进行判断 checks when it returns false. Checks of any other process type run.
                if (fix.IsPredictionState)
                {
                    if (curCustomResult.DistProcessType != CustomGetResults.DiffeProcessTypes.利用中止后预测版本)
                    {
                        continue;
                    }
                }
                else
                {
                    if (curCustomResult.DistProcessType == CustomGetResults.DiffeProcessTypes.利用中止后预测版本)
                    {
                        continue;
                    }

                    if(curCustomResult.DistProcessType == CustomGetResults.DiffeProcessTypes.来料版本不进行判断)
                    {
                        if(Offer.Other.Other.GetIsFrom(fix))
                        {
                            continue;
                        }
                    }
                    else if(curCustomResult.DistProcessType == CustomGetResults.DiffeProcessTypes.自身版本不进行判断)
                    {
                        if(!Offer.Other.Other.GetIsFrom(fix))
                        {
                            continue;
                        }
                    }
                }

                // Empty step data fails on the first check that applies, with that check's NG
                // code; if no check applies, the result stays OK.
                if (listStepData.Count < 1)
                {
                    testResult.TestResult = curCustomResult.NgjudgmentResult;
                    return;
                }

                // A check whose checkTypeName matches none of the branches below changes nothing
                // and the loop moves on.
                if (curCustomResult.checkTypeName == CustomGetResults.CheckTypeName.电压值检验)
                {
                    VoltageValues vv = curCustomResult.voltageValues;
                    

                    StanTempItemItemvalues curStepData = GetItemvaluesData(listStepData, vv.attributesValues);
                    if (curStepData == null)
                    {
                        testResult.TestResult = curCustomResult.NgjudgmentResult;
                        return;
                    }

                    if(IsScopeConditionsMet(vv.IsOutofRange, vv.MinValue, vv.MaxValue, curStepData.VOLTAGE))
                    {
                        continue;
                    }
                    else
                    {
                        testResult.TestResult = curCustomResult.NgjudgmentResult;
                        return;
                    }
                }
                else if(curCustomResult.checkTypeName == CustomGetResults.CheckTypeName.容量检验)
                {
                    CapValues cv = curCustomResult.capValues;

                    StanTempItemItemvalues curStepData = GetItemvaluesData(listStepData, cv.attributesValues);
                    if (curStepData == null)
                    {
                        testResult.TestResult = curCustomResult.NgjudgmentResult;
                        return;
                    }

                    // With IsGrandTotalCap, the picked row's accumulated capacity is compared
                    // instead of its own capacity.
                    double curVal = curStepData.CAPACITY;
                    if(cv.IsGrandTotalCap)
                    {
                        curVal = curStepData.GrandTotalCAPACITY;
                    }

                    if (IsScopeConditionsMet(cv.IsOutofRange, cv.MinValue, cv.MaxValue, curVal))
                    {
                        continue;
                    }
                    else
                    {
                        testResult.TestResult = curCustomResult.NgjudgmentResult;
                        return;
                    }
                }
                else if(curCustomResult.checkTypeName == CustomGetResults.CheckTypeName.工步检验)
                {
                    // Passes only when the highest step number recorded equals StepNum exactly;
                    // data ending at step 7 fails a StepNum of either 6 or 8.
                    if (listStepData.Max(da => da.STEP) == curCustomResult.stepNumValues.StepNum)
                    {
                        continue;
                    }
                    else
                    {
                        testResult.TestResult = curCustomResult.NgjudgmentResult;
                        return;
                    }
                }
                else if(curCustomResult.checkTypeName == CustomGetResults.CheckTypeName.DCR检验)
                {
                    DCRValues dv = curCustomResult.dcrValues;

                    double dcrValue = 0;
                    if(!GetDCRValue(listStepData, dv.dcrAttributesValues, out dcrValue))
                    {
                        testResult.TestResult = curCustomResult.NgjudgmentResult;
                        return;
                    }

                    if (!IsScopeConditionsMet(dv.IsOutofRange, dv.MinValue, dv.MaxValue, dcrValue))
                    {
                        testResult.TestResult = curCustomResult.NgjudgmentResult;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// (试验1电压值 - 试验2电压值) / (试验2结束点电流值 - 试验2开始点电流值)
        /// </summary>
        /// <param name="listStepData"></param>
        public static bool  GetDCRValue(List<StanTempItemItemvalues> listStepData, Dictionary<DCRAttributes, GetResultAttributesValues> dcrAttributesValues, out double dcrValue)
        {
            // Returns false, leaving dcrValue at 0, when any of the four configured points has no
            // matching row. The numerator is always the voltage at test 1 start minus the voltage
            // at test 2 start.
            dcrValue = 0;

            StanTempItemItemvalues Test1StartValue = GetItemvaluesData(listStepData, dcrAttributesValues[DCRAttributes.试验1开始点]);
            StanTempItemItemvalues Test2StartValue = GetItemvaluesData(listStepData, dcrAttributesValues[DCRAttributes.试验2开始点]);
            StanTempItemItemvalues Test2EndValue = GetItemvaluesData(listStepData, dcrAttributesValues[DCRAttributes.试验2终止点]);
            StanTempItemItemvalues Test1EndValue = GetItemvaluesData(listStepData, dcrAttributesValues[DCRAttributes.试验1终止点]);

            if (Test1StartValue == null || Test2StartValue == null || Test2EndValue == null || Test1EndValue == null)
            {
                return false;
            }

            // When both end points fall in different steps, the divisor is test 2 end current
            // minus test 1 end current. Start voltages 3.60 and 3.55 with end currents 10 and 0
            // give 0.05 / 10 = 0.005. When both end points are in the same step, test 2's end
            // current alone is the divisor.
            if(Test2EndValue.STEP != Test1EndValue.STEP)
            {
                dcrValue = (Test1StartValue.VOLTAGE - Test2StartValue.VOLTAGE) / (Test2EndValue.CURRENT - Test1EndValue.CURRENT);
            }
            else
            {
                dcrValue = (Test1StartValue.VOLTAGE - Test2StartValue.VOLTAGE) / Test2EndValue.CURRENT;
            }

            
            // Taking the absolute value makes swapping test 1 and test 2 give the same result,
            // since numerator and divisor both change sign.
            dcrValue = Math.Abs(dcrValue);

            return true;
        }

        /// <summary>
        /// 判断值是否在指定的范围内
        /// </summary>
        public static bool IsScopeConditionsMet(bool IsOutofRange, int MinValue, int MaxValue, double ActualValue)
        {
            // IsOutofRange inverts the test: with it false the value must lie inside the range,
            // with it true it must lie outside. For range 3000–4200, a value of 2900 fails a
            // normal check but passes an out-of-range one. Whether the bounds themselves count as
            // inside is decided by CalRange.RangeInside_LR.
            bool isInScope = CalRange.RangeInside_LR(ActualValue, MinValue, MaxValue);
            if (isInScope & IsOutofRange)
            {
                return false;
            }
            else if(!isInScope && !IsOutofRange)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 从数据集中获取执行点的数据
        /// </summary>
        public static StanTempItemItemvalues GetItemvaluesData(List<StanTempItemItemvalues> listStepData, GetResultAttributesValues attributes)
        {
            // Picks one row from the configured step, ordered by SeqID. It returns the first row,
            // the last row, or the Nth row (1-based, so articleRecords 1 is the first row). It can
            // also return the first row whose DTIME times 1000 equals msRecord, so DTIME 2 matches
            // msRecord 2000. Returns null when the step has no rows, N exceeds the row count, no
            // timestamp matches, or the selection type is not one of these.
            IEnumerable<StanTempItemItemvalues> sfListStepData = listStepData.Where(f => f.STEP == attributes.stepsNumber);

            if (sfListStepData.Count() < 1)
            {
                return null;
            }

            List<StanTempItemItemvalues> ListSortListStepData = sfListStepData.OrderBy(t => t.SeqID).ToList();
            if (attributes.dcrValuesType == DCRAttributesValuesType.首笔数据)
            {
                return ListSortListStepData[0];
            }
            else if (attributes.dcrValuesType == DCRAttributesValuesType.尾笔数据)
            {
                return ListSortListStepData[ListSortListStepData.Count - 1];
            }
            else if (attributes.dcrValuesType == DCRAttributesValuesType.指定笔数记录)
            {
                if (ListSortListStepData.Count() >= attributes.articleRecords)
                {
                    return ListSortListStepData[attributes.articleRecords - 1];
                }
            }
            else if (attributes.dcrValuesType == DCRAttributesValuesType.指定时间戳记录)
            {
                
                IEnumerable<StanTempItemItemvalues> sfListSortListStepData = ListSortListStepData.Where(f => f.DTIME * 1000 == attributes.msRecord);

                if (sfListSortListStepData.Count() < 1)
                {
                    return null;
                }

                return sfListSortListStepData.ToList()[0];
            }

            return null;
        }

        /// <summary>
        /// 打印
        /// </summary>
        public static void PrintResult(FixStatusPlus fix)
        {
            // Orders results by channel and appends each as channel[barcode]<result> plus a comma
            // after the PrintResultsToDetermineBattery prefix, such as 1[AB12]<0>,2[]<3>,.
            var temp = fix.listFormationResult.OrderBy(f => f.ChlID);
            string printStr = Resource.PrintResultsToDetermineBattery;
            foreach (FormationResult curgip in temp)
            {
                printStr += string.Format("{0}[{1}]<{2}>,", curgip.ChlID, curgip.strBarcode, curgip.TestResult);
            }

            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.MID, printStr);
        }
    }
}
