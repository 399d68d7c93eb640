/*
 * Turns a fixture's channel test records and its step setup into an .xlsx workbook. getstepinfo
 * loads a channel's step plan and test note from the server database into the shared step and
 * Information fields. ExportaisleData reads one channel's record file into an Informationone entry
 * and adds it to NDCDATA. ExportAUTestData then builds the workbook, its cell styles and its
 * sheets, and attaches an OnWriteSheet handler to each sheet, so the sheet content is produced
 * when SaveExcel writes the file. AddRowHead, AddCell and AddRowTail write raw row and cell XML to
 * a StreamWriter, using the shared _ctRow and _ctCell templates for the attributes they do not
 * take as arguments.
 */
namespace AutoLine
{
    using Common;
    using NPOI.HSSF.UserModel;
    using NPOI.OpenXml4Net.OPC;
    using NPOI.OpenXml4Net.Util;
    using NPOI.OpenXmlFormats;
    using NPOI.OpenXmlFormats.Spreadsheet;
    using NPOI.POIFS.FileSystem;
    using NPOI.SS.Formula.Functions;
    using NPOI.SS.UserModel;
    using NPOI.SS.Util;
    using NPOI.XSSF.Model;
    using NPOI.XSSF.UserModel;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    public partial class AutoLine
    {
        /// <summary>
        /// Fills this.step and this.Information for one channel, using the server address of the
        /// current online client. The summary values at the end all come from ListStep[0], so the
        /// step list must have at least one step or the indexer throws.
        /// </summary>
        private void getstepinfo(Channel chlone)
        {
            this.step.WholePrt = new StepPrtItem();
            this.listStep = Common.MySql.GetStepInfo(((Network.OnLine) this._client).SvrIP, (byte) chlone.DevType, chlone.DevID, chlone.UnitID, chlone.ChlID, 0, false);
            // This replaces the StepPrtItem object set at the top of the method with the object
            // the database returns.
            this.step = Common.MySql.GetStepChlInfo(((Network.OnLine) this._client).SvrIP, (byte) chlone.DevType, chlone.DevID, chlone.UnitID, chlone.ChlID, 0, -1);
            this.info = Common.MySql.GetTestNoteChlInfo(((Network.OnLine) this._client).SvrIP, (byte) chlone.DevType, chlone.DevID, chlone.UnitID, chlone.ChlID, 0, -1);
            // Range data is read from the database only for channels that are not online. It feeds
            // ChgCurrRange, which StepFromProto uses just below.
            if (!chlone.IsOnline)
            {
                Common.MySql.GetChlRange(((Network.OnLine) this._client).SvrIP, chlone);
                chlone.ListStepRange = Common.MySql.GetCurStepRange(((Network.OnLine) this._client).SvrIP, chlone);
            }
            this.step.StepFileName = this.info.StepName;
            // Converts the raw step list into this.step. This must run before the lines below,
            // which read step.ListStep.
            Proto.ProtoStep.StepFromProto(this.listStep, chlone.ChgCurrRange, DeviceType, this.step, this._sysConfig.sysSet.HideCtrlStepID);
            this.Information.AuFormationname = this.info.FormationName;
            this.Information.stepname = this.info.StepName;
            this.Information.nStepCount = this.step.ListStep.Count;
            // Voltage limits are divided by 10 after conversion to an integer. For example, a
            // stored "42000" becomes "4200".
            this.Information.AuprtVoltH = (StrConversionint(this.step.ListStep[0].Prt.prtVoltH) / 10.0).ToString();
            this.Information.AuprtVoltL = (StrConversionint(this.step.ListStep[0].Prt.prtVoltL) / 10.0).ToString();
            Information.AuprtCurrH = step.ListStep[0].Prt.prtCurrH;
            Information.AuprtCurrL = step.ListStep[0].Prt.prtCurrL;
            // Capacity limits are divided by 3600. For example, "7200" becomes "2".
            this.Information.AuprtCapH = (StrConversionint(this.step.ListStep[0].Prt.prtCapH) / 3600.0).ToString();
            this.Information.AuprtCapL = (StrConversionint(this.step.ListStep[0].Prt.prtCapL) / 3600.0).ToString();
            Information.AuatlCap = step.ListStep[0].Atl.Whole.capMult;
            Information.AuatlCapH = step.ListStep[0].Atl.Whole.capMultH;
            Information.AuatlCapL = step.ListStep[0].Atl.Whole.capMultL;
        }

        /// <summary>
        /// Reads every record of one channel's data file into a new Informationone. It returns
        /// false when the channel is not found, the file cannot be opened or an exception is
        /// thrown. It returns true otherwise, even when the file holds no records, but only a
        /// non-empty result is added to NDCDATA.
        /// </summary>
        private bool ExportaisleData(FixtureConfig chlItem, FixtureStatus fix)
        {
            // These defaults stay in place when the channel is not a protection-type channel or
            // its code is not in the log dictionary.
            Informationone Data = new Informationone();
            Data.Onechndcdata = new List<oneInformation>();
            Data.AuPrtCode = 0;
            Data.AuWorkTypee = 0;
            Data.Prtinfo = string.Empty;
            Common.Ndc.NdcFile ndcfile = new Common.Ndc.NdcFile();
            try
            {
                Channel oneChl = this.LookForChl(fix.FixtureID, chlItem, false);
                if (oneChl == null)
                {
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.Ltsv, string.Format(Common.Resource.Resource1.Export1Send11, chlItem.Remark));
                    return false;
                }
                Data.AuWorkTypee = oneChl.WorkType;
                if (Common.WorkType.ToType(oneChl.WorkType) == WorkType.type.CellPrt)
                {
                    Data.AuPrtCode = oneChl.PrtCode;
                    uint prtCode = oneChl.PrtCode;
                    // The protection text is filled only when DevLog knows the code. Otherwise
                    // Prtinfo stays empty.
                    if (DevLog.GetInstance().DicLogs.ContainsKey(prtCode))
                    {
                        DevLogItem item = DevLog.GetInstance().DicLogs[prtCode];
                        Data.Prtinfo = item.PrtCh;
                    }
                }
                LogFile.LogHit(string.Format("导出夹具{0}通道{1}的测试数据", fix.FixtureID, chlItem.Remark));
                // If the fixture has no main file path for this channel index, FilePathMain is
                // left unset and OpenFile below decides the outcome.
                if (fix.DicMainNdcPath.ContainsKey(chlItem.Index))
                {
                    ndcfile.FilePathMain = fix.DicMainNdcPath[chlItem.Index];
                }
               
                // Every return inside the try block, this failure path included, still runs the
                // finally block, so CloseFile is called on every exit.
                if (!ndcfile.OpenFile(true))
                {
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.Ltsv, string.Format(Common.Resource.Resource1.Export1Send9, chlItem.Remark));
                    Common.LogFile.LogErr(string.Format("导出数据失败，通道{0}打开数据失败", chlItem.Remark));
                    return false;
                }
                // Each record read gets its own oneInformation (made at the top of the loop below).
                oneInformation item2 = new oneInformation();
                // The record count is read from the file with all-zero arguments to DataCount. The
                // loop below calls the same method again for its bound on each pass.
                Data.counter = ndcfile.DataCount(0, 0, 0, 0);
                Data.DevType = DeviceType.ToString();
                Data.DevID = chlItem.DevID.ToString();
                Data.UnitID = chlItem.UnitID.ToString();
                Data.ChlID = chlItem.ChlID.ToString();
                // NDCDATA keeps the largest record count seen across all exported channels,
                // together with a channel index taken from Chcounter.
                if (Data.counter > NDCDATA.Maxcounter)
                {
                    NDCDATA.Maxcounter = (int)Data.counter;
                    NDCDATA.MaxChID = NDCDATA.Chcounter - 1;
                }
                // Collects each record that could not be read, as a pair of (auxiliary channel,
                // 1-based record number). The list is only used for the loss log at the end.
                List<Tuple<int, uint>> effectiveList = new List<Tuple<int, uint>>();
                for (uint dataSeek = 0; dataSeek < ndcfile.DataCount(0, 0, 0, 0); dataSeek++)

                {
                    // Records are converted only for device types at or above Btsdrv21. For other
                    // types the loop runs but adds nothing to Onechndcdata.
                    if (DeviceType >= Common.DevType.type.Btsdrv21)
                    {
                        item2 = new oneInformation();
                        // Seek on auxiliary channel 0 with record number dataSeek + 1, because the
                        // loop counter starts at 0 and record numbers start at 1. A failed read is
                        // logged as (0, n) and the whole record is skipped.
                        ndcfile.Seek(0, dataSeek + 1, 0, 0);
                        if (!ndcfile.IsOK())
                        {
                            effectiveList.Add(new Tuple<int, uint>(0, dataSeek + 1));
                            continue;
                        }
                        // Current, voltage, capacity and energy are all scaled through
                        // OtheConversion using this record's range.
                        int stepRange = ndcfile.CurStepRange();
                        Common.StepType.type stepType = (Common.StepType.type)ndcfile.StepType();
                        item2.Stepstatu = Common.StepType.Text(stepType);
                        uint recordingID = dataSeek + 1;
                        item2.recordingID = (int)recordingID;
                        item2.stepID = (int)ndcfile.StepID();
                        item2.cycleID = (int)ndcfile.CycleID();
                        item2.Current = this.OtheConversion(ndcfile.Curr(), Common.Unit.type.uUnit, stepRange);
                        // The raw main voltage is kept in num so the line-voltage difference can
                        // be computed after moving to auxiliary channel 1.
                        int num = ndcfile.Volt();
                        item2.Voltage = this.OtheConversion(num, Common.Unit.type.uVoltage, stepRange);
                        // Charge steps take charge capacity and energy. Every other step type
                        // takes the discharge values.
                        if (Common.StepType.IsCharge(stepType))
                        {
                            item2.capacity = this.OtheConversion((int)ndcfile.CCap(), Common.Unit.type.Ucapacity, stepRange);
                            item2.energy = this.OtheConversion((int)ndcfile.CEng(), Common.Unit.type.Uenergy, stepRange);
                        }
                        else
                        {
                            item2.capacity = this.OtheConversion((int)ndcfile.DCap(), Common.Unit.type.Ucapacity, stepRange);
                            item2.energy = this.OtheConversion((int)ndcfile.DEng(), Common.Unit.type.Uenergy, stepRange);
                        }

                        // Both times are divided by 1000 (0x3e8) using integer division, so any
                        // remainder is dropped. For example, 12345 becomes 12 before
                        // TimeConversion formats it.
                        int time = int.Parse(ndcfile.TotalTime().ToString()) / 0x3e8;
                        item2.Processtime = this.TimeConversion(time);

                        time = int.Parse(ndcfile.TestTime().ToString()) / 0x3e8;
                        item2.steptime = this.TimeConversion(time);

                        // Only hour, minute and second are padded to two digits, for example 8
                        // becomes "08". Year, month and day are written unpadded, with "/"
                        // separators throughout.
                        item2.samplingtime = ndcfile.ATimeYear() + "/" + ndcfile.ATimeMonth() + "/" + ndcfile.ATimeDay() + "/" + ndcfile.ATimeHour().ToString().PadLeft(2, '0') + ":" + ndcfile.ATimeMin().ToString().PadLeft(2, '0') + ":" + ndcfile.ATimeSec().ToString().PadLeft(2, '0');

                        // Auxiliary channel 1 of the same record supplies the temperature,
                        // pressure and line-voltage fields. If it cannot be read, the record is
                        // still added but those fields keep their defaults, and (1, n) is logged.
                        ndcfile.Seek(1, dataSeek + 1, 0, 0);
                        if (ndcfile.IsOK())
                        {
                            // Temperature is the low 16 bits of the CCap field divided by 10. For
                            // example, a raw value of 253 gives 25.3.
                            double temperature = ((long.Parse(ndcfile.CCap().ToString()) & 0xffff) / 10.0);
                            item2.Temperature = temperature;

                            // Pressure is the low 32 bits of the CEng field divided by 10.
                            double pressure = ((long.Parse(ndcfile.CEng().ToString()) & 0xffffffff) / 10.0);
                            item2.pressure = pressure;
                            int lineVolt = ndcfile.Volt();
                            // Line voltage is the absolute difference between the auxiliary
                            // voltage and the main voltage. For example, 36520 and 36500 give 20
                            // before scaling.
                            lineVolt = Math.Abs(lineVolt - num);
                            item2.LineVoltage = this.OtheConversion(lineVolt, Common.Unit.type.uVoltage, stepRange);
                        }
                        else
                        {
                            effectiveList.Add(new Tuple<int, uint>(1, dataSeek + 1));
                        }
                        Data.Onechndcdata.Add(item2);
                    }
                }
                // Builds a log line such as "0-5、1-7". At most 30 pairs are listed, then "..." is
                // appended, and the trailing separator is trimmed.
                if (effectiveList.Count > 0)
                {
                    string str2 = string.Empty;
                    for (int i = 0; i < effectiveList.Count; i++)
                    {
                        if (i >= 30)
                        {
                            str2 = str2 + "...";
                            break;
                        }
                        str2 = str2 + string.Format("{0}-{1}、", effectiveList[i].Item1, effectiveList[i].Item2);
                    }
                    Common.LogFile.LogErr(string.Format("通道{0},数据(辅助通道号-数据序号){1}丢失", chlItem.Remark, str2.TrimEnd(new char[] { '、' })));
                }
            }
            catch (Exception exception)
            {
                Common.LogFile.LogErr(exception.ToString());
                this.SendTip(fix.FixtureID, Common.Log.Leaver.Ltsv, string.Format(Common.Resource.Resource2.Export2Send1, chlItem.Index, exception.Message));
                return false;
            }
            finally
            {
                ndcfile.CloseFile();
            }
            // Channels that report zero records are not added to ALLndcdata, so they produce no
            // entry in the export.
            if (Data.counter > 0)
            {
                this.NDCDATA.ALLndcdata.Add(Data);
            }
            return true;
        }

        /// <summary>
        /// Creates the workbook for a fixture and saves it to Information.Aufilename. Only a .xlsx
        /// extension is accepted, and any other extension returns false. The sheets get no rows
        /// here apart from an empty row 0. Their content comes from the OnWriteSheet handlers,
        /// which run while SaveExcel writes the workbook.
        /// </summary>
        private bool ExportAUTestData(FixtureStatus fix)
        {
            try
            {
                // Must run first, because the file name and the Information values used below come
                // from the state this call prepares.
                this.initAUData(fix);
                using (new FuncTime("Export", 10.0, true))
                {
                    NPOI.SS.UserModel.IWorkbook workbook;
                    string aufilename = this.Information.Aufilename;
                    // The extension is lower-cased, so ".XLSX" is accepted as well.
                    string extension = Path.GetExtension(aufilename).ToLower();/*扩展名*/
                    if (extension.Equals(".xlsx"))
                    {
                        workbook = new NPOI.XSSF.UserModel.XSSFWorkbook();
                        CT_ExtendedProperties underlyingProperties = ((XSSFWorkbook)workbook).GetProperties().ExtendedProperties.GetUnderlyingProperties();
                        underlyingProperties.Application = ("NDCTest");
                        underlyingProperties.Company = ("ExampleCo");

                        ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetCreatorProperty("lihua");
                        ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetDescriptionProperty("描述信息");
                        ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetTitleProperty("标题信息");
                        ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetSubjectProperty("主题信息");
                        ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetLastModifiedByProperty("最后保存者信息");
                        ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetVersionProperty("版本号");
                        ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetCategoryProperty("类别");
                        ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetContentStatusProperty("内容状态");
                    }
                    else
                    {
                        Common.LogFile.LogErr(string.Format("文件格式错误:{0}", extension));
                        workbook = null;
                    }
                    if (workbook == null)
                    {
                        return false;
                    }
                    // Each style is registered in the styles table, and its index is stored in a
                    // field such as _DateTimeStyle or _DoubleStyle1. These fields are uint
                    // indices, the form the s attribute in AddCell takes.
                    StylesTable stylesSource = ((XSSFWorkbook)workbook).GetStylesSource();
                    XSSFCellStyle cs = (XSSFCellStyle)stylesSource.CreateCellStyle();
                    IDataFormat dataFormat = workbook.CreateDataFormat();/*格式化显示时间*/
                    cs.DataFormat = dataFormat.GetFormat("yyyy-mm-dd hh:mm:ss");
                    _DateTimeStyle = (uint)stylesSource.PutStyle(cs);

                    cs = (XSSFCellStyle)stylesSource.CreateCellStyle();
                    cs.DataFormat = (short)stylesSource.PutNumberFormat("0.00000");
                    _DoubleStyle1 = (uint)stylesSource.PutStyle(cs);

                    StylesTable stylesTable20 = ((XSSFWorkbook)workbook).GetStylesSource();
                    XSSFCellStyle cs2 = (XSSFCellStyle)stylesTable20.CreateCellStyle();
                    // Uses a built-in format index for "0.00" instead of adding a custom number
                    // format like the style above.
                    cs2.SetDataFormat(HSSFDataFormat.GetBuiltinFormat("0.00"));
                    _DoubleStyle2 = (uint)stylesTable20.PutStyle(cs2);

                    NPOI.XSSF.UserModel.XSSFCellStyle NPOI2 = (XSSFCellStyle)stylesSource.CreateCellStyle();
                    NPOI2.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                    NPOI2.FillForegroundColor = 41;
                    NPOI2.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
                    NPOI.SS.UserModel.IFont fontsNPOI2 = workbook.CreateFont();
                    fontsNPOI2.FontHeightInPoints = 10;
                    fontsNPOI2.Boldweight = 700;
                    fontsNPOI2.FontName = "宋体";
                    NPOI2.SetFont(fontsNPOI2);
                    _headStyle = (uint)stylesSource.PutStyle(NPOI2);

                    NPOI.XSSF.UserModel.XSSFCellStyle NPOI3 = (XSSFCellStyle)stylesSource.CreateCellStyle();
                    NPOI3.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                    NPOI3.FillForegroundColor = 43;
                    NPOI.SS.UserModel.IFont fontsNPOI3 = workbook.CreateFont();
                    fontsNPOI3.FontHeightInPoints = 10;
                    fontsNPOI3.Boldweight = 700;
                    fontsNPOI3.FontName = "宋体";
                    NPOI3.SetFont(fontsNPOI3);
                    _headStyleno = (uint)stylesSource.PutStyle(NPOI3);


                    // _default and _rightside set only a font or an alignment and keep every other
                    // property of a new cell style.
                    NPOI.XSSF.UserModel.XSSFCellStyle NPOI1 = (XSSFCellStyle)stylesSource.CreateCellStyle();
                    NPOI.SS.UserModel.IFont fontsNPOI = workbook.CreateFont();
                    fontsNPOI.FontHeightInPoints = 9;
                    fontsNPOI.FontName = "宋体";
                    NPOI1.SetFont(fontsNPOI);
                    _default = (uint)stylesSource.PutStyle(NPOI1);

                    NPOI.XSSF.UserModel.XSSFCellStyle NPOI4 = (XSSFCellStyle)stylesSource.CreateCellStyle();
                    NPOI4.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
                    _rightside = (uint)stylesSource.PutStyle(NPOI4);

                    // sheetstart follows the index of the sheet created last, so each name lands
                    // on the right sheet even when the pressure sheet is skipped. With the
                    // pressure sheet, the step sheet is index 3 and the detail sheet is index 4.
                    // Without it, they are 2 and 3.
                    int sheetstart = 0;
                    XSSFSheet sheet = workbook.CreateSheet() as XSSFSheet;
                    workbook.SetSheetName(sheetstart++, "托盘信息");
                    XSSFSheet sheet2 = workbook.CreateSheet() as XSSFSheet;
                    workbook.SetSheetName(sheetstart++, "温度数据");
                    // Outside ATLBTSDrv mode, sheet3 is a standalone object that is never added to
                    // the workbook. It is only used inside the mode-guarded block below.
                    XSSFSheet sheet3 = new XSSFSheet();
                    if (StartModee == Common.SystemSet.StartMode.ATLBTSDrv)
                    {
                        sheet3 = workbook.CreateSheet() as XSSFSheet;
                        workbook.SetSheetName(sheetstart++, "压力数据");
                    }
                    XSSFSheet sheet4 = workbook.CreateSheet() as XSSFSheet;
                    workbook.SetSheetName(sheetstart++, "工步数据");
                    XSSFSheet sheet5 = workbook.CreateSheet() as XSSFSheet;
                    workbook.SetSheetName(sheetstart, "详细数据");

                    if (sheet == null)
                    {
                        Common.LogFile.LogErr("sheet in null");
                        return false;
                    }

                    if (sheet2 == null)
                    {
                        Common.LogFile.LogErr("sheet in null");
                        return false;
                    }

                    #region 托盘数据
                    // Each sheet's CT_SheetData gets IsSimple, its name and its sheet reference
                    // before a handler is attached. The handler then writes the sheet's rows at
                    // save time.
                    CT_SheetData sheetData = sheet.GetCTWorksheet().sheetData;
                    sheetData.IsSimple = true;
                    sheetData.SheetName = sheet.SheetName;
                    sheetData.Sheet = (ISheet)sheet;
                    IRow row = sheet.CreateRow(0);
                    // _cell is reassigned for every sheet. After the last assignment, the
                    // GetCellValue helpers act on row 0, column 0 of the detail sheet.
                    _cell = row.CreateCell(0) as XSSFCell;

                    // Merges row 0 across columns 0 to 13, 14 columns in all.
                    sheet.AddMergedRegion(new CellRangeAddress(0, 0, 0, 13));

                    sheetData.OnWriteSheet += new CT_SheetData.WriteSheetEventHandle(this.SheetData_OnWriteSheet);

                    // Column widths are in 1/256 of a character width. Column 2 gets 12 * 1024,
                    // about 48 characters, columns 1 and 3 get 13 characters, and the rest of
                    // columns 0 to 14 get 11.
                    for (int i = 0; i < 15; i++)
                    {
                        if (i == 2)
                        {
                            sheet.SetColumnWidth(i, 12 * 1024);
                        }
                        else if (i == 1 || i == 3)
                        {
                            sheet.SetColumnWidth(i, 13 * 256);
                        }
                        else
                        {
                            sheet.SetColumnWidth(i, 11 * 256);
                        }
                    }
                    #endregion

                    #region 温度数据
                    CT_SheetData sheetData1 = sheet2.GetCTWorksheet().sheetData;
                    sheetData1.IsSimple = true;
                    sheetData1.SheetName = sheet2.SheetName;
                    sheetData1.Sheet = (ISheet)sheet2;
                    IRow row1 = sheet2.CreateRow(0);
                    _cell = row1.CreateCell(0) as XSSFCell;


                    sheetData1.OnWriteSheet += new CT_SheetData.WriteSheetEventHandle(this.SheetData_OnWriteSheet1);
                    #endregion

                    #region 压力数据
                    if (StartModee == Common.SystemSet.StartMode.ATLBTSDrv)
                    {
                        CT_SheetData sheetData2 = sheet3.GetCTWorksheet().sheetData;
                        sheetData2.IsSimple = true;
                        sheetData2.SheetName = sheet3.SheetName;
                        sheetData2.Sheet = (ISheet)sheet3;
                        IRow row2 = sheet3.CreateRow(0);
                        _cell = row2.CreateCell(0) as XSSFCell;

                        sheetData2.OnWriteSheet += new CT_SheetData.WriteSheetEventHandle(this.SheetData_OnWriteSheet2);
                    }
                    #endregion

                    #region 工步数据
                    CT_SheetData sheetData4 = sheet4.GetCTWorksheet().sheetData;
                    sheetData4.IsSimple = true;
                    sheetData4.SheetName = sheet4.SheetName;
                    sheetData4.Sheet = (ISheet)sheet4;
                    IRow row3 = sheet4.CreateRow(0);
                    _cell = row3.CreateCell(0) as XSSFCell;


                    sheetData4.OnWriteSheet += new CT_SheetData.WriteSheetEventHandle(this.SheetData_OnWriteSheet3);


                    // One width is set for each column the step sheet may use: cycle × step count
                    // × 7 + 1. For example, 2 cycles of 3 steps give 43 columns.
                    for (int i = 0; i < this.Information.cycle * this.Information.nStepCount * 7 + 1; i++)
                    {
                        sheet4.SetColumnWidth(i, 14 * 256);
                    }
                    #endregion
                    #region 详细数据
                    int chlcount = this.NDCDATA.Chcounter;
                    CT_SheetData sheetData5 = sheet5.GetCTWorksheet().sheetData;
                    sheetData5.IsSimple = true;
                    sheetData5.SheetName = sheet5.SheetName;
                    sheetData5.Sheet = (ISheet)sheet5;
                    IRow row4 = sheet5.CreateRow(0);
                    _cell = row4.CreateCell(0) as XSSFCell;

                    sheetData5.OnWriteSheet += new CT_SheetData.WriteSheetEventHandle(this.SheetData_OnWriteSheet4);

                    // Each channel takes a block of 15 columns on the detail sheet, and row 0 is
                    // merged across each block. For example, 2 channels give A1:O1 and P1:AD1.
                    for (int i = 0; i < chlcount; i++)
                    {
                        sheet5.AddMergedRegion(new CellRangeAddress(0, 0, i * 15, (i * 15) + 14));
                    }
                    // Widens the tenth column of each 15-column block. The columns are 9, 24, 39
                    // and so on, while the column is at most chlcount × 15. With 2 channels only
                    // columns 9 and 24 are widened.
                    for (int i = 0, col = ((i) * 15 + 9); col <= chlcount * 15; col = ((++i) * 15 + 9))
                    {
                        sheet5.SetColumnWidth(col, 14 * 256);
                    }
                    #endregion
                    using (new FuncTime("SaveExcel", 10.0, true))
                    {
                        // The OnWriteSheet handlers attached above run during this write.
                        this.SaveExcel(workbook, aufilename);
                    }
                }
                return true;
            }
            catch (Exception exception)
            {
                // Any exception during building or saving is logged and reported as false. When
                // the failure happens inside SaveExcel, a partly written file can remain on disk.
                Common.LogFile.LogErr(string.Format("创建excel文件失败:{0}", exception.ToString()));
                return false;
            }
        }

        /// <summary>
        /// FileMode.Create replaces any existing file at the path. The stream is closed only after
        /// Write returns.
        /// </summary>
        private void SaveExcel(NPOI.SS.UserModel.IWorkbook workbook, string strFilePath)
        {
            FileStream stream = new FileStream(strFilePath, FileMode.Create);
            workbook.Write(stream);
            stream.Close();
            Common.ClearMemory.Clear();
        }
        /// <summary>
        /// Writes only the opening row tag and its optional extLst. The caller must then write the
        /// cells with AddCell and close the row with AddRowTail.
        /// </summary>
        private void AddRowHead(StreamWriter sw, int nRowIndex)
        {
            sw.Write(string.Format("<{0}", "row"));
            // The row number in the r attribute is 1-based, while nRowIndex is 0-based. For
            // example, index 0 is written as r="1".
            XmlHelper.WriteAttribute(sw, "r",string.Format("{0}", nRowIndex +1));
            XmlHelper.WriteAttribute(sw, "spans", _ctRow.spans);
            XmlHelper.WriteAttribute(sw, "s", _ctRow.s,false);
            XmlHelper.WriteAttribute(sw, "customFormat", _ctRow.customFormat, false);
            // A negative ht is skipped, so the height attribute is left out unless _ctRow holds a
            // height of zero or more.
            if (_ctRow.ht >= 0)
                XmlHelper.WriteAttribute(sw, "ht", _ctRow.ht);
           
            XmlHelper.WriteAttribute(sw, "hidden", _ctRow.hidden, false);
            XmlHelper.WriteAttribute(sw, "customHeight", _ctRow.customHeight, false);
            XmlHelper.WriteAttribute(sw, "outlineLevel", _ctRow.outlineLevel);
            XmlHelper.WriteAttribute(sw, "collapsed", _ctRow.collapsed, false);
            XmlHelper.WriteAttribute(sw, "thickTop", _ctRow.thickTop, false);
            XmlHelper.WriteAttribute(sw, "thickBot", _ctRow.thickBot, false);
            XmlHelper.WriteAttribute(sw, "ph", _ctRow.ph, false);
            sw.Write(string.Format(">"));
            if (_ctRow.extLst != null)
            {
                _ctRow.extLst.Write(sw, "extLst");
            }
        }

        /// <summary>
        /// All GetCellValue overloads set the value on the shared _cell and return its underlying
        /// CT_Cell. This lets a value be converted to cell XML without creating a new cell.
        /// </summary>
        private CT_Cell GetCellValue(bool value)
        {
            _cell.SetCellValue(value);
            return _cell.Cell;
        }
      

        private CT_Cell GetCellValue(double value)
        {
            _cell.SetCellValue(value);
            return _cell.Cell;
        }

        private CT_Cell GetCellValue(string str)
        {
            _cell.SetCellValue(str);
            return _cell.Cell;
        }

        private CT_Cell GetCellValue(IRichTextString str)
        {
            _cell.SetCellValue(str);
            return _cell.Cell;
        }


        private CT_Cell GetCellValue(DateTime value)
        {
            _cell.SetCellValue(value);
            return _cell.Cell;
        }
        /// <summary>
        /// Writes one complete c element. Its reference comes from the 0-based row and column, and
        /// its style index from nStyle. The formula, inline string and extLst parts are copied from
        /// the shared _ctCell template.
        /// </summary>
        private void AddCell(StreamWriter sw, int nRowIndex, int nColIndex, string value, ST_CellType t, uint nStyle)
        {
            sw.Write(string.Format("<{0}", "c"));
            // CellReference turns the 0-based indices into A1-style text. For example, row 0,
            // column 27 gives "AB1".
            string sValue = new CellReference(nRowIndex, nColIndex).FormatAsString();
            XmlHelper.WriteAttribute(sw, "r", sValue);
            XmlHelper.WriteAttribute(sw, "s", nStyle,false);
            // The t attribute is left out for numeric cells, since a cell without t is read as a
            // number.
            if (t != ST_CellType.n)
                XmlHelper.WriteAttribute(sw, "t", t.ToString());
            XmlHelper.WriteAttribute(sw, "cm", _ctCell.cm, false);
            XmlHelper.WriteAttribute(sw, "vm", _ctCell.vm, false);
            XmlHelper.WriteAttribute(sw, "ph", _ctCell.ph, false);
            // When there is nothing to put inside the element, it is written as a self-closing
            // tag.
            if (_ctCell.f == null && value == null && _ctCell.@is == null && _ctCell.extLst == null)
            {
                sw.Write(string.Format("/>"));
                return;
            }

            // Child elements are written in the order formula, value, inline string, extLst, which
            // is the order the cell XML schema expects.
            sw.Write(string.Format(">"));
            if (_ctCell.f != null)
            {
                _ctCell.f.Write(sw, "f");
            }

            if (value != null)
            {
                // The value is XML-escaped, so text containing characters such as & or < does not
                // break the sheet XML.
                sw.Write(string.Format("<v>{0}</v>", XmlHelper.EncodeXml(value)));
            }

            if (_ctCell.@is != null)
            {
                _ctCell.@is.Write(sw, "is");
            }

            if (_ctCell.extLst != null)
            {
                _ctCell.extLst.Write(sw, "extLst");
            }

            sw.Write(string.Format("</{0}>", "c"));
        }

        /// <summary>
        /// Closes the row opened by AddRowHead. Each AddRowHead call needs a matching call here
        /// after its cells are written.
        /// </summary>
        private void AddRowTail(StreamWriter sw)
        {
            sw.Write(string.Format("</{0}>", "row"));
        }
    }
}
