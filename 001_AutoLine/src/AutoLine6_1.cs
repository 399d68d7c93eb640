/*
 * Judges each channel of a fixture against configured per-step ranges, writes a CSV for each NG
 * channel, uploads test and product pass-station records as JSON, and reads pressure and cooling
 * values from device auxiliary channels. GetJudgeResultCTE rebuilds fix.ListTestResult. It reads
 * step data from each channel's NDC file through GetEcahStepDataCTE and runs the end-capacity and
 * end-energy judges on it. NGBarcodeBackUp later reads that same list to write its CSVs.
 * ExportCTEData runs its gate checks, then the offline upload and then the pass-station upload,
 * and sets fix.Exported only when every step succeeds. All judges share _config.BTSjudg, whose
 * entries hold [min, max, step ID] strings, and _config.DicJudgResults, which maps outcome types
 * to the result codes stored on channels.
 */
using Common;
using Common.BTSJudgOKNG;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Network;
using System.Data;
using Newtonsoft.Json;
using System.Text;
namespace AutoLine
{
    partial class AutoLine
    {

        #region 9.9新增


        /// <summary>
        /// NG数据备份
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="dtStartTime"></param>
        /// <returns></returns>
        public string NGBarcodeBackUp(FixtureStatus fix, DateTime dtStartTime)
        {
            //获取ng data csv路径
            string strCsvPath = string.Empty;
            // Writes one CSV for every result whose TestResult differs from the FileOk code. The
            // path is the backup root, then the start date, then the barcode folder, then
            // barcode.csv. The date uses a four-digit year and two-digit month and day joined by
            // underscores. Any exception ends the loop, but CSVs already written stay on disk.
            try
            {
                string strDir = string.Empty;
                string strBarNum = string.Empty;

                // An empty result list writes nothing.
                if (fix.ListTestResult.Count != 0)
                {
                    //csv 备份路径
                    foreach (var item in fix.ListTestResult)
                    {
                        if (item.TestResult != _config.DicJudgResults[BTSJudgOKNGResult.type.FileOk])
                        {
                            // The root is reloaded for every NG item because a later line appends
                            // to strDir. Without this reset, each barcode folder would nest inside
                            // the previous one.
                            strDir = _config.NGBackupPath;
                            if (string.IsNullOrWhiteSpace(strDir))
                            {
                                strDir = @"D:\NGPath";
                            }
                            //这里为了给测试数据分类存储便于查找，老化机用的是老化开始时间
                            string strDate = string.Format("{0:D4}_{1:D2}_{2:D2}", dtStartTime.Year, dtStartTime.Month, dtStartTime.Day);




                            // Joins the parts with backslashes, so the path is Windows-style.
                            strDir = strDir + @"\" + strDate + @"\" + item.strBarcode + @"\";

                            // DirectoryInfo.Create also creates any missing parent folders, such
                            // as the date folder.
                            if (!Directory.Exists(strDir))
                            {
                                DirectoryInfo folder = new DirectoryInfo(strDir);
                                folder.Create();
                            }
                            strCsvPath = strDir + item.strBarcode + ".csv";


                            CsvStreamWriter writer = new CsvStreamWriter();
                            // append is false, so a second NG run for the same barcode on the same
                            // start date overwrites the earlier CSV. Encoding.Default sets the
                            // code page the file is written in.
                            StreamWriter sw = new StreamWriter(strCsvPath,
                                                              false,
                                                              System.Text.Encoding.Default);
                            /*
                             * 设备编号
                             * [物理] 通道号
                             * 条码
                             * NG原因
                             * 
                             * */
                            writer[1, 1] = "设备编号";
                            // Row 1 holds the four column headers and row 2 holds the matching
                            // values for this channel.
                            writer[1, 2] = "通道号";
                            writer[1, 3] = "条码";
                            writer[1, 4] = "NG原因";

                            // DicFixMapCellNew is indexed by FixtureID. A fixture missing from it
                            // throws, which goes to the catch block below.
                            writer[2, 1] = _config.DicFixMapCellNew[fix.FixtureID].ToString();
                            writer[2, 2] = item.ChlNo.ToString();
                            writer[2, 3] = item.strBarcode;
                            // Finds the outcome type by reverse lookup, taking the first
                            // DicJudgResults entry whose code equals TestResult. If several types
                            // share a code, enumeration order decides which text is written.
                            writer[2, 4] = BTSJudgOKNGResult.Text(_config.DicJudgResults.Where(q => q.Value == item.TestResult).FirstOrDefault().Key);

                            // Saves the grid to the stream before closing it. A fresh
                            // CsvStreamWriter is then made so the next barcode does not inherit
                            // these cells.
                            writer.Save(sw);
                            sw.Close();
                            writer = new CsvStreamWriter();
                        }
                    }
                }

                return strBarNum;
            }
            catch (Exception ex)
            {
                // The logged tag names a different method than this one, so search for that tag
                // when tracing errors from here.
                Common.LogFile.LogErr(string.Format("GetCsvPath()异常：{0}", ex.ToString()));

                return strCsvPath;
            }

        }

