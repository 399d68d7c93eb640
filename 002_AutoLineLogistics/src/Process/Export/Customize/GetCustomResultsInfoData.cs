/*
 * Builds one pass/fail result row per finished channel of a fixture from the channel's NDC test
 * file and its StandardTemplate records. The constructor looks up, in the global custom-result
 * settings, the voltage, capacity and step-count checks whose export ids match the three ids
 * passed in. GetAllChlListCustomResultsInfoData walks the fixture's channel configs and resolves
 * each channel and TestID. It then calls GetChlListCustomResultsInfoData, which reads the test's
 * start time, end time and barcode and applies each check that was found. A check whose settings
 * were not found stays null and is skipped, so its output fields keep their "-" defaults.
 */
using AutoLineLogistics.Static;
using Common;
using Common.Log;
using Common.Ndc;
using Common.Resource;
using System.Collections.Generic;
using System.Linq;
using static AutoLineLogistics.Process.Export.StandardTemplatecs;

namespace AutoLineLogistics.Process.Export.Customize
{
    /// <summary>
    /// 获取自定义结果数据
    /// </summary>
    public class GetCustomResultsInfoData
    {
        #region

        /// <summary>
        /// Export ids given to the constructor, each paired with the matching check settings. A
        /// settings field stays null when no configured entry of that type carries the id.
        /// </summary>
        private int _nvoltageExportID_1 = 0;
        private AutoLinePlusConfig.VoltageValues _voltageValues_1 = null;

        private int _nCapacityExportID_1 = 0;
        private AutoLinePlusConfig.CapValues _capValues_1 = null;

        private int _nTotalstepsExportID = 0;
        private AutoLinePlusConfig.StepNumValues _stepNumValues = null;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="nVoltageExportID_1"></param>
        /// <param name="nCapacityExportID_1"></param>
        /// <param name="nTotalstepsExportID"></param>
        public GetCustomResultsInfoData(int nVoltageExportID_1, int nCapacityExportID_1, int nTotalstepsExportID)
        {
            this._nvoltageExportID_1 = nVoltageExportID_1;
            this._nCapacityExportID_1 = nCapacityExportID_1;
            this._nTotalstepsExportID = nTotalstepsExportID;

            // If several entries of one type share the requested export id, the later entry
            // overwrites the earlier one, so the last match in the configured list wins.
            foreach (var item in ConfigVariable.Instance.ConfigPlus.listcustomGetResultsParameters)
            {
                if (item.checkTypeName == AutoLinePlusConfig.CustomGetResults.CheckTypeName.Voltage)
                {
                    if (item.voltageValues.VoltageExportID == this._nvoltageExportID_1)
                    {
                        this._voltageValues_1 = item.voltageValues;
                    }
                }
                else if (item.checkTypeName == AutoLinePlusConfig.CustomGetResults.CheckTypeName.Capacity)
                {
                    if (item.capValues.CapacityExportID == this._nCapacityExportID_1)
                    {
                        this._capValues_1 = item.capValues;
                    }
                }
                else if (item.checkTypeName == AutoLinePlusConfig.CustomGetResults.CheckTypeName.Step)
                {
                    if (item.stepNumValues.TotalstepsExportID == this._nTotalstepsExportID)
                    {
                        this._stepNumValues = item.stepNumValues;
                    }
                }
            }
        }

        /// <summary>
        /// 获取通道自定义结果数据
        /// </summary>
        /// <param name="fix">夹具</param>
        /// <returns>自定义结果数据</returns>
        public List<CustomResultsInfoData> GetAllChlListCustomResultsInfoData(AutoLinePlusConfig.FixStatusPlus fix)
        {
            List<CustomResultsInfoData> list = new List<CustomResultsInfoData>();

            // FixtureID is treated as 1-based here, because the config lookup is given FixtureID -
            // 1.
            List<AutoLinePlusConfig.FixtureConfig> listChlConfig = ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1);
            foreach (AutoLinePlusConfig.FixtureConfig item in listChlConfig)
            {
                // 排除异常空通道
                if (!CheckBarcodeFinish.CheckBarcodeFinish.EliminationNoStartChl(fix, item))
                {
                    // Channels rejected by EliminationNoStartChl are skipped quietly and add no
                    // row.
                    continue;
                }

                // 获取跑完的通道
                Common.Channel chl = Offer.GetDevFixID.GetChannel.LookForChl(fix, item, false);
                if (chl == null)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.X1, string.Format(Resource1.Export1Send6, item.Remark));
                    // A missing channel, or a zero TestID below, aborts the whole fixture with
                    // null. Rows already collected for earlier channels are dropped, so callers
                    // get either every row or none.
                    return null;
                }

