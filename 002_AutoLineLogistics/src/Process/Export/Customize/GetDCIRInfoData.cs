/*
 * Builds DCIR export rows for the started channels of a fixture. The constructor picks the DCIR
 * settings whose export ID matches. GetAllChlListDCIRInfoData walks the fixture's configured
 * channels, finds each started channel and its test ID, and passes them to GetChlListDCIRInfoData.
 * That method opens the channel's NDC data file and reads the start time, starting voltage and
 * barcode. It then matches standard-template items for V1, V2, I1 and I2 and computes the DCIR
 * value with its OK/NG verdict. Each channel yields at most one DCIRInfoData, whose string fields
 * stay "-" when a value can't be found.
 */
namespace AutoLineLogistics.Process.Export.Customize
{
    using AutoLineLogistics.Offer.GetDevFixID;
    using AutoLineLogistics.Offer.OfferSql;
    using AutoLineLogistics.Process.CheckBarcodeFinish;
    using AutoLineLogistics.Process.GetResult;
    using AutoLineLogistics.Static;
    using Common;
    using Common.AutoLinePlusConfig;
    using Common.Log;
    using static Common.Nda.Curve;
    using Common.Ndc;
    using Common.Resource;
    using System;
    using System.Collections.Generic;
    using UnitIndex = Common.Unit.UnitIndex;

    public class GetDCIRInfoData
    {
        /// <summary>
        /// Export ID passed to the constructor; it is only used to pick the matching DCIR settings.
        /// </summary>
        private int _nDCIRExportID;
        /// <summary>
        /// DCIR settings for this export: the attribute-to-template mapping plus range limits. It
        /// stays null when no DCIR entry carries the matching export ID, and then every channel
        /// query returns an empty list.
        /// </summary>
        private DCRValues _dcrValues;

        public GetDCIRInfoData(int nDCIRExportID)
        {
            _nDCIRExportID = nDCIRExportID;
            // Takes the first entry that is both a DCIR check and carries the same export ID; any
            // later entries with that ID are ignored.
            foreach (var item in ConfigVariable.Instance.ConfigPlus.listcustomGetResultsParameters)
            {
                if (item.checkTypeName == CustomGetResults.CheckTypeName.DCIR
                    && item.dcrValues.DCIRExportID == _nDCIRExportID)
                {
                    _dcrValues = item.dcrValues;
                    break;
                }
            }
        }

        /// <summary>
        /// A channel that can't be found, or has test ID 0, ends the whole call with null, and the
        /// rows gathered for earlier channels are dropped. A channel whose own query returns null
        /// is skipped, and the remaining channels continue.
        /// </summary>
        public List<DCIRInfoData> GetAllChlListDCIRInfoData(FixStatusPlus fix)
        {
            List<DCIRInfoData> listDci = new List<DCIRInfoData>();
            // Fixture IDs start at one while the config list is indexed from zero, hence the minus
            // one.
            List<FixtureConfig> listConfig = ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1);
            foreach (FixtureConfig item in listConfig)
            {
                if (CheckBarcodeFinish.EliminationNoStartChl(fix, item))
                {
                    Channel chl = GetChannel.LookForChl(fix, item, false);
                    if (chl == null)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.SQLCOM, string.Format(Resource1.Export1Send6, item.Remark));
                        return null;
                    }