        /// <summary>
        /// 停用通道的启动条码
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="nChlID"></param>
        /// <returns></returns>
        private string GetInactiveBarcode(FixtureStatus fix, int nChlID)
        {
            // Returns an empty barcode unless the start mode is LwTo112, so a disabled channel in
            // any other mode gets a blank barcode.
            string barCode = string.Empty;
            if (StartModee != SystemSet.StartMode.LwTo112) return barCode;
            string strField = "sn";
            System.Data.DataView dv = new DataView();
            // Fills dv with the "sn" column for this fixture from the database.
            _iFactory.GetXWD112DatabaseQuery(fix.FixtureID, strField, ref dv);//获得数据库数据
            // Picks the row at position nChlID - 1, so channel IDs are treated as one-based. For
            // example, ChlID 3 reads row index 2. A ChlID of 0, or one beyond the row count,
            // leaves the barcode empty.
            for (int i = 0; i < dv.Count; i++)
            {
                if (i == nChlID - 1)
                {
                    barCode = Sql.ParseStr(dv, i, strField);
                    break;
                }
            }
            return barCode;
        }
        /// <summary>
        /// 通过Step Test中数据的容量来判断NG条码，
        /// 1.8通道，同通道、 同工步、 同项目、 设定容量 、卡容量最低比 设定容量要大、设定电压 、卡电压
        /// </summary>
        /// <param name="dicBarStepData">key:1|2|3 value:step_volt_IV_cap_IV</param>
        /// <param name="nCapGrade">容量等级</param>
        /// <returns></returns>
        private bool JudgeCapGradeResultLw112(Dictionary<string, string> dicBarStepData, ref int nCapGrade, ref double dCap)
        {
            // Checks every cap-grade item that BTSjudg configures and stops at the first failure.
            // It returns true when all items pass or when none is configured.
            foreach (var item in BTSJudgOKNG.DicCapGrade)
            {
                if (_config.BTSjudg.ContainsKey(item.Key))
                {
                    string strMin = _config.BTSjudg[item.Key][0];
                    string strMax = _config.BTSjudg[item.Key][1];
                    string strStep = _config.BTSjudg[item.Key][2];   //指定工步

                    // If the configured step is not in this channel's data, the item counts as out
                    // of range and the CapOut code is returned.
                    if (!dicBarStepData.ContainsKey(strStep))
                    {
                        Common.LogFile.LogErr(string.Format("{0}--指定工步:{1}，不存在", BTSJudgOKNG.Text(item.Key), strStep));
                        nCapGrade = _config.DicJudgResults[BTSJudgOKNGResult.type.CapOut];
                        return false;
                    }

                    double dStepCap = Convert.ToDouble(GetStepDataValue(dicBarStepData[strStep], (int)SingleStepData.type.cap));
                    // dCap ends up holding the value of the last item that was read, whether that
                    // item passed or failed.
                    dCap = dStepCap;
                    // The range is inclusive. With min 2.0 and max 3.0, the value 2.0 passes and
                    // 1.99 fails.
                    if (dStepCap < Convert.ToDouble(strMin) || dStepCap > Convert.ToDouble(strMax))
                    {
                        // An out-of-range value fails only if a CapOut code is configured.
                        // Otherwise the item is ignored and the loop moves on.
                        if (_config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.CapOut))
                        {
                            nCapGrade = _config.DicJudgResults[BTSJudgOKNGResult.type.CapOut];
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 通过Step Test中数据的电压来判断NG条码，
        /// 1.8通道，同通道、 同工步、 同项目、 设定容量 、卡容量最低比 设定容量要大、设定电压 、卡电压
        /// </summary>
        /// <param name="dicBarStepData">key:1|2|3 value:step_volt_IV_cap_IV</param>
        /// <param name="nVoltGrade">电压等级</param>
        /// <returns></returns>
        private bool JudgeVoltGradeResult(Dictionary<string, string> dicBarStepData, ref int nVoltGrade, ref double dVolt)
        {
            // Works the same way as the capacity-grade judge, but over DicVoltGrade, reading the
            // volt field and reporting VoltOut. It stops at the first failure and returns true
            // when nothing fails.
            foreach (var item in BTSJudgOKNG.DicVoltGrade)
            {
                if (_config.BTSjudg.ContainsKey(item.Key))
                {
                    string strMin = _config.BTSjudg[item.Key][0];
                    string strMax = _config.BTSjudg[item.Key][1];
                    string strStep = _config.BTSjudg[item.Key][2];   //指定工步
                    if (!dicBarStepData.ContainsKey(strStep))
                    {
                        Common.LogFile.LogErr(string.Format("{0}--指定工步:{1}，不存在", BTSJudgOKNG.Text(item.Key), strStep));
                        nVoltGrade = _config.DicJudgResults[BTSJudgOKNGResult.type.VoltOut];
                        return false;
                    }

                    double dStepVolt = Convert.ToDouble(GetStepDataValue(dicBarStepData[strStep], (int)SingleStepData.type.volt));
                    dVolt = dStepVolt;
                    // The bounds are inclusive on both ends. When no VoltOut code is configured, a
                    // value outside them does not fail.
                    if (dStepVolt < Convert.ToDouble(strMin) || dStepVolt > Convert.ToDouble(strMax))
                    {
                        if (_config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.VoltOut))
                        {
                            nVoltGrade = _config.DicJudgResults[BTSJudgOKNGResult.type.VoltOut];
                            return false;
                        }

                    }
                }
            }

            return true;
        }



        /// <summary>
        /// Precondition: judgTyp must be configured in BTSjudg, because it is indexed directly
        /// here. Returns false when the configured step is missing.
        /// </summary>
        private bool JudgeEndVolt(BTSJudgOKNG.type judgTyp, Dictionary<string, string> dicBarStepData)
        {
            string strMin = _config.BTSjudg[judgTyp][0];
            string strMax = _config.BTSjudg[judgTyp][1];
            string strStep = _config.BTSjudg[judgTyp][2];   //指定工步
            if (!dicBarStepData.ContainsKey(strStep))
            {
                Common.LogFile.LogErr(string.Format("{0}--指定工步:{1}，不存在", BTSJudgOKNG.Text(judgTyp), strStep));
                return false;
            }
            double dValue = Convert.ToDouble(GetStepDataValue(dicBarStepData[strStep], (int)SingleStepData.type.volt));
            // This range is half-open as (min, max]. With min 3.0 and max 4.2, the value 3.0
            // returns false and 4.2 returns true. The grade judges above instead accept both
            // bounds.
            if (dValue > Convert.ToDouble(strMin) && dValue <= Convert.ToDouble(strMax))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Same rule as JudgeEndVolt, including the half-open (min, max] range and the direct
        /// BTSjudg lookup, but it reads the capacity field.
        /// </summary>
        private bool JudgeEndCap(BTSJudgOKNG.type judgTyp, Dictionary<string, string> dicBarStepData)
        {
            string strMin = _config.BTSjudg[judgTyp][0];
            string strMax = _config.BTSjudg[judgTyp][1];
            string strStep = _config.BTSjudg[judgTyp][2];   //指定工步
            if (!dicBarStepData.ContainsKey(strStep))
            {
                Common.LogFile.LogErr(string.Format("{0}--指定工步:{1}，不存在", BTSJudgOKNG.Text(judgTyp), strStep));
                return false;
            }
            double dValue = Convert.ToDouble(GetStepDataValue(dicBarStepData[strStep], (int)SingleStepData.type.cap));
            if (dValue > Convert.ToDouble(strMin) && dValue <= Convert.ToDouble(strMax))
            {
                return true;
            }

            return false;
        }


        #endregion

        #region CTE 二次开发



        /// <summary>
        /// 获取每个工步数据
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="chlItem"></param>
        /// <param name="dicBarStepData">key:1|2|3 value:step_volt_IV_cap_IV</param>
        /// <returns></returns>
        private bool GetEcahStepDataCTE(FixtureStatus fix, FixtureConfig chlItem, out Dictionary<string, string> dicBarStepData)
        {
            // Builds a map from step ID text to "stepTypeText_energy_capacity", with both numbers
            // in display units. Later code reads this map through GetStepDataValue.
            dicBarStepData = new Dictionary<string, string>();
            Common.Ndc.NdcFile file = new Common.Ndc.NdcFile();
            try
            {
                // Prefers the NDC path already cached for this channel index. Otherwise it
                // resolves the channel and asks GetNDCFilePath. If the channel is not found, no
                // path is set here and the blank-path check below decides what happens.
                if (fix.DicMainNdcPath.ContainsKey(chlItem.Index))
                {
                    file.FilePathMain = fix.DicMainNdcPath[chlItem.Index];
                }
                else
                {
                    Channel chl = LookForChl(fix.FixtureID, chlItem);
                    if (null != chl)
                    {
                        uint nTestID = GetTestID(fix, chlItem);
                        string szFilePath = "", szFileName = "";
                        if (!GetNDCFilePath(chl, nTestID, ref szFilePath, ref szFileName))
                        {
                            // The message is stored on fix.Errorr and also sent as a tip for this
                            // fixture.
                            fix.Errorr = string.Format("通道{0},获取NDC路径失败", chl.ToString());
                            SendTip(fix.FixtureID, Common.Log.Leaver.Miscellaneous, fix.Errorr);

                            return false;
                        }

                        file.FilePathMain = szFilePath;
                    }
                }

                // Stops with a prompt to export data first when no path could be found.
                if (string.IsNullOrWhiteSpace(file.FilePathMain))
                {
                    fix.Errorr = "获取电池结果前，请先导出数据";
                    SendTip(fix.FixtureID, Common.Log.Leaver.Miscellaneous, fix.Errorr);

                    return false;

                }

                if (!file.OpenFile(true))
                {
                    fix.Errorr = string.Format("BTS自动判断结果，获取电池工步数据时,通道{0}打开ndc数据失败", chlItem.Remark);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Miscellaneous, fix.Errorr);
                    Common.LogFile.LogErr(fix.Errorr);
                    return false;
                }

                // Repositions the file before the statistics pass reads it.
                file.Seek(0, 1, 0, 0);
                Common.Ndc.NdcFile.CycleStatisticsCnd cnd = new Common.Ndc.NdcFile.CycleStatisticsCnd();
                // Uses Free cycle mode with constant-current, discharge and rest steps included
                // and auxiliary data left out. CTEUploadWipTestValue uses Normal mode instead.
                cnd.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.Free;
                cnd.CCStep = true;
                cnd.DCStep = true;
                cnd.RestStep = true;
                cnd.Aux = false;

                var val = file.CycleStatisticsEx(cnd);
                foreach (var itemc in val)
                {
                    foreach (var itemb in itemc.ListStep)
                    {
                        StepType.type stepType = itemb.StepTypee;
                        string szStepId = itemb.StepID.ToString();
                        // Converts the raw capacity and energy into display units before storing
                        // them, so range limits in BTSjudg must use those same units.
                        double val1 = SystemUnit.ToDisplayValue(itemb.Cap, Common.Unit.UnitIndex.电池容量005);
                        double val2 = SystemUnit.ToDisplayValue(itemb.Eng, Common.Unit.UnitIndex.电池能量006);
                        // Assigns by key, so when a step ID appears in more than one cycle, the
                        // later cycle's values replace the earlier ones.
                        dicBarStepData[szStepId] = string.Format("{0}_{1}_{2}", StepType.Text(stepType), val2, val1);
                    }


                }
                return true;

            }
            catch (Exception ex)
            {
                // Any exception returns false. The out dictionary may then hold only some of the
                // steps.
                Common.LogFile.LogErr("GetEcahStepData()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Checks each configured end-capacity item on its step's capacity field, using inclusive
        /// bounds. It returns the EndCapOut code on a missing step or on an out-of-range value when
        /// that code exists. Otherwise it returns true.
        /// </summary>
        private bool JudgeEndCapResultCTE(Dictionary<string, string> dicBarStepData, ref int nEndCapGrade, ref double dCap)
        {
            foreach (var item in BTSJudgOKNG.DicEndCap)
            {
                if (_config.BTSjudg.ContainsKey(item.Key))
                {
                    string strMin = _config.BTSjudg[item.Key][0];
                    string strMax = _config.BTSjudg[item.Key][1];
                    string strStep = _config.BTSjudg[item.Key][2];   //指定工步
                    if (!dicBarStepData.ContainsKey(strStep))
                    {
                        Common.LogFile.LogErr(string.Format("{0}--指定工步:{1}，不存在", BTSJudgOKNG.Text(item.Key), strStep));
                        nEndCapGrade = _config.DicJudgResults[BTSJudgOKNGResult.type.EndCapOut];
                        return false;
                    }
                    double dEndCap = Convert.ToDouble(GetStepDataValue(dicBarStepData[strStep], (int)SingleStepData.type.cap));
                    dCap = dEndCap;
                    if (dEndCap < Convert.ToDouble(strMin) || dEndCap > Convert.ToDouble(strMax))
                    {
                        if (_config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.EndCapOut))
                        {
                            nEndCapGrade = _config.DicJudgResults[BTSJudgOKNGResult.type.EndCapOut];
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        // judge 截止电压判断结果  2.25日 提出需求
        private bool JudgeEndEngResultCTE(Dictionary<string, string> dicBarStepData, ref int nEndEngGrade, ref double dVolt)
        {
            // Checks each DicEndEng item configured in BTSjudg, reading the field selected by
            // SingleStepData.type.volt and putting it into dVolt. Failures report EndEngOut, with
            // the same inclusive bounds and missing-step rule as the end-capacity judge.
            foreach (var item in BTSJudgOKNG.DicEndEng)
            {
                if (_config.BTSjudg.ContainsKey(item.Key))
                {
                    string strMin = _config.BTSjudg[item.Key][0];
                    string strMax = _config.BTSjudg[item.Key][1];
                    string strStep = _config.BTSjudg[item.Key][2];   //指定工步
                    if (!dicBarStepData.ContainsKey(strStep))
                    {
                        Common.LogFile.LogErr(string.Format("{0}--指定工步:{1}，不存在", BTSJudgOKNG.Text(item.Key), strStep));
                        nEndEngGrade = _config.DicJudgResults[BTSJudgOKNGResult.type.EndEngOut];
                        return false;
                    }
                    double dEndEng = Convert.ToDouble(GetStepDataValue(dicBarStepData[strStep], (int)SingleStepData.type.volt));
                    dVolt = dEndEng;
                    if (dEndEng < Convert.ToDouble(strMin) || dEndEng > Convert.ToDouble(strMax))
                    {
                        if (_config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.EndEngOut))
                        {
                            nEndEngGrade = _config.DicJudgResults[BTSJudgOKNGResult.type.EndEngOut];
                            return false;
                        }

                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 获取判定结果
        /// </summary>
        /// <param name="fix"></param>
        private void GetJudgeResultCTE(FixtureStatus fix)
        {
            // GetlistFixtureConfig takes a zero-based fixture index, hence FixtureID - 1. A null
            // list means nothing is judged and the previous results are kept.
            List<FixtureConfig> lstFilter = GetlistFixtureConfig(fix.FixtureID - 1);
            if (null == lstFilter) return;

            // Clears earlier results so the list holds only this run. NGBarcodeBackUp reads this
            // list afterwards.
            fix.ListTestResult.Clear();

            foreach (var item in lstFilter)
            {
                FormationResult fmResult = new FormationResult();
                //停用通道
                if (EliminationNoStartChl(fix, item) == false)
                {

                    fmResult.strBarcode = GetInactiveBarcode(fix, item.ChlID);
                    // ChlNo is one-based, so config Index 0 is reported as channel 1.
                    fmResult.ChlNo = item.Index + 1;
                    fmResult.TestResult = this._config.DicJudgResults[BTSJudgOKNGResult.type.ChannelOut];//通道停用
                    fix.ListTestResult.Add(fmResult);

                }
                else
                {
                    // Channels that cannot be found get no entry at all in ListTestResult.
                    if (null != LookForChl(fix.FixtureID, item))
                    {
                        string strBarcode = string.Empty;
                        uint unTestID = GetTestID(fix, item);
                        // Without a finished-cell record, only this channel is skipped and the
                        // error is logged. The loop continues with the next channel.
                        if (!GetBatteryCellFinish(fix.FixtureID, item, unTestID, ref strBarcode))
                        {
                            fix.Errorr = string.Format("通道{0}数据不存在", item.Remark);

                            Common.LogFile.LogErr(fix.Errorr);
                            continue;
                        }

                        Dictionary<string, string> dicBarStepData = new Dictionary<string, string>();
                        // A step-data failure ends the whole method. Channels judged earlier keep
                        // their entries, and later channels get none.
                        if (!GetEcahStepDataCTE(fix, item, out dicBarStepData))
                        {
                            Common.LogFile.LogErr("BTS自动判断结果，获取电池工步数据时，失败！");
                            return;
                        }

                        // When HideCtrlStepID is set, control steps are removed from the map
                        // before any judging.
                        if (_sysConfig.sysSet.HideCtrlStepID == true)
                            EliminationControlStep(ref dicBarStepData);


                        fmResult.ChlNo = item.Index + 1;
                        fmResult.strBarcode = strBarcode;

                        string strGradeContent = string.Empty;
                        bool isOk = true;

                        WipTestValue wip = new WipTestValue();

                        OfflineUploadDataValue offline = new OfflineUploadDataValue();



                        double dcapcgrade = 0;
                        int ncapcgrade = 0;
                        bool isExixst = false;
                        // End-capacity judging runs only if at least one AllEndCap type is
                        // configured in BTSjudg and an EndCapOut code exists.
                        foreach (var itemc in BTSJudgOKNG.AllEndCap)
                        {
                            if (_config.BTSjudg.ContainsKey(itemc))
                            {
                                isExixst = true;
                                break;
                            }
                        }
                        if (isOk && isExixst)
                        {
                            if (_config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.EndCapOut))
                            {
                                if (!JudgeEndCapResultCTE(dicBarStepData, ref ncapcgrade, ref dcapcgrade))
                                {

                                    isOk = false;

                                    fmResult.TestResult = this._config.DicJudgResults[BTSJudgOKNGResult.type.EndCapOut];
                                    wip.errorCodeAllData = this._config.DicJudgResults[BTSJudgOKNGResult.type.EndCapOut];
                                    offline.errorCodeAllData = this._config.DicJudgResults[BTSJudgOKNGResult.type.EndCapOut];


                                }
                            }
                        }

                        // The energy check runs only while isOk is still true, so a channel that
                        // fails capacity keeps the EndCapOut code as its result.
                        double voltgrade = 0;
                        int nvoltgrade = 0;
                        bool isEngExixst = false;
                        foreach (var itemd in BTSJudgOKNG.AllEndEng)
                        {
                            if (_config.BTSjudg.ContainsKey(itemd))
                            {
                                isEngExixst = true;
                                break;
                            }
                        }
                        // The EndEngOut code is only required to exist here. The range check
                        // itself uses the end-energy judge items.
                        if (isOk && isEngExixst)
                        {
                            if (_config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.EndEngOut)
                                && !JudgeEndEngResultCTE(dicBarStepData, ref nvoltgrade, ref voltgrade))
                            {
                                isOk = false;

                                fmResult.TestResult = this._config.DicJudgResults[BTSJudgOKNGResult.type.EndEngOut];
                                wip.errorCodeAllData = this._config.DicJudgResults[BTSJudgOKNGResult.type.EndEngOut];
                                offline.errorCodeAllData = this._config.DicJudgResults[BTSJudgOKNGResult.type.EndEngOut];


                            }
                        }

                        // Only a channel with no failed check gets the FileOk code. A failed
                        // channel keeps the code set by its first failing check.
                        if (isOk == true)    //容量，电压到达
                        {
                            fmResult.TestResult = _config.DicJudgResults[BTSJudgOKNGResult.type.FileOk];
                            wip.result = "PASS";
                            offline.result = "PASS";
                        }
                        else
                        {
                            wip.result = "FAIL";
                            offline.result = "FAIL";
                        }

                        fix.ListTestResult.Add(fmResult);
                    }


                }
            }



        }

        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="fix"></param>
        private void ExportCTEData(FixtureStatus fix)
        {
            // Steps run in this order: formation name, optional test-note check, completion,
            // offline upload, pass-station upload, progress state. Any failing step returns
            // without setting Exported, so the export can be attempted again.
            try
            {
                // The list is passed to the checks below without a null test in this method.
                List<FixtureConfig> lstFilter = GetlistFixtureConfig(fix.FixtureID - 1);

                if (!CheckFormationName(fix))
                {

                    return;
                }


                // When OneZwjSomeFix is set, missing test notes block export in production mode.
                // In other modes the export is forced and a log entry is written.
                if (_config.OneZwjSomeFix) //单条wip 需要判断所有通道是否都写入测试备注
                {

                    if (!CheckSingleFixAllChlWriteTestNote(fix, lstFilter))
                    {
                        if (fix.Modee == FixtureStatus.Mode.production) return;
                        Common.LogFile.LogErr(string.Format("夹具{0} 强制导出数据，不判断完成标志数量",fix.FixtureID));
                    }
                }

                if (!CheckFinsh(fix, lstFilter))
                {

                    return;
                }
                // The offline upload is sent before the pass-station upload. If the second upload
                // fails, the offline data has already been posted and is posted again on a retry.
                if (!CTEOfflineUploadData(fix))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Miscellaneous, "测试数据上抛失败");
                    return;
                }
                if (!CTEUploadWipTestValue(fix))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Miscellaneous, "产品过站数据上抛失败");
                    return;
                }
                // Both uploads have already run by this point. A fixture whose progress is not yet
                // Export has its data posted but is not marked exported.
                if (fix.Progres != FixtureStatus.Progress.Export)//业务流程未完成，还只是自动模式未导出
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Miscellaneous,
                     string.Format(Common.Resource.Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                    return;

                }

                SendTip(fix.FixtureID, Common.Log.Leaver.Normal, Common.Resource.Resource.Export0Send2);

                // The error counter is reset and Exported is set only after every step has
                // succeeded.
                fix.ExportErrCnt = 0;

                fix.Exported = true; //wip工作完成
            }
            catch (Exception ex)
            {

                // An exception leaves Exported and ExportErrCnt unchanged.
                Common.LogFile.LogErr("ExportCTEData()" + ex.ToString());
            }
        }

        /// <summary>
        /// 测试数据
        /// </summary>
        /// <param name="upvalue"></param>
        /// <returns></returns>
        private string TestDataCTE(UploadValue upvalue)
        {

            // Sets every measured field on the passed object to zero before formatting, so the
            // caller's object is changed too.
            upvalue.MaxTempBat = 0;
            upvalue.MaxTempDiff = 0;
            upvalue.MaxTempRange = 0;
            upvalue.LastCapacity = 0;
            upvalue.LastVolt = 0;
            upvalue.VoltRange = 0;
            upvalue.MinVoltBat = 0;
            upvalue.MaxVoltBat = 0;
            // The output is a run of label:value pairs separated by "|", with a "|" at each end.
            // The group code appears twice.
            return                             "|" + string.Format("序号:{0}", upvalue.groupCode) + "|" + string.Format("放电容量C2:{0}", upvalue.LastCapacity) + "|"
                           + string.Format("序号:{0}", upvalue.groupCode) + "|" + string.Format("测试完成后电压(V):{0}", upvalue.LastVolt) + "|"
                           + string.Format("最大电芯温度极差(℃):{0}", upvalue.MaxTempRange) + "|" + string.Format("最大电芯温升(℃):{0}", upvalue.MaxTempDiff) + "|"
                           + string.Format("电芯最高温度(℃):{0}", upvalue.MaxTempBat) + "|" + string.Format("单体电压极差(V):{0}", upvalue.VoltRange) + "|"
                           + string.Format("最小单体电压(V):{0}", upvalue.MinVoltBat) + "|" + string.Format("最大单体电压(V):{0}", upvalue.MaxVoltBat) + "|";
        }

        private bool CTEOfflineUploadData(FixtureStatus fix)
        {
            try
            {
                // Builds a single OfflineUploadDataValue across all channels and posts it once
                // after the loop.
                List<FixtureConfig> lstFilter = GetlistFixtureConfig(fix.FixtureID - 1);
                string strChlno = string.Empty;


                if (null == lstFilter) return false;
                UploadValue outdata = new UploadValue();
                OfflineUploadDataValue offlineValue = new OfflineUploadDataValue();

                foreach (FixtureConfig item in lstFilter)
                {
                    // Channels rejected by EliminationNoStartChl are skipped. A channel that
                    // cannot be found ends the method with false before anything is posted.
                    if (!EliminationNoStartChl(fix, item)) continue;
                    if (LookForChl(fix.FixtureID, item) == null)
                        return false;
                    // The group code is DevID_UnitID_ChlID. For example, device 1, unit 2, channel
                    // 5 gives "1_2_5". After the loop it holds the last config entry's value.
                    for (int i = 0; i < lstFilter.Count; i++)
                    {
                        outdata.groupCode = lstFilter[i].DevID.ToString() + "_" + lstFilter[i].UnitID.ToString() + "_" + lstFilter[i].ChlID.ToString();
                    }

                    // listChl is a member of this class. productSn ends up as the barcode of its
                    // last entry.
                    foreach (var itemb in listChl)
                    {
                        offlineValue.productSn = itemb.Barcode;
                    }
                    // errorCodeAllData ends up as the code of the last entry in
                    // fix.ListTestResult.
                    foreach (var itemc in fix.ListTestResult)
                    {
                        offlineValue.errorCodeAllData = itemc.TestResult;

                    }
                    offlineValue.userCode = _config.userCode;
                    offlineValue.deviceCode = _config.deviceCode;
                    offlineValue.groupCode = outdata.groupCode;
                    offlineValue.errorCode = "excitation";
                    offlineValue.itemValue = TestDataCTE(outdata);

                }
                // If every channel was skipped, the object is posted with its fields left unset.
                if (!CTEOfflineUploadDataToBIS(offlineValue))
                {
                    return false;
                }


                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("CTEOfflineUploadData()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 产品过站数据上抛
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool CTEUploadWipTestValue(FixtureStatus fix)
        {

            // One NdcFile instance is reused for every channel. Each iteration sets a new path and
            // opens the file again.
            Common.Ndc.NdcFile file = new Common.Ndc.NdcFile();

            try
            {
                List<FixtureConfig> lstFilter = GetlistFixtureConfig(fix.FixtureID - 1);
                string strChlno = string.Empty;
                if (null == lstFilter) return false;
                UploadValue outdata = new UploadValue();
                WipTestValue wipvalue = new WipTestValue();


                foreach (FixtureConfig item in lstFilter)
                {
                    // Skips channels rejected by EliminationNoStartChl. A channel that cannot be
                    // found returns false with nothing posted.
                    if (!EliminationNoStartChl(fix, item)) continue;

                    Channel chl = LookForChl(fix.FixtureID, item);
                    if (chl == null)
                        return false;


                    string strBarcode = string.Empty;
                    string szItem = string.Empty;
                    string szStepName = string.Empty;

                    // Reads the channel's barcode through Common.MySql.
                    string szBarCode = Common.MySql.GetBarcode(chl);
                    uint unTestID = GetTestID(fix, item);
                    if (fix.DicMainNdcPath.ContainsKey(item.Index))
                    {
                        file.FilePathMain = fix.DicMainNdcPath[item.Index];
                    }
                    else
                    {
                        string szFilePath = "", szFileName = "";
                        // A path or open failure skips only this channel. This differs from
                        // GetEcahStepDataCTE, which returns false on the same failure.
                        if (!GetNDCFilePath(chl, unTestID, ref szFilePath, ref szFileName))
                        {
                            fix.Errorr = string.Format("通道{0},获取NDC路径失败", chl.ToString());
                            SendTip(fix.FixtureID, Common.Log.Leaver.Miscellaneous, fix.Errorr);
                            continue;

                        }

                        file.FilePathMain = szFilePath;
                    }


                    if (!file.OpenFile(true))
                    {
                        fix.Errorr = string.Format("通道{0}打开ndc数据失败", item.Remark);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Miscellaneous, fix.Errorr);
                        Common.LogFile.LogErr(fix.Errorr);
                        continue;
                    }

                    file.Seek(0, 1, 0, 0);
                    Common.Ndc.NdcFile.CycleStatisticsCnd cnd = new Common.Ndc.NdcFile.CycleStatisticsCnd();
                    // Uses Normal cycle mode here, while GetEcahStepDataCTE uses Free.
                    cnd.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.Normal;
                    cnd.CCStep = true;
                    cnd.DCStep = true;
                    cnd.RestStep = true;
                    cnd.Aux = false;
                    var stepParams = file.CycleStatisticsEx(cnd);



                    // Fills the barcode, item and step name through ref parameters.
                    GetStepNameAndTestName(fix, item, unTestID, ref strBarcode, ref szItem, ref szStepName);


                    // productSn ends up as the barcode of the last entry in listChl.
                    foreach (var itemb in listChl)
                    {
                        wipvalue.productSn = itemb.Barcode;
                    }

                    wipvalue.userCode = _config.userCode;
                    wipvalue.deviceCode = _config.deviceCode;
                    wipvalue.itemValue = TestDataCTE(outdata);
                }

                // Posts the single accumulated record once, after every channel has been
                // processed.
                if (!CTEWipTestValueToBIS(wipvalue))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("CTEUploadWipTestValue()" + ex.ToString());
                return false;
            }

        }

        /// <summary>
        /// 离线抛数据服务
        /// </summary>
        /// <returns></returns>
        private bool CTEOfflineUploadDataToBIS(OfflineUploadDataValue offlineValue)
        {

            try
            {


                // Serializes the record and looks up the endpoint by key. A missing key or any
                // network or parse exception is caught and returns false.
                string strJson = JsonConvert.SerializeObject(offlineValue);
                string postResult = string.Empty;
                string strURL = _config.CTEInterfaceAddress[MiniCellConfig.CTEDevRemark.离线抛数据服务];
                if (_config.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("调用接口OfflineUploadData() 参数为{0}", strJson));
                }

                // In DebugMode a fixed JSON reply is used and no HTTP request is made.
                if (_config.DebugMode)
                {
                    postResult = "{\"productSn\":\"123\",\"errorCodeAllData\":\"\",\"userCode\":\"test\",\"deviceCode\":\"123\",\" groupCode \":\"序号\",\" errorCode \":\" excitatio\",\"itemValue\":\"1233\",\"result\":\"1\",\"res\":null}";
                }
                else
                {
                    using (new FuncTime("HttpPostToJsWeb", 5000, true))
                    {
                        postResult = HttpPostToJsWeb(strURL, strJson);
                    }

                }
                ResultValue cTEresult = new ResultValue();
                // A reply that cannot be parsed throws and is caught below, so the method returns
                // false.
                cTEresult = JsonConvert.DeserializeObject<ResultValue>(postResult);
                if (_config.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("接口OfflineUploadData() 返回值为{0}", postResult));
                }
                // Only a result of exactly "FAIL" counts as failure. Any other value, such as "1"
                // in the debug reply, returns true.
                if (cTEresult.result == "FAIL")
                {
                    Common.LogFile.LogErr(string.Format("result:{0},message:{1}", cTEresult.result, cTEresult.msg));
                    return false;
                }
            }


            catch (Exception ex)
            {
                Common.LogFile.LogErr("CTEOfflineUploadDataToBIS()" + ex.ToString());
                return false;
            }


            return true;

        }

        /// <summary>
        /// 产品过站服务
        /// </summary>
        /// <returns></returns>
        private bool CTEWipTestValueToBIS(WipTestValue wipvalue)
        {

            try
            {


                // Same flow as the offline upload, but for the pass-station record and its own
                // endpoint key.
                string strJson = JsonConvert.SerializeObject(wipvalue);
                string postResult = string.Empty;
                string strURL = _config.CTEInterfaceAddress[MiniCellConfig.CTEDevRemark.产品过站服务];
                if (_config.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("调用接口WipTest() 参数为{0}", strJson));
                }

                if (_config.DebugMode)
                {
                    postResult = "{\"productSn\":\"123\",\"errorCodeAllData\":\"\",\"userCode\":\"test\",\"deviceCode\":\"123\",\" groupCode \":\"序号\",\" errorCode \":\" excitatio\",\"itemValue\":\"1233\",\"result\":\"1\",\"res\":null}";
                }
                else
                {
                    using (new FuncTime("HttpPostToJsWeb", 5000, true))
                    {
                        postResult = HttpPostToJsWeb(strURL, strJson);
                    }

                }
                ResultValue cTEresult = new ResultValue();
                cTEresult = JsonConvert.DeserializeObject<ResultValue>(postResult);
                if (_config.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("接口WipTest() 返回值为{0}", postResult));
                }
                // Only the exact text "FAIL" is treated as a rejection. Any other value returns
                // true.
                if (cTEresult.result == "FAIL")
                {
                    Common.LogFile.LogErr(string.Format("result:{0},message:{1}", cTEresult.result, cTEresult.msg));
                    return false;
                }
            }


            catch (Exception ex)
            {
                Common.LogFile.LogErr("CTEWipTestValueToBIS()" + ex.ToString());
                return false;
            }


            return true;

        }

        /// <summary>
        /// Scans device IDs 1 through TotalDevCount. It returns the PLC status of the last online
        /// device it finds, or null when no device is online.
        /// </summary>
        private Common.Device.PlcStatus LookFor6_1Plc()
        {
            Device oven = null;
            Device.PlcStatus plc = null;
            for (int i = 0; i < this.Config.TotalDevCount; i++)
            {
                oven = this.Client.LookForDev(this.DeviceType,
              (ushort)(i + 1));
                if (oven != null && oven.IsOnline)
                {
                    plc = oven.PlcStatuss;
                }
            }
            return plc;
        }

        /// <summary>
        /// Returns the Temp of the auxiliary channel on the first online device that has one, cast
        /// to short. Returns 0 when none is found, which looks the same as a real reading of 0.
        /// </summary>
        public short GetCurrCoolTemp6_1()
        {
            for (int i = 0; i < this.Config.TotalDevCount; i++)
            {
                Device oven = this.Client.LookForDev(this.DeviceType,(ushort)(i + 1));
                if (oven != null && oven.IsOnline)
                {
                   AuxChl chl= this.Client.LookForAuxChl(this.DeviceType, oven.DevID, 1, 1, 2, 0, 0);
                    if (chl != null)
                    {
                        return (short)chl.Temp;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Reads the same auxiliary channel as GetCurrCoolTemp6_1 but returns its CCap as an int,
        /// or 0 when no online device has that channel.
        /// </summary>
        public int GetCurrCoolPress6_1()
        {
            for (int i = 0; i < this.Config.TotalDevCount; i++)
            {
                Device oven = this.Client.LookForDev(this.DeviceType, (ushort)(i + 1));
                if (oven != null && oven.IsOnline)
                {
                    AuxChl chl = this.Client.LookForAuxChl(this.DeviceType, oven.DevID, 1, 1, 2, 0, 0);
                    if (chl != null)
                    {
                        return (int)chl.CCap;
                    }
                }
            }
            return 0;
        }


        public int GetPress6_1(int nFixID)
        {

            List<FixtureConfig> chlList;

            // Uses the fixture's first channel config. An empty config list would throw at the
            // index below.
            chlList = this.Config.GetChlConfig(nFixID - 1);

            // Device IDs are one-based, with fixtures grouped into blocks of FixCountEachDev. With
            // 4 per device, fixture 4 gives (3 / 4) + 1 = 1 and fixture 5 gives (4 / 4) + 1 = 2.
            ushort nDev = (ushort)((nFixID - 1) / this.Config.FixCountEachDev + 1);
            Channel chl = this.Client.LookForChl(this.DeviceType, nDev, (int)chlList[0].UnitID, chlList[0].ChlID);

            // An offline or missing channel, or one without auxiliary channels, returns 0.
            if (chl == null || chl.IsOnline == false)
            {
                return 0;
            }

            if (chl.ListAuxChl.Count <= 0)
            {
                return 0;
            }

            // For these four start modes, the first auxiliary channel's DEng is converted by
            // GetPress, multiplied by ten and truncated to int. Other modes return its CCap
            // directly.
            if (this.StartModee == SystemSet.StartMode.Lw112 || this.StartModee == SystemSet.StartMode.UFP || this.StartModee == SystemSet.StartMode.UnionTech || this.StartModee == SystemSet.StartMode.Lw112Connectivity)
            {
                return (int)(this.GetPress((long)chl.ListAuxChl[0].DEng) * 10);

            }
            else
            {
                return (int)chl.ListAuxChl[0].CCap;

            }




        }
        #endregion


    }
}