                // 获取TestID
                uint nTestID = Offer.GetDevFixID.GetTestIDClass.GetTestID(fix, item);
                if (nTestID == 0)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.X1, string.Format(Resource1.Export1Send7, item.Remark));
                    return null;
                }

                List<CustomResultsInfoData> chlList = this.GetChlListCustomResultsInfoData(fix, chl, nTestID, item);
                // A single-channel failure only sends a tip or logs. That channel is left out
                // while the remaining channels are still processed.
                if (chlList != null)
                {
                    list.AddRange(chlList);
                }
            }

            return list;
        }

        /// <summary>
        /// 获取单通道自定义结果数据
        /// </summary>
        /// <param name="fix">夹具</param>
        /// <param name="chl">通道</param>
        /// <param name="nTestID">TestID</param>
        /// <param name="item">通道配置</param>
        /// <returns>自定义结果数据</returns>
        public List<CustomResultsInfoData> GetChlListCustomResultsInfoData(AutoLinePlusConfig.FixStatusPlus fix, Common.Channel chl, uint nTestID, AutoLinePlusConfig.FixtureConfig item)
        {
            List<CustomResultsInfoData> list = new List<CustomResultsInfoData>();

            // The using block disposes the NDC file on every early return as well as at the normal
            // end.
            using (Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile())
            {
                string strPath;
                // 获取NDC路径
                if (!Offer.OfferSql.MysqlBts.GetNDCFilePath(chl, nTestID, out strPath))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.X1, string.Format("获取单通道自定义结果数据失败，通道{0}查询获取NDC路径失败", item.Remark));
                    return null;
                }
                ndc.FilePathMain = strPath;

                // 打开ndc
                if (!ndc.OpenFile(true))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.X1, string.Format("获取单通道自定义结果数据失败，通道{0}打开NDC文件失败", item.Remark));
                    return null;
                }

                // An empty file is logged to the log file instead of being sent as a fixture tip,
                // and the channel yields null.
                if (ndc.DataCount() <= 0)
                {
                    Common.LogFile.LogErr(string.Format("获取单通道自定义结果数据失败，通道{0}数据为空", item.Remark));
                    return null;
                }

                // 定位到起始点
                ndc.Seek(0, 1);

                // 开始时间
                System.DateTime dateTime = ndc.ATime();

                // 结束时间
                string strflowEnddTime = "";

                // The barcode is looked up by channel and TestID in the database, not read from
                // the NDC file.
                string strBarcode = Offer.OfferSql.MysqlBts.GetBarcode(chl, nTestID);

                // 获取StandardTemplate数据 -- （统计一些信息）
                List<StanTempItemItemvalues> ldatafrom_StanTemp = StandardTemplatecs.GetChllistStanTempItemItemvalues(fix, chl, nTestID, item, null, null);
                // 是否有数据
                if (ldatafrom_StanTemp.Count > 0)
                {
                    // 最后一条STANTEMP记录的SELECT时间就是流程结束时间
                    strflowEnddTime = ldatafrom_StanTemp[ldatafrom_StanTemp.Count - 1].STIME;
                }

                CustomResultsInfoData data = new CustomResultsInfoData();
                data.testID = nTestID;
                data.devID = chl.DevID;
                data.unitID = chl.UnitID;
                data.chlID = chl.ChlID;
                data.chlIndexID = item.Index + 1;
                data.barcode = strBarcode;
                data.startTime = dateTime.ToString();
                // With no StandardTemplate records, endTime becomes an empty string rather than
                // the "-" default.
                data.endTime = strflowEnddTime;

                // Running overall verdict. It starts true and only drops to false, so one failed
                // check makes the row fail whatever order the checks run in. For example, voltage
                // OK, capacity NG and steps OK gives false.
                bool boolResult = true;

                // Without StandardTemplate records no check runs. The result fields keep "-" and
                // barcodeResult keeps its default of true.
                if (ldatafrom_StanTemp.Count > 0)
                {
                    #region 电压

                    if (this._voltageValues_1 != null)
                    {
                        // 获取指定工步的StandardTemplate数据
                        StanTempItemItemvalues itemValues = GetResult.CustomizeResult.GetItemvaluesData(ldatafrom_StanTemp, this._voltageValues_1.attributesValues);
                        if (itemValues != null)
                        {
                            // 电压是否符合要求
                            bool rt = GetResult.CustomizeResult.IsScopeConditionsMet(this._voltageValues_1.IsOutofRange,
                                this._voltageValues_1.MinValue,
                                this._voltageValues_1.MaxValue,
                                itemValues.VOLTAGE);

                            // The voltage is written with default number formatting, while
                            // capacity below is fixed to four decimals.
                            data.Voltage_1 = itemValues.VOLTAGE.ToString();
                            // The range text depends on IsOutofRange. With Min 3.6 and Max 3.7 it
                            // reads "[3.6,3.7]" when false and "(-∞,3.6)||(3.7,+∞)" when true.
                            data.SortingVoltage_1 = this._voltageValues_1.IsOutofRange == true ? $"(-∞,{this._voltageValues_1.MinValue})||({this._voltageValues_1.MaxValue},+∞)" : $"[{this._voltageValues_1.MinValue},{this._voltageValues_1.MaxValue}]";
                            data.VoltageResult_1 = rt == true ? "OK" : "NG";

                            // Packed as value, mode, min, max, verdict. Mode is 2 for the
                            // out-of-range form and 1 otherwise, and the verdict is '1' for OK and
                            // '2' for NG. For example, "3.65,1,3.6,3.7,1".
                            data.Voltage_1_allstr = $"{itemValues.VOLTAGE},{((this._voltageValues_1.IsOutofRange == true) ? 2 : 1)},{this._voltageValues_1.MinValue},{this._voltageValues_1.MaxValue},{(rt == true ? '1' : '2')}";

                            #region

                            // This guard keeps an earlier false verdict from being overwritten by
                            // a later true one.
                            if (boolResult == true)
                            {
                                boolResult = rt;
                            }

                            #endregion
                        }
                    }
                    #endregion

                    #region 容量

                    if (this._capValues_1 != null)
                    {
                        // 获取指定工步的StandardTemplate数据
                        StanTempItemItemvalues itemValues = GetResult.CustomizeResult.GetItemvaluesData(ldatafrom_StanTemp, this._capValues_1.attributesValues);
                        if (itemValues != null)
                        {
                            // The check uses the step's own capacity unless IsGrandTotalCap
                            // selects the capacity accumulated up to that step. The same chosen
                            // value is both tested and exported.
                            double fCapacity = itemValues.CAPACITY;
                            if (this._capValues_1.IsGrandTotalCap == true)
                            {
                                // 截止到此的累计容量
                                fCapacity = itemValues.GrandTotalCAPACITY;
                            }

                            // 容量是否符合要求
                            bool rt = GetResult.CustomizeResult.IsScopeConditionsMet(this._capValues_1.IsOutofRange,
                                this._capValues_1.MinValue,
                                this._capValues_1.MaxValue,
                                fCapacity);

                            // The display value is rounded to four decimals. The packed string
                            // below embeds the unrounded value with default formatting, so the two
                            // can differ in digits.
                            data.Capacity_1 = fCapacity.ToString("f4");
                            data.SortingCapacity_1 = this._capValues_1.IsOutofRange == true ? $"(-∞,{this._capValues_1.MinValue})||({this._capValues_1.MaxValue},+∞)" : $"[{this._capValues_1.MinValue},{this._capValues_1.MaxValue}]";
                            data.CapacityResult_1 = rt == true ? "OK" : "NG";

                            // Uses the same five-part layout as the voltage string.
                            data.Capacity_1_allstr = $"{fCapacity},{((this._capValues_1.IsOutofRange == true) ? 2 : 1)},{this._capValues_1.MinValue},{this._capValues_1.MaxValue},{(rt == true ? '1' : '2')}";

                            #region

                            if (boolResult == true)
                            {
                                boolResult = rt;
                            }

                            #endregion
                        }
                    }
                    #endregion

                    #region 步数

                    if (this._stepNumValues != null)
                    {
                        // The step count is the highest STEP number among all records, not the
                        // number of records. Max cannot throw here because this block runs only
                        // when the list is non-empty.
                        double nStepNum = ldatafrom_StanTemp.Max(da => da.STEP);
                        // 步数是否符合要求
                        bool rt = nStepNum == this._stepNumValues.StepNum;
                        data.NumberSteps = nStepNum.ToString();
                        data.setupNumberSteps = this._stepNumValues.StepNum.ToString();
                        data.StepResult = rt == true ? "OK" : "NG";

                        // Packed as actual step count, configured step count and verdict ('1' for
                        // OK, '2' for NG).
                        data.StepResult_allstr = $"{nStepNum},{this._stepNumValues.StepNum},{(rt == true ? '1' : '2')}";

                        #region

                        if (boolResult == true)
                        {
                            boolResult = rt;
                        }

                        #endregion
                    }
                    #endregion

                    // Stores the combined verdict of the checks that actually ran. A check skipped
                    // for missing settings or a missing matching record does not lower it.
                    data.barcodeResult = boolResult;
                }

                // 添加
                list.Add(data);
            }
            // On success the list holds exactly one row for the channel.
            return list;
        }
    }
}
