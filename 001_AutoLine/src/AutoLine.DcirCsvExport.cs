using System;
using System.Collections.Generic;
using Common;
using Common.BTSJudgOKNG;
using Leaver = Common.Log.Leaver;

namespace AutoLine
{
    /// <summary>
    /// The DCIR sheets of the TJ_Space HPPC and KX BMS-output lines: one CSV per fixture and
    /// start time under BackUpPath, one row per started channel, with the values
    /// ExportSinglePriralor8Ch judges (for TJ_Space also the second pulse GetDRIR2 reads), as
    /// ExportBYDSHDcirData writes its sheet; the channels' DCIR verdicts become the fixture's
    /// test results.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>TJ_Space_HPPC: the DCIR sheet with both pulses (DCIR and DCIR2).</summary>
        private bool ExportTJ_SpaceDcirData(FixtureStatus fix)
        {
            return ExportDcirCsv(fix, "TJ_Space_DCIR", true);
        }

        /// <summary>KX BMS output: the DCIR sheet of the one pulse.</summary>
        private bool ExportKXDcirData(FixtureStatus fix)
        {
            return ExportDcirCsv(fix, "KX_DCIR", false);
        }

        private bool ExportDcirCsv(FixtureStatus fix, string strPrefix, bool bSecondPulse)
        {
            try
            {
                SendTip(fix.FixtureID, Leaver.Pass, "开始导出DCIR数据");
                DateTime dtStartTime;
                if (!GetStartTime(fix, out dtStartTime))
                {
                    return false;
                }
                List<FixtureConfig> listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                if (listFixtureConfig == null)
                {
                    return false;
                }

                CsvStreamWriter csv = new CsvStreamWriter(_config.BackUpPath + string.Format("\\{0}_{1}_{2}.csv",
                    strPrefix, fix.FixtureID, dtStartTime.ToString("yyyyMMddHHmmss")));
                int col = 1;
                csv[1, col++] = "电芯条码";
                csv[1, col++] = "通道号";
                csv[1, col++] = "测试日期";
                csv[1, col++] = "开路电压";
                csv[1, col++] = "I1(mA)";
                csv[1, col++] = "V1(mV)";
                csv[1, col++] = "I2(mA)";
                csv[1, col++] = "V2(mV)";
                csv[1, col++] = "△V";
                csv[1, col++] = "DCIR";
                if (bSecondPulse)
                {
                    csv[1, col++] = "I3(mA)";
                    csv[1, col++] = "V3(mV)";
                    csv[1, col++] = "I4(mA)";
                    csv[1, col++] = "V4(mV)";
                    csv[1, col++] = "△V2";
                    csv[1, col++] = "DCIR2";
                }
                csv[1, col++] = "判断结果";

                // These lines take no results from the BTS800 afterwards: the channels' results
                // are the DCIR verdicts, rebuilt on each export (a channel never started is NG
                // with an empty barcode and gets no row).
                fix.ListTestResult.Clear();
                fix.ListDcirParams.Clear();
                int row = 2;
                foreach (FixtureConfig item in listFixtureConfig)
                {
                    FormationResult ts = new FormationResult();
                    ts.ChlNo = item.Index + 1;
                    if (!EliminationNoStartChl(fix, item))
                    {
                        ts.strBarcode = "";
                        ts.TestResult = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
                        fix.ListTestResult.Add(ts);
                        continue;
                    }
                    DcrParam dp = ExportSinglePriralor8Ch(fix, item);
                    fix.ListDcirParams.Add(dp);
                    ts.strBarcode = dp.Barcode;
                    ts.TestResult = dp.Result;
                    fix.ListTestResult.Add(ts);
                    col = 1;
                    csv[row, col++] = dp.Barcode;
                    csv[row, col++] = string.Format("{0}_{1}_{2}", dp.DevID, dp.UnitID, dp.ChlID);
                    csv[row, col++] = dtStartTime.ToString("yyyy.MM.dd HH:mm:ss");
                    csv[row, col++] = dp.OpenVolt.ToString();
                    csv[row, col++] = dp.I1.ToString();
                    csv[row, col++] = dp.V1.ToString();
                    csv[row, col++] = dp.I2.ToString();
                    csv[row, col++] = dp.V2.ToString();
                    csv[row, col++] = dp.DV.ToString();
                    csv[row, col++] = dp.DCIR.ToString();
                    if (bSecondPulse)
                    {
                        csv[row, col++] = dp.I3.ToString();
                        csv[row, col++] = dp.V3.ToString();
                        csv[row, col++] = dp.I4.ToString();
                        csv[row, col++] = dp.V4.ToString();
                        csv[row, col++] = dp.DV2.ToString();
                        csv[row, col++] = dp.DCIR2.ToString();
                    }
                    // TJ_Space judges with the fixed codes 1 (in range) and 2 (out of range), the
                    // other modes with the configured DOK code (ExportSinglePriralor8Ch).
                    int okCode = SystemSet.IsTJ_Space(StartModee) ? 1 : _config.DicJudgResults[BTSJudgOKNGResult.type.DOK];
                    csv[row, col++] = dp.Result == okCode ? "OK" : "NG";
                    row++;
                }
                csv.Save(false);
                SendTip(fix.FixtureID, Leaver.Pass, "导出DCIR数据完成");
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("{0}: {1}", strPrefix, ex.ToString()));
                return false;
            }
        }
    }
}
