/*
 * Exports one fixture's per-channel step statistics to an Excel workbook named after the test
 * start time. Export_DORMELORExcel checks the export path, then builds one DORMELORExcelData per
 * accepted channel by reading that channel's NDC file through cycle statistics. It reads the start
 * time, creates the workbook, sizes the columns and saves the file. Cell rows are not written up
 * front: SheetData_caliDate_OnWriteSheet is attached to the sheet-data write event and streams
 * four header rows and one row per channel while SaveExcel writes the file. The column layout
 * comes from _step, which GetlistDORMELORExcelData leaves holding the last processed channel's
 * steps, so that method must run before SetWidth and the handler.
 */
using AutoLineLogistics.Offer.GetDevFixID;
using AutoLineLogistics.Offer.OfferSql;
using AutoLineLogistics.Static;
using BTSDALib;
using BTSDALib.Export;
using Common;
using Common.AutoLinePlusConfig;
using Common.Log;
using Common.Ndc;
using static Common.Nda.Curve;
using Common.Resource;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace AutoLineLogistics.Process.Export.VIP
{
    /// <summary>
    /// 导出Excel 类
    /// </summary>
    public class ExportDORMELOR
    {
        #region //导出Excel
        private BtsExcel _btsExcel;
        private XSSFWorkbook _workbook;
        private XSSFSheet _sheet;
        /// <summary>
        /// Filled by GetlistDORMELORExcelData, read by the write handler, and cleared after the
        /// file is saved.
        /// </summary>
        private List<DORMELORExcelData> _listDORMELORExcelData;
        /// <summary>
        /// Test start time, used in the file name and in the second header row.
        /// </summary>
        private DateTime _dtStartTime;
        /// <summary>
        /// Step definition of the last channel processed. Its ListStep decides which column groups
        /// appear in the width list and in header rows 3 and 4.
        /// </summary>
        private Step _step;

        /// <summary>
        /// 开始获取数据
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public bool Start(FixStatusPlus fix)
        {
            return Export_DORMELORExcel(fix);
        }

        /// <summary>
        /// 导出JSWLExcel数据
        /// </summary>
        /// <param name="fix">治具</param>
        /// <returns>成功返回true</returns>
        public bool Export_DORMELORExcel(FixStatusPlus fix)
        {
            // Without an export path, a tip is logged and no data is read or written.
            if (string.IsNullOrWhiteSpace(ConfigVariable.Instance.ConfigPlus.strExportPath))
            {
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.error, Resource.ExportPathIsEmptyNotConfigured);
                return false;
            }
            // A null list means a channel failed and a tip or log entry has already been written.
            // The export stops here without creating a file.
            _listDORMELORExcelData = GetlistDORMELORExcelData(fix);
            if (_listDORMELORExcelData == null)
            {
                return false;
            }
            // The start time names the file, so the export stops if it cannot be read.
            if (!MysqlBts.GetStartTime(fix, out _dtStartTime))
            {
                return false;
            }

            string strExcelDir = string.Format("{0}", ConfigVariable.Instance.ConfigPlus.strExportPath);

            DirectoryInfo dirctory = new DirectoryInfo(strExcelDir);
            // DirectoryInfo.Create also succeeds when the folder already exists, so repeated
            // exports reuse it.
            dirctory.Create();

            // The name is DORMELORExcel_ followed by the start time as yyyyMMdd-HHmmss. Two
            // exports with the same start time therefore target the same path.
            string filepath = string.Format(@"{0}\DORMELORExcel_{1}.xlsx", strExcelDir, _dtStartTime.ToString("yyyyMMdd-HHmmss"));

            _btsExcel = new BtsExcel();
            _workbook = _btsExcel.CreateWorkBook(ConfigVariable.Instance.ClientVersion, "DORMELORExcel", NPOI.SS.UserModel.HorizontalAlignment.Right);
            _sheet = _btsExcel.CreateSheet(_workbook, "Sheet1", 1, true);
            // SetWidth reads _step, which is only set once the data list above has been built.
            SetWidth();
            // The handler writes every cell row while SaveExcel streams the sheet data, so it must
            // be attached before the save call.
            _sheet.GetCTWorksheet().sheetData.OnWriteSheet += SheetData_caliDate_OnWriteSheet;
            _btsExcel.SaveExcel(_workbook, filepath);
            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.server, string.Format(@"导出JSWL数据完毕 {0}", filepath));
            // The data list is emptied after saving, and a later export rebuilds it.
            _listDORMELORExcelData?.Clear();
            ClearMemory.Clear();
            return true;
        }

        /// <summary>
        /// 设置列宽
        /// </summary>
        private void SetWidth()
        {
            // Column 1 (position) gets width 10 and column 2 (barcode) gets 40, and each step then
            // adds one width per column in its group. For example, a rest step adds four widths of
            // 15. A C step adds seven 15s, then two 17s for the CC and CV capacity columns, then
            // three 15s.
            List<int> listNum = new List<int>();
            listNum.Add(10);
            listNum.Add(40);
            foreach (StepItem Item in _step.ListStep)
            {
                // W0 and end steps add no columns. This skip, and the R / C-or-Cs / other
                // grouping, is repeated in the header rows and data rows and must stay identical
                // in all of them for cells to line up.
                if (Item.StepTypee == StepType.type.W0 || Item.StepTypee == StepType.type.end)
                {
                    continue;
                }
                if (Item.StepTypee == StepType.type.R)
                {
                    foreach (ExportCol e in restCol)
                    {
                        listNum.Add(ExportColWidht(e));
                    }
                }
                else if (Item.StepTypee == StepType.type.C || Item.StepTypee == StepType.type.Cs)
                { 
                    foreach (ExportCol e in cccv_chgCol)
                    {
                        listNum.Add(ExportColWidht(e));
                    }
                }
                else
                {
                    foreach (ExportCol e in cc_dchgCol)
                    {
                        listNum.Add(ExportColWidht(e));
                    }
                }              
            }
            for (int i = 0; i < listNum.Count; i++)
            {
                // Column indexes passed to SetColIDWidth start at 1, hence i+1.
                _btsExcel.SetColIDWidth(_sheet, i+1, listNum[i]);
            }
        }

        /// <summary>
        /// 设置标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SheetData_caliDate_OnWriteSheet(object sender, NPOI.OpenXmlFormats.Spreadsheet.CT_SheetData.EventWriteSheet e)
        {
            // Writes straight to the stream supplied by the event. Rows 1 and 2 are single values
            // merged over columns 1 to 4, rows 3 and 4 are headers built from _step, and each row
            // from 5 on holds one channel.
            StreamWriter _writer = e.stream;

            uint _titleStyle = _btsExcel.TitleStyle(_workbook);
            uint _timeStyle = _btsExcel.DefaultStyle(_workbook);

            var font = _workbook.CreateFont();
            font.FontHeightInPoints = 9;
            font.FontName = "宋体";

            //第一行 合并单元格
            uint headStyle = _btsExcel.AddColorStyle(Color.White, true, _workbook, NPOI.SS.UserModel.HorizontalAlignment.Left, font, true);
            // The header style is left aligned and the body style right aligned, and both use the
            // 9-point font created above.
            uint _bodyStyle = _btsExcel.AddColorStyle(Color.White, true, _workbook, NPOI.SS.UserModel.HorizontalAlignment.Right, font, true);
            string[] rows1 = new string[] { "电池充放电综合数据" };
            // The title is given as one value for a four-column row and then merged over columns 1
            // to 4 of row 1.
            _btsExcel.AddRow(_writer, 1, 4, rows1, headStyle, null);
            _btsExcel.MergeCells(_sheet, 1, 1, 1, 4);


            //第二行 合并单元格
            {
                // DateTime.ToString() uses the current culture's default format here, unlike the
                // fixed pattern used in the file name.
                string strTime = string.Format("检测时间：{0}", _dtStartTime.ToString());
                string[] rows2 = new string[] { strTime };
                _btsExcel.AddRow(_writer, 2, 4, rows2, headStyle, null);
                _btsExcel.MergeCells(_sheet, 2, 2, 1, 4);
            }

            //第三行
            {
                List<string> listrows = new List<string>();
                listrows.Add("工作状态");
                listrows.Add("");
                // Row 3 repeats the step label (step ID plus step-type text) once for each column
                // of that step's group. For example, a rest step with ID 3 fills four cells with
                // the same label.
                foreach (StepItem Item in _step.ListStep)
                {
                    if (Item.StepTypee == StepType.type.W0 || Item.StepTypee == StepType.type.end)
                    {
                        continue;
                    }
                    if (Item.StepTypee == StepType.type.R)
                    {
                        foreach (ExportCol col in restCol)
                        {
                            listrows.Add(string.Format("{0}{1}", Item.StepID, StepType.Text(Item.StepTypee)));
                        }
                    }
                    else if (Item.StepTypee == StepType.type.C || Item.StepTypee == StepType.type.Cs)
                    {
                        foreach (ExportCol col in cccv_chgCol)
                        {
                            listrows.Add(string.Format("{0}{1}", Item.StepID, StepType.Text(Item.StepTypee)));
                        }
                    }
                    else
                    {
                        foreach (ExportCol col in cc_dchgCol)
                        {
                            listrows.Add(string.Format("{0}{1}", Item.StepID, StepType.Text(Item.StepTypee)));
                        }
                    }
                }
                _btsExcel.AddRow(_writer, 3, listrows.Count, listrows.ToArray(), _titleStyle);
            }

            //第四行
            {
                List<string> listrows = new List<string>();
                listrows.Add("电池位置");
                listrows.Add("编号");
                // Row 4 holds the column titles from ExportColText in the same group order, under
                // the step labels of row 3.
                foreach (StepItem Item in _step.ListStep)
                {
                    if (Item.StepTypee == StepType.type.W0 || Item.StepTypee == StepType.type.end)
                    {
                        continue;
                    }
                    if (Item.StepTypee == StepType.type.R)
                    {
                        foreach (ExportCol col in restCol)
                        {
                            listrows.Add(string.Format("{0}", ExportColText(col)));
                        }
                    }
                    else if (Item.StepTypee == StepType.type.C || Item.StepTypee == StepType.type.Cs)
                    {
                        foreach (ExportCol col in cccv_chgCol)
                        {
                            listrows.Add(string.Format("{0}", ExportColText(col)));
                        }
                    }
                    else
                    {
                        foreach (ExportCol col in cc_dchgCol)
                        {
                            listrows.Add(string.Format("{0}", ExportColText(col)));
                        }
                    }
                }
                _btsExcel.AddRow(_writer, 4, listrows.Count, listrows.ToArray(), _titleStyle);
            }

            //第五行及后续
            for (int i = 0; i < _listDORMELORExcelData.Count; i++)
            {
                List<string> listRows = new List<string>();
                DORMELORExcelData _DORMELORExcelData = _listDORMELORExcelData[i];
                
                // Each data row starts with device_unit_channel and the barcode, followed by the
                // values for each statistic step.
                listRows.Add(_DORMELORExcelData.dev_unit_chl);
                listRows.Add(_DORMELORExcelData.strBarcode);
                // These columns come from this channel's own statistic steps, not from _step. They
                // line up with the header rows only when the channel's steps have the same type
                // sequence as _step.ListStep.
                foreach (StepDate _StepDate in _DORMELORExcelData.listStepDate)
                {
                    if (_StepDate.steptype == StepType.type.W0 || _StepDate.steptype == StepType.type.end)
                    {
                        continue;
                    }
                    if (_StepDate.steptype == StepType.type.R)
                    {
                        foreach (ExportCol t in restCol)
                        {
                            listRows.Add(GetValue(_StepDate, t));
                        }
                    }
                    else if (_StepDate.steptype == StepType.type.C || _StepDate.steptype == StepType.type.Cs)
                    {
                        foreach (ExportCol t in cccv_chgCol)
                        {
                            listRows.Add(GetValue(_StepDate, t));
                        }
                    }
                    else
                    {
                        foreach (ExportCol t in cc_dchgCol)
                        {
                            listRows.Add(GetValue(_StepDate, t));
                        }
                    }
                }
                List<uint> listRowStyle = new List<uint>();
                for (int t = 0; t < listRows.Count; t++)
                {
                    // The first two cells use the default style and all remaining cells use the
                    // right-aligned body style.
                    if (t < 2)
                    {
                        listRowStyle.Add(_timeStyle);
                    }
                    else
                    {
                        listRowStyle.Add(_bodyStyle);
                    }
                }
                // Data rows start at sheet row 5, after the four header rows.
                _btsExcel.AddRow(_writer, 5 + i, listRows.Count, listRows.ToArray(), listRowStyle.ToArray());
            }

        }

        /// <summary>
        /// Maps a column to the preformatted string stored in StepDate, and a column with no case
        /// returns an empty string. Rest steps show "***" as their average voltage, and steps other
        /// than C or Cs keep the "***" defaults for the CC/CV fields.
        /// </summary>
        private string GetValue(StepDate stepDate , ExportCol t)
        {
            string value = "";
            switch (t)
            {
                case ExportCol.OpenVol:
                    value = stepDate.StartVoltage;
                    break;
                case ExportCol.AverVol:
                    value = stepDate.AverageVoltage;
                    break;
                case ExportCol.EndVol:
                    value = stepDate.EndVoltage;
                    break;
                case ExportCol.AbsoluteTime:
                    value = stepDate.AbsoluteTime;
                    break;
                case ExportCol.StepWorkTime:
                    value = stepDate.Time;
                    break;
                case ExportCol.Capacity:
                    value = stepDate.Capacity;
                    break;
                case ExportCol.Electricity:
                    value = stepDate.Energy;
                    break;
                case ExportCol.EndCurrent:
                    value = stepDate.EndCurrent;
                    break;
                case ExportCol.CCChargingCap:
                    value = stepDate.CCCapacity;
                    break;
                case ExportCol.CVChargingCap:
                    value = stepDate.CVCapacity;
                    break;
                case ExportCol.CCProportion:
                    value = stepDate.CCProportion;
                    break;
                // The CVPressure column carries the constant-voltage share and reads CVProportion.
                case ExportCol.CVPressure:
                    value = stepDate.CVProportion;
                    break;
                case ExportCol.MidVolt:
                    value = stepDate.MidVolt;
                    break;
                default:
                    break;
            }
            return value;
        }

        ///<summary>
        ///获取JSWL有效数据
        ///</summary>
        ///<param name="fix">治具</param>
        ///<returns></returns>
        public List<DORMELORExcelData> GetlistDORMELORExcelData(FixStatusPlus fix)
        {
            // Builds one entry per accepted channel of the fixture. A failure on any channel
            // returns null for the whole fixture, so the export yields all accepted channels or no
            // file. Failures are: no channel found, test ID 0, no step data, no NDC path, or an
            // NDC file that cannot be opened or is empty.
            List<DORMELORExcelData> _listDORMELORExcelData = new List<DORMELORExcelData>();
            // Fixture IDs start at 1, while GetChlConfig takes an index that starts at 0.
            FixtureConfig[] gFpase = ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1).ToArray();
            foreach (FixtureConfig Item in gFpase)
            {
                // Channels that EliminationNoStartChl rejects are skipped without an error.
                if (!CheckBarcodeFinish.CheckBarcodeFinish.EliminationNoStartChl(fix, Item)) continue;
                Channel chl = Offer.GetDevFixID.GetChannel.LookForChl(fix, Item, false);
                if (chl == null)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.error, string.Format(Resource1.Export1Send6, Item.Remark));
                    return null;
                }
                UInt32 testid = GetTestIDClass.GetTestID(fix, Item);
                if (testid == 0)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.error, string.Format(Resource1.Export1Send7, Item.Remark));
                    return null;
                }
                // _step is overwritten for every channel. GetCCTime and GetCCCap below read the
                // current channel's value, and after the loop it holds the last channel's steps
                // for the sheet layout.
                _step = MysqlBts.GetStep(chl, false);
                if (_step == null)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.server, "从本机数据库获取工步信息为空");
                    return null;
                }
                DORMELORExcelData _DORMELORExcelData = new DORMELORExcelData();
                _DORMELORExcelData.strBarcode = MysqlBts.GetBarcode(chl, testid);
                _DORMELORExcelData.devID = chl.DevID;
                _DORMELORExcelData.UnitID = chl.UnitID;
                _DORMELORExcelData.chlID = chl.ChlID;
                _DORMELORExcelData.listStepDate = new List<StepDate>();
                // The using block disposes the NDC file on every exit, including the early returns
                // inside it.
                using (NdcFile _ndc = new NdcFile())
                {
                    string strNdcPath;
                    if (!MysqlBts.GetNDCFilePath(chl, testid, out strNdcPath))
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.error, string.Format(@"导出数据失败，通道{0}查询获取NDC路径失败", Item.Remark));
                        return null;
                    }
                    _ndc.FilePathMain = strNdcPath;
                    if (!_ndc.OpenFile(true))
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.error, string.Format(@"导出数据失败，通道{0}打开NDC文件失败", Item.Remark));
                        return null;
                    }
                    // An empty file is only written to the log file, not sent as a tip like the
                    // other failures.
                    if (_ndc.DataCount(0, 0, 0, 0) <= 0)
                    {
                        LogFile.LogErr(string.Format(@"导出数据失败，通道{0}数据为空", Item.Remark));
                        return null;
                    }
                    // The absolute time at the position selected by Seek(0, 1, 0, 0) becomes the
                    // base for every step's AbsoluteTime.
                    _ndc.Seek(0, 1, 0, 0);
                    DateTime startTime = _ndc.ATime();
                    // Statistics are requested in same-cycle mode, with CC, DC and rest steps
                    // included and auxiliary data excluded. Each resulting step of each cycle
                    // becomes one StepDate, in the order returned.
                    NdcFile.CycleStatisticsCnd _paramCnd = new NdcFile.CycleStatisticsCnd();
                    _paramCnd.CycleMode.CycleMode = CycleMode.same;//状态
                    _paramCnd.CCStep = true;
                    _paramCnd.DCStep = true;
                    _paramCnd.RestStep = true;
                    _paramCnd.Aux = false;
                    List<CycleParam> _listCycleParam = _ndc.CycleStatisticsEx(_paramCnd);
                    foreach (CycleParam _CycleParam in _listCycleParam)
                    {
                        foreach (StepParam _StepParam in _CycleParam.ListStep)
                        {
                            StepDate _StepDate = new StepDate();
                            StepType.type stepType = _StepParam.StepTypee;
                            _StepDate.steptype = stepType;
                            // Voltages and currents are converted to display units and formatted
                            // with four decimals.
                            _StepDate.StartVoltage = SystemUnit.ToDisplayValue(_StepParam.StartVolt, Unit.UnitIndex.volt).ToString("f4");
                            _StepDate.EndVoltage = SystemUnit.ToDisplayValue(_StepParam.EndVolt, Unit.UnitIndex.volt).ToString("f4");
                            // Rest steps have no average voltage and show "***". Charge steps use
                            // the charge average, and all other steps use the discharge average.
                            if (stepType == StepType.type.R)
                            {
                                _StepDate.AverageVoltage = "***";
                            }
                            else if (StepType.IsCharge(stepType))
                            {
                                _StepDate.AverageVoltage = SystemUnit.ToDisplayValue(_StepParam.ChgAvgVolt, Unit.UnitIndex.volt).ToString("f4");
                            }
                            else
                            {
                                _StepDate.AverageVoltage = SystemUnit.ToDisplayValue(_StepParam.DisAvgVolt, Unit.UnitIndex.volt).ToString("f4");
                            }
                            // TotalTime is added as milliseconds less one, so a TotalTime of 60000
                            // gives a time 59.999 seconds after the start time.
                            _StepDate.AbsoluteTime = startTime.AddMilliseconds(_StepParam.TotalTime - 1).ToString();
                            // Step time is converted with the secM unit index and rounded to four
                            // decimals instead of formatted with f4, so trailing zeros are
                            // dropped.
                            _StepDate.Time = Math.Round(SystemUnit.ToDisplayValue(_StepParam.TestTime, Unit.UnitIndex.secM), 4).ToString();
                            _StepDate.EndCurrent = SystemUnit.ToDisplayValue(_StepParam.EndCurr, Unit.UnitIndex.curr).ToString("f4");
                            _StepDate.Capacity = SystemUnit.ToDisplayValue(_StepParam.AutolineAccStepCap, Unit.UnitIndex.cap).ToString("f4");
                            _StepDate.Energy = SystemUnit.ToDisplayValue(_StepParam.AutolineAccStepEng, Unit.UnitIndex.eng).ToString("f4");
                            // ccOrDccap takes the charge capacity for charge steps and the
                            // discharge capacity otherwise, truncated to a whole number by the int
                            // cast.
                            int ccOrDccap = 0;
                            double dcap = 0;
                            if (StepType.IsCharge(stepType))
                            {
                                ccOrDccap = (int)SystemUnit.ToDisplayValue(_StepParam.CCap, Unit.UnitIndex.cap);//容量0
                            }
                            else
                            {
                                ccOrDccap = (int)SystemUnit.ToDisplayValue(_StepParam.DCap, Unit.UnitIndex.cap);//容量0
                            }
                            // dcap holds the step's test time converted with the sec unit index
                            // and is the denominator for both shares below.
                            dcap = SystemUnit.ToDisplayValue(_StepParam.TestTime, Unit.UnitIndex.sec);
                            // CC/CV splits are computed only for C and Cs steps, and other steps
                            // keep the "***" defaults. For example, a test time of 3600 with a CC
                            // time of 2700 gives CC 75.0000 and CV 25.0000. A capacity of 2500
                            // with a CC capacity of 2000 gives a CV capacity of 500.0000.
                            if (stepType == StepType.type.C || stepType == StepType.type.Cs)
                            {
                                double cctime = SystemUnit.ToDisplayValue(_StepParam.GetCCTime(_step, _ndc, chl.VoltRange, chl.ChgCurrRange), Unit.UnitIndex.sec);
                                _StepDate.CCProportion = ((cctime / dcap) * 100).ToString("f4");
                                int cccap = (int)SystemUnit.ToDisplayValue(_StepParam.GetCCCap(_step, _ndc, chl.VoltRange, chl.ChgCurrRange), Unit.UnitIndex.cap);
                                _StepDate.CCCapacity = cccap.ToString("f4");
                                double cvtime = Math.Abs(dcap - cctime);
                                _StepDate.CVProportion = ((cvtime / dcap) * 100).ToString("f4");
                                _StepDate.CVCapacity = (Math.Abs(ccOrDccap - cccap)).ToString("f4");
                            }
                            // The mid voltage is computed from the NDC file for every step,
                            // although only the cc_dchgCol group shows it.
                            _StepDate.MidVolt = SystemUnit.ToDisplayValue(_StepParam.GetMidVolt(_ndc), Unit.UnitIndex.volt).ToString("f4");
                            _DORMELORExcelData.listStepDate.Add(_StepDate);
                        }
                    }
                }
                _listDORMELORExcelData.Add(_DORMELORExcelData);
            }
            return _listDORMELORExcelData;
        }

        /// <summary>
        /// 获取导出EXec的显示标题
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public string ExportColText(ExportCol t)
        {
            // Supplies the titles for header row 4. The units in these titles are text only and
            // are not applied to the values, and a column with no case gets an empty title.
            string txt = "";
            switch (t)
            {
                case ExportCol.OpenVol:
                    txt = "开路电压(mV)";
                    break;
                case ExportCol.AverVol:
                    txt = "平均电压(mV)";
                    break;
                case ExportCol.EndVol:
                    txt = "终止电压(mV)";
                    break;
                case ExportCol.AbsoluteTime:
                    txt = "绝对时间";
                    break;
                case ExportCol.StepWorkTime:
                    txt = "时间(分)";
                    break;
                case ExportCol.Capacity:
                    txt = "容量(mAh)";
                    break;
                case ExportCol.Electricity:
                    txt = "电量(mWh)";
                    break;
                case ExportCol.EndCurrent:
                    txt = "终止电流(mA)";
                    break;
                case ExportCol.CCChargingCap:
                    txt = "恒流充电容量(mAh)";
                    break;
                case ExportCol.CVChargingCap:
                    txt = "恒压充电容量(mAh)";
                    break;
                case ExportCol.CCProportion:
                    txt = "恒流所占比例(%)";
                    break;
                case ExportCol.CVPressure:
                    txt = "恒压所占比例(%)";
                    break;
                case ExportCol.MidVolt:
                    txt = "中值电压(mV)";
                    break;
                default:
                    break;
            }
            return txt;
        }

        /// <summary>
        /// 导出EXec的列显示宽度
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public int ExportColWidht(ExportCol t)
        {
            // Every column gets width 15 except the two capacity columns, which get 17.
            int witdht = 15;
            switch (t)
            {
                case ExportCol.CCChargingCap:
                    witdht = 17;
                    break;
                case ExportCol.CVChargingCap:
                    witdht = 17;
                    break;
                default:
                    break;
            }
            return witdht;
        }

        /// <summary>
        /// Columns for rest steps. Each group array's order fixes the order of widths, header
        /// titles and data cells for its step group.
        /// </summary>
        public ExportCol[] restCol = new ExportCol[] {
            ExportCol.OpenVol,
            ExportCol.AverVol,
            ExportCol.EndVol,
            ExportCol.AbsoluteTime,
        };

        /// <summary>
        /// Columns for C and Cs steps, the only group that shows the CC/CV capacity and share
        /// fields.
        /// </summary>
        public ExportCol[] cccv_chgCol = new ExportCol[] {
            ExportCol.OpenVol,
            ExportCol.AverVol,
            ExportCol.EndVol,
            ExportCol.StepWorkTime,
            ExportCol.Capacity,
            ExportCol.Electricity,
            ExportCol.EndCurrent,
            ExportCol.CCChargingCap,
            ExportCol.CVChargingCap,
            ExportCol.CCProportion/*恒流所占比例*/,
            ExportCol.CVPressure/*恒压所占比例*/,
            ExportCol.AbsoluteTime,
        };

        /// <summary>
        /// Columns for every other step type that is not skipped, the only group that shows the mid
        /// voltage.
        /// </summary>
        public ExportCol[] cc_dchgCol = new ExportCol[] {
            ExportCol.OpenVol,
            ExportCol.AverVol,
            ExportCol.EndVol,
            ExportCol.StepWorkTime,
            ExportCol.Capacity,
            ExportCol.Electricity,
            ExportCol.EndCurrent,
            ExportCol.MidVolt,
            ExportCol.AbsoluteTime,
        };
        #endregion
    }

    /// <summary>
    /// 需要导出的数据
    /// </summary>
    public class DORMELORExcelData
    {
        /// <summary>
        /// 设备号
        /// </summary>
        public int devID { get; set; }    
        public int UnitID { get; set; }
        public int chlID { get; set; }
        /// <summary>
        /// 设备-机位-通道号
        /// </summary>
        public string dev_unit_chl { get { return string.Format("{0}_{1}_{2}", devID, UnitID, chlID); } }
        /// <summary>
        /// 治具条码
        /// </summary>
        public string strBarcode { get; set; }
        /// <summary>
        /// 工步数据
        /// </summary>
        public List<StepDate> listStepDate { get; set; } = new List<StepDate>();
    }

    /// <summary>
    /// 工步数据
    /// </summary>
    public class StepDate
    {
        /// <summary>
        /// 实际的工步类型
        /// </summary>
        public StepType.type steptype { get; set; }
        /// <summary>
        /// 开路电压
        /// </summary>
        public string StartVoltage { get; set; }
        /// <summary>
        /// 平均电压
        /// </summary>
        public string AverageVoltage { get; set; }
        /// <summary>
        /// 终止电压
        /// </summary>
        public string EndVoltage { get; set; }
        /// <summary>
        /// 绝对时间
        /// </summary>  
        public string AbsoluteTime { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public string Time { get; set; }    
        /// <summary>
        /// 容量
        /// </summary>
        public string Capacity { get; set; }
        /// <summary>
        /// 电量
        /// </summary>
        public string Energy { get; set; }
        /// <summary>
        /// 终止电流
        /// </summary>
        public string EndCurrent { get; set; }
        /// <summary>
        /// 恒流充电容量
        /// </summary>
        public string CCCapacity { get; set; } = "***";
        /// <summary>
        /// 恒压充电容量
        /// </summary>
        public string CVCapacity { get; set; } = "***";
        /// <summary>
        /// 恒流所占比例
        /// </summary>
        public string CCProportion { get; set; } = "***";
        /// <summary>
        /// 恒压所占比例
        /// </summary>
        public string CVProportion { get; set; } = "***";
        /// <summary>
        /// 放电中值 电压
        /// </summary>
        public string MidVolt { get; set; }
    }
}
