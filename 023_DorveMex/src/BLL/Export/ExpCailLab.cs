/*
 * Writes a calibration laboratory report to an .xlsx file through XlsxStreamWriter. The report has
 * a base information page, voltage and current uncertainty budget pages, and, for each box in the
 * grid data, one data sheet and one repeatability sheet. Callers set the meter, resistor and box
 * data through the write-only properties first. ExportCaliLab_Excel then stores the grid lists,
 * groups them by device and calls the sheet writers in a fixed order before saving. The budget
 * pages pass configuration, meter and shunt data to the MSA uncertainty classes and turn each
 * uncertainty component into one row. Several helpers read the current range's resistor entries
 * from instance fields that WriteSheet_Amps sets just before calling them.
 */
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorveMex.BLL.Export
{
    /// <summary>
    /// Keeps the export's shared state: configuration and instrument data set before the export,
    /// plus sheet lists and grouped grid rows that ExportCaliLab_Excel fills and the sheet writers
    /// read.
    /// </summary>
    class ExpCailLab
    {
        /// <summary>
        /// Laboratory and calibration settings. They supply the repetition count, the current and
        /// voltage precision ranges, the expansion coefficient and most text on the base page.
        /// </summary>
        private CaliSystemConfig _configCali;
        private ITipLog _logInfo;

        /// <summary>
        /// Created in the constructor and used only to get the adjustment test points of a
        /// precision index, on the voltage and current pages.
        /// </summary>
        private CaliPeriod _caliPeriod;

        #region 测量值
        /// <summary>
        /// Resistor entries of the range being written. WriteSheet_Amps assigns them before calling
        /// ExportCurrentInfoSheet and ExportShuntInfoSheet, which read these fields instead of
        /// taking parameters, so those helpers must run after the assignment.
        /// </summary>
        private ResisDevInfo _resisDevInfo;
        private ResisCalInfo _resisCalInfo;

        /// <summary>
        /// Digital meter data. Its lCalInfo list is grouped on the base page, and it is passed to
        /// every voltmeter uncertainty configuration, so it must be set before exporting.
        /// </summary>
        private DigitalMeterDevInfo _digitalMeterDevInfo;
        /// <summary>
        /// Meter calibration entry. Its model, serial number, certificate data and first DCV
        /// uncertainty fill the meter column of the instrument rows, and it is used in every meter
        /// uncertainty configuration.
        /// </summary>
        private MeterCalInfo _meterCalInfo;

        /// <summary>
        /// Box described on the base page (model text, serial number, AD bits). Its ranges also
        /// supply the test points and the TUR limits. The grid data can contain other boxes besides
        /// this one.
        /// </summary>
        private CailBox _box;
        /// <summary>
        /// Write-only setters. The meter values they set are dereferenced without null checks by
        /// the base page and the budget pages, so they must be assigned before ExportCaliLab_Excel.
        /// </summary>
        public DigitalMeterDevInfo digitalMeterDevInfo
        {
            set { this._digitalMeterDevInfo = value; }
        }
        public MeterCalInfo meterCalInfo
        {
            set { this._meterCalInfo = value; }
        }

        /// <summary>
        /// Replaces the resistor device dictionary, keyed by range index. The current page walks
        /// its keys, and GetStandardTotalU needs the same key in both resistor dictionaries.
        /// </summary>
        public Dictionary<int, ResisDevInfo> dicResisDevInfo
        {
            set { this._dicResisDevInfo = value; }
        }
        /// <summary>
        /// Resistor calibration entries, keyed by the same range index. A range without an entry
        /// here is skipped on the current page.
        /// </summary>
        public Dictionary<int, ResisCalInfo> dicResisCalInfo
        {
            set { this._dicResisCalInfo = value; }
        }
        public CailBox box
        {
            set { this._box = value; }
        }



        #endregion 测量值

        /// <summary>
        /// Stores the configuration and the log sink. The measurement data arrives later through
        /// the properties, not through the constructor.
        /// </summary>
        public ExpCailLab(CaliSystemConfig configCali, ITipLog logInfo)
        {
            this._configCali = configCali;
            this._logInfo = logInfo;
            this._caliPeriod = new CaliPeriod();
        }

        private List<XSSFSheet> _ListSheet_Xwjdata = new List<XSSFSheet>();
        /// <summary>
        /// Data sheets, one per box, opened in ExportCaliLab_Excel and filled after the budget
        /// pages.
        /// </summary>
        private List<XlsxStreamWriter.UseSheet> _ListSheet03_Xwjdata = new List<XlsxStreamWriter.UseSheet>();

        private List<XSSFSheet> _ListSheet_XwjRepeatdata = new List<XSSFSheet>();
        /// <summary>
        /// Repeatability sheets, one per box, in the same order as the data sheets.
        /// </summary>
        private List<XlsxStreamWriter.UseSheet> _ListSheet03_XwjRepeatdata = new List<XlsxStreamWriter.UseSheet>();
        /// <summary>
        /// The current and last grid lists from the latest export. The base page reads the current
        /// list to build its box check rows.
        /// </summary>
        private List<CaliGridDate> _listCaliGridDate = new List<CaliGridDate>();
        private List<CaliGridDate> _lastListCaliGridDate = new List<CaliGridDate>();


        /// <summary>
        /// Current grid rows grouped by Dev. They feed the repeatability sheets.
        /// </summary>
        private Dictionary<int, List<CaliGridDate>> _dicDevCalibox = new Dictionary<int, List<CaliGridDate>>();
        /// <summary>
        /// Last grid rows grouped by Dev. They feed the data sheets.
        /// </summary>
        private Dictionary<int, List<CaliGridDate>> _lastdicDevCalibox = new Dictionary<int, List<CaliGridDate>>();

        /// <summary>
        /// Maps each per-box sheet name to the box's xwjID. This lets the sheet writers find their
        /// rows from the sheet name alone, and the id is then used as the Dev key of the grouped
        /// dictionaries.
        /// </summary>
        private Dictionary<string, int> _dicSheetNameDev = new Dictionary<string, int>();

        private Dictionary<int, ResisDevInfo> _dicResisDevInfo = new Dictionary<int, ResisDevInfo>();                 //Dictionary int 量程索引
        private Dictionary<int, ResisCalInfo> _dicResisCalInfo = new Dictionary<int, ResisCalInfo>();          //Dictionary int 量程索引

        /// <summary>
        /// Order matters here. The lists are stored and the dictionaries filled before any writer
        /// runs, because WriteSheet_BaseData reads _listCaliGridDate and the per-box writers read
        /// the grouped dictionaries and the name map.
        /// </summary>
        public void ExportCaliLab_Excel(string strPath, List<CaliGridDate> listCaliGridDate, List<CaliGridDate> lastListCaliGridDate)
        {
            _listCaliGridDate = listCaliGridDate;
            _lastListCaliGridDate = lastListCaliGridDate;
            
            // The using block disposes the writer even if a sheet writer throws. In that case Save
            // at the end is not reached.
            using (XlsxStreamWriter writer = new XlsxStreamWriter(strPath, true))
            {
                // The three fixed sheets are opened before any per-box sheet.
                XlsxStreamWriter.UseSheet baseData = writer.OpenSheet("基础信息页");
                XlsxStreamWriter.UseSheet voltDate = writer.OpenSheet("电压");
                XlsxStreamWriter.UseSheet ampsDAte = writer.OpenSheet("电流");

                // Distinct keeps one entry per CailBox, as compared by that type's equality. For a
                // box with xwjID 3, this opens 下位机3 and 下位机3重复性测量, both mapped to 3.
                foreach (CailBox box in listCaliGridDate.Select(f => f.caliChl.Box).Distinct())
                {
                    string strName = string.Format("下位机{0}", box.xwjID);
                    XlsxStreamWriter.UseSheet sheet = writer.OpenSheet(strName);
                    this._dicSheetNameDev[strName] = box.xwjID;
                    this._ListSheet03_Xwjdata.Add(sheet);



                    strName = string.Format("下位机{0}重复性测量", box.xwjID);
                    XlsxStreamWriter.UseSheet reCurve = writer.OpenSheet(strName);
                    this._dicSheetNameDev[strName] = box.xwjID;
                    this._ListSheet03_XwjRepeatdata.Add(reCurve);
                }
               
                //整理 待定数据 _lastdicDevCalibox  _dicDevCalibox

                foreach (var ff in listCaliGridDate.GroupBy(f => f.Dev))
                {
                    this._dicDevCalibox[ff.Key] = ff.ToList();
                }
                foreach (var ff in lastListCaliGridDate.GroupBy(f => f.Dev))
                {
                    this._lastdicDevCalibox[ff.Key] = ff.ToList();
                }

                //写 基础信息
                WriteSheet_BaseData(listCaliGridDate, lastListCaliGridDate, baseData);
                //写 电压 
                WriteSheet_Volt(listCaliGridDate, lastListCaliGridDate, voltDate);
                //写 电流
                WriteSheet_Amps(listCaliGridDate, lastListCaliGridDate, ampsDAte);


                // The data sheets take their rows from _lastdicDevCalibox and the repeat sheets
                // from _dicDevCalibox. A box that appears only in the current list has no entry in
                // the last-list dictionary, and its data sheet gets only the header row.
                foreach (var sheet in _ListSheet03_Xwjdata)
                {
                    WriteSheet_XwjData(listCaliGridDate, lastListCaliGridDate, sheet);
                }
                foreach (var sheet in _ListSheet03_XwjRepeatdata)
                {
                    WriteSheet_XwjRepeatData(listCaliGridDate, lastListCaliGridDate, sheet);
                }

                // Save runs once, after every sheet has its rows.
                writer.Save();
            }

            
        }

        /// <summary>
        /// 写 下位机数据 重复性测量
        /// </summary>
        /// <param name="listCaliGridDate"></param>
        /// <param name="lastListCaliGridDate"></param>
        /// <param name="sheet"></param>
        private void WriteSheet_XwjRepeatData(List<CaliGridDate> listCaliGridDate, List<CaliGridDate> lastListCaliGridDate, XlsxStreamWriter.UseSheet sheet)
        {
            // Row 1 is the header. Rows and columns are 1-based, because AddRow writes list index
            // i to column i + 1.
            int rowID = 1;
            this.SetSheetDataColWidth(sheet);

            List<string> list = new List<string> { "Verify_Type", "VoltsorAmps", "Channel", "Mode", "Range", "Point", "Commanded_Value", "Measured_Value", "Scale", "Standard_Value", "Standard_total_U" };
            AddRow(list, sheet, ref rowID, sheet.DefaultStyle());

            int dev = 0;
            // Both indexers need an entry: a name mapped to an id, and a group for that id.
            // Otherwise they throw KeyNotFoundException.
            dev = this._dicSheetNameDev[sheet.SheetName];

            foreach (CaliGridDate currGridDate in this._dicDevCalibox[dev])
            {
                // One row per repetition. The count is the smallest of the shown-value count, the
                // meter-value count and nRepetition. For example, 5 shown values, 3 meter values
                // and nRepetition 10 give 3 rows.
                for (int i = 0; i < currGridDate.listshowValue.Count; i++)
                {
                    if (i >= currGridDate.listMeterValue.Count || i >= _configCali.nRepetition)
                    {
                        break;
                    }
                    list = new List<string>();
                    list.Add("Post-Calibration");
                    // Current types write Amps. Every other mult type writes Volts.
                    CailEnum.MultType multType = CaliType.GetMultType(currGridDate.byCaliType);
                    list.Add(multType == CailEnum.MultType.CURRENT ? "Amps" : "Volts");
                    list.Add(currGridDate.caliChl.ChlID.ToString());
                    list.Add(CaliType.IsRecharge(currGridDate.byCaliType) ? "Charge" : "DisCharge");
                    // Range and point indexes are stored 0-based and written 1-based, so index 0
                    // appears as 1.
                    list.Add((currGridDate.nRangeIndex + 1).ToString());
                    list.Add((currGridDate.precIndex + 1).ToString());
                    // The i-th meter reading fills the Standard_Value column and is also the
                    // reading for the uncertainty. The i-th shown value fills Measured_Value.
                    double dMType = currGridDate.listMeterValue[i];
                    double dSetValue = currGridDate.SetValue;
                    // The commanded value is written with four decimals, the readings with six.
                    // Each goes through byCaliTypeDisplayValue for its calibration type.
                    list.Add(CaliType.byCaliTypeDisplayValue(currGridDate.byCaliType, currGridDate.SetValue).ToString("f4"));
                    list.Add(CaliType.byCaliTypeDisplayValue(currGridDate.byCaliType, currGridDate.listshowValue[i]).ToString("f6"));
                    list.Add(currGridDate.dRangeVal.ToString());
                    list.Add(CaliType.byCaliTypeDisplayValue(currGridDate.byCaliType, dMType).ToString("f6"));
                    // The expanded uncertainty is written in e3 format. If GetStandardTotalU
                    // returns its -999999999 marker, the cell shows -1.000e+009.
                    list.Add(this.GetStandardTotalU(multType, currGridDate.nRangeIndex, dMType, dSetValue).ToString("e3"));
                    AddRow(list, sheet, ref rowID, sheet.DefaultStyleRight());
                }

            }
        }

        /// <summary>
        /// 写 下位机数据
        /// </summary>
        /// <param name="listCaliGridDate"></param>
        /// <param name="lastListCaliGridDate"></param>
        /// <param name="sheet"></param>
        private void WriteSheet_XwjData(List<CaliGridDate> listCaliGridDate, List<CaliGridDate> lastListCaliGridDate, XlsxStreamWriter.UseSheet sheet)
        {
            int rowID = 1;
            // Uses the same eleven-column layout and header as the repeatability sheet.
            this.SetSheetDataColWidth(sheet);

            List<string> list = new List<string> { "Verify_Type", "VoltsorAmps", "Channel", "Mode", "Range", "Point", "Commanded_Value", "Measured_Value", "Scale", "Standard_Value","Standard_total_U" };
            AddRow(list, sheet, ref rowID, sheet.DefaultStyle());

            int dev = 0;
            dev = this._dicSheetNameDev[sheet.SheetName];

            foreach (CaliGridDate currGridDate in this._lastdicDevCalibox.ContainsKey(dev) ? this._lastdicDevCalibox[dev] : new List<CaliGridDate>())
            {
                list = new List<string>();
                list.Add("Post-Calibration");
                CailEnum.MultType multType = CaliType.GetMultType(currGridDate.byCaliType);
                list.Add(multType == CailEnum.MultType.CURRENT ? "Amps" : "Volts");
                list.Add(currGridDate.caliChl.ChlID.ToString());
                list.Add(CaliType.IsRecharge(currGridDate.byCaliType) ? "Charge" : "DisCharge");
                list.Add((currGridDate.nRangeIndex + 1).ToString());
                list.Add((currGridDate.precIndex + 1).ToString());
                // Each last-list grid row gives exactly one sheet row. MeterValue and ShowValue
                // take the place of the per-repetition lists used on the repeatability sheet.
                double dMType = currGridDate.MeterValue;
                double dSetValue = currGridDate.SetValue;
                list.Add(CaliType.byCaliTypeDisplayValue(currGridDate.byCaliType, currGridDate.SetValue).ToString("f4"));
                list.Add(CaliType.byCaliTypeDisplayValue(currGridDate.byCaliType, currGridDate.ShowValue).ToString("f6"));
                list.Add(currGridDate.dRangeVal.ToString());
                list.Add(CaliType.byCaliTypeDisplayValue(currGridDate.byCaliType, dMType).ToString("f6"));
                list.Add(this.GetStandardTotalU(multType, currGridDate.nRangeIndex, dMType, dSetValue).ToString("e3"));
                AddRow(list, sheet, ref rowID, sheet.DefaultStyleRight());
            }
        }

        /// <summary>
        /// Widths for the eleven columns of the data and repeatability sheets, in header order
        /// starting at column 1.
        /// </summary>
        private void SetSheetDataColWidth(XlsxStreamWriter.UseSheet sheet)
        {
            sheet.SetColumnWidth(1, 16);
            sheet.SetColumnWidth(2, 10);
            sheet.SetColumnWidth(3, 7);
            sheet.SetColumnWidth(4, 9);
            sheet.SetColumnWidth(5, 6);
            sheet.SetColumnWidth(6, 6);
            sheet.SetColumnWidth(7, 15);
            sheet.SetColumnWidth(8, 13);
            sheet.SetColumnWidth(9, 6);
            sheet.SetColumnWidth(10, 14);
            sheet.SetColumnWidth(11, 16);
        }

        /// <summary>
        /// 写 电流
        /// </summary>
        /// <param name="listCaliGridDate"></param>
        /// <param name="lastListCaliGridDate"></param>
        /// <param name="baseData"></param>
        internal void WriteSheet_Amps(List<CaliGridDate> listCaliGridDate, List<CaliGridDate> lastListCaliGridDate, XlsxStreamWriter.UseSheet baseData)
        {
            int rowID = 1;
            // The current page shares the thirteen-column budget layout with the voltage page.
            this.SetSheetColWidth(baseData);

            // Current test points come from PREC_18, or from PREC_20 when PREC_18 returns none for
            // that range.
            List<byte> vList = new List<byte> { (byte)CailEnum.eCaliPrecIndex.PREC_18, (byte)CailEnum.eCaliPrecIndex.PREC_20 };

            //key 量程 
            List<string> list = new List<string> { "Range", "Test_point", "TUR", "Uncertainty Contributors","Sensitivity Coefficient（Ci）","Value（xi）", "Unit", "Type", "Distribution", "Divisor", "Std Uncertainty", "Degrees of Freedom", "Significance Check(%)" };
            AddRow(list, baseData, ref rowID, baseData.DefaultStyleRight());
            // Each range index in the resistor dictionary becomes one block. _resisDevInfo is
            // assigned even when the range has no calibration entry; such a range is then skipped.
            foreach (var ff in this._dicResisDevInfo)
            {
                int nRangeIndex = ff.Key;
                _resisDevInfo = ff.Value;
                if (this._dicResisCalInfo.ContainsKey(nRangeIndex))
                {
                    // Both resistor fields now describe this range, which is what the three export
                    // helpers below need.
                    this._resisCalInfo = this._dicResisCalInfo[nRangeIndex];
                    foreach (byte precIndex in vList)
                    {
                        List<double> RangeVallist = new List<double>();
                        // GetAdjustPrec fills RangeVallist with raw test points for this box,
                        // range and precision index. A false result moves on to the next precision
                        // index.
                        if (this._caliPeriod.GetAdjustPrec(this._configCali, this._box, nRangeIndex, precIndex, out RangeVallist, 1))
                        {
                            // Each test point adds ten rows: two combined current rows, four meter
                            // rows for the shunt voltage, and four shunt rows.
                            foreach (double RangeVal in RangeVallist)
                            {
                                double dStd = SystemUnit.ToDisplayValue(RangeVal, Unit.UnitIndex.AMPERE);

                                //标准电流参数
                                this.ExportCurrentInfoSheet(baseData, ref rowID, dStd, nRangeIndex);

                                // Voltage the meter reads across the shunt. For example, a test
                                // point of 2 with MeasureR 0.001 gives 0.002. These meter rows are
                                // written with TUR 0.
                                double dStdVolt = dStd * this._resisCalInfo.MeasureR;
                                //标准电压的参数
                                this.ExportMultimeterInfoSheet(baseData, ref rowID, dStdVolt, false);
                                //Standard Resistor
                                this.ExportShuntInfoSheet(baseData, ref rowID, dStd);
                            }
                            // Stops after the first precision index that returned a result, so
                            // each range is written from one index only.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes four shunt rows: stability, temperature coefficient, power coefficient and
        /// calibration. Each row gives the contribution's value, divisor, standard uncertainty and
        /// share of the shunt total. The TUR column stays 0 because WriteCurHeadData defaults IsTur
        /// to false.
        /// </summary>
        private void ExportShuntInfoSheet(XlsxStreamWriter.UseSheet baseData, ref int row, double SetValues)
        {
            // Uses the static GetsuConfig of this class, while ExportCurrentInfoSheet and
            // GetStandardTotalU call ExpUncertainty.GetsuConfig.
            MSA.ShuntUncerConfig suConfig = GetsuConfig(SetValues, this._configCali, this._resisDevInfo, this._resisCalInfo);
            MSA.ShuntUncer su = new MSA.ShuntUncer();
            su.Calculate(suConfig,this._resisCalInfo.Range);
            List<string> list = new List<string>();
            list = this.WriteCurHeadData(this._resisCalInfo.Range, SetValues);
            list.Add("Shunt(12 month stability)");
            list.Add("1.000");
            list.Add(ValueValidate.ScientificCountingMethod(su.stabilitygetValues, 3, 0));
            list.Add("Ohms");
            list.Add("B");
            list.Add("Uniform");
            // Uniform components use the divisor sqrt(3), written as 1.732.
            list.Add(Math.Sqrt(3.0).ToString("f3"));
            list.Add(ValueValidate.ScientificCountingMethod(su.stabilityget, 3, 0));
            list.Add("∞");
            list.Add(this.GetSignificanceCheck(su.stabilityget, su.syntheticUncertainty));
            this.AddRowNumber(list, baseData, ref row, baseData.DefaultStyleRight());


            list = this.WriteCurHeadData(this._resisCalInfo.Range, SetValues);
            list.Add("Temperature Coefficient");
            list.Add("1.000");
            list.Add(ValueValidate.ScientificCountingMethod(su.temperatureCoefficientValues, 3, 0));
            list.Add("Ohms");
            list.Add("B");
            list.Add("Uniform");
            list.Add(Math.Sqrt(3.0).ToString("f3"));
            list.Add(ValueValidate.ScientificCountingMethod(su.temperatureCoefficient, 3, 0));
            list.Add("∞");
            list.Add(this.GetSignificanceCheck(su.temperatureCoefficient, su.syntheticUncertainty));
            this.AddRowNumber(list, baseData, ref row, baseData.DefaultStyleRight());

            list = this.WriteCurHeadData(this._resisCalInfo.Range, SetValues);
            list.Add("Power Coefficient");
            list.Add("1.000");
            list.Add(ValueValidate.ScientificCountingMethod(su.powerCoefficientValues, 3, 0));
            list.Add("Ohms");
            list.Add("B");
            list.Add("Uniform");
            list.Add(Math.Sqrt(3.0).ToString("f3"));
            list.Add(ValueValidate.ScientificCountingMethod(su.powerCoefficient, 3, 0));
            list.Add("∞");
            list.Add(this.GetSignificanceCheck(su.powerCoefficient, su.syntheticUncertainty));
            this.AddRowNumber(list, baseData, ref row, baseData.DefaultStyleRight());

            list = this.WriteCurHeadData(this._resisCalInfo.Range, SetValues);
            list.Add("Calibration Uncertainty");
            list.Add("1.000");
            list.Add(ValueValidate.ScientificCountingMethod(su.calibrationUncertaintyValues, 3, 0));
            list.Add("Ohms");
            list.Add("B");
            // The calibration row uses the expansion coefficient K3 as its divisor. It is labelled
            // k=2 only when K3 is exactly 2.0.
            list.Add(GetDistribution(suConfig.K3));
            list.Add(suConfig.K3.ToString("f3"));
            list.Add(ValueValidate.ScientificCountingMethod(su.calibrationUncertainty, 3, 0));
            list.Add("∞");
            list.Add(this.GetSignificanceCheck(su.calibrationUncertainty, su.syntheticUncertainty));
            this.AddRowNumber(list, baseData, ref row, baseData.DefaultStyleRight());
        }

        /// <summary>
        /// Writes two rows, meter and shunt, from one combined CurrentUncer. Both carry a TUR based
        /// on this range's box current and cu's expanded uncertainty.
        /// </summary>
        private void ExportCurrentInfoSheet(XlsxStreamWriter.UseSheet baseData, ref int row, double SetValues, int nRangeIndex)
        {
            // The meter measures the shunt voltage, so the current test point is multiplied by the
            // measured resistance. The same voltage is passed as both setting and reading.
            double dStdVolt = SetValues * this._resisCalInfo.MeasureR;
            MSA.MultUncerConfig muConfig = ExpUncertainty.GetmuConfig(dStdVolt, this._configCali, this._digitalMeterDevInfo, this._meterCalInfo,dStdVolt);
            MSA.ShuntUncerConfig suConfig = ExpUncertainty.GetsuConfig(SetValues, this._configCali, this._resisDevInfo, this._resisCalInfo);

            MSA.CurrentUncer cu = new MSA.CurrentUncer();
            cu.Calculate(muConfig, suConfig, this._resisCalInfo.Range);
            List<string> list = new List<string>();
            list = this.WriteCurHeadData(this._resisCalInfo.Range, SetValues, true, nRangeIndex, cu);

            //DMM Uncertainty Components
            list.Add(this._meterCalInfo.Model);
            list.Add(cu.dSenCoMult.ToString("f3"));
            list.Add(ValueValidate.ScientificCountingMethod(cu.mu.dExtendedUncertainty, 3, 0));
            list.Add("V");
            list.Add("B");
            list.Add(this.GetDistribution(muConfig.K3));
            list.Add(muConfig.K3.ToString("f3"));
            list.Add(ValueValidate.ScientificCountingMethod(cu.dStdUncMult, 3, 0));
            list.Add("∞");
            list.Add(this.GetSignificanceCheck(cu.dStdUncMult, cu.syntheticUncertainty));

            this.AddRowNumber(list, baseData, ref row, baseData.DefaultStyleRight());

            //Shunt Uncertainty Components
            list =WriteCurHeadData(this._resisCalInfo.Range,SetValues,true,nRangeIndex,cu);
            list.Add(this._resisCalInfo.Model);
            list.Add(cu.dSenCoShunt.ToString("f3"));
            list.Add(ValueValidate.ScientificCountingMethod(cu.su.dExtendedUncertainty, 3, 0));
            list.Add("Ohms");
            list.Add("B");
            // The shunt row also takes its distribution and divisor from muConfig.K3.
            list.Add(this.GetDistribution(muConfig.K3));
            list.Add(muConfig.K3.ToString("f3"));
            list.Add(ValueValidate.ScientificCountingMethod(cu.dStdUncShunt, 3, 0));
            list.Add("∞");
            list.Add(this.GetSignificanceCheck(cu.dStdUncShunt, cu.syntheticUncertainty));
            this.AddRowNumber(list, baseData, ref row, baseData.DefaultStyleRight());
        }

        /// <summary>
        /// Voltage page. Test points come from range index 0 with PREC_17, or with PREC_19 when
        /// PREC_17 returns none. Each point adds the four meter rows, with TUR.
        /// </summary>
        internal void WriteSheet_Volt(List<CaliGridDate> listCaliGridDate, List<CaliGridDate> lastListCaliGridDate, XlsxStreamWriter.UseSheet baseData)
        {
            int rowID = 1;
            this.SetSheetColWidth(baseData);
            List<byte> vList = new List<byte> { (byte)CailEnum.eCaliPrecIndex.PREC_17, (byte)CailEnum.eCaliPrecIndex.PREC_19 };
            List<string> list = new List<string> { "Range", "Test_point", "TUR", "Uncertainty Contributors", "Sensitivity Coefficient（Ci）", "Value（xi）", "Unit", "Type", "Distribution", "Divisor", "Std Uncertainty", "Degrees of Freedom", "Significance Check(%)" };
            AddRow(list, baseData, ref rowID, baseData.DefaultStyleRight());
            foreach (byte precIndex in vList)
            {
                List<double> RangeVallist = new List<double>();
                if (this._caliPeriod.GetAdjustPrec(this._configCali, this._box, 0, precIndex, out RangeVallist, 1))
                {
                    foreach (double RangeVal in RangeVallist)
                    {
                        // Converts the raw test point to a display value. That value is also
                        // written as the Test_point column.
                        double dStd = SystemUnit.ToDisplayValue(RangeVal, Unit.UnitIndex.VOLT);
                        this.ExportMultimeterInfoSheet(baseData, ref rowID, dStd);
                    }
                    // Stops after the first precision index that returned points.
                    break;
                }

            }
        }
        /**
         * 设置表格列宽
         * @param sheet 当前操作的sheet对象
         */
        private void SetSheetColWidth(XlsxStreamWriter.UseSheet sheet)
        {
            // Widths for the thirteen budget columns, in header order.
            sheet.SetColumnWidth(1, 8);
            sheet.SetColumnWidth(2, 10);
            sheet.SetColumnWidth(3, 9);
            sheet.SetColumnWidth(4, 25);
            sheet.SetColumnWidth(5, 9);
            sheet.SetColumnWidth(6, 10);
            sheet.SetColumnWidth(7, 6);
            sheet.SetColumnWidth(8, 6);
            sheet.SetColumnWidth(9, 21);
            sheet.SetColumnWidth(10, 8);
            sheet.SetColumnWidth(11, 12);
            sheet.SetColumnWidth(12, 6);
            sheet.SetColumnWidth(13, 9);
        }

        /// <summary>
        /// Writes four meter rows: accuracy, resolution, repeatability and calibration. With IsTur
        /// false the TUR column gets 0; the current page uses this for its derived shunt voltages.
        /// </summary>
        private void ExportMultimeterInfoSheet(XlsxStreamWriter.UseSheet baseData, ref int row, double SetValues, bool IsTur = true)
        {
            // The test point is passed both as the setting and as the reading.
            MSA.MultUncerConfig muConfig = ExpUncertainty.GetmuConfig(SetValues, this._configCali, this._digitalMeterDevInfo, this._meterCalInfo,SetValues);

            MSA.MultUncer mu = new MSA.MultUncer();
            mu.Calculate(muConfig);
            List<string> list = new List<string>();
            list = this.WriteMemterHeadData(mu, SetValues, IsTur);
            list.Add("DMM Accuracy");
            list.Add("1.00");
            list.Add(ValueValidate.ScientificCountingMethod(mu.dComponentStabilityValues, 3, 0));
            list.Add("V");
            list.Add("B");
            // Accuracy uses K1 as its divisor and is labelled k=2 only when K1 is exactly 2.0.
            list.Add(this.GetDistribution(muConfig.K1));
            list.Add(muConfig.K1.ToString("f3"));
            list.Add(ValueValidate.ScientificCountingMethod(mu.dComponentStability, 3, 0));
            list.Add("∞");
            list.Add(this.GetSignificanceCheck(mu.dComponentStability, mu.dSyntheticUncertainty));
            this.AddRowNumber(list, baseData, ref row, baseData.DefaultStyleRight());

            list = this.WriteMemterHeadData(mu, SetValues, IsTur);
            list.Add("Resolution");
            list.Add("1.00");
            list.Add(ValueValidate.ScientificCountingMethod(mu.dComponentResolutionValues, 3, 0));
            list.Add("V");
            list.Add("B");
            list.Add("Rectangular(Resolution)");
            // Resolution is taken as rectangular over its full width, so the divisor is sqrt(12),
            // written as 3.464.
            list.Add(Math.Sqrt(12).ToString("f3"));
            list.Add(ValueValidate.ScientificCountingMethod(mu.dComponentResolution, 3, 0));
            list.Add("∞");
            list.Add(this.GetSignificanceCheck(mu.dComponentResolution, mu.dSyntheticUncertainty));
            this.AddRowNumber(list, baseData, ref row, baseData.DefaultStyleRight());

            list = this.WriteMemterHeadData(mu, SetValues, IsTur);
            list.Add("Repeatability");
            list.Add("1.00");
            list.Add(ValueValidate.ScientificCountingMethod(mu.dComponentRepetitive, 3, 0));
            list.Add("V");
            list.Add("B");
            // Repeatability is already a standard uncertainty, so the value and the standard
            // uncertainty are the same figure, with divisor 1.
            list.Add("Standard Uncertainty");
            list.Add("1.000");
            list.Add(ValueValidate.ScientificCountingMethod(mu.dComponentRepetitive, 3, 0));
            list.Add("∞");
            list.Add(this.GetSignificanceCheck(mu.dComponentRepetitive, mu.dSyntheticUncertainty));
            this.AddRowNumber(list, baseData, ref row, baseData.DefaultStyleRight());

            list = this.WriteMemterHeadData(mu, SetValues, IsTur);
            list.Add("Calibration Uncertainty");
            list.Add("1.00");
            list.Add(ValueValidate.ScientificCountingMethod(mu.dComponentCaliValues, 3, 0));
            list.Add("V");
            list.Add("B");
            // Calibration uses K2 as its divisor.
            list.Add(this.GetDistribution(muConfig.K2));
            list.Add(muConfig.K2.ToString("f3"));
            list.Add(ValueValidate.ScientificCountingMethod(mu.dComponentCali, 3, 0));
            list.Add("∞");
            list.Add(this.GetSignificanceCheck(mu.dComponentCali, mu.dSyntheticUncertainty));
            this.AddRowNumber(list, baseData, ref row, baseData.DefaultStyleRight());
        }

        /// <summary>
        /// 基础信息
        /// </summary>
        /// <param name="listCaliGridDate"></param>
        /// <param name="lastListCaliGridDate"></param>
        /// <param name="baseData"></param>
        private void WriteSheet_BaseData(List<CaliGridDate> listCaliGridDate, List<CaliGridDate> lastListCaliGridDate, XlsxStreamWriter.UseSheet baseData)
        {
            // Each AddRow advances row. The fixed row numbers used for styling below assume
            // exactly the rows written before them, so adding or removing a row shifts every later
            // range.
            int row = 1;
            int col = 0;
            #region 合并行
            //合并单元格 起始行 结束行 起始列 结束列

            baseData.MergeCells(1, 1, 1, 4);
            // Rows 39-43 lie below the last row this method writes, which is 34.
            baseData.MergeCells(39, 43, 1, 4);

            ICellStyle titleStyle = baseData.TitleStyle();
            ICellStyle baseDatasytle = baseData.DefaultStyleRight();

            #endregion 合并行

            #region 基础信息页

            #region 头

            baseData.SetColumnWidth(1, 32);

            for (col = 2; col < 6; col++)
            {
                baseData.SetColumnWidth(col, 30);
            }

            #endregion 头

            #region 基础信息

            
            //校准时间、校准环境、校准软件版本、制造厂、型号型号、序列号、资产编号

            List<string> list = new List<string> { "%HEAD" };
            // Row 1 is the title row, merged over columns 1-4 above.
            this.AddRow(list, baseData, ref row, titleStyle);

            list = new List<string>();
            list.Add("校准日期");
            // Date and time come from the clock at export time, not from the grid data.
            list.Add(DateTime.Now.ToString("yyyy-MM-dd"));
            this.AddRow(list, baseData, ref row);

            list = new List<string>();
            list.Add("校准时间");
            list.Add(DateTime.Now.ToString("HH:mm:ss"));
            this.AddRow(list, baseData, ref row);

            list = new List<string>();
            list.Add("校准软件版本号");
            list.Add(this._configCali.BtsTitleName);
            this.AddRow(list, baseData, ref row);

            list = new List<string>();
            list.Add("制造厂");
            list.Add("Bramedor");
            this.AddRow(list, baseData, ref row);

            // The model text joins the box's range strings for PREC_17 and PREC_18, with range
            // index -1.
            string strType = string.Format("{0}{1}", BoxCalc.GetRangeValstr(this._box, -1, (byte)(CailEnum.eCaliPrecIndex.PREC_17)),
            BoxCalc.GetRangeValstr(this._box, -1, (byte)(CailEnum.eCaliPrecIndex.PREC_18)));

            list = new List<string>();
            list.Add("型号型号");
            list.Add(strType);
            this.AddRow(list, baseData, ref row);

            list = new List<string>();
            list.Add("序列号");
            // Writes an empty string when there is no box or no serial number.
            list.Add(this._box == null || this._box.SerialNumber == null ? "" : this._box.SerialNumber);
            this.AddRow(list, baseData, ref row);

            list = new List<string>();
            list.Add("资产编号");
            list.Add("-");
            this.AddRow(list, baseData, ref row);

            list = new List<string>();
            list.Add("校准地点");
            list.Add(this._configCali.laboratoryConfig.Place);
            this.AddRow(list, baseData, ref row);

            list = new List<string>();
            list.Add("温度(℃)");
            list.Add(string.Format("{0}", this._configCali.laboratoryConfig.Temperature));
            this.AddRow(list, baseData, ref row);

            list = new List<string>();
            list.Add("相对湿度(RH)");
            list.Add(string.Format("{0}%", this._configCali.laboratoryConfig.Humidity));
            this.AddRow(list, baseData, ref row);


            list = new List<string>();
            list.Add("电流精度(‰)");
            list.Add(this._configCali.currentPrecisRange.ToString("f3"));
            // AddRowNumber stores text that parses as a double as a number, so these precision
            // cells hold values rather than text.
            this.AddRowNumber(list, baseData, ref row);

            list = new List<string>();
            list.Add("电压精度(‰)");
            list.Add(this._configCali.voltagePrecisRange.ToString("f3"));
            this.AddRowNumber(list, baseData, ref row);

            //高低精度

            int nADBit = 0;
            // AD bits are 0 without a box, 16 for HighPrecVer, and 24 in every other case. Both
            // current and voltage rows use this same figure.
            if (this._box != null)
            {
                if (this._box.HighPrecVer)
                {
                    nADBit = 16;
                }
                else if (this._box.HighPrecision_24 || this._box.HighPrecision_24_Compatibility)
                {
                    nADBit = 24;
                }
                else
                {
                    nADBit = 24;
                }
            }

            list = new List<string>();
            list.Add("电流AD位数");
            list.Add(nADBit.ToString());
            this.AddRowNumber(list, baseData, ref row);


            list = new List<string>();
            list.Add("电压AD位数");
            list.Add(nADBit.ToString());
            this.AddRowNumber(list, baseData, ref row);

            list = new List<string>();
            list.Add("证书编号");
            list.Add(this._configCali.laboratoryConfig.CertificationNumber);
            this.AddRow(list, baseData, ref row);

            list = new List<string>();
            list.Add("校准实体");
            list.Add(this._configCali.laboratoryConfig.CaliEntity);
            this.AddRow(list, baseData, ref row);

            list = new List<string>();
            list.Add("校准人");
            list.Add(this._configCali.laboratoryConfig.CalibrationEngineer);
            this.AddRow(list, baseData, ref row);

            #endregion 基础信息
            // Rows 2-18 are the seventeen value rows written above, and column 2 gets the
            // right-aligned style.
            for (int ff = 2; ff < 19; ff++)
            {
                baseData[ff, 2].CellStyle = baseDatasytle;
            }
            #region 使用标准器

            //标准器名称、型号规格	standardDevName			
            //标准器计量特性	standardDevHashTable			“DCV：Urel=%”
            //标准器序列号	standardSerialNumber			
            //标准器校准实体	standardCertifiedby			
            //标准器证书编号	standardCertificateNumber			
            //有效期至	standardDueDate		

            //表格打印形式 一列是仪器 一行是属性

            //收集信息

            List<string> devNameList = new List<string> { "标准器名称、型号规格" };
            List<string> devKFactorList = new List<string> { "标准器计量特性" };
            List<string> devSerialNumberList = new List<string> { "标准器序列号" };
            List<string> devCertifiedbyList = new List<string> { "标准器校准实体" };
            List<string> devCertificateNumberList = new List<string> { "标准器证书编号" };
            List<string> devDueDateList = new List<string> { "有效期至" };
            List<bool> bResistance = new List<bool> { false };//是否为电阻 

            // One meter calibration entry per AssetNumber. Only its count is used, for the styling
            // width below.
            List<MeterCalInfo> metercalInfoList =this._digitalMeterDevInfo.lCalInfo.GroupBy(g => g.AssetNumber).Select(g => g.First()).ToList();

            // One resistor entry per SerialNumber, keeping the first dictionary entry of each. A
            // shunt used on several ranges therefore gets a single column.
            List<ResisCalInfo> reuclInfoList = this._dicResisCalInfo.GroupBy(g => g.Value.SerialNumber, f => f.Value).Select(g => g.First()).ToList();
            // The meter column comes from _meterCalInfo. The resistor columns follow in
            // reuclInfoList order.
            devNameList.Add(_meterCalInfo.Model);
            // Needs at least one CUncDCV entry. Index 0 supplies the DCV relative uncertainty
            // shown with the meter's KFactor.
            devKFactorList.Add(string.Format("DCV:Urel={0}%(k={1})", this._meterCalInfo.CUncDCV[0].CUncV, this._meterCalInfo.KFactor));
            devSerialNumberList.Add(this._meterCalInfo.SerialNumber);
            devCertifiedbyList.Add(this._meterCalInfo.Certifiedby);
            devCertificateNumberList.Add(this._meterCalInfo.CertificateNumber);
            devDueDateList.Add(this._meterCalInfo.DueDate);
            bResistance.Add(true);
            foreach (ResisCalInfo ff in reuclInfoList)
            {
                devNameList.Add(ff.Model);
                devKFactorList.Add(string.Format("R:Urel={0}ppm(k={1})", ff.CUncR, ff.KFactor));
                devSerialNumberList.Add(ff.SerialNumber);
                devCertifiedbyList.Add(ff.Certifiedby);
                devCertificateNumberList.Add(ff.CertificateNumber);
                devDueDateList.Add(ff.DueDate);
                bResistance.Add(true);

            }


            // Styling width: the count of distinct meter asset numbers plus distinct resistor
            // serial numbers.
            int max = metercalInfoList.Count + reuclInfoList.Count;

            this.AddRow(devNameList, baseData, ref row);
            this.AddRow(devKFactorList, baseData, ref row);
            this.AddRow(devSerialNumberList, baseData, ref row);
            this.AddRow(devCertifiedbyList, baseData, ref row);
            this.AddRow(devCertificateNumberList, baseData, ref row);
            this.AddRow(devDueDateList, baseData, ref row);
            // Rows 19-24 are the six instrument rows. Columns 2 through max + 1 are styled.
            for (int ff = 19; ff < 25; ff++)
            {
                for (int gg = 2; gg < max + 2; gg++)
                {
                    baseData[ff, gg].CellStyle = baseDatasytle;
                }
            }
            #endregion 使用标准器

            #region 校准条件


            list = new List<string>();
            list.Add("备注");
            list.Add("");
            this.AddRow(list, baseData, ref row);

            list = new List<string>();
            list.Add("类型");
            list.Add("校准");
            this.AddRow(list, baseData, ref row);

            list = new List<string>();
            list.Add("重复性测量次数");
            list.Add(string.Format("{0}", this._configCali.nRepetition));
            this.AddRowNumber(list, baseData, ref row);

            // strlist stays 0 if TURSet matches none of the cases.
            string strlist = "0";
            switch (this._configCali.laboratoryConfig.TURSet)
            {
                case CailEnum.eTUR.j4: { strlist = "4"; } break;
                case CailEnum.eTUR.j3: { strlist = "3"; } break;
                case CailEnum.eTUR.notreq: { strlist = "不做要求但计算不确定度"; } break;
                case CailEnum.eTUR.notreqnotBTS: { strlist = "不做要求且不计算不确定度"; } break;
                // For a custom TUR, the configured number is written as it is.
                case CailEnum.eTUR.Custom: { strlist = (this._configCali.laboratoryConfig.TURCustom).ToString(); } break;
            }


            list = new List<string>();
            list.Add("TUR");
            list.Add(strlist);
            this.AddRow(list, baseData, ref row);

            list = new List<string>();
            list.Add("接受限");
            switch(this._configCali.laboratoryConfig.AcceptanceLimitSet)
            {
                case CailEnum.eAcceptanceLimit.NonGauranteed: { strlist = "0"; } break;
                case CailEnum.eAcceptanceLimit.Pass: { strlist = "1"; } break;
                case CailEnum.eAcceptanceLimit.Warning2percent: { strlist = "M2%"; } break;
                case CailEnum.eAcceptanceLimit.Custom: { strlist = (this._configCali.laboratoryConfig.AcceptanceLimitSetCustom).ToString(); } break;
            }
            list.Add(strlist);
            this.AddRow(list, baseData, ref row);

            list = new List<string>();
            list.Add("包含因子k");
            list.Add(string.Format("{0}",this._configCali.laboratoryConfig.ExpansionCoefficient));
            this.AddRowNumber(list, baseData, ref row);

            //以月为间隔
           
            if(this._configCali.laboratoryConfig.RecheckInterval%1!=0)
            {
                list = new List<string>();
                list.Add("复检间隔");
                list.Add(string.Format("{0}月",(this._configCali.laboratoryConfig.RecheckInterval*12)));
            }
            else//以年为间隔
            {
                list = new List<string>();
                list.Add("复检间隔");
                list.Add(string.Format("{0}年",this._configCali.laboratoryConfig.RecheckInterval));
            }
            this.AddRow(list, baseData, ref row);
            #endregion 校准条件
            // Rows 25-31 are the seven calibration-condition rows.
            for (int ff = 25; ff < 32; ff++)
            {
                baseData[ff, 2].CellStyle = baseDatasytle;
            }
            #region 下位机检查

            //下位机检查
            //正常/异常
            //下位机编号
            //GUID

            list = new List<string>();
            // The label is followed by one status per box, in the same column order as the box
            // number and GUID rows.
            list.Add("外观及工作正常性检查");

            List<string> boxNumberList = new List<string> { "下位机编号" };
            List<string> guidList = new List<string> { "GUID" };
            // Deferred query over the current grid list. It runs in the foreach and again in each
            // Count() call of the styling loop.
            IEnumerable<CailBox> listDistinctBox = this._listCaliGridDate.Select(f => f.caliChl.Box).Distinct();
            foreach (CailBox currbox in listDistinctBox)
            {
                //下位机检查
                //正常/异常
                if (currbox.NormalFlag)
                {
                    list.Add("正常");
                }
                else
                {
                    // An abnormal box shows its own AbnormalString instead of a fixed word.
                    list.Add(currbox.AbnormalString);
                }
                boxNumberList.Add(currbox.xwjID.ToString());
                // GUID bytes are written as uppercase hex without separators; for example, bytes
                // 0x0A and 0x1B give 0A1B.
                guidList.Add(BitConverter.ToString(currbox.UniqueGUID).Replace("-", ""));
            }
            this.AddRow(list, baseData, ref row);
            this.AddRow(boxNumberList, baseData, ref row);
            this.AddRow(guidList, baseData, ref row);

            // Rows 32-34 are the box rows, with one styled column per distinct box.
            for (int ff = 32; ff<35; ff++)
            {
                for (int gg = 2; gg < listDistinctBox.Count()+2; gg++)
                {
                    baseData[ff, gg].CellStyle = baseDatasytle;
                }
            }

            #endregion 下位机检查

            #endregion 基础信息页
        }
        /// <summary>
        /// 将数据行添加到sheet中
        /// </summary>
        /// <param name="listStr">需要添加的数据</param>
        /// <param name="sheet">添加到的sheet</param>
        /// <param name="row">当前行</param>
        private void AddRow(List<string> listStr, XlsxStreamWriter.UseSheet sheet, ref int row, ICellStyle style)
        {
            // Writes listStr to columns 1 through Count of the row, styles each cell, then
            // advances row by one so calls can be chained. An empty list still uses up a row.
            for (int i = 0; i < listStr.Count; i++)
            {
                sheet[row, i + 1].Value = listStr[i];
                sheet[row, i + 1].CellStyle = style;
            }
            row=row+1;
        }

        /// <summary>
        /// Same as above but leaves the cell style unchanged.
        /// </summary>
        private void AddRow(List<string> listStr, XlsxStreamWriter.UseSheet sheet, ref int row)
        {
            for (int i = 0; i < listStr.Count; i++)
            {
                sheet[row, i + 1].Value = listStr[i];
            }
            row = row + 1;
        }

        /// <summary>
        /// Cells whose text parses as a double are stored as numbers, with the style applied.
        /// Parsing uses the current culture.
        /// </summary>
        private void AddRowNumber(List<string> listStr, XlsxStreamWriter.UseSheet sheet, ref int row, ICellStyle style)
        {
            for (int i = 0; i < listStr.Count; i++)
            {
                double num;
                // The infinity symbol is excluded so that the Degrees of Freedom cells stay text
                // even where parsing would accept it.
                if(double.TryParse(listStr[i],out num) && listStr[i]!="∞")
                {
                    sheet[row, i + 1].ValueNumeric = num;
                }
                else
                {
                    sheet[row, i + 1].Value = listStr[i];
                }
                
                sheet[row, i + 1].CellStyle = style;
            }
            row = row + 1;
        }

        /// <summary>
        /// Same numeric-or-text rule without setting a style. The base page uses it for its numeric
        /// settings.
        /// </summary>
        private void AddRowNumber(List<string> listStr, XlsxStreamWriter.UseSheet sheet, ref int row)
        {
            for (int i = 0; i < listStr.Count; i++)
            {
                double num;
                if (double.TryParse(listStr[i], out num) && listStr[i] != "∞")
                {
                    sheet[row, i + 1].ValueNumeric = num;
                }
                else
                {
                    sheet[row, i + 1].Value = listStr[i];
                }
                
            }
            row = row + 1;
        }



        /// <summary>
        /// 写入电流头部信息
        /// </summary>
        /// <param name="curRange"></param>
        /// <param name="setValues"></param>
        /// <param name="IsTur"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="cu"></param>
        /// <returns></returns>
        private List<string> WriteCurHeadData(double curRange, double setValues, bool IsTur = false, int nRangeIndex = 0, MSA.CurrentUncer cu = null)
        {
            // Builds the first three budget columns for a current row: range, test point and TUR.
            List<string> list = new List<string>();
            list.Add(curRange.ToString());
            list.Add(setValues.ToString());
            if (IsTur)
            {
                // The tolerance is range × precision (‰) / 1000 × 2, and the TUR divides it by 2U.
                // For example, range 10, precision 0.5‰ and U 0.001 give 0.01 / 0.002 = 5.000000.
                // cu must be non-null when IsTur is true.
                double maxRangeval = SystemUnit.ToDisplayValue(BoxCalc.GetBoxCurrRangeVal(this._box,nRangeIndex), Unit.UnitIndex.AMPERE) * _configCali.currentPrecisRange / 1000 * 2;
                list.Add((maxRangeval / (2 * cu.dExtendedUncertainty)).ToString("f6"));
            }
            else
            {
                list.Add("0");
            }
            return list;
        }

        /// <summary>
        /// 获取外部电阻不确定度计算配置
        /// </summary>
        /// <param name="SetValues"></param>
        /// <param name="configCali"></param>
        /// <param name="resisDevInfo"></param>
        /// <param name="resisCalInfo"></param>
        /// <returns></returns>
        public static MSA.ShuntUncerConfig GetsuConfig(double SetValues,CaliSystemConfig configCali, ResisDevInfo resisDevInfo,ResisCalInfo resisCalInfo)
        {
            // K1 comes from the resistor device, K2 from its calibration and K3 from the lab
            // expansion coefficient. The measured current is the caller's test point and the
            // nominal current is the calibration Range.
            MSA.ShuntUncerConfig suConfig = new MSA.ShuntUncerConfig();
            suConfig.K1 = resisDevInfo.KFactor;
            suConfig.K2 = resisCalInfo.KFactor;
            suConfig.K3 = configCali.laboratoryConfig.ExpansionCoefficient; //包含因子
            suConfig.CalibrationVlue = resisCalInfo.MeasureR;
            suConfig.CaliTempe = configCali.laboratoryConfig.Temperature;
            suConfig.StandardTemp = resisCalInfo.Tcal;
            suConfig.DeltaTCal = resisDevInfo.DeltaTCal;
            suConfig.NominalCurrent = resisCalInfo.Range;
            suConfig.MeasureCurrent = SetValues;
            suConfig.humidity = configCali.laboratoryConfig.Humidity;
            suConfig.listResistanceTabel = new List<MSA.ResistanceTabel>();
            // Adds one table row per UncR entry, copying its range, stability, temperature
            // coefficient and power coefficient.
            foreach (ResisUncert itm in resisDevInfo.UncR)
            {
                MSA.ResistanceTabel temp = new MSA.ResistanceTabel();
                temp.shutCurrent = itm.Range;
                temp.stabilityFactor = itm.Stablity;
                temp.temperatureCoefficient = itm.TempCo;
                temp.powerFactor = itm.PowerCo;
                suConfig.listResistanceTabel.Add(temp);
            }
            // Only the exact text Direct selects the direct power factor. Any other text,
            // including a different casing, gives Indirect.
            suConfig.msaPowerFactor = resisDevInfo.PowerCoMethod == "Direct" ? MSA.MSAEnum.ePowerFactor.Direct : MSA.MSAEnum.ePowerFactor.Indirect;
            suConfig.ExtendedUncertainty = resisCalInfo.CUncR;
            suConfig.UncType = resisCalInfo.UncType;
            return suConfig;
        }

        /// <summary>
        /// 写入电压头部信息
        /// </summary>
        /// <param name="mu"></param>
        /// <param name="setValues"></param>
        /// <param name="isTur"></param>
        /// <returns></returns>
        private List<string> WriteMemterHeadData(MSA.MultUncer mu, double setValues, bool isTur)
        {
            // Voltage counterpart of WriteCurHeadData. The range column comes from the meter
            // result instead of a resistor entry.
            List<string> list = new List<string>();
            list.Add(mu.multVolRangeValues.ToString());
            list.Add(setValues.ToString());
            if (isTur)
            {
                // The voltage TUR uses the box's maximum voltage range and voltagePrecisRange. It
                // is otherwise computed the same way as the current TUR.
                double maxRangeval = SystemUnit.ToDisplayValue(BoxCalc.GetBoxMaxVoltRangeVal(this._box), Unit.UnitIndex.VOLT) * _configCali.voltagePrecisRange / 1000 * 2;
                list.Add((maxRangeval / (2 * mu.dExtendedUncertainty)).ToString("f6"));
            }
            else
            {
                list.Add("0");
            }
            return list;
        }

        /// <summary>
        /// 获取显著性检查
        /// </summary>
        /// <param name="dComponent"></param>
        /// <param name="dSyntheticUncertainty"></param>
        /// <returns></returns>
        private string GetSignificanceCheck(double dComponent, double dSyntheticUncertainty)
        {
            // Share of the combined variance in percent. For example, a component of 0.3 and a
            // total of 1.0 give 9.000. A total of zero gives a result that is not a finite number.
            double d = Math.Pow(dComponent / dSyntheticUncertainty, 2);
            return string.Format("{0:f3}", d * 100);
        }

        /// <summary>
        /// 获取 分布
        /// </summary>
        /// <param name="dK"></param>
        /// <returns></returns>
        private string GetDistribution(double dK)
        {
            // Exact comparison: only a factor of exactly 2.0 gets the k=2 label, so 1.96 gets
            // Standard Uncertainty.
            if (dK == 2.0)
            {
                return "(95.45% k=2)";
            }
            return "Standard Uncertainty";
        }

        /// <summary>
        /// 获取总扩展不确定度 取绝对值
        /// </summary>
        /// <param name="type"></param>
        /// <param name="nRangeIndex"></param>
        /// <param name="dMeterValue"></param>
        /// <param name="dSetValue"></param>
        /// <returns></returns>
        internal double GetStandardTotalU(CailEnum.MultType type, int nRangeIndex, double dMeterValue,double dSetValue)
        {
            // Absolute values are used, so a negative setting or reading gives the same
            // uncertainty as its positive value.
            double d = Math.Abs(dMeterValue);
            double SetValue = Math.Abs(dSetValue);
            // VOLT uses the meter alone. Every other mult type goes to the current branch.
            if (type == CailEnum.MultType.VOLT)
            {
                double b = SystemUnit.ToDisplayValue(d, Unit.UnitIndex.VOLT);
                // The setting and the reading are converted separately; the meter config gets the
                // setting first and the reading last.
                MSA.MultUncerConfig muConfig = ExpUncertainty.GetmuConfig(SystemUnit.ToDisplayValue(SetValue, Unit.UnitIndex.VOLT), this._configCali, this._digitalMeterDevInfo, this._meterCalInfo,b);
                MSA.MultUncer muvu = new MSA.MultUncer();
                muvu.Calculate(muConfig);
               
                return muvu.dExtendedUncertainty;
            }
            else
            {
                // Both resistor dictionaries need this range index. If either one lacks it,
                // control falls through to the -999999999 return.
                if (this._dicResisDevInfo.ContainsKey(nRangeIndex) && this._dicResisCalInfo.ContainsKey(nRangeIndex))
                {
                    ResisDevInfo devInfo = this._dicResisDevInfo[nRangeIndex];
                    ResisCalInfo calInfo = this._dicResisCalInfo[nRangeIndex];

                    double b = SystemUnit.ToDisplayValue(d, Unit.UnitIndex.AMPERE);
                    //标准电压
                    double dStdVolt = b * calInfo.MeasureR;
                    // The commanded current is converted with the AMPERE unit before being
                    // multiplied by R, the same as the reading.
                    MSA.MultUncerConfig muConfig = ExpUncertainty.GetmuConfig(SystemUnit.ToDisplayValue(SetValue, Unit.UnitIndex.AMPERE) * calInfo.MeasureR, this._configCali, this._digitalMeterDevInfo, this._meterCalInfo,dStdVolt);

                    // The shunt takes the converted reading as its measured current.
                    MSA.ShuntUncerConfig suConfig = ExpUncertainty.GetsuConfig(b, this._configCali, devInfo, calInfo);
                    MSA.CurrentUncer cu = new MSA.CurrentUncer();
                    cu.Calculate(muConfig, suConfig, calInfo.Range);
                    return cu.dExtendedUncertainty;
                }
            }

            // Marker value returned when the resistor data for a current range is missing. The
            // data sheets write it in e3 format.
            return -999999999;
        }

    }


}