                    uint nTestID = GetTestIDClass.GetTestID(fix, item);
                    if (nTestID == 0)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.SQLCOM, string.Format(Resource1.Export1Send7, item.Remark));
                        return null;
                    }

                    List<DCIRInfoData> listData = GetChlListDCIRInfoData(fix, chl, nTestID, item);
                    if (listData != null)
                    {
                        listDci.AddRange(listData);
                    }
                }
            }

            return listDci;
        }

        /// <summary>
        /// Returns an empty list when no DCIR settings were found. Returns null when the NDC path,
        /// the file or its data is unavailable. Otherwise it returns a list with exactly one row.
        /// </summary>
        public List<DCIRInfoData> GetChlListDCIRInfoData(FixStatusPlus fix, Channel chl, uint nTestID, FixtureConfig item)
        {
            List<DCIRInfoData> listDci = new List<DCIRInfoData>();
            if (_dcrValues == null)
            {
                return listDci;
            }

            // The using block disposes the NDC file on every return path, including the early null
            // returns.
            using (NdcFile file = new NdcFile())
            {
                string strNdcPath;
                if (!MysqlBts.GetNDCFilePath(chl, nTestID, out strNdcPath))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.SQLCOM, string.Format("获取单通道DCIR数据失败，通道{0}查询获取NDC路径失败", item.Remark));
                    return null;
                }

                file.FilePathMain = strNdcPath;
                if (!file.OpenFile(true))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.SQLCOM, string.Format("获取单通道DCIR数据失败，通道{0}打开NDC文件失败", item.Remark));
                    return null;
                }

                // An empty file is only written to the error log, not sent as a fixture tip.
                if (file.DataCount(0, 0, 0, 0) <= 0)
                {
                    LogFile.LogErr(string.Format("获取单通道DCIR数据失败，通道{0}数据为空", item.Remark));
                    return null;
                }

                // Positions on record 1 of the main channel (index 0), the numbering the record
                // export uses for its first row, so the start time and voltage come from the first
                // data point.
                file.Seek(0, 1, 0, 0);
                DateTime dateTime = file.ATime();
                string strVoltage = file.VoltStr(UnitIndex.U_V);

                //条码
                string strBarcode = MysqlBts.GetBarcode(chl, nTestID);

                // Standard-template step values for this channel; the V1/V2/I1/I2 items and the
                // DCR value are picked from this list.
                List<StandardTemplatecs.StanTempItemItemvalues> listST = StandardTemplatecs.GetChllistStanTempItemItemvalues(fix, chl, nTestID, item);
                DCIRInfoData dci = new DCIRInfoData();
                dci.testID = nTestID;
                dci.devID = chl.DevID;
                dci.UnitID = chl.UnitID;
                dci.chlID = chl.ChlID;
                // The config index is zero-based; the exported channel index is one-based.
                dci.chlIndexID = item.Index + 1;
                dci.BatteryBarcode = strBarcode;
                dci.StartTime = dateTime.ToString();
                dci.StartingVoltage = strVoltage;

                // Loop-mode cycle statistics over charge, discharge and rest steps, without aux
                // data. The steps are then flattened across cycles in order, so the I1/I2 times
                // can be looked up by step ID.
                NdcFile.CycleStatisticsCnd sCnd = new NdcFile.CycleStatisticsCnd();
                sCnd.CycleMode.CycleMode = CycleMode.Loop;
                sCnd.CCStep = true;
                sCnd.DCStep = true;
                sCnd.RestStep = true;
                sCnd.Aux = false;
                List<CycleParam> listCycle = file.CycleStatisticsEx(sCnd);

                List<StepParam> listStepV = new List<StepParam>();
                foreach (var itemCycle in listCycle)
                {
                    foreach (StepParam itemStep in itemCycle.ListStep)
                    {
                        listStepV.Add(itemStep);
                    }
                }

                // Each attribute maps to a template item key; a missing item leaves the matching
                // fields at "-".
                StandardTemplatecs.StanTempItemItemvalues itemV1 = CustomizeResult.GetItemvaluesData(listST, _dcrValues.dcrAttributesValues[DCRAttributes.V1]);
                StandardTemplatecs.StanTempItemItemvalues itemV2 = CustomizeResult.GetItemvaluesData(listST, _dcrValues.dcrAttributesValues[DCRAttributes.V2]);
                StandardTemplatecs.StanTempItemItemvalues itemI1 = CustomizeResult.GetItemvaluesData(listST, _dcrValues.dcrAttributesValues[DCRAttributes.I1]);
                StandardTemplatecs.StanTempItemItemvalues itemI2 = CustomizeResult.GetItemvaluesData(listST, _dcrValues.dcrAttributesValues[DCRAttributes.I2]);

                if (itemI1 != null)
                {
                    dci.I1 = itemI1.CURRENT.ToString();

                    // The first step in cycle order with the item's step ID supplies the time,
                    // converted to seconds for display and rounded to 4 decimals. If no step
                    // matches, I1Time stays "-".
                    foreach (var itemStep in listStepV)
                    {
                        if (itemStep.StepID == itemI1.STEP)
                        {
                            dci.I1Time = Math.Round(SystemUnit.ToDisplayValue(itemStep.TestTime, UnitIndex.U_S), 4).ToString();
                            break;
                        }
                    }
                }

                if (itemI2 != null)
                {
                    dci.I2 = itemI2.CURRENT.ToString();

                    // Same step lookup as for I1, so I2Time also stays "-" when no step ID
                    // matches.
                    foreach (var itemStep in listStepV)
                    {
                        if (itemStep.StepID == itemI2.STEP)
                        {
                            dci.I2Time = Math.Round(SystemUnit.ToDisplayValue(itemStep.TestTime, UnitIndex.U_S), 4).ToString();
                            break;
                        }
                    }
                }

                if (itemV1 != null)
                {
                    dci.V1 = itemV1.VOLTAGE.ToString();
                }
                if (itemV2 != null)
                {
                    dci.V2 = itemV2.VOLTAGE.ToString();
                }
                // The difference is absolute, so V1 = 3.60 and V2 = 3.65 give 0.05, never -0.05.
                if (itemV1 != null && itemV2 != null)
                {
                    dci.VoltageDifference = Math.Abs(itemV1.VOLTAGE - itemV2.VOLTAGE).ToString();
                }

                // The verdict is OK only when GetDCRValue succeeds and IsScopeConditionsMet
                // accepts the value against the configured min, max and out-of-range flag;
                // otherwise it is NG.
                bool bCheckPass = false;
                double value = 0;
                if (CustomizeResult.GetDCRValue(listST, _dcrValues.dcrAttributesValues, out value))
                {
                    if (CustomizeResult.IsScopeConditionsMet(_dcrValues.IsOutofRange, _dcrValues.MinValue, _dcrValues.MaxValue, value))
                    {
                        bCheckPass = true;
                    }
                }

                dci.DCIR = value.ToString();
                dci.criticalResult = bCheckPass ? "OK" : "NG";

                listDci.Add(dci);
            }

            return listDci;
        }
    }

    /// <summary>
    /// One DCIR export row. String fields default to "-" so that columns with no data still show a
    /// placeholder.
    /// </summary>
    public class DCIRInfoData
    {
        public uint testID { get; set; }
        public int chlIndexID { get; set; }
        public int devID { get; set; }
        public int UnitID { get; set; }
        public int chlID { get; set; }
        /// <summary>
        /// Composite channel key; for example devID 1, UnitID 2 and chlID 5 give "1_2_5".
        /// </summary>
        public string dev_unit_chl { get { return string.Format("{0}_{1}_{2}", devID, UnitID, chlID); } }
        /// <summary>
        /// 电池条码
        /// </summary>
        public string BatteryBarcode { get; set; } = "-";
        /// <summary>
        /// 开始时间
        /// </summary>
        public string StartTime { get; set; } = "-";
        /// <summary>
        /// 起始电压
        /// </summary>
        public string StartingVoltage { get; set; } = "-";
        /// <summary>
        /// I1
        /// </summary>
        public string I1 { get; set; } = "-";
        /// <summary>
        /// I1时间
        /// </summary>
        public string I1Time { get; set; } = "-";
        /// <summary>
        /// V1
        /// </summary>
        public string V1 { get; set; } = "-";
        /// <summary>
        /// I2
        /// </summary>
        public string I2 { get; set; } = "-";
        /// <summary>
        /// I2时间
        /// </summary>
        public string I2Time { get; set; } = "-";
        /// <summary>
        /// V2
        /// </summary>
        public string V2 { get; set; } = "-";
        /// <summary>
        /// VoltageDifference
        /// </summary>
        public string VoltageDifference { get; set; } = "-";
        /// <summary>
        /// DCIR
        /// </summary>
        public string DCIR { get; set; } = "-";
        /// <summary>
        /// 判定
        /// </summary>
        public string criticalResult { get; set; } = "-";
    }
}
