/*
 * Builds customised .xlsx reports of a fixture's test data, either as one workbook for the whole
 * fixture or as one workbook per channel. Each of the two public methods first resolves a
 * directory and file name from templates. It then creates a BtsExcel workbook, adds a sheet for
 * each report type listed in the CtReportConfig, sets column widths and attaches a handler to each
 * sheet's OnWriteSheet event before saving. The handlers fetch the data and stream rows through
 * BtsExcel.AddRow into the writer the event supplies. They share state through the class fields,
 * which are assigned before SaveExcel is called, and find their sheet by the event's SheetIndex in
 * _dicXSSFSheet.
 */
using BTSDALib.Export;
using Common;
using Common.AutoLinePlusConfig;
using Common.AutoLinePlusConfig.ExportData;
using Common.Log;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.IO;

namespace AutoLineLogistics.Process.Export.Customize
{
    /// <summary>
    /// Both export paths share the fields below. Each new workbook reassigns them, and the sheet
    /// handlers read them back rather than receiving the data as arguments.
    /// </summary>
    public class CustomizeExportExcel
    {
        /// <summary>
        /// Excel helper for the workbook being built. A new instance is created per workbook, and
        /// the handlers use it for styles, rows and merges.
        /// </summary>
        BtsExcel _btsExcel;
        /// <summary>
        /// Workbook being built. Handlers pass it to TitleStyle and DefaultStyle, so the style ids
        /// they write with come from the same workbook that is saved.
        /// </summary>
        XSSFWorkbook _workbook;
        /// <summary>
        /// Fixture being exported. Handlers use it to fetch data, and the aggregate record and aux
        /// handlers also use its FixtureID to choose which channel configurations to walk.
        /// </summary>
        FixStatusPlus _fix;
        /// <summary>
        /// Report settings for the current export: which sheets exist, which fields each sheet
        /// shows, in what order, and any custom titles and sheet names.
        /// </summary>
        CtReportConfig _ctReportConfig;
        /// <summary>
        /// Maps each sheet index, 1-based and in order of creation, to its sheet so a handler can
        /// recover its sheet from e.SheetIndex. Entries are overwritten by index for each new
        /// workbook and are never removed.
        /// </summary>
        Dictionary<int, XSSFSheet> _dicXSSFSheet = new Dictionary<int, XSSFSheet>();
        /// <summary>
        /// Channel, test ID and channel configuration of the channel that DataPerChannel_Excel is
        /// currently exporting. The per-channel handlers pass its three items to the data getters.
        /// The aggregate path never sets it.
        /// </summary>
        Tuple<Channel, uint, FixtureConfig> _Chl_nTestID;
        /// <summary>
        /// 导出数据-汇总
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        public void AggregateData_Excel(FixStatusPlus fix, CustomExportData item)
        {
            // Writes a single workbook covering every channel of the fixture. Nothing is created
            // when the config lists no sheet types or the start time cannot be read. Any other
            // exception is caught, logged and shown as an error tip for the fixture instead of
            // being thrown.
            try
            {
                // An empty sheet-type list means there would be no sheets, so the method returns
                // before creating a directory or a file.
                if (item.ctReportConfig.listreportSetType.Count < 1) return;
                // The start time read for the fixture is used only in the file and directory
                // names. If it cannot be read, the method returns silently with nothing written.
                DateTime startTime;
                //获取开始时间
                if (!AutoLineLogistics.Offer.OfferSql.MysqlBts.GetStartTime(fix, out startTime)) return;
                // Collects the values the name templates may refer to. Replace further down
                // substitutes them into item.strDirName and item.strFileName.
                EditFileNameReplace fileReplace = new EditFileNameReplace();
                fileReplace.fixID = fix.FixtureID.ToString();
                fileReplace.fixIDRename = AutoLineLogistics.Offer.Other.Other.GetFixNameRename_Pure(fix.FixtureID);
                // Only the first device of the fixture is named. With no devices, both device
                // fields become "**".
                if (fix.ListDevID.Count > 0)
                {
                    fileReplace.devID = fix.ListDevID[0].ToString();
                    fileReplace.devIDRename = AutoLineLogistics.Offer.Other.Other.GetDevNameRename_Pure(fix.ListDevID[0]);
                }
                else
                {
                    fileReplace.devID = "**";
                    fileReplace.devIDRename = "**";
                }
                // Both times use yyyyMMddHHmmss, which gives 14 digits with no separators, so
                // names built from them sort as text in time order.
                fileReplace.startTime = startTime.ToString("yyyyMMddHHmmss");
                fileReplace.NowTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                // Both directory and file name are templates. This path sets no barcode, unit,
                // channel number or channel remark, so those fields keep whatever
                // EditFileNameReplace holds by default.
                string dirName = fileReplace.Replace(item.strDirName);
                string fileName = fileReplace.Replace(item.strFileName);
                // DirectoryInfo.Create does nothing when the directory already exists and also
                // creates any missing parent folders.
                DirectoryInfo dirInfo = new DirectoryInfo(dirName);
                dirInfo.Create();
                // The path is joined with a backslash and .xlsx is appended, so directory A and
                // name B give A\B.xlsx.
                string FilePathSave = string.Format("{0}\\{1}.xlsx",
                    dirName, fileName);
                // A fresh helper and workbook are made for each export. The fields are set before
                // any sheet is created, because the handlers attached below read them instead of
                // taking parameters.
                _btsExcel = new BtsExcel();
                _workbook = _btsExcel.CreateWorkBook(AutoLineLogistics.Static.ConfigVariable.Instance.ClientVersion, "AggregateData");
                _fix = fix;
                _ctReportConfig = item.ctReportConfig;
                // Sheet indices start at 1 and rise only for the types present, in the fixed order
                // of the checks below. For example, a config holding 通道, 记录 and DCIR gives indices
                // 1, 2 and 3, whatever order listreportSetType stores them in.
                int indexSheet = 0;
                // Each section below runs only when its sheet type is listed in listreportSetType.
                // Every section follows the same steps: create the sheet, register it, set widths
                // and attach the writer.
                if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.通道))
                {
                    indexSheet++;
                    XSSFSheet sheet_ChlInfo = _btsExcel.CreateSheet(_workbook, (GetSheetname_ChlInfo(_ctReportConfig)), indexSheet, true);
                    // The sheet is registered under the same index passed to CreateSheet, so its
                    // handler can find it from e.SheetIndex.
                    _dicXSSFSheet[indexSheet] = sheet_ChlInfo;
                    // The channel-info sheet always has exactly two columns, property and value,
                    // so its widths are fixed here rather than taken from the config.
                    _btsExcel.SetColIDWidth(sheet_ChlInfo, 1, 10);
                    _btsExcel.SetColIDWidth(sheet_ChlInfo, 2, 40);
                    // No rows are added here. Write_AggregateData_ChlInfo writes them into the
                    // stream handed over with the OnWriteSheet event.
                    sheet_ChlInfo.GetCTWorksheet().sheetData.OnWriteSheet += Write_AggregateData_ChlInfo;
                }
                if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.工步))
                {
                    indexSheet++;
                    XSSFSheet sheet_Cycle = _btsExcel.CreateSheet(_workbook, (GetSheetname_CycleInfo(_ctReportConfig)), indexSheet, true);
                    _dicXSSFSheet[indexSheet] = sheet_Cycle;
                    // Column i+1 gets the width of the i-th configured cycle field, so the widths
                    // line up with the order in which Write_Cycle writes titles and values.
                    for (int i = 0; i < _ctReportConfig.ListCycleDisplay.Count; i++)
                    {
                        CustomReportEnum.CycleInfo item1 = _ctReportConfig.ListCycleDisplay[i];
                        _btsExcel.SetColIDWidth(sheet_Cycle, i + 1, CustomReportEnum.CycleInfoColWidth(item1));
                    }
                    sheet_Cycle.GetCTWorksheet().sheetData.OnWriteSheet += Write_AggregateData_Cycle;
                }
                if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.步次))
                {
                    indexSheet++;
                    XSSFSheet sheet_Step = _btsExcel.CreateSheet(_workbook, (GetSheetname_Step(_ctReportConfig)), indexSheet, true);
                    _dicXSSFSheet[indexSheet] = sheet_Step;
                    for (int i = 0; i < _ctReportConfig.ListStepDisplay.Count; i++)
                    {
                        CustomReportEnum.StepInfo item1 = _ctReportConfig.ListStepDisplay[i];
                        _btsExcel.SetColIDWidth(sheet_Step, i + 1, CustomReportEnum.StepInfoColWidth(item1));
                    }
                    sheet_Step.GetCTWorksheet().sheetData.OnWriteSheet += Write_AggregateData_Step;
                }
                if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.记录))
                {
                    indexSheet++;
                    XSSFSheet sheet_Record = _btsExcel.CreateSheet(_workbook, (GetSheetname_Record(_ctReportConfig)), indexSheet, true);
                    _dicXSSFSheet[indexSheet] = sheet_Record;
                    for (int i = 0; i < _ctReportConfig.ListDetailDisplay.Count; i++)
                    {
                        CustomReportEnum.RecordInfo item1 = _ctReportConfig.ListDetailDisplay[i];
                        _btsExcel.SetColIDWidth(sheet_Record, i + 1, CustomReportEnum.RecordInfoColWidth(item1));
                    }
                    // With MainAuxMerge set, the aux columns follow the detail columns on the
                    // record sheet, so their widths start after ListDetailDisplay.Count columns.
                    if(_ctReportConfig.MainAuxMerge)
                    {
                        Write_DataPerChannel_Aux_Width(_ctReportConfig.ListDetailDisplay.Count, sheet_Record, _ctReportConfig);
                    }
                    // Freezes the title row so it stays visible while scrolling through the
                    // records.
                    sheet_Record.CreateFreezePane(0, 1);
                    sheet_Record.GetCTWorksheet().sheetData.OnWriteSheet += Write_AggregateData_Record;
                }
                // The separate aux sheet holds only aux columns, so their widths start at column 1
                // (offset 0).
                if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.Aux))
                {
                    indexSheet++;
                    XSSFSheet sheet_Aux = _btsExcel.CreateSheet(_workbook, GetSheetname_Aux(_ctReportConfig), indexSheet, true);
                    _dicXSSFSheet[indexSheet] = sheet_Aux;
                    Write_DataPerChannel_Aux_Width(0, sheet_Aux, _ctReportConfig);
                    sheet_Aux.CreateFreezePane(0, 1);
                    sheet_Aux.GetCTWorksheet().sheetData.OnWriteSheet += Write_AggregateData_Aux;
                }
                if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.DCIR))
                {
                    indexSheet++;
                    XSSFSheet sheet_DCIR = _btsExcel.CreateSheet(_workbook, (GetSheetname_DCIR(_ctReportConfig)), indexSheet, true);
                    _dicXSSFSheet[indexSheet] = sheet_DCIR;
                    for (int i = 0; i < _ctReportConfig.ListDCIRDisplay.Count; i++)
                    {
                        CustomReportEnum.DCIRInfo item1 = _ctReportConfig.ListDCIRDisplay[i];
                        _btsExcel.SetColIDWidth(sheet_DCIR, i + 1, CustomReportEnum.DCIRInfoColWidth(item1));
                    }
                    sheet_DCIR.GetCTWorksheet().sheetData.OnWriteSheet += Write_AggregateData_DCIR;
                }
                if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.CustomResults))
                {
                    indexSheet++;
                    XSSFSheet sheet_CustomResults = _btsExcel.CreateSheet(_workbook, (GetSheetname_CustomResults(_ctReportConfig)), indexSheet, true);
                    _dicXSSFSheet[indexSheet] = sheet_CustomResults;
                    for (int i = 0; i < _ctReportConfig.ListCustomResultsDisplay.Count; i++)
                    {
                        CustomReportEnum.CustomResultsInfo item1 = _ctReportConfig.ListCustomResultsDisplay[i];
                        _btsExcel.SetColIDWidth(sheet_CustomResults, i + 1, CustomReportEnum.CustomResultsInfoColWidth(item1));
                    }
                    sheet_CustomResults.GetCTWorksheet().sheetData.OnWriteSheet += Write_AggregateData_CustomResults;
                }
                // No rows were added before this point. Each sheet's content comes only from the
                // OnWriteSheet handler attached to it above.
                _btsExcel.SaveExcel(_workbook, FilePathSave);
                // The saved path is shown to the fixture as a tip at SHOW level.
                AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.SHOW, "汇总数据Excel导出路径 " + FilePathSave);
                ClearMemory.Clear();
            }
            catch (Exception ex)
            {
                // The full exception, including the stack trace, goes to the error log, while the
                // fixture tip carries only the message.
                Common.LogFile.LogErr("汇总数据Excel异常:" + ex.ToString());
                AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, "汇总数据Excel异常:" + ex.Message);
            }
        }
        /// <summary>
        /// Writes the channel-info sheet of the aggregate workbook. Only the first channel returned
        /// for the fixture is described, even when the fixture has several.
        /// </summary>
        void Write_AggregateData_ChlInfo(object sender, CT_SheetData.EventWriteSheet e)
        {
            List<Tuple<Channel, uint, FixtureConfig>> ListChl_nTestID = AutoLineLogistics.Offer.GetDevFixID.GetChannel.GetFixAll_Chl_nTestID(_fix);
            // When the fixture has no channels, the handler writes nothing, not even the header
            // row.
            if (ListChl_nTestID.Count < 1) return;
            // The handler also writes nothing when no sheet is registered under the event's index.
            if (!_dicXSSFSheet.ContainsKey(e.SheetIndex)) return;
            Write_ChlInfo(_dicXSSFSheet[e.SheetIndex], e.stream, _fix, _ctReportConfig, ListChl_nTestID[0].Item1);
            // The fetched list is emptied and released once the sheet has been written, as in the
            // other handlers.
            ListChl_nTestID.Clear();
            ListChl_nTestID = null;
        }
        /// <summary>
        /// Fetches the cycle rows of all channels of the fixture as one list and hands them to
        /// Write_Cycle. A null list leaves the sheet without even a title row.
        /// </summary>
        void Write_AggregateData_Cycle(object sender, CT_SheetData.EventWriteSheet e)
        {
            GetCycleInfoData getCycleInfoData = new GetCycleInfoData();
            List<CycleInfoData> ListCycleInfoData = getCycleInfoData.GetAllChlListCycleInfoData(_fix);
            if (ListCycleInfoData == null) return;
            // The sheet lookup comes after the fetch, so the data is read even when the index is
            // not registered.
            if (!_dicXSSFSheet.ContainsKey(e.SheetIndex)) return;
            Write_Cycle(_dicXSSFSheet[e.SheetIndex], e.stream, _fix, _ctReportConfig, ListCycleInfoData);
            ListCycleInfoData.Clear();
            ListCycleInfoData = null;
        }
        /// <summary>
        /// Same pattern as the cycle handler, except that the step getter also receives the report
        /// config.
        /// </summary>
        void Write_AggregateData_Step(object sender, CT_SheetData.EventWriteSheet e)
        {
            GetStepInfoData getStepInfoData = new GetStepInfoData();
            List<StepInfoData> ListStepInfoData = getStepInfoData.GetAllChlListStepInfoData(_fix, _ctReportConfig);
            if (ListStepInfoData == null) return;
            if (!_dicXSSFSheet.ContainsKey(e.SheetIndex)) return;
            Write_Step(_dicXSSFSheet[e.SheetIndex], e.stream, _fix, _ctReportConfig, ListStepInfoData);
            ListStepInfoData.Clear();
            ListStepInfoData = null;
        }
        /// <summary>
        /// Record sheet name: the configured RecordTableName, or "record" when that value is null,
        /// empty or whitespace.
        /// </summary>
        string GetSheetname_Record(CtReportConfig ctReportConfig)
        {
            string SheetName = ctReportConfig.RecordTableName;
            if (string.IsNullOrWhiteSpace(SheetName)) SheetName = "record";
            return SheetName;
        }
        /// <summary>
        /// Writes the record sheet of the aggregate workbook. It writes one title row, then, for
        /// each configured channel that has records, a merged header row followed by that channel's
        /// record rows. Row numbers therefore come from a running counter, not from list positions.
        /// </summary>
        void Write_AggregateData_Record(object sender, CT_SheetData.EventWriteSheet e)
        {
            try
            {
                GetRecordInfoData getRecordInfoData = new GetRecordInfoData();
                // Records come grouped by channel configuration. The grouping is what lets the
                // handler emit one block per channel.
                Dictionary<FixtureConfig, List<RecordInfoData>> ListRecordInfoData = getRecordInfoData.GetAllChlListRecordInfoData(_fix);
                // A null result, or a sheet index that is not registered, ends the handler with
                // nothing written.
                if (ListRecordInfoData == null) return;
                if (!_dicXSSFSheet.ContainsKey(e.SheetIndex)) return;
                CtReportConfig ctReportConfig = _ctReportConfig;
                XSSFSheet sheet = _dicXSSFSheet[e.SheetIndex];
                FixStatusPlus fix = _fix;
                StreamWriter sw = e.stream;
                // Styles are fetched from the shared workbook each time the handler runs.
                uint StyleTitle = _btsExcel.TitleStyle(_workbook);
                uint StyleDefault = _btsExcel.DefaultStyle(_workbook);
                List<string> ListTitle = new List<string>();
                // Each configured record field becomes one title. A custom title from
                // DicDetailDisplayTitle is used unless it is blank, in which case RecordInfoText
                // supplies the default text.
                for (int i = 0; i < ctReportConfig.ListDetailDisplay.Count; i++)
                {
                    CustomReportEnum.RecordInfo RecordInfo = ctReportConfig.ListDetailDisplay[i];
                    string Title = "";
                    if (ctReportConfig.DicDetailDisplayTitle.ContainsKey(RecordInfo)) Title = ctReportConfig.DicDetailDisplayTitle[RecordInfo];
                    if (string.IsNullOrWhiteSpace(Title)) Title = CustomReportEnum.RecordInfoText(RecordInfo);
                    ListTitle.Add(Title);
                }
                // With MainAuxMerge set, the aux titles are appended after the detail titles. This
                // matches the widths set when the sheet was created and the aux values appended to
                // each row below.
                if(ctReportConfig.MainAuxMerge)
                {
                    Write_DataPerChannel_Aux_Title(ctReportConfig.ListDetailDisplay.Count, ctReportConfig, ref ListTitle);
                }
                // Row 1 is the title row. ListTitle.Count also decides how wide the channel header
                // merge below is.
                _btsExcel.AddRow(sw, 1, ListTitle.Count, ListTitle.ToArray(), StyleTitle);
                AutoLineConfigPlus fc = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus;
                // indexrow holds the last row written, and each header or record row increments it
                // first. For example, channels with 3 and 2 records give header 2, records 3 to 5,
                // header 6 and records 7 to 8.
                int indexrow = 1;
                // Channels are written in the order of the fixture's channel configuration,
                // fetched with FixtureID - 1 (fixture 3 reads configuration entry 2), not in
                // dictionary order.
                foreach (var item in fc.GetChlConfig(fix.FixtureID - 1))
                {
                    // A configured channel with no entry in the fetched data gets no header row
                    // and uses up no row numbers.
                    if (ListRecordInfoData.ContainsKey(item))
                    {
                        List<RecordInfoData> ChlInfo = ListRecordInfoData[item];
                        indexrow++;
                        // The header shows the configuration index plus one, so Index 0 gives
                        // "通道ID 1".
                        string[] RowValue1 = { string.Format("通道ID {0}", (item.Index + 1)) };
                        _btsExcel.AddRow(sw, indexrow, ListTitle.Count, RowValue1, StyleTitle);
                        // The header cell is merged over the full width of the title row, from
                        // column 1 to ListTitle.Count, including any merged aux columns.
                        _btsExcel.MergeCells(sheet, indexrow, indexrow, 1, ListTitle.Count);
                        for (int i = 0; i < ChlInfo.Count; i++)
                        {
                            indexrow++;
                            List<string> ListRowValue = new List<string>();
                            // Values are added in ListDetailDisplay order so that each one falls
                            // under its title. Every display field needs a branch here, because a
                            // field without one adds no cell and shifts every later value one
                            // column left.
                            for (int i2 = 0; i2 < ctReportConfig.ListDetailDisplay.Count; i2++)
                            {
                                CustomReportEnum.RecordInfo RecordInfo = ctReportConfig.ListDetailDisplay[i2];
                                if (RecordInfo == CustomReportEnum.RecordInfo.一次通道号)
                                {
                                    ListRowValue.Add(ChlInfo[i].testID.ToString());
                                }
                                else if (RecordInfo == CustomReportEnum.RecordInfo.二次通道号)
                                {
                                    ListRowValue.Add(ChlInfo[i].chlIndexID.ToString());
                                }
                                else if (RecordInfo == CustomReportEnum.RecordInfo.机台号)
                                {
                                    ListRowValue.Add(ChlInfo[i].devID.ToString());
                                }
                                else if (RecordInfo == CustomReportEnum.RecordInfo.区域号)
                                {
                                    ListRowValue.Add(ChlInfo[i].UnitID.ToString());
                                }
                                else if (RecordInfo == CustomReportEnum.RecordInfo.通道号)
                                {
                                    ListRowValue.Add(ChlInfo[i].chlID.ToString());
                                }
                                else if (RecordInfo == CustomReportEnum.RecordInfo.机台区域通道)
                                {
                                    ListRowValue.Add(ChlInfo[i].dev_unit_chl.ToString());
                                }
                                else if (RecordInfo == CustomReportEnum.RecordInfo.状态)
                                {
                                    ListRowValue.Add(ChlInfo[i].STATUS.ToString());
                                }
                                else if (RecordInfo == CustomReportEnum.RecordInfo.循环号)
                                {
                                    ListRowValue.Add(ChlInfo[i].CYCLICTIME.ToString());
                                }
                                else if (RecordInfo == CustomReportEnum.RecordInfo.工步索引号)
                                {
                                    ListRowValue.Add(ChlInfo[i].STEP.ToString());
                                }
                                else if (RecordInfo == CustomReportEnum.RecordInfo.电流)
                                {
                                    // Current, capacity, energy and the two grand totals are
                                    // written with four decimals (f4), so 1.5 becomes "1.5000".
                                    ListRowValue.Add(ChlInfo[i].CURRENT.ToString("f4"));
                                }
                                else if (RecordInfo == CustomReportEnum.RecordInfo.电压)
                                {
                                    // Voltage is written with its default ToString formatting, not
                                    // with f4.
                                    ListRowValue.Add(ChlInfo[i].VOLTAGE.ToString());
                                }
                                else if (RecordInfo == CustomReportEnum.RecordInfo.容量)
                                {
                                    ListRowValue.Add(ChlInfo[i].CAPACITY.ToString("f4"));
                                }
                                else if (RecordInfo == CustomReportEnum.RecordInfo.能量)
                                {
                                    ListRowValue.Add(ChlInfo[i].ENERGY.ToString("f4"));
                                }
                                else if (RecordInfo == CustomReportEnum.RecordInfo.相对时间)
                                {
                                    ListRowValue.Add(ChlInfo[i].STIME.ToString());
                                }
                                else if (RecordInfo == CustomReportEnum.RecordInfo.绝对时间)
                                {
                                    ListRowValue.Add(ChlInfo[i].DTIME.ToString());
                                }
                                else if (RecordInfo == CustomReportEnum.RecordInfo.总容量)
                                {
                                    ListRowValue.Add(ChlInfo[i].GrandTotalCAPACITY.ToString("f4"));
                                }
                                else if (RecordInfo == CustomReportEnum.RecordInfo.总能量)
                                {
                                    ListRowValue.Add(ChlInfo[i].GrandTotalENERGY.ToString("f4"));
                                }
                                else if (RecordInfo == CustomReportEnum.RecordInfo.数据序号)
                                {
                                    ListRowValue.Add(ChlInfo[i].SeqID.ToString());
                                }
                            }
                            // Aux values are appended after the detail values, in the same order
                            // as the aux titles added above.
                            if (ctReportConfig.MainAuxMerge)
                            {
                                Write_DataPerChannel_Aux_Value(ChlInfo[i], ctReportConfig, ref ListRowValue);
                            }
                            // The row's column count is the number of values actually produced for
                            // this record.
                            _btsExcel.AddRow(sw, indexrow, ListRowValue.Count, ListRowValue.ToArray(), StyleDefault);
                        }
                    }
                }
                // The fetched data is emptied and released after all channel blocks have been
                // written.
                ListRecordInfoData.Clear();
                ListRecordInfoData = null;
            }
            catch (Exception ex)
            {
                // Exceptions while writing this sheet are logged with their stack trace and are
                // not rethrown from the handler.
                LogFile.LogErr("Write_AggregateData_Record Exception" + ex.ToString());
            }
        }
        /// <summary>
        /// Aux sheet name: the configured AuxTableName, or "aux" when that value is blank.
        /// </summary>
        string GetSheetname_Aux(CtReportConfig ctReportConfig)
        {
            string SheetName = ctReportConfig.AuxTableName;
            if (string.IsNullOrWhiteSpace(SheetName)) SheetName = "aux";
            return SheetName;
        }
        /// <summary>
        /// Writes the aggregate aux sheet. It uses the same per-channel blocks and running row
        /// numbers as the record sheet, but each row holds only the configured aux fields taken
        /// from the record data.
        /// </summary>
        void Write_AggregateData_Aux(object sender, CT_SheetData.EventWriteSheet e)
        {
            try
            {
                GetRecordInfoData getRecordInfoData = new GetRecordInfoData();
                Dictionary<FixtureConfig, List<RecordInfoData>> ListRecordInfoData = getRecordInfoData.GetAllChlListRecordInfoData(_fix);
                if (ListRecordInfoData == null) return;
                if (!_dicXSSFSheet.ContainsKey(e.SheetIndex)) return;
                CtReportConfig ctReportConfig = _ctReportConfig;
                XSSFSheet sheet = _dicXSSFSheet[e.SheetIndex];
                FixStatusPlus fix = _fix;
                StreamWriter sw = e.stream;
                uint StyleTitle = _btsExcel.TitleStyle(_workbook);
                uint StyleDefault = _btsExcel.DefaultStyle(_workbook);
                List<string> ListTitle = new List<string>();
                // The aux titles start an empty list, so the first aux field lands in column 1.
                Write_DataPerChannel_Aux_Title(0, ctReportConfig, ref ListTitle);
                _btsExcel.AddRow(sw, 1, ListTitle.Count, ListTitle.ToArray(), StyleTitle);
                AutoLineConfigPlus fc = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus;
                int indexrow = 1;
                // Channel order and the FixtureID - 1 lookup are the same as on the record sheet.
                foreach (var item in fc.GetChlConfig(fix.FixtureID - 1))
                {
                    if (ListRecordInfoData.ContainsKey(item))
                    {
                        List<RecordInfoData> ChlInfo = ListRecordInfoData[item];
                        indexrow++;
                        // The header text is built the same way as on the record sheet, from the
                        // configuration index plus one.
                        string[] RowValue1 = { string.Format("通道ID {0}", (item.Index + 1)) };
                        _btsExcel.AddRow(sw, indexrow, ListTitle.Count, RowValue1, StyleTitle);
                        // The header merge spans only the aux columns, because ListTitle holds
                        // only aux titles here.
                        _btsExcel.MergeCells(sheet, indexrow, indexrow, 1, ListTitle.Count);
                        for (int i = 0; i < ChlInfo.Count; i++)
                        {
                            indexrow++;
                            List<string> ListRowValue = new List<string>();
                            // Each record row is reduced to its configured aux values.
                            Write_DataPerChannel_Aux_Value(ChlInfo[i], ctReportConfig, ref ListRowValue);
                            _btsExcel.AddRow(sw, indexrow, ListRowValue.Count, ListRowValue.ToArray(), StyleDefault);
                        }
                    }
                }
                ListRecordInfoData.Clear();
                ListRecordInfoData = null;
            }
            catch (Exception ex)
            {
                // As on the record sheet, exceptions are logged and not rethrown.
                LogFile.LogErr("Write_AggregateData_Aux Exception" + ex.ToString());
            }
        }
        /// <summary>
        /// Fetches the DCIR rows of all channels using the configured DCIRExportID and writes them
        /// with Write_DCIR.
        /// </summary>
        void Write_AggregateData_DCIR(object sender, CT_SheetData.EventWriteSheet e)
        {
            GetDCIRInfoData getDCIRInfoData = new GetDCIRInfoData(_ctReportConfig.DCIRExportID);
            List<DCIRInfoData> ListDCIRInfoData = getDCIRInfoData.GetAllChlListDCIRInfoData(_fix);
            if (ListDCIRInfoData == null) return;
            if (!_dicXSSFSheet.ContainsKey(e.SheetIndex)) return;
            Write_DCIR(_dicXSSFSheet[e.SheetIndex], e.stream, _fix, _ctReportConfig, ListDCIRInfoData);
            ListDCIRInfoData.Clear();
            ListDCIRInfoData = null;
        }
        /// <summary>
        /// Fetches custom-result rows for all channels using the configured voltage, capacity and
        /// total-steps export IDs, then writes them with Write_CustomResults.
        /// </summary>
        void Write_AggregateData_CustomResults(object sender, CT_SheetData.EventWriteSheet e)
        {
            GetCustomResultsInfoData getCustomResultsInfoData = new GetCustomResultsInfoData(_ctReportConfig.VoltageExportID_1, _ctReportConfig.CapacityExportID_1, _ctReportConfig.TotalstepsExportID);
            List<CustomResultsInfoData> ListCustomResultsInfoData = getCustomResultsInfoData.GetAllChlListCustomResultsInfoData(_fix);
            if (ListCustomResultsInfoData == null) return;
            if (!_dicXSSFSheet.ContainsKey(e.SheetIndex)) return;
            Write_CustomResults(_dicXSSFSheet[e.SheetIndex], e.stream, _fix, _ctReportConfig, ListCustomResultsInfoData);
            ListCustomResultsInfoData.Clear();
            ListCustomResultsInfoData = null;
        }


        /// <summary>
        /// 导出数据-每通道数据
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        public void DataPerChannel_Excel(FixStatusPlus fix, CustomExportData item)
        {
            // Writes a separate workbook for each channel of the fixture, each with its own
            // resolved file name. The sheets are rebuilt for every channel. _Chl_nTestID is set to
            // that channel before saving, so the per-channel handlers fetch only its data. An
            // exception in any channel is logged and shown as an error tip, and it ends the loop
            // for the remaining channels.
            try
            {
                // With no sheet types configured, no files are written.
                if (item.ctReportConfig.listreportSetType.Count < 1) return;
                // Each tuple holds the channel, its test ID and its channel configuration. An
                // empty list means no files.
                List<Tuple<Channel, uint, FixtureConfig>> ListChl_nTestID = AutoLineLogistics.Offer.GetDevFixID.GetChannel.GetFixAll_Chl_nTestID(fix);
                if (ListChl_nTestID.Count < 1) return;
                // Each pass through the loop produces one complete, saved workbook for one
                // channel.
                foreach (var item_Chl_nTestID in ListChl_nTestID)
                {
                    Channel chl = item_Chl_nTestID.Item1;
                    uint testID = item_Chl_nTestID.Item2;
                    // The start time is read for the fixture, not the channel, so it is the same
                    // for every pass. A failure returns from the whole method, so this channel and
                    // all later ones get no file.
                    DateTime startTime;
                    //获取开始时间
                    if (!AutoLineLogistics.Offer.OfferSql.MysqlBts.GetStartTime(fix, out startTime)) return;
                    // The barcode of this channel and test ID is made available to the name
                    // templates as barCode.
                    string barCode = AutoLineLogistics.Offer.OfferSql.MysqlBts.GetBarcode(chl, testID);
                    EditFileNameReplace fileReplace = new EditFileNameReplace();
                    fileReplace.fixID = fix.FixtureID.ToString();
                    fileReplace.fixIDRename = AutoLineLogistics.Offer.Other.Other.GetFixNameRename_Pure(fix.FixtureID);
                    if (fix.ListDevID.Count > 0)
                    {
                        fileReplace.devID = fix.ListDevID[0].ToString();
                        fileReplace.devIDRename = AutoLineLogistics.Offer.Other.Other.GetDevNameRename_Pure(fix.ListDevID[0]);
                    }
                    else
                    {
                        fileReplace.devID = "**";
                        fileReplace.devIDRename = "**";
                    }
                    fileReplace.startTime = startTime.ToString("yyyyMMddHHmmss");
                    fileReplace.NowTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                    // Unlike the aggregate path, the templates here also receive the barcode, unit
                    // number, channel number and the channel's Remark, so the resolved name can
                    // differ from channel to channel.
                    fileReplace.barCode = barCode;
                    // UnitID and ChlID are read through the ChlBase view of the channel.
                    fileReplace.unitNo = ((ChlBase)chl).UnitID.ToString();
                    fileReplace.chlNo = ((ChlBase)chl).ChlID.ToString();
                    fileReplace.chlId = chl.Remark;
                    string dirName = fileReplace.Replace(item.strDirName);
                    string fileName = fileReplace.Replace(item.strFileName);
                    DirectoryInfo dirInfo = new DirectoryInfo(dirName);
                    dirInfo.Create();
                    // The path is built as directory\file.xlsx, the same way as in the aggregate
                    // export.
                    string FilePathSave = string.Format("{0}\\{1}.xlsx",
                        dirName, fileName);
                    // A new helper and workbook are created for every channel, replacing those of
                    // the previous channel in the shared fields.
                    _btsExcel = new BtsExcel();
                    _workbook = _btsExcel.CreateWorkBook(AutoLineLogistics.Static.ConfigVariable.Instance.ClientVersion, "AggregateData");
                    _fix = fix;
                    _ctReportConfig = item.ctReportConfig;
                    // This must be set before SaveExcel, because every per-channel handler reads
                    // this tuple to select the channel whose data it writes.
                    _Chl_nTestID = item_Chl_nTestID;
                    // Sheet indices restart at 1 for each channel's workbook, so the _dicXSSFSheet
                    // entries left by the previous channel are overwritten index by index.
                    int indexSheet = 0;
                    if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.通道))
                    {
                        indexSheet++;
                        XSSFSheet sheet_ChlInfo = _btsExcel.CreateSheet(_workbook, (GetSheetname_ChlInfo(_ctReportConfig)), indexSheet, true);
                        _dicXSSFSheet[indexSheet] = sheet_ChlInfo;
                        _btsExcel.SetColIDWidth(sheet_ChlInfo, 1, 10);
                        _btsExcel.SetColIDWidth(sheet_ChlInfo, 2, 40);
                        sheet_ChlInfo.GetCTWorksheet().sheetData.OnWriteSheet += Write_DataPerChannel_ChlInfo;
                    }
                    if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.工步))
                    {
                        indexSheet++;
                        XSSFSheet sheet_Cycle = _btsExcel.CreateSheet(_workbook, (GetSheetname_CycleInfo(_ctReportConfig)), indexSheet, true);
                        _dicXSSFSheet[indexSheet] = sheet_Cycle;
                        for (int i = 0; i < _ctReportConfig.ListCycleDisplay.Count; i++)
                        {
                            CustomReportEnum.CycleInfo item1 = _ctReportConfig.ListCycleDisplay[i];
                            _btsExcel.SetColIDWidth(sheet_Cycle, i + 1, CustomReportEnum.CycleInfoColWidth(item1));
                        }
                        sheet_Cycle.GetCTWorksheet().sheetData.OnWriteSheet += Write_DataPerChannel_Cycle;
                    }
                    if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.步次))
                    {
                        indexSheet++;
                        XSSFSheet sheet_Step = _btsExcel.CreateSheet(_workbook, (GetSheetname_Step(_ctReportConfig)), indexSheet, true);
                        _dicXSSFSheet[indexSheet] = sheet_Step;
                        for (int i = 0; i < _ctReportConfig.ListStepDisplay.Count; i++)
                        {
                            CustomReportEnum.StepInfo item1 = _ctReportConfig.ListStepDisplay[i];
                            _btsExcel.SetColIDWidth(sheet_Step, i + 1, CustomReportEnum.StepInfoColWidth(item1));
                        }
                        sheet_Step.GetCTWorksheet().sheetData.OnWriteSheet += Write_DataPerChannel_Step;
                    }
                    if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.记录))
                    {
                        indexSheet++;
                        XSSFSheet sheet_Record = _btsExcel.CreateSheet(_workbook, (GetSheetname_Record(_ctReportConfig)), indexSheet, true);
                        _dicXSSFSheet[indexSheet] = sheet_Record;
                        for (int i = 0; i < _ctReportConfig.ListDetailDisplay.Count; i++)
                        {
                            CustomReportEnum.RecordInfo item1 = _ctReportConfig.ListDetailDisplay[i];
                            _btsExcel.SetColIDWidth(sheet_Record, i + 1, CustomReportEnum.RecordInfoColWidth(item1));
                        }
                        // When MainAuxMerge is set, the aux columns follow the detail columns, as
                        // in the aggregate workbook.
                        if (_ctReportConfig.MainAuxMerge)
                        {
                            Write_DataPerChannel_Aux_Width(_ctReportConfig.ListDetailDisplay.Count, sheet_Record, _ctReportConfig);
                        }
                        // The per-channel record and aux sheets get no freeze pane, unlike their
                        // aggregate counterparts.
                        sheet_Record.GetCTWorksheet().sheetData.OnWriteSheet += Write_DataPerChannel_Record;
                    }
                    if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.Aux))
                    {
                        indexSheet++;
                        XSSFSheet sheet_Aux = _btsExcel.CreateSheet(_workbook, GetSheetname_Aux(_ctReportConfig), indexSheet, true);
                        _dicXSSFSheet[indexSheet] = sheet_Aux;
                        // On the separate aux sheet, the aux columns start at column 1.
                        Write_DataPerChannel_Aux_Width(0, sheet_Aux, _ctReportConfig);
                        sheet_Aux.GetCTWorksheet().sheetData.OnWriteSheet += Write_DataPerChannel_Aux;
                    }
                    if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.DCIR))
                    {
                        indexSheet++;
                        XSSFSheet sheet_DCIR = _btsExcel.CreateSheet(_workbook, (GetSheetname_DCIR(_ctReportConfig)), indexSheet, true);
                        _dicXSSFSheet[indexSheet] = sheet_DCIR;
                        for (int i = 0; i < _ctReportConfig.ListDCIRDisplay.Count; i++)
                        {
                            CustomReportEnum.DCIRInfo item1 = _ctReportConfig.ListDCIRDisplay[i];
                            _btsExcel.SetColIDWidth(sheet_DCIR, i + 1, CustomReportEnum.DCIRInfoColWidth(item1));
                        }
                        sheet_DCIR.GetCTWorksheet().sheetData.OnWriteSheet += Write_DataPerChannel_DCIR;
                    }
                    if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.CustomResults))
                    {
                        indexSheet++;
                        XSSFSheet sheet_CustomResults = _btsExcel.CreateSheet(_workbook, (GetSheetname_CustomResults(_ctReportConfig)), indexSheet, true);
                        _dicXSSFSheet[indexSheet] = sheet_CustomResults;
                        for (int i = 0; i < _ctReportConfig.ListCustomResultsDisplay.Count; i++)
                        {
                            CustomReportEnum.CustomResultsInfo item1 = _ctReportConfig.ListCustomResultsDisplay[i];
                            _btsExcel.SetColIDWidth(sheet_CustomResults, i + 1, CustomReportEnum.CustomResultsInfoColWidth(item1));
                        }
                        sheet_CustomResults.GetCTWorksheet().sheetData.OnWriteSheet += Write_DataPerChannel_CustomResults;
                    }
                    _btsExcel.SaveExcel(_workbook, FilePathSave);
                    // The saved path is written with LogFile.LogHit rather than being sent as a
                    // fixture tip, as the aggregate export does.
                    LogFile.LogHit(string.Format("夹具{0},每通道数据Excel导出路径:{1}", fix.FixtureID, FilePathSave));
                    ClearMemory.Clear();
                }
            }
            catch (Exception ex)
            {
                // The full exception goes to the error log, and only its message goes to the
                // fixture tip.
                Common.LogFile.LogErr("每通道数据Excel异常:" + ex.ToString());
                AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, "每通道数据Excel异常:" + ex.Message);
            }
        }
        /// <summary>
        /// Writes the channel-info sheet for the channel currently held in _Chl_nTestID.
        /// </summary>
        void Write_DataPerChannel_ChlInfo(object sender, CT_SheetData.EventWriteSheet e)
        {
            if (!_dicXSSFSheet.ContainsKey(e.SheetIndex)) return;
            Write_ChlInfo(_dicXSSFSheet[e.SheetIndex], e.stream, _fix, _ctReportConfig, _Chl_nTestID.Item1);
        }
        /// <summary>
        /// Fetches cycle rows for the current channel only, identified by all three items of
        /// _Chl_nTestID, and writes them with the shared Write_Cycle.
        /// </summary>
        void Write_DataPerChannel_Cycle(object sender, CT_SheetData.EventWriteSheet e)
        {
            GetCycleInfoData getCycleInfoData = new GetCycleInfoData();
            List<CycleInfoData> ListCycleInfoData = getCycleInfoData.GetChlListCycleInfoData(_fix, _Chl_nTestID.Item1, _Chl_nTestID.Item2, _Chl_nTestID.Item3);
            if (ListCycleInfoData == null) return;
            if (!_dicXSSFSheet.ContainsKey(e.SheetIndex)) return;
            Write_Cycle(_dicXSSFSheet[e.SheetIndex], e.stream, _fix, _ctReportConfig, ListCycleInfoData);
            ListCycleInfoData.Clear();
            ListCycleInfoData = null;
        }
        /// <summary>
        /// Fetches steps for the current channel only. The getter also receives the report config.
        /// </summary>
        void Write_DataPerChannel_Step(object sender, CT_SheetData.EventWriteSheet e)
        {
            GetStepInfoData getStepInfoData = new GetStepInfoData();
            List<StepInfoData> ListStepInfoData = getStepInfoData.GetChlListStepInfoData(_fix, _Chl_nTestID.Item1, _Chl_nTestID.Item2, _Chl_nTestID.Item3, _ctReportConfig);
            if (!_dicXSSFSheet.ContainsKey(e.SheetIndex)) return;
            Write_Step(_dicXSSFSheet[e.SheetIndex], e.stream, _fix, _ctReportConfig, ListStepInfoData);
            ListStepInfoData.Clear();
            ListStepInfoData = null;
        }
        /// <summary>
        /// Writes the per-channel record sheet: one title row, then one row per record, with no
        /// channel header rows. It never looks up its sheet because it merges no cells.
        /// </summary>
        void Write_DataPerChannel_Record(object sender, CT_SheetData.EventWriteSheet e)
        {
            GetRecordInfoData getRecordInfoData = new GetRecordInfoData();
            List<RecordInfoData> ListRecordInfoData = getRecordInfoData.GetChlListRecordInfoData(_fix, _Chl_nTestID.Item1, _Chl_nTestID.Item2, _Chl_nTestID.Item3);
            // A null result leaves the sheet empty, including the title row.
            if (ListRecordInfoData == null) return;
            CtReportConfig ctReportConfig = _ctReportConfig;
            StreamWriter sw = e.stream;
            uint StyleTitle = _btsExcel.TitleStyle(_workbook);
            uint StyleDefault = _btsExcel.DefaultStyle(_workbook);
            List<string> ListTitle = new List<string>();
            // Titles follow the same rule as on the aggregate record sheet: the custom title
            // unless it is blank, otherwise RecordInfoText.
            for (int i = 0; i < ctReportConfig.ListDetailDisplay.Count; i++)
            {
                CustomReportEnum.RecordInfo RecordInfo = ctReportConfig.ListDetailDisplay[i];
                string Title = "";
                if (ctReportConfig.DicDetailDisplayTitle.ContainsKey(RecordInfo)) Title = ctReportConfig.DicDetailDisplayTitle[RecordInfo];
                if (string.IsNullOrWhiteSpace(Title)) Title = CustomReportEnum.RecordInfoText(RecordInfo);
                ListTitle.Add(Title);
            }
            // Aux titles are appended after the detail titles when MainAuxMerge is set, matching
            // the widths set on this sheet.
            if (ctReportConfig.MainAuxMerge)
            {
                Write_DataPerChannel_Aux_Title(ctReportConfig.ListDetailDisplay.Count, ctReportConfig, ref ListTitle);
            }
            _btsExcel.AddRow(sw, 1, ListTitle.Count, ListTitle.ToArray(), StyleTitle);
            // Record i goes to row i + 2, because row 1 holds the titles, so the first record
            // lands in row 2.
            for (int i = 0; i < ListRecordInfoData.Count; i++)
            {
                List<string> ListRowValue = new List<string>();
                // Field order and formatting match the aggregate record sheet, including four
                // decimals for current, capacity, energy and the totals, and plain ToString for
                // voltage.
                for (int i2 = 0; i2 < ctReportConfig.ListDetailDisplay.Count; i2++)
                {
                    CustomReportEnum.RecordInfo RecordInfo = ctReportConfig.ListDetailDisplay[i2];
                    if (RecordInfo == CustomReportEnum.RecordInfo.一次通道号)
                    {
                        ListRowValue.Add(ListRecordInfoData[i].testID.ToString());
                    }
                    else if (RecordInfo == CustomReportEnum.RecordInfo.二次通道号)
                    {
                        ListRowValue.Add(ListRecordInfoData[i].chlIndexID.ToString());
                    }
                    else if (RecordInfo == CustomReportEnum.RecordInfo.机台号)
                    {
                        ListRowValue.Add(ListRecordInfoData[i].devID.ToString());
                    }
                    else if (RecordInfo == CustomReportEnum.RecordInfo.区域号)
                    {
                        ListRowValue.Add(ListRecordInfoData[i].UnitID.ToString());
                    }
                    else if (RecordInfo == CustomReportEnum.RecordInfo.通道号)
                    {
                        ListRowValue.Add(ListRecordInfoData[i].chlID.ToString());
                    }
                    else if (RecordInfo == CustomReportEnum.RecordInfo.机台区域通道)
                    {
                        ListRowValue.Add(ListRecordInfoData[i].dev_unit_chl.ToString());
                    }
                    else if (RecordInfo == CustomReportEnum.RecordInfo.状态)
                    {
                        ListRowValue.Add(ListRecordInfoData[i].STATUS.ToString());
                    }
                    else if (RecordInfo == CustomReportEnum.RecordInfo.循环号)
                    {
                        ListRowValue.Add(ListRecordInfoData[i].CYCLICTIME.ToString());
                    }
                    else if (RecordInfo == CustomReportEnum.RecordInfo.工步索引号)
                    {
                        ListRowValue.Add(ListRecordInfoData[i].STEP.ToString());
                    }
                    else if (RecordInfo == CustomReportEnum.RecordInfo.电流)
                    {
                        ListRowValue.Add(ListRecordInfoData[i].CURRENT.ToString("f4"));
                    }
                    else if (RecordInfo == CustomReportEnum.RecordInfo.电压)
                    {
                        ListRowValue.Add(ListRecordInfoData[i].VOLTAGE.ToString());
                    }
                    else if (RecordInfo == CustomReportEnum.RecordInfo.容量)
                    {
                        ListRowValue.Add(ListRecordInfoData[i].CAPACITY.ToString("f4"));
                    }
                    else if (RecordInfo == CustomReportEnum.RecordInfo.能量)
                    {
                        ListRowValue.Add(ListRecordInfoData[i].ENERGY.ToString("f4"));
                    }
                    else if (RecordInfo == CustomReportEnum.RecordInfo.相对时间)
                    {
                        ListRowValue.Add(ListRecordInfoData[i].STIME.ToString());
                    }
                    else if (RecordInfo == CustomReportEnum.RecordInfo.绝对时间)
                    {
                        ListRowValue.Add(ListRecordInfoData[i].DTIME.ToString());
                    }
                    else if (RecordInfo == CustomReportEnum.RecordInfo.总容量)
                    {
                        ListRowValue.Add(ListRecordInfoData[i].GrandTotalCAPACITY.ToString("f4"));
                    }
                    else if (RecordInfo == CustomReportEnum.RecordInfo.总能量)
                    {
                        ListRowValue.Add(ListRecordInfoData[i].GrandTotalENERGY.ToString("f4"));
                    }
                    else if (RecordInfo == CustomReportEnum.RecordInfo.数据序号)
                    {
                        ListRowValue.Add(ListRecordInfoData[i].SeqID.ToString());
                    }
                }
                // Aux values are appended after the detail values when MainAuxMerge is set.
                if (ctReportConfig.MainAuxMerge)
                {
                    Write_DataPerChannel_Aux_Value(ListRecordInfoData[i], ctReportConfig, ref ListRowValue);
                }
                _btsExcel.AddRow(sw, i + 1 + 1, ListRowValue.Count, ListRowValue.ToArray(), StyleDefault);
            }
            ListRecordInfoData.Clear();
            ListRecordInfoData = null;
        }
        /// <summary>
        /// Sets the widths of the aux columns. Start is the number of columns before them, so aux
        /// field i2 lands in column Start + i2 + 1. For example, 5 detail columns and 2 aux fields
        /// give columns 6 and 7.
        /// </summary>
        void Write_DataPerChannel_Aux_Width(int Start, XSSFSheet sheet, CtReportConfig ctReportConfig)
        {
            for (int i2 = 0; i2 < ctReportConfig.ListAuxDataType2.Count; i2++)
            {
                CustomReportEnum.AuxInfo AuxInfo = ctReportConfig.ListAuxDataType2[i2];
                _btsExcel.SetColIDWidth(sheet, Start + i2 + 1, CustomReportEnum.AuxInfoColWidth(AuxInfo));
            }
        }
        /// <summary>
        /// Appends one title for each configured aux field to listTitles. The titles go after
        /// whatever the list already holds, so their columns follow from the titles added before
        /// them.
        /// </summary>
        void Write_DataPerChannel_Aux_Title(int Start, CtReportConfig ctReportConfig, ref List<string> listTitles)
        {
            for (int i2 = 0; i2 < ctReportConfig.ListAuxDataType2.Count; i2++)
            {
                CustomReportEnum.AuxInfo AuxInfo = ctReportConfig.ListAuxDataType2[i2];
                string Title = "";
                // A custom title from DicAuxDataTypeTitle2 is used unless it is blank, in which
                // case AuxInfoText supplies the default.
                if (ctReportConfig.DicAuxDataTypeTitle2.ContainsKey(AuxInfo)) Title = ctReportConfig.DicAuxDataTypeTitle2[AuxInfo];
                if (string.IsNullOrWhiteSpace(Title)) Title = CustomReportEnum.AuxInfoText(AuxInfo);
                listTitles.Add(Title);
            }
        }
        /// <summary>
        /// Appends one cell for each configured aux field of one record, in the same order as the
        /// aux titles and widths.
        /// </summary>
        void Write_DataPerChannel_Aux_Value(RecordInfoData rid, CtReportConfig ctReportConfig, ref List<string> listCellValue)
        {
            for (int i2 = 0; i2 < ctReportConfig.ListAuxDataType2.Count; i2++)
            {
                CustomReportEnum.AuxInfo AuxInfo = ctReportConfig.ListAuxDataType2[i2];
                if (AuxInfo == CustomReportEnum.AuxInfo.一次通道号)
                {
                    listCellValue.Add(rid.testID.ToString());
                }
                else if (AuxInfo == CustomReportEnum.AuxInfo.二次通道号)
                {
                    listCellValue.Add(rid.chlIndexID.ToString());
                }
                else if (AuxInfo == CustomReportEnum.AuxInfo.机台号)
                {
                    listCellValue.Add(rid.devID.ToString());
                }
                else if (AuxInfo == CustomReportEnum.AuxInfo.区域号)
                {
                    listCellValue.Add(rid.UnitID.ToString());
                }
                else if (AuxInfo == CustomReportEnum.AuxInfo.通道号)
                {
                    listCellValue.Add(rid.chlID.ToString());
                }
                else if (AuxInfo == CustomReportEnum.AuxInfo.机台区域通道)
                {
                    listCellValue.Add(rid.dev_unit_chl.ToString());
                }
                else if (AuxInfo == CustomReportEnum.AuxInfo.温度)
                {
                    // All temperature readings of the record share one cell, joined by commas, so
                    // readings 25.1 and 25.3 become "25.1,25.3". An empty list gives an empty
                    // cell.
                    listCellValue.Add(string.Join(",", rid.listAuxTemp));
                }
                else if (AuxInfo == CustomReportEnum.AuxInfo.压力)
                {
                    // Pressure readings are joined the same way into a single cell.
                    listCellValue.Add(string.Join(",", rid.listAuxPress));
                }
            }
        }
        /// <summary>
        /// Writes the per-channel aux sheet: a title row of aux fields, then one row per record of
        /// the current channel, with record i in row i + 2.
        /// </summary>
        void Write_DataPerChannel_Aux(object sender, CT_SheetData.EventWriteSheet e)
        {
            GetRecordInfoData getRecordInfoData = new GetRecordInfoData();
            List<RecordInfoData> ListRecordInfoData = getRecordInfoData.GetChlListRecordInfoData(_fix, _Chl_nTestID.Item1, _Chl_nTestID.Item2, _Chl_nTestID.Item3);
            // A null result leaves the sheet empty. No sheet lookup is needed because nothing is
            // merged.
            if (ListRecordInfoData == null) return;
            CtReportConfig ctReportConfig = _ctReportConfig;
            StreamWriter sw = e.stream;
            uint StyleTitle = _btsExcel.TitleStyle(_workbook);
            uint StyleDefault = _btsExcel.DefaultStyle(_workbook);
            List<string> ListTitle = new List<string>();
            Write_DataPerChannel_Aux_Title(0, ctReportConfig, ref ListTitle);
            _btsExcel.AddRow(sw, 1, ListTitle.Count, ListTitle.ToArray(), StyleTitle);
            for (int i = 0; i < ListRecordInfoData.Count; i++)
            {
                List<string> ListRowValue = new List<string>();
                Write_DataPerChannel_Aux_Value(ListRecordInfoData[i], ctReportConfig, ref ListRowValue);
                _btsExcel.AddRow(sw, i + 1 + 1, ListRowValue.Count, ListRowValue.ToArray(), StyleDefault);
            }
            ListRecordInfoData.Clear();
            ListRecordInfoData = null;
        }
        /// <summary>
        /// Fetches DCIR rows for the current channel only, using the configured DCIRExportID.
        /// </summary>
        void Write_DataPerChannel_DCIR(object sender, CT_SheetData.EventWriteSheet e)
        {
            GetDCIRInfoData getDCIRInfoData = new GetDCIRInfoData(_ctReportConfig.DCIRExportID);
            List<DCIRInfoData> ListDCIRInfoData = getDCIRInfoData.GetChlListDCIRInfoData(_fix, _Chl_nTestID.Item1, _Chl_nTestID.Item2, _Chl_nTestID.Item3);
            if (ListDCIRInfoData == null) return;
            if (!_dicXSSFSheet.ContainsKey(e.SheetIndex)) return;
            Write_DCIR(_dicXSSFSheet[e.SheetIndex], e.stream, _fix, _ctReportConfig, ListDCIRInfoData);
            ListDCIRInfoData.Clear();
            ListDCIRInfoData = null;
        }
        /// <summary>
        /// Fetches custom results for the current channel only, using the configured voltage,
        /// capacity and total-steps export IDs.
        /// </summary>
        void Write_DataPerChannel_CustomResults(object sender, CT_SheetData.EventWriteSheet e)
        {
            GetCustomResultsInfoData getCustomResultsInfoData = new GetCustomResultsInfoData(_ctReportConfig.VoltageExportID_1, _ctReportConfig.CapacityExportID_1, _ctReportConfig.TotalstepsExportID);
            List<CustomResultsInfoData> ListCustomResultsInfoData = getCustomResultsInfoData.GetChlListCustomResultsInfoData(_fix, _Chl_nTestID.Item1, _Chl_nTestID.Item2, _Chl_nTestID.Item3);
            if (ListCustomResultsInfoData == null) return;
            if (!_dicXSSFSheet.ContainsKey(e.SheetIndex)) return;
            Write_CustomResults(_dicXSSFSheet[e.SheetIndex], e.stream, _fix, _ctReportConfig, ListCustomResultsInfoData);
            ListCustomResultsInfoData.Clear();
            ListCustomResultsInfoData = null;
        }

        /// <summary>
        /// Channel-info sheet name: the configured ChlInfoTableName, or "test" when that value is
        /// blank.
        /// </summary>
        string GetSheetname_ChlInfo(CtReportConfig ctReportConfig)
        {
            string SheetName = ctReportConfig.ChlInfoTableName;
            if (string.IsNullOrWhiteSpace(SheetName)) SheetName = "test";
            return SheetName;
        }
        /// <summary>
        /// Writes a two-column property/value table for one channel. Both export paths share it.
        /// </summary>
        void Write_ChlInfo(XSSFSheet sheet, StreamWriter sw, FixStatusPlus fix, CtReportConfig ctReportConfig, Channel chl)
        {
            // ChlInfoData is built from the channel and the system config, then asked for each
            // configured field's value as text.
            ChlInfoData chlInfo = new ChlInfoData(chl, AutoLineLogistics.Static.ConfigVariable.Instance.SysConfig);
            uint StyleTitle = _btsExcel.TitleStyle(_workbook);
            uint StyleDefault = _btsExcel.DefaultStyle(_workbook);

            // Row 1 is a fixed header holding the two column titles.
            string[] RowValue1 = { "通道属性", "值" };
            _btsExcel.AddRow(sw, 1, 2, RowValue1, StyleTitle);
            for (int i = 0; i < ctReportConfig.ListChlInfo.Count; i++)
            {
                CustomReportEnum.ChlInfo ChlInfo = ctReportConfig.ListChlInfo[i];
                string Title = "";
                if (ctReportConfig.DicChlInfoDisplayTitle.ContainsKey(ChlInfo)) Title = ctReportConfig.DicChlInfoDisplayTitle[ChlInfo];
                if (string.IsNullOrWhiteSpace(Title)) Title = CustomReportEnum.ChlInfoText(ChlInfo);
                // Each configured field gives one row: its title (the custom one if not blank,
                // otherwise ChlInfoText) and the value from GetValue.
                string[] RowValue = { Title, chlInfo.GetValue(ChlInfo) };
                // Field i goes to row i + 2, just below the header.
                _btsExcel.AddRow(sw, 2 + i, 2, RowValue, StyleDefault);
            }
            chlInfo = null;
        }
        /// <summary>
        /// Cycle sheet name: the configured CycleTableName, or "cycle" when that value is blank.
        /// </summary>
        string GetSheetname_CycleInfo(CtReportConfig ctReportConfig)
        {
            string SheetName = ctReportConfig.CycleTableName;
            if (string.IsNullOrWhiteSpace(SheetName)) SheetName = "cycle";
            return SheetName;
        }
        /// <summary>
        /// Writes the cycle sheet from rows that have already been fetched. Both paths share it, so
        /// it works the same whether the rows belong to one channel or to all of them.
        /// </summary>
        void Write_Cycle(XSSFSheet sheet, StreamWriter sw, FixStatusPlus fix, CtReportConfig ctReportConfig, List<CycleInfoData> ListCycleInfoData)
        {
            uint StyleTitle = _btsExcel.TitleStyle(_workbook);
            uint StyleDefault = _btsExcel.DefaultStyle(_workbook);

            // Titles follow ListCycleDisplay order, using the custom title unless it is blank,
            // otherwise CycleInfoText.
            List<string> ListTitle = new List<string>();
            for (int i = 0; i < ctReportConfig.ListCycleDisplay.Count; i++)
            {
                CustomReportEnum.CycleInfo CycleInfo = ctReportConfig.ListCycleDisplay[i];
                string Title = "";
                if (ctReportConfig.DicCycleDisplayTitle.ContainsKey(CycleInfo)) Title = ctReportConfig.DicCycleDisplayTitle[CycleInfo];
                if (string.IsNullOrWhiteSpace(Title)) Title = CustomReportEnum.CycleInfoText(CycleInfo);
                ListTitle.Add(Title);
            }
            // The title row is always row 1, even when the data list is empty.
            _btsExcel.AddRow(sw, 1, ListTitle.Count, ListTitle.ToArray(), StyleTitle);
            // Data row i goes to sheet row i + 2.
            for (int i = 0; i < ListCycleInfoData.Count; i++)
            {
                List<string> ListRowValue = new List<string>();
                // Values follow the same field order as the titles. The identification fields are
                // converted with ToString, and the cycle results are added as the strings the data
                // already holds.
                for (int i2 = 0; i2 < ctReportConfig.ListCycleDisplay.Count; i2++)
                {
                    CustomReportEnum.CycleInfo CycleInfo = ctReportConfig.ListCycleDisplay[i2];
                    if (CycleInfo == CustomReportEnum.CycleInfo.一次通道号)
                    {
                        ListRowValue.Add(ListCycleInfoData[i].testID.ToString());
                    }
                    else if (CycleInfo == CustomReportEnum.CycleInfo.二次通道号)
                    {
                        ListRowValue.Add(ListCycleInfoData[i].chlIndexID.ToString());
                    }
                    else if (CycleInfo == CustomReportEnum.CycleInfo.机台号)
                    {
                        ListRowValue.Add(ListCycleInfoData[i].devID.ToString());
                    }
                    else if (CycleInfo == CustomReportEnum.CycleInfo.区域号)
                    {
                        ListRowValue.Add(ListCycleInfoData[i].UnitID.ToString());
                    }
                    else if (CycleInfo == CustomReportEnum.CycleInfo.通道号)
                    {
                        ListRowValue.Add(ListCycleInfoData[i].chlID.ToString());
                    }
                    else if (CycleInfo == CustomReportEnum.CycleInfo.机台区域通道)
                    {
                        ListRowValue.Add(ListCycleInfoData[i].dev_unit_chl.ToString());
                    }
                    else if (CycleInfo == CustomReportEnum.CycleInfo.条码)
                    {
                        ListRowValue.Add(ListCycleInfoData[i].strBarcode);
                    }
                    else if (CycleInfo == CustomReportEnum.CycleInfo.循环号)
                    {
                        ListRowValue.Add(ListCycleInfoData[i].strCycleNumber);
                    }
                    else if (CycleInfo == CustomReportEnum.CycleInfo.充电容量)
                    {
                        ListRowValue.Add(ListCycleInfoData[i].strChargingCapacity);
                    }
                    else if (CycleInfo == CustomReportEnum.CycleInfo.放电容量)
                    {
                        ListRowValue.Add(ListCycleInfoData[i].strDischargeCapacity);
                    }
                    else if (CycleInfo == CustomReportEnum.CycleInfo.放电容量衰减率)
                    {
                        ListRowValue.Add(ListCycleInfoData[i].strDischargeCapacityDecayRate);
                    }
                }
                // The column count is the number of values this row actually produced.
                _btsExcel.AddRow(sw, i + 1 + 1, ListRowValue.Count, ListRowValue.ToArray(), StyleDefault);
            }
        }
        /// <summary>
        /// Step sheet name: the configured StepTableName, or "step" when that value is blank.
        /// </summary>
        string GetSheetname_Step(CtReportConfig ctReportConfig)
        {
            string SheetName = ctReportConfig.StepTableName;
            if (string.IsNullOrWhiteSpace(SheetName)) SheetName = "step";
            return SheetName;
        }
        /// <summary>
        /// Writes the step sheet from rows that have already been fetched. Both export paths share
        /// it.
        /// </summary>
        void Write_Step(XSSFSheet sheet, StreamWriter sw, FixStatusPlus fix, CtReportConfig ctReportConfig, List<StepInfoData> ListStepInfoData)
        {
            uint StyleTitle = _btsExcel.TitleStyle(_workbook);
            uint StyleDefault = _btsExcel.DefaultStyle(_workbook);

            // Titles follow ListStepDisplay order, using the custom title unless it is blank,
            // otherwise StepInfoText.
            List<string> ListTitle = new List<string>();
            for (int i = 0; i < ctReportConfig.ListStepDisplay.Count; i++)
            {
                CustomReportEnum.StepInfo StepInfo = ctReportConfig.ListStepDisplay[i];
                string Title = "";
                if (ctReportConfig.DicStepDisplayTitle.ContainsKey(StepInfo)) Title = ctReportConfig.DicStepDisplayTitle[StepInfo];
                if (string.IsNullOrWhiteSpace(Title)) Title = CustomReportEnum.StepInfoText(StepInfo);
                ListTitle.Add(Title);
            }
            _btsExcel.AddRow(sw, 1, ListTitle.Count, ListTitle.ToArray(), StyleTitle);
            for (int i = 0; i < ListStepInfoData.Count; i++)
            {
                List<string> ListRowValue = new List<string>();
                // Each configured step field maps to one property. Apart from the identification
                // fields, every value is already a string and is written as it is.
                for (int i2 = 0; i2 < ctReportConfig.ListStepDisplay.Count; i2++)
                {
                    CustomReportEnum.StepInfo StepInfo = ctReportConfig.ListStepDisplay[i2];
                    if (StepInfo == CustomReportEnum.StepInfo.一次通道号)
                    {
                        ListRowValue.Add(ListStepInfoData[i].testID.ToString());
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.二次通道号)
                    {
                        ListRowValue.Add(ListStepInfoData[i].chlIndexID.ToString());
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.机台号)
                    {
                        ListRowValue.Add(ListStepInfoData[i].devID.ToString());
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.区域号)
                    {
                        ListRowValue.Add(ListStepInfoData[i].UnitID.ToString());
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.通道号)
                    {
                        ListRowValue.Add(ListStepInfoData[i].chlID.ToString());
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.机台区域通道)
                    {
                        ListRowValue.Add(ListStepInfoData[i].dev_unit_chl.ToString());
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.循环号)
                    {
                        ListRowValue.Add(ListStepInfoData[i].CycleNumber);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.工序段号)
                    {
                        ListRowValue.Add(ListStepInfoData[i].strStepID);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.原始段号)
                    {
                        ListRowValue.Add(ListStepInfoData[i].OriginalStepID);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.工步状态)
                    {
                        ListRowValue.Add(ListStepInfoData[i].strStatus);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.开始电压)
                    {
                        ListRowValue.Add(ListStepInfoData[i].StartVoltage);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.截止电压)
                    {
                        ListRowValue.Add(ListStepInfoData[i].EndVoltage);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.开始电流)
                    {
                        ListRowValue.Add(ListStepInfoData[i].StartCurrent);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.停止电流)
                    {
                        ListRowValue.Add(ListStepInfoData[i].EndCurrent);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.容量)
                    {
                        ListRowValue.Add(ListStepInfoData[i].Capacity);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.相对时间)
                    {
                        ListRowValue.Add(ListStepInfoData[i].RelativeTime);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.绝对时间)
                    {
                        ListRowValue.Add(ListStepInfoData[i].AbsoluteTime);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.端放电容量)
                    {
                        ListRowValue.Add(ListStepInfoData[i].NetDischargeCapacity);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.端充电容量)
                    {
                        ListRowValue.Add(ListStepInfoData[i].ChargeCapacity);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.端放电容量_2)
                    {
                        ListRowValue.Add(ListStepInfoData[i].DischargeCapacity);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.端放电能量)
                    {
                        ListRowValue.Add(ListStepInfoData[i].NetDischargeEnergy);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.端充电能量)
                    {
                        ListRowValue.Add(ListStepInfoData[i].ChargeEnergy);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.端放电能量_2)
                    {
                        ListRowValue.Add(ListStepInfoData[i].DischargeEnergy);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.批次)
                    {
                        ListRowValue.Add(ListStepInfoData[i].BatchNum);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.条码)
                    {
                        ListRowValue.Add(ListStepInfoData[i].BarCode);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.开始时间)
                    {
                        ListRowValue.Add(ListStepInfoData[i].StartTime);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.终止时间)
                    {
                        ListRowValue.Add(ListStepInfoData[i].EndTime);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.开始温度)
                    {
                        ListRowValue.Add(ListStepInfoData[i].StartTemp);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.终止温度)
                    {
                        ListRowValue.Add(ListStepInfoData[i].EndTemp);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.平均温度)
                    {
                        ListRowValue.Add(ListStepInfoData[i].EveTemp);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.能量)
                    {
                        ListRowValue.Add(ListStepInfoData[i].Energy);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.恒流比)
                    {
                        ListRowValue.Add(ListStepInfoData[i].ConstantCurrentRatio);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.备注)
                    {
                        ListRowValue.Add(ListStepInfoData[i].Remark);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.平均电压)
                    {
                        ListRowValue.Add(ListStepInfoData[i].EveVlot);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.开始压力)
                    {
                        ListRowValue.Add(ListStepInfoData[i].StartPress);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.终止压力)
                    {
                        ListRowValue.Add(ListStepInfoData[i].EndPress);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.平均压力)
                    {
                        ListRowValue.Add(ListStepInfoData[i].EvePress);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.测试时间)
                    {
                        ListRowValue.Add(ListStepInfoData[i].TimeConsum);
                    }
                    else if (StepInfo == CustomReportEnum.StepInfo.中压)
                    {
                        ListRowValue.Add(ListStepInfoData[i].MidVolt);
                    }
                }
                // Step row i lands in sheet row i + 2, below the title row.
                _btsExcel.AddRow(sw, i + 1 + 1, ListRowValue.Count, ListRowValue.ToArray(), StyleDefault);
            }
        }
        /// <summary>
        /// DCIR sheet name: the configured DCIRTableName, or "DCIR" when that value is blank.
        /// </summary>
        string GetSheetname_DCIR(CtReportConfig ctReportConfig)
        {
            string SheetName = ctReportConfig.DCIRTableName;
            if (string.IsNullOrWhiteSpace(SheetName)) SheetName = "DCIR";
            return SheetName;
        }
        /// <summary>
        /// Writes the DCIR sheet: a title row built from ListDCIRDisplay, then one row per DCIR
        /// record in row i + 2. Both export paths share it.
        /// </summary>
        void Write_DCIR(XSSFSheet sheet, StreamWriter sw, FixStatusPlus fix, CtReportConfig ctReportConfig, List<DCIRInfoData> ListDCIRInfoData)
        {
            uint StyleTitle = _btsExcel.TitleStyle(_workbook);
            uint StyleDefault = _btsExcel.DefaultStyle(_workbook);

            // Titles use the custom text from DicDCIRDisplayTitle unless it is blank, otherwise
            // DCIRInfoText.
            List<string> ListTitle = new List<string>();
            for (int i = 0; i < ctReportConfig.ListDCIRDisplay.Count; i++)
            {
                CustomReportEnum.DCIRInfo DCIRInfo = ctReportConfig.ListDCIRDisplay[i];
                string Title = "";
                if (ctReportConfig.DicDCIRDisplayTitle.ContainsKey(DCIRInfo)) Title = ctReportConfig.DicDCIRDisplayTitle[DCIRInfo];
                if (string.IsNullOrWhiteSpace(Title)) Title = CustomReportEnum.DCIRInfoText(DCIRInfo);
                ListTitle.Add(Title);
            }
            _btsExcel.AddRow(sw, 1, ListTitle.Count, ListTitle.ToArray(), StyleTitle);
            for (int i = 0; i < ListDCIRInfoData.Count; i++)
            {
                List<string> ListRowValue = new List<string>();
                // Apart from the identification fields, the DCIR values are strings and are taken
                // as they are.
                for (int i2 = 0; i2 < ctReportConfig.ListDCIRDisplay.Count; i2++)
                {
                    CustomReportEnum.DCIRInfo DCIRInfo = ctReportConfig.ListDCIRDisplay[i2];
                    if (DCIRInfo == CustomReportEnum.DCIRInfo.一次通道号)
                    {
                        ListRowValue.Add(ListDCIRInfoData[i].testID.ToString());
                    }
                    else if (DCIRInfo == CustomReportEnum.DCIRInfo.二次通道号)
                    {
                        ListRowValue.Add(ListDCIRInfoData[i].chlIndexID.ToString());
                    }
                    else if (DCIRInfo == CustomReportEnum.DCIRInfo.机台号)
                    {
                        ListRowValue.Add(ListDCIRInfoData[i].devID.ToString());
                    }
                    else if (DCIRInfo == CustomReportEnum.DCIRInfo.区域号)
                    {
                        ListRowValue.Add(ListDCIRInfoData[i].UnitID.ToString());
                    }
                    else if (DCIRInfo == CustomReportEnum.DCIRInfo.通道号)
                    {
                        ListRowValue.Add(ListDCIRInfoData[i].chlID.ToString());
                    }
                    else if (DCIRInfo == CustomReportEnum.DCIRInfo.机台区域通道)
                    {
                        ListRowValue.Add(ListDCIRInfoData[i].dev_unit_chl.ToString());
                    }
                    else if (DCIRInfo == CustomReportEnum.DCIRInfo.条码)
                    {
                        ListRowValue.Add(ListDCIRInfoData[i].BatteryBarcode);
                    }
                    else if (DCIRInfo == CustomReportEnum.DCIRInfo.开始时间)
                    {
                        ListRowValue.Add(ListDCIRInfoData[i].StartTime);
                    }
                    else if (DCIRInfo == CustomReportEnum.DCIRInfo.起始电压)
                    {
                        ListRowValue.Add(ListDCIRInfoData[i].StartingVoltage);
                    }
                    else if (DCIRInfo == CustomReportEnum.DCIRInfo.电流_I1)
                    {
                        ListRowValue.Add(ListDCIRInfoData[i].I1);
                    }
                    else if (DCIRInfo == CustomReportEnum.DCIRInfo.时间1)
                    {
                        ListRowValue.Add(ListDCIRInfoData[i].I1Time);
                    }
                    else if (DCIRInfo == CustomReportEnum.DCIRInfo.电压_V1)
                    {
                        ListRowValue.Add(ListDCIRInfoData[i].V1);
                    }
                    else if (DCIRInfo == CustomReportEnum.DCIRInfo.电流_I2)
                    {
                        ListRowValue.Add(ListDCIRInfoData[i].I2);
                    }
                    else if (DCIRInfo == CustomReportEnum.DCIRInfo.时间2)
                    {
                        ListRowValue.Add(ListDCIRInfoData[i].I2Time);
                    }
                    else if (DCIRInfo == CustomReportEnum.DCIRInfo.电压_V2)
                    {
                        ListRowValue.Add(ListDCIRInfoData[i].V2);
                    }
                    else if (DCIRInfo == CustomReportEnum.DCIRInfo.电压压差)
                    {
                        ListRowValue.Add(ListDCIRInfoData[i].VoltageDifference);
                    }
                    else if (DCIRInfo == CustomReportEnum.DCIRInfo.直流内阻DCIR)
                    {
                        ListRowValue.Add(ListDCIRInfoData[i].DCIR);
                    }
                    else if (DCIRInfo == CustomReportEnum.DCIRInfo.判定结果)
                    {
                        ListRowValue.Add(ListDCIRInfoData[i].criticalResult);
                    }
                }
                _btsExcel.AddRow(sw, i + 1 + 1, ListRowValue.Count, ListRowValue.ToArray(), StyleDefault);
            }
        }
        /// <summary>
        /// Custom-results sheet name: the configured CustomResultsTableName, or "CustomResults"
        /// when that value is blank.
        /// </summary>
        string GetSheetname_CustomResults(CtReportConfig ctReportConfig)
        {
            string SheetName = ctReportConfig.CustomResultsTableName;
            if (string.IsNullOrWhiteSpace(SheetName)) SheetName = "CustomResults";
            return SheetName;
        }
        /// <summary>
        /// Writes the custom-results sheet from rows that have already been fetched. Both export
        /// paths share it.
        /// </summary>
        void Write_CustomResults(XSSFSheet sheet, StreamWriter sw, FixStatusPlus fix, CtReportConfig ctReportConfig, List<CustomResultsInfoData> ListCustomResultsInfoData)
        {
            uint StyleTitle = _btsExcel.TitleStyle(_workbook);
            uint StyleDefault = _btsExcel.DefaultStyle(_workbook);

            // Titles use the custom text from DicCustomResultsDisplayTitle unless it is blank,
            // otherwise CustomResultsInfoText.
            List<string> ListTitle = new List<string>();
            for (int i = 0; i < ctReportConfig.ListCustomResultsDisplay.Count; i++)
            {
                CustomReportEnum.CustomResultsInfo CustomResultsInfo = ctReportConfig.ListCustomResultsDisplay[i];
                string Title = "";
                if (ctReportConfig.DicCustomResultsDisplayTitle.ContainsKey(CustomResultsInfo)) Title = ctReportConfig.DicCustomResultsDisplayTitle[CustomResultsInfo];
                if (string.IsNullOrWhiteSpace(Title)) Title = CustomReportEnum.CustomResultsInfoText(CustomResultsInfo);
                ListTitle.Add(Title);
            }
            _btsExcel.AddRow(sw, 1, ListTitle.Count, ListTitle.ToArray(), StyleTitle);
            for (int i = 0; i < ListCustomResultsInfoData.Count; i++)
            {
                List<string> ListRowValue = new List<string>();
                // Values follow ListCustomResultsDisplay order. Most are strings already, and the
                // identifiers are converted with ToString.
                for (int i2 = 0; i2 < ctReportConfig.ListCustomResultsDisplay.Count; i2++)
                {
                    CustomReportEnum.CustomResultsInfo CustomResultsInfo = ctReportConfig.ListCustomResultsDisplay[i2];
                    if (CustomResultsInfo == CustomReportEnum.CustomResultsInfo.一次通道号)
                    {
                        ListRowValue.Add(ListCustomResultsInfoData[i].testID.ToString());
                    }
                    else if (CustomResultsInfo == CustomReportEnum.CustomResultsInfo.二次通道号)
                    {
                        ListRowValue.Add(ListCustomResultsInfoData[i].chlIndexID.ToString());
                    }
                    else if (CustomResultsInfo == CustomReportEnum.CustomResultsInfo.机台号)
                    {
                        ListRowValue.Add(ListCustomResultsInfoData[i].devID.ToString());
                    }
                    else if (CustomResultsInfo == CustomReportEnum.CustomResultsInfo.区域号)
                    {
                        ListRowValue.Add(ListCustomResultsInfoData[i].unitID.ToString());
                    }
                    else if (CustomResultsInfo == CustomReportEnum.CustomResultsInfo.通道号)
                    {
                        ListRowValue.Add(ListCustomResultsInfoData[i].chlID.ToString());
                    }
                    else if (CustomResultsInfo == CustomReportEnum.CustomResultsInfo.机台区域通道)
                    {
                        ListRowValue.Add(ListCustomResultsInfoData[i].dev_unit_chl.ToString());
                    }
                    else if (CustomResultsInfo == CustomReportEnum.CustomResultsInfo.条码)
                    {
                        ListRowValue.Add(ListCustomResultsInfoData[i].barcode);
                    }
                    else if (CustomResultsInfo == CustomReportEnum.CustomResultsInfo.测试开始时间)
                    {
                        ListRowValue.Add(ListCustomResultsInfoData[i].startTime);
                    }
                    else if (CustomResultsInfo == CustomReportEnum.CustomResultsInfo.测试结束时间)
                    {
                        ListRowValue.Add(ListCustomResultsInfoData[i].endTime);
                    }
                    else if (CustomResultsInfo == CustomReportEnum.CustomResultsInfo.初始电压)
                    {
                        ListRowValue.Add(ListCustomResultsInfoData[i].Voltage_1);
                    }
                    else if (CustomResultsInfo == CustomReportEnum.CustomResultsInfo.分选电压)
                    {
                        ListRowValue.Add(ListCustomResultsInfoData[i].SortingVoltage_1);
                    }
                    else if (CustomResultsInfo == CustomReportEnum.CustomResultsInfo.电压判定结果)
                    {
                        ListRowValue.Add(ListCustomResultsInfoData[i].VoltageResult_1);
                    }
                    else if (CustomResultsInfo == CustomReportEnum.CustomResultsInfo.初始容量)
                    {
                        ListRowValue.Add(ListCustomResultsInfoData[i].Capacity_1);
                    }
                    else if (CustomResultsInfo == CustomReportEnum.CustomResultsInfo.分选容量)
                    {
                        ListRowValue.Add(ListCustomResultsInfoData[i].SortingCapacity_1);
                    }
                    else if (CustomResultsInfo == CustomReportEnum.CustomResultsInfo.容量判定结果)
                    {
                        ListRowValue.Add(ListCustomResultsInfoData[i].CapacityResult_1);
                    }
                    else if (CustomResultsInfo == CustomReportEnum.CustomResultsInfo.总步数)
                    {
                        ListRowValue.Add(ListCustomResultsInfoData[i].NumberSteps);
                    }
                    else if (CustomResultsInfo == CustomReportEnum.CustomResultsInfo.设定总步数)
                    {
                        ListRowValue.Add(ListCustomResultsInfoData[i].setupNumberSteps);
                    }
                    else if (CustomResultsInfo == CustomReportEnum.CustomResultsInfo.步数判定结果)
                    {
                        ListRowValue.Add(ListCustomResultsInfoData[i].StepResult);
                    }
                    else if (CustomResultsInfo == CustomReportEnum.CustomResultsInfo.条码判定结果)
                    {
                        // The barcode check is a boolean, written as "OK" when true and "NG" when
                        // false.
                        ListRowValue.Add(ListCustomResultsInfoData[i].barcodeResult ? "OK" : "NG");
                    }
                }
                // Result row i lands in sheet row i + 2, below the title row.
                _btsExcel.AddRow(sw, i + 1 + 1, ListRowValue.Count, ListRowValue.ToArray(), StyleDefault);
            }
        }
    }
}
