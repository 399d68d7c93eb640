/*
 * Writes battery-test export data for one fixture to CSV files, either as one aggregate file for
 * the whole fixture or as one file per channel. Both public entry points build the target path the
 * same way: they fill an EditFileNameReplace with fixture, device, start-time and current-time
 * values and run the configured directory and file-name patterns through it. Each entry point then
 * picks exactly one report type from the configured list, with a fixed priority, and hands a
 * CsvStreamWriter to a matching writer method. Data comes from the Get*InfoData helpers and is
 * placed cell by cell through the writer's [row, column] indexer, starting from 1. Column headers
 * come from the report configuration's custom titles, falling back to the enum's default text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.AutoLinePlusConfig;
using AutoLineLogistics.Offer;
using AutoLineLogistics.Offer.OfferSql;
using AutoLineLogistics.Static;
using Common;
using Common.AutoLinePlusConfig.ExportData;
using AutoLineLogistics.Offer.Other;
using System.IO;
using System.Data;
using Common.Log;

namespace AutoLineLogistics.Process.Export.Customize
{
    /// <summary>
    /// Holds no fields, so the only state that passes between methods is the CsvStreamWriter, the
    /// fixture status and the CtReportConfig handed down on each call.
    /// </summary>
    public class CustomizeExportCsv
    {
        /// <summary>
        /// Builds one CSV for the whole fixture and fills it with the first report type found in
        /// the configured list. Any exception inside is caught, written in full to the error log
        /// and sent as a short tip to the UI, so callers never see it. No file is created when the
        /// report-type list is empty or the fixture start time cannot be read.
        /// </summary>
        public void AggregateData_Csv(FixStatusPlus fix, CustomExportData item)
        {
            try
            {
                // An empty report-type list means nothing is configured, so the method returns
                // before touching the disk.
                if (item.ctReportConfig.listreportSetType.Count < 1)
                {
                    return;
                }

                DateTime startTime;
                // The start time is needed for the file-name pattern, so a failed lookup ends the
                // export with no file and no log entry.
                if (!MysqlBts.GetStartTime(fix, out startTime))
                {
                    return;
                }

                // Collects the substitution values that Replace applies to the configured
                // directory and file-name patterns below; it must be fully filled before either
                // Replace call.
                Common.AutoLinePlusConfig.ExportData.EditFileNameReplace edit = new Common.AutoLinePlusConfig.ExportData.EditFileNameReplace();
                edit.fixID = fix.FixtureID.ToString();
                edit.fixIDRename = Other.GetFixNameRename_Pure(fix.FixtureID);
                // Only the first device of the fixture is named in the path; a fixture with
                // several devices still gets a single file.
                if (fix.ListDevID.Count > 0)
                {
                    edit.devID = fix.ListDevID[0].ToString();
                    edit.devIDRename = Other.GetDevNameRename_Pure(fix.ListDevID[0]);
                }
                else
                {
                    // With no device in the list, both device fields are set to "**" so the
                    // patterns still get a value instead of being left unset.
                    edit.devID = "**";
                    edit.devIDRename = "**";
                }
                // Both timestamps use the fourteen-digit year-to-second form, so names sort by
                // time as plain text; NowTime differs on every run, which keeps repeated exports
                // from sharing a name when the pattern uses it.
                edit.startTime = startTime.ToString("yyyyMMddHHmmss");
                edit.NowTime = DateTime.Now.ToString("yyyyMMddHHmmss");

                // Directory and file name are expanded separately from the same edit values, so a
                // placeholder can appear in either one.
                String strDirname = edit.Replace(item.strDirName);
                String strFilename = edit.Replace(item.strFileName);
                DirectoryInfo dif = new DirectoryInfo(strDirname);
                // DirectoryInfo.Create creates any missing parent folders and does nothing when
                // the folder already exists, so repeated exports into the same folder work.
                dif.Create();
                // Joins the parts with a backslash and always adds the .csv extension, so the
                // file-name pattern should not contain its own extension.
                String stf = String.Format("{0}\\{1}.csv", strDirname, strFilename);
                CsvStreamWriter excel = new CsvStreamWriter(stf);

                // The else-if chain writes only one report type per file, in the order ChlInfo,
                // CycleInfo, StepInfo, RecordInfo, AuxInfo, DCIRInfo, CustomResultsInfo. For
                // example, a list holding both StepInfo and DCIRInfo yields only the step report.
                // A list holding none of these types still reaches Save below with no cells
                // filled.
                if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.ChlInfo))
                {
                    Write_AggregateData_ChlInfo(excel, fix, item.ctReportConfig);
                }
                else if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.CycleInfo))
                {
                    Write_AggregateData_Cycle(excel, fix, item.ctReportConfig);
                }
                else if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.StepInfo))
                {
                    Write_AggregateData_Step(excel, fix, item.ctReportConfig);
                }
                else if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.RecordInfo))
                {
                    Write_AggregateData_Record(excel, fix, item.ctReportConfig);
                }
                else if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.AuxInfo))
                {
                    Write_AggregateData_Aux(excel, fix, item.ctReportConfig);
                }
                else if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.DCIRInfo))
                {
                    Write_AggregateData_DCIR(excel, fix, item.ctReportConfig);
                }
                else if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.CustomResultsInfo))
                {
                    Write_AggregateData_CustomResults(excel, fix, item.ctReportConfig);
                }

                // Save runs only after the selected writer has set every cell, so the writer
                // methods above only fill the grid and never save it themselves.
                excel.Save(false);
                // Reports the saved path to both this module and the test-control side, which is
                // how the location of the file is made known.
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.MyselfAndBts, "汇总数据csv保存路径:" + stf);

                ClearMemory.Clear();
            }
            catch (Exception ex)
            {
                // The full exception with its stack trace goes to the log file, while the UI only
                // gets the message text.
                LogFile.LogErr("汇总数据csv异常:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.MyselfAndUI, "汇总数据csv异常:" + ex.Message);
            }
        }
        /// <summary>
        /// Aggregate channel-info export: it writes the attribute table of the first channel
        /// returned for the fixture only, not one table per channel.
        /// </summary>
        private void Write_AggregateData_ChlInfo(CsvStreamWriter csvWriter, FixStatusPlus fix, CtReportConfig ctReportConfig)
        {
            // Each tuple carries the channel, its test ID and its fixture configuration; here only
            // the channel of the first entry is used.
            List<Tuple<Common.Channel, UInt32, FixtureConfig>> chl_nTestIDs = GetDevFixID.GetChannel.GetFixAll_Chl_nTestID(fix);
            if (chl_nTestIDs.Count < 1)
            {
                // With no channels the file stays empty, but the caller still saves it.
                return;
            }
            Write_ChlInfo(csvWriter, fix, ctReportConfig, chl_nTestIDs[0].Item1);
            chl_nTestIDs.Clear(); chl_nTestIDs = null;
        }
        /// <summary>
        /// Gets the cycle rows of every channel of the fixture as one list and writes them under a
        /// single header row through Write_Cycle.
        /// </summary>
        private void Write_AggregateData_Cycle(CsvStreamWriter csvWriter, FixStatusPlus fix, CtReportConfig ctReportConfig)
        {
            GetCycleInfoData getCycleInfoData = new GetCycleInfoData();
            List<CycleInfoData> CycleInfoDatas = getCycleInfoData.GetAllChlListCycleInfoData(fix);
            Write_Cycle(csvWriter, fix, ctReportConfig, CycleInfoDatas);
            // Empties the fetched list once its values are in the writer, since the cells already
            // hold the text.
            CycleInfoDatas.Clear(); CycleInfoDatas = null;
        }
        /// <summary>
        /// Gets the step rows of all channels; the report configuration is passed to the getter as
        /// well, so it can affect which rows come back.
        /// </summary>
        private void Write_AggregateData_Step(CsvStreamWriter csvWriter, FixStatusPlus fix, CtReportConfig ctReportConfig)
        {
            GetStepInfoData getStepInfoData = new GetStepInfoData();
            List<StepInfoData> StepInfoDatas = getStepInfoData.GetAllChlListStepInfoData(fix, ctReportConfig);
            // A null result leaves the file empty; the caller still saves it.
            if (StepInfoDatas == null)
            {
                return;
            }
            Write_Step(csvWriter, fix, ctReportConfig, StepInfoDatas);
            StepInfoDatas.Clear(); StepInfoDatas = null;
        }
        /// <summary>
        /// Lays the record data of all channels side by side: each channel gets a block of nCount
        /// columns, row 1 holds the channel index, row 2 the column titles, and record rows start
        /// at row 3. When MainAuxMerge is on, each block also holds the auxiliary columns to the
        /// right of the main record columns.
        /// </summary>
        private void Write_AggregateData_Record(CsvStreamWriter csvWriter, FixStatusPlus fix, CtReportConfig ctReportConfig)
        {
            GetRecordInfoData getRecordInfoData = new GetRecordInfoData();
            Dictionary<FixtureConfig, List<RecordInfoData>> chlsData = getRecordInfoData.GetAllChlListRecordInfoData(fix);
            if (chlsData == null)
            {
                return;
            }

            // nCount1 is the number of main record columns and nCount2 the number of auxiliary
            // columns. nCount is the block width per channel: 3 record and 2 aux columns give 5
            // with MainAuxMerge and 3 without it, so aux data is left out unless merged.
            int nCount1 = ctReportConfig.ListDetailDisplay.Count;
            int nCount2 = ctReportConfig.ListAuxDataType2.Count;
            int nCount = nCount1;
            if (ctReportConfig.MainAuxMerge)
            {
                nCount = nCount1 + nCount2;
            }

            // Repeats the title row once per channel entry in the data, so every block carries the
            // same headers. Titles in the first nCount1 positions come from the record list, the
            // rest from the aux list shifted by nCount1.
            for (int j = 0; j < chlsData.Count; j++)
            {
                for (int k = 0; k < nCount; k++)
                {
                    string strColumnName = "";
                    if (k < nCount1)
                    {
                        Common.AutoLinePlusConfig.ExportData.CustomReportEnum.RecordInfo ri = ctReportConfig.ListDetailDisplay[k];
                        // A custom title is used only when the key exists and its text is not
                        // blank. Otherwise the enum's default text fills the title, so a blank
                        // custom entry behaves like a missing one.
                        if (ctReportConfig.DicDetailDisplayTitle.ContainsKey(ri))
                        {
                            strColumnName = ctReportConfig.DicDetailDisplayTitle[ri];
                        }
                        if (string.IsNullOrWhiteSpace(strColumnName))
                        {
                            strColumnName = CustomReportEnum.RecordInfoText(ri);
                        }
                    }
                    else
                    {
                        Common.AutoLinePlusConfig.ExportData.CustomReportEnum.AuxInfo ri = ctReportConfig.ListAuxDataType2[k - nCount1];
                        if (ctReportConfig.DicAuxDataTypeTitle2.ContainsKey(ri))
                        {
                            strColumnName = ctReportConfig.DicAuxDataTypeTitle2[ri];
                        }
                        if (string.IsNullOrWhiteSpace(strColumnName))
                        {
                            strColumnName = CustomReportEnum.AuxInfoText(ri);
                        }
                    }
                    // Title cell for channel block j, position k. With nCount 5, block 1, position
                    // 2 lands in column 1*5+2+1 = 8, the third column of the second block.
                    csvWriter[2, j * nCount + k + 1] = strColumnName;
                }
            }

            // Channels are visited in configuration order for this fixture. FixtureID - 1 turns
            // the ID into the zero-based index that GetChlConfig takes, and the same FixtureConfig
            // objects serve as keys into chlsData.
            AutoLineConfigPlus autoLineConfig = ConfigVariable.Instance.ConfigPlus;
            int nCount3 = -1;
            foreach (FixtureConfig fixCfg in autoLineConfig.GetChlConfig(fix.FixtureID - 1))
            {
                // Configured channels with no data are skipped without taking a block, so the
                // blocks stay packed left with no empty gaps.
                if (!chlsData.ContainsKey(fixCfg))
                {
                    continue;
                }
                // Starts at -1 so the first channel found becomes block 0; it counts only channels
                // that have data.
                nCount3++;
                List<RecordInfoData> chlData = chlsData[fixCfg];
                // Row 1 of the block's first column shows the chlIndexID of the first record, so a
                // channel with no records keeps its header block but leaves this cell unset.
                if (chlData.Count() > 0)
                {
                    // For block 2 with width 5, this is column 2*5+1 = 11.
                    int nGet1 = nCount3 * nCount + 1;
                    csvWriter[1, nGet1] = chlData[0].chlIndexID.ToString();
                }

                // Record i of this channel goes to row i+3, below the channel-ID row and the title
                // row; channels with different record counts simply end at different rows.
                for (int i = 0; i < chlData.Count; i++)
                {
                    for (int j = 0; j < ctReportConfig.ListDetailDisplay.Count; j++)
                    {
                        Common.AutoLinePlusConfig.ExportData.CustomReportEnum.RecordInfo ri = ctReportConfig.ListDetailDisplay[j];
                        // Each display entry picks one field of the record; an entry matched by no
                        // branch leaves its cell unwritten, so the column exists with a title but
                        // no values.
                        if (ri == CustomReportEnum.RecordInfo.testID)
                        {
                            csvWriter[i + 3, nCount3 * nCount + j + 1] = chlData[i].testID.ToString();
                        }
                        else if (ri == CustomReportEnum.RecordInfo.chlIndexID)
                        {
                            csvWriter[i + 3, nCount3 * nCount + j + 1] = chlData[i].chlIndexID.ToString();
                        }
                        else if (ri == CustomReportEnum.RecordInfo.devID)
                        {
                            csvWriter[i + 3, nCount3 * nCount + j + 1] = chlData[i].devID.ToString();
                        }
                        else if (ri == CustomReportEnum.RecordInfo.UnitID)
                        {
                            csvWriter[i + 3, nCount3 * nCount + j + 1] = chlData[i].UnitID.ToString();
                        }
                        else if (ri == CustomReportEnum.RecordInfo.chlID)
                        {
                            csvWriter[i + 3, nCount3 * nCount + j + 1] = chlData[i].chlID.ToString();
                        }
                        else if (ri == CustomReportEnum.RecordInfo.dev_unit_chl)
                        {
                            csvWriter[i + 3, nCount3 * nCount + j + 1] = chlData[i].dev_unit_chl;
                        }
                        else if (ri == CustomReportEnum.RecordInfo.STATUS)
                        {
                            csvWriter[i + 3, nCount3 * nCount + j + 1] = chlData[i].STATUS.ToString();
                        }
                        else if (ri == CustomReportEnum.RecordInfo.CYCLICTIME)
                        {
                            csvWriter[i + 3, nCount3 * nCount + j + 1] = chlData[i].CYCLICTIME.ToString();
                        }
                        else if (ri == CustomReportEnum.RecordInfo.STEP)
                        {
                            csvWriter[i + 3, nCount3 * nCount + j + 1] = chlData[i].STEP.ToString();
                        }
                        else if (ri == CustomReportEnum.RecordInfo.CURRENT)
                        {
                            // Current, capacity, energy and both grand totals are written with
                            // four decimals ("f4"), so 1.23456 becomes "1.2346". Voltage and the
                            // time fields use their default ToString.
                            csvWriter[i + 3, nCount3 * nCount + j + 1] = chlData[i].CURRENT.ToString("f4");
                        }
                        else if (ri == CustomReportEnum.RecordInfo.VOLTAGE)
                        {
                            csvWriter[i + 3, nCount3 * nCount + j + 1] = chlData[i].VOLTAGE.ToString();
                        }
                        else if (ri == CustomReportEnum.RecordInfo.CAPACITY)
                        {
                            csvWriter[i + 3, nCount3 * nCount + j + 1] = chlData[i].CAPACITY.ToString("f4");
                        }
                        else if (ri == CustomReportEnum.RecordInfo.ENERGY)
                        {
                            csvWriter[i + 3, nCount3 * nCount + j + 1] = chlData[i].ENERGY.ToString("f4");
                        }
                        else if (ri == CustomReportEnum.RecordInfo.STIME)
                        {
                            csvWriter[i + 3, nCount3 * nCount + j + 1] = chlData[i].STIME.ToString();
                        }
                        else if (ri == CustomReportEnum.RecordInfo.DTIME)
                        {
                            csvWriter[i + 3, nCount3 * nCount + j + 1] = chlData[i].DTIME.ToString();
                        }
                        else if (ri == CustomReportEnum.RecordInfo.GrandTotalCAPACITY)
                        {
                            csvWriter[i + 3, nCount3 * nCount + j + 1] = chlData[i].GrandTotalCAPACITY.ToString("f4");
                        }
                        else if (ri == CustomReportEnum.RecordInfo.GrandTotalENERGY)
                        {
                            csvWriter[i + 3, nCount3 * nCount + j + 1] = chlData[i].GrandTotalENERGY.ToString("f4");
                        }
                        else if (ri == CustomReportEnum.RecordInfo.SeqID)
                        {
                            csvWriter[i + 3, nCount3 * nCount + j + 1] = chlData[i].SeqID.ToString();
                        }
                    }
                    // With MainAuxMerge the aux values of the same record fill the columns right
                    // after the main record columns of this block. ListDetailDisplay.Count is
                    // passed as the start offset, so they begin at position nCount1 inside the
                    // block.
                    if (ctReportConfig.MainAuxMerge)
                    {
                        Write_AggregateData_Aux_Value(i, nCount3, nCount, ctReportConfig.ListDetailDisplay.Count, chlData[i], csvWriter, ctReportConfig);
                    }
                }
            }
            chlsData.Clear(); chlsData = null;
        }
        /// <summary>
        /// Writes the aux values of one record into row i+3. The column is nCount * listCount +
        /// start + j + 1, where the callers pass the block index as nCount, the block width as
        /// listCount and the in-block offset as start. Block 1 with width 5, start 3 and j 0 gives
        /// column 1*5+3+0+1 = 9.
        /// </summary>
        private void Write_AggregateData_Aux_Value(int i, int nCount, int listCount, int start, RecordInfoData rid, CsvStreamWriter csvWriter, CtReportConfig ctReportConfig)
        {
            for (int j = 0; j < ctReportConfig.ListAuxDataType2.Count; j++)
            {
                Common.AutoLinePlusConfig.ExportData.CustomReportEnum.AuxInfo ai = ctReportConfig.ListAuxDataType2[j];
                // Aux entries not matched by any branch below leave their cell unwritten.
                if (ai == CustomReportEnum.AuxInfo.testID)
                {
                    csvWriter[i + 3, nCount * listCount + start + j + 1] = rid.testID.ToString();
                }
                else if (ai == CustomReportEnum.AuxInfo.chlIndexID)
                {
                    csvWriter[i + 3, nCount * listCount + start + j + 1] = rid.chlIndexID.ToString();
                }
                else if (ai == CustomReportEnum.AuxInfo.devID)
                {
                    csvWriter[i + 3, nCount * listCount + start + j + 1] = rid.devID.ToString();
                }
                else if (ai == CustomReportEnum.AuxInfo.UnitID)
                {
                    csvWriter[i + 3, nCount * listCount + start + j + 1] = rid.UnitID.ToString();
                }
                else if (ai == CustomReportEnum.AuxInfo.chlID)
                {
                    csvWriter[i + 3, nCount * listCount + start + j + 1] = rid.chlID.ToString();
                }
                else if (ai == CustomReportEnum.AuxInfo.dev_unit_chl)
                {
                    csvWriter[i + 3, nCount * listCount + start + j + 1] = rid.dev_unit_chl;
                }
                else if (ai == CustomReportEnum.AuxInfo.Temperature)
                {
                    // All temperature readings of the record are joined with commas into a single
                    // cell value, and the pressure list below is handled the same way.
                    csvWriter[i + 3, nCount * listCount + start + j + 1] = string.Join(",", rid.listAuxTemp);
                }
                else if (ai == CustomReportEnum.AuxInfo.Press)
                {
                    csvWriter[i + 3, nCount * listCount + start + j + 1] = string.Join(",", rid.listAuxPress);
                }
            }
        }
        /// <summary>
        /// Aggregate aux-only export. It uses the same record data and the same block layout as
        /// Write_AggregateData_Record, but each block holds only the auxiliary columns: row 1 holds
        /// the channel index, row 2 the titles, and data starts at row 3.
        /// </summary>
        private void Write_AggregateData_Aux(CsvStreamWriter csvWriter, FixStatusPlus fix, CtReportConfig ctReportConfig)
        {
            GetRecordInfoData getRecordInfoData = new GetRecordInfoData();
            Dictionary<FixtureConfig, List<RecordInfoData>> chlsData = getRecordInfoData.GetAllChlListRecordInfoData(fix);
            if (chlsData == null)
            {
                return;
            }

            // Block width is the number of aux columns; for example, 2 aux types put channel block
            // 1 in columns 3 and 4.
            int nCount = ctReportConfig.ListAuxDataType2.Count;
            for (int j = 0; j < chlsData.Count; j++)
            {
                for (int k = 0; k < nCount; k++)
                {
                    string strColumnName = "";
                    Common.AutoLinePlusConfig.ExportData.CustomReportEnum.AuxInfo ri = ctReportConfig.ListAuxDataType2[k];
                    if (ctReportConfig.DicAuxDataTypeTitle2.ContainsKey(ri))
                    {
                        strColumnName = ctReportConfig.DicAuxDataTypeTitle2[ri];
                    }
                    if (string.IsNullOrWhiteSpace(strColumnName))
                    {
                        strColumnName = CustomReportEnum.AuxInfoText(ri);
                    }
                    // Title cell for block j, aux position k, using the same rule as the record
                    // headers: custom title if non-blank, else the default aux text.
                    csvWriter[2, j * nCount + k + 1] = strColumnName;
                }
            }

            AutoLineConfigPlus autoLineConfig = ConfigVariable.Instance.ConfigPlus;
            // Starts at -1 so the first configured channel with data takes block 0; channels
            // missing from chlsData take no block.
            int nCount3 = -1;
            foreach (FixtureConfig fixCfg in autoLineConfig.GetChlConfig(fix.FixtureID - 1))
            {
                if (!chlsData.ContainsKey(fixCfg))
                {
                    continue;
                }
                nCount3++;
                List<RecordInfoData> chlData = chlsData[fixCfg];
                if (chlData.Count() > 0)
                {
                    // Channel index of the first record goes to row 1 at the left edge of the
                    // block, only when the channel has records.
                    int nGet1 = nCount3 * nCount + 1;
                    csvWriter[1, nGet1] = chlData[0].chlIndexID.ToString();
                }

                for (int i = 0; i < chlData.Count; i++)
                {
                    // A start offset of 0 puts the aux values at the left edge of each block,
                    // since no main record columns come before them here.
                    Write_AggregateData_Aux_Value(i, nCount3, nCount, 0, chlData[i], csvWriter, ctReportConfig);
                }
            }
            chlsData.Clear(); chlsData = null;
        }
        /// <summary>
        /// The DCIR export ID from the configuration is given to the getter's constructor, so which
        /// DCIR data is pulled depends on that setting; all channel rows are written under one
        /// header row.
        /// </summary>
        private void Write_AggregateData_DCIR(CsvStreamWriter csvWriter, FixStatusPlus fix, CtReportConfig ctReportConfig)
        {
            GetDCIRInfoData getDCIRInfoData = new GetDCIRInfoData(ctReportConfig.DCIRExportID);
            List<DCIRInfoData> DCIRInfoDatas = getDCIRInfoData.GetAllChlListDCIRInfoData(fix);
            Write_DCIR(csvWriter, fix, ctReportConfig, DCIRInfoDatas);
            DCIRInfoDatas.Clear(); DCIRInfoDatas = null;
        }
        /// <summary>
        /// The three export IDs for voltage, capacity and total steps go to the getter's
        /// constructor. The rows of all channels are then written as one table by
        /// Write_CustomResults.
        /// </summary>
        private void Write_AggregateData_CustomResults(CsvStreamWriter csvWriter, FixStatusPlus fix, CtReportConfig ctReportConfig)
        {
            GetCustomResultsInfoData getCustomResultsInfoData = new GetCustomResultsInfoData(
                ctReportConfig.VoltageExportID_1,
                ctReportConfig.CapacityExportID_1, 
                ctReportConfig.TotalstepsExportID);
            List<CustomResultsInfoData> CustomResultsInfoDatas = getCustomResultsInfoData.GetAllChlListCustomResultsInfoData(fix);
            Write_CustomResults(csvWriter, fix, ctReportConfig, CustomResultsInfoDatas);
            CustomResultsInfoDatas.Clear(); CustomResultsInfoDatas = null;
        }


        /// <summary>
        /// Writes one CSV per channel of the fixture, with names that can also use barcode, unit,
        /// channel number and channel remark. Each channel gets its own CsvStreamWriter and its own
        /// Save. One try block covers the whole loop, so an exception on any channel stops the
        /// remaining channels; files already saved stay on disk.
        /// </summary>
        public void DataPerChannel_Csv(FixStatusPlus fix, CustomExportData item)
        {
            try
            {
                // No configured report type means no files at all.
                if (item.ctReportConfig.listreportSetType.Count < 1)
                {
                    return;
                }

                // The same channel tuples drive both the file names and the per-channel data
                // queries; an empty list ends the export before any folder is created.
                List<Tuple<Common.Channel, UInt32, FixtureConfig>> chl_nTestIDs = GetDevFixID.GetChannel.GetFixAll_Chl_nTestID(fix);
                if (chl_nTestIDs.Count < 1)
                {
                    return;
                }

                foreach (Tuple<Common.Channel, UInt32, FixtureConfig> chl_nTestID in chl_nTestIDs)
                {
                    // Item1 is the channel and Item2 its test ID; Item3, the fixture
                    // configuration, is passed along inside the tuple to the per-channel writers.
                    Common.Channel chl = chl_nTestID.Item1;
                    UInt32 nTestID = chl_nTestID.Item2;

                    DateTime startTime;
                    // The start time is read again for every channel from the fixture alone, so
                    // every file gets the same value. A failed read returns from the whole method
                    // and leaves the remaining channels without a file.
                    if (!MysqlBts.GetStartTime(fix, out startTime))
                    {
                        return;
                    }
                    // The barcode is looked up per channel and test ID, so each channel's file
                    // name can carry its own barcode.
                    string strBarCode = MysqlBts.GetBarcode(chl, nTestID);

                    Common.AutoLinePlusConfig.ExportData.EditFileNameReplace edit = new Common.AutoLinePlusConfig.ExportData.EditFileNameReplace();
                    edit.fixID = fix.FixtureID.ToString();
                    edit.fixIDRename = Other.GetFixNameRename_Pure(fix.FixtureID);
                    if (fix.ListDevID.Count > 0)
                    {
                        edit.devID = fix.ListDevID[0].ToString();
                        edit.devIDRename = Other.GetDevNameRename_Pure(fix.ListDevID[0]);
                    }
                    else
                    {
                        edit.devID = "**";
                        edit.devIDRename = "**";
                    }
                    edit.startTime = startTime.ToString("yyyyMMddHHmmss");
                    edit.NowTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                    // These four values go beyond what the aggregate export sets and let the
                    // patterns make one name per channel. If the patterns use none of them, all
                    // channels resolve to the same path and each file replaces the one before.
                    edit.barCode = strBarCode;
                    edit.unitNo = chl.UnitID.ToString();
                    edit.chlNo = chl.ChlID.ToString();
                    edit.chlId = chl.Remark;

                    String strDirname = edit.Replace(item.strDirName);
                    String strFilename = edit.Replace(item.strFileName);
                    DirectoryInfo dif = new DirectoryInfo(strDirname);
                    dif.Create();
                    // Built in the same backslash-joined form as the aggregate export, with .csv
                    // always appended.
                    String stf = String.Format("{0}\\{1}.csv", strDirname, strFilename);
                    CsvStreamWriter excel = new CsvStreamWriter(stf);

                    // The same priority order as the aggregate export picks one report type per
                    // file; ChlInfo here writes the attributes of the current channel, not of the
                    // first one.
                    if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.ChlInfo))
                    {
                        Write_ChlInfo(excel, fix, item.ctReportConfig, chl);
                    }
                    else if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.CycleInfo))
                    {
                        Write_DataPerChannel_Cycle(excel, fix, item.ctReportConfig, chl_nTestID);
                    }
                    else if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.StepInfo))
                    {
                        Write_DataPerChannel_Step(excel, fix, item.ctReportConfig, chl_nTestID);
                    }
                    else if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.RecordInfo))
                    {
                        Write_DataPerChannel_Record(excel, fix, item.ctReportConfig, chl_nTestID);
                    }
                    else if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.AuxInfo))
                    {
                        Write_DataPerChannel_Aux(excel, fix, item.ctReportConfig, chl_nTestID);
                    }
                    else if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.DCIRInfo))
                    {
                        Write_DataPerChannel_DCIR(excel, fix, item.ctReportConfig, chl_nTestID);
                    }
                    else if (item.ctReportConfig.listreportSetType.Contains(CustomReportEnum.reportSetType.CustomResultsInfo))
                    {
                        Write_DataPerChannel_CustomResults(excel, fix, item.ctReportConfig, chl_nTestID);
                    }

                    // Each channel's file is saved before the next channel starts, so a later
                    // failure does not undo earlier files.
                    excel.Save(false);
                    // Unlike the aggregate export, the path goes only to the log file and not to
                    // the UI tip.
                    LogFile.LogHit(String.Format("夹具{0},每通道数据csv导出路径:{1}", fix.FixtureID, stf));
                    ClearMemory.Clear();
                }
            }
            catch (Exception ex)
            {
                // Logs the full exception and tells the UI the message; channels not yet handled
                // get no file.
                LogFile.LogErr("每通道数据csv异常:" + ex.ToString());
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.MyselfAndUI, "每通道数据csv异常:" + ex.Message);
            }
        }
        /// <summary>
        /// Gets the cycle rows for the single channel and test ID in the tuple and writes them with
        /// the same table layout as the aggregate cycle export.
        /// </summary>
        private void Write_DataPerChannel_Cycle(CsvStreamWriter csvWriter, FixStatusPlus fix, CtReportConfig ctReportConfig, Tuple<Common.Channel, UInt32, FixtureConfig> chl_nTestID)
        {
            GetCycleInfoData getCycleInfoData = new GetCycleInfoData();
            List<CycleInfoData> CycleInfoDatas = getCycleInfoData.GetChlListCycleInfoData(fix, chl_nTestID.Item1, chl_nTestID.Item2, chl_nTestID.Item3);
            Write_Cycle(csvWriter, fix, ctReportConfig, CycleInfoDatas);
            CycleInfoDatas.Clear(); CycleInfoDatas = null;
        }
        /// <summary>
        /// Per-channel step rows with the report configuration passed to the getter; the result is
        /// passed on to Write_Step without a null check, unlike in the aggregate step path.
        /// </summary>
        private void Write_DataPerChannel_Step(CsvStreamWriter csvWriter, FixStatusPlus fix, CtReportConfig ctReportConfig, Tuple<Common.Channel, UInt32, FixtureConfig> chl_nTestID)
        {
            GetStepInfoData getStepInfoData = new GetStepInfoData();
            List<StepInfoData> StepInfoDatas = getStepInfoData.GetChlListStepInfoData(fix, chl_nTestID.Item1, chl_nTestID.Item2, chl_nTestID.Item3, ctReportConfig);
            Write_Step(csvWriter, fix, ctReportConfig, StepInfoDatas);
            StepInfoDatas.Clear(); StepInfoDatas = null;
        }
        /// <summary>
        /// Single-channel record table. Titles are in row 1 and records start at row 2, with no
        /// channel-ID row or side-by-side blocks as in the aggregate layout. Merged aux columns,
        /// when enabled, follow the record columns.
        /// </summary>
        private void Write_DataPerChannel_Record(CsvStreamWriter csvWriter, FixStatusPlus fix, CtReportConfig ctReportConfig, Tuple<Common.Channel, UInt32, FixtureConfig> chl_nTestID)
        {
            GetRecordInfoData getRecordInfoData = new GetRecordInfoData();
            List<RecordInfoData> chlData = getRecordInfoData.GetChlListRecordInfoData(fix, chl_nTestID.Item1, chl_nTestID.Item2, chl_nTestID.Item3);
            // A null result leaves the file empty; the caller still saves it.
            if (chlData == null)
            {
                return;
            }
            // Record titles take columns 1 to ListDetailDisplay.Count, each using the custom title
            // when non-blank, else the default record text.
            for (int j = 0; j < ctReportConfig.ListDetailDisplay.Count; j++)
            {
                Common.AutoLinePlusConfig.ExportData.CustomReportEnum.RecordInfo ri = ctReportConfig.ListDetailDisplay[j];
                string strColumnName = "";
                if (ctReportConfig.DicDetailDisplayTitle.ContainsKey(ri))
                {
                    strColumnName = ctReportConfig.DicDetailDisplayTitle[ri];
                }
                if (string.IsNullOrWhiteSpace(strColumnName))
                {
                    strColumnName = CustomReportEnum.RecordInfoText(ri);
                }
                csvWriter[1, j + 1] = strColumnName;
            }
            // The aux titles start right after the record titles; with 4 record columns they begin
            // at column 5.
            if (ctReportConfig.MainAuxMerge)
            {
                Write_DataPerChannel_Aux_Title(ctReportConfig.ListDetailDisplay.Count, csvWriter, ctReportConfig);
            }
            // Record i goes to row i+2, right under the single title row.
            for (int i = 0; i < chlData.Count; i++)
            {
                for (int j = 0; j < ctReportConfig.ListDetailDisplay.Count; j++)
                {
                    Common.AutoLinePlusConfig.ExportData.CustomReportEnum.RecordInfo ri = ctReportConfig.ListDetailDisplay[j];
                    if (ri == CustomReportEnum.RecordInfo.testID)
                    {
                        csvWriter[i + 2, j + 1] = chlData[i].testID.ToString();
                    }
                    else if (ri == CustomReportEnum.RecordInfo.chlIndexID)
                    {
                        csvWriter[i + 2, j + 1] = chlData[i].chlIndexID.ToString();
                    }
                    else if (ri == CustomReportEnum.RecordInfo.devID)
                    {
                        csvWriter[i + 2, j + 1] = chlData[i].devID.ToString();
                    }
                    else if (ri == CustomReportEnum.RecordInfo.UnitID)
                    {
                        csvWriter[i + 2, j + 1] = chlData[i].UnitID.ToString();
                    }
                    else if (ri == CustomReportEnum.RecordInfo.chlID)
                    {
                        csvWriter[i + 2, j + 1] = chlData[i].chlID.ToString();
                    }
                    else if (ri == CustomReportEnum.RecordInfo.dev_unit_chl)
                    {
                        csvWriter[i + 2, j + 1] = chlData[i].dev_unit_chl;
                    }
                    else if (ri == CustomReportEnum.RecordInfo.STATUS)
                    {
                        csvWriter[i + 2, j + 1] = chlData[i].STATUS.ToString();
                    }
                    else if (ri == CustomReportEnum.RecordInfo.CYCLICTIME)
                    {
                        csvWriter[i + 2, j + 1] = chlData[i].CYCLICTIME.ToString();
                    }
                    else if (ri == CustomReportEnum.RecordInfo.STEP)
                    {
                        csvWriter[i + 2, j + 1] = chlData[i].STEP.ToString();
                    }
                    else if (ri == CustomReportEnum.RecordInfo.CURRENT)
                    {
                        // Same field mapping and number formats as the aggregate record writer:
                        // "f4" for current, capacity, energy and grand totals, default ToString
                        // for the rest.
                        csvWriter[i + 2, j + 1] = chlData[i].CURRENT.ToString("f4");
                    }
                    else if (ri == CustomReportEnum.RecordInfo.VOLTAGE)
                    {
                        csvWriter[i + 2, j + 1] = chlData[i].VOLTAGE.ToString();
                    }
                    else if (ri == CustomReportEnum.RecordInfo.CAPACITY)
                    {
                        csvWriter[i + 2, j + 1] = chlData[i].CAPACITY.ToString("f4");
                    }
                    else if (ri == CustomReportEnum.RecordInfo.ENERGY)
                    {
                        csvWriter[i + 2, j + 1] = chlData[i].ENERGY.ToString("f4");
                    }
                    else if (ri == CustomReportEnum.RecordInfo.STIME)
                    {
                        csvWriter[i + 2, j + 1] = chlData[i].STIME.ToString();
                    }
                    else if (ri == CustomReportEnum.RecordInfo.DTIME)
                    {
                        csvWriter[i + 2, j + 1] = chlData[i].DTIME.ToString();
                    }
                    else if (ri == CustomReportEnum.RecordInfo.GrandTotalCAPACITY)
                    {
                        csvWriter[i + 2, j + 1] = chlData[i].GrandTotalCAPACITY.ToString("f4");
                    }
                    else if (ri == CustomReportEnum.RecordInfo.GrandTotalENERGY)
                    {
                        csvWriter[i + 2, j + 1] = chlData[i].GrandTotalENERGY.ToString("f4");
                    }
                    else if (ri == CustomReportEnum.RecordInfo.SeqID)
                    {
                        csvWriter[i + 2, j + 1] = chlData[i].SeqID.ToString();
                    }
                }
                // The aux values of the same record follow the record columns, using the same
                // offset as the aux titles so the values stay under their titles.
                if (ctReportConfig.MainAuxMerge)
                {
                    Write_DataPerChannel_Aux_Value(i, ctReportConfig.ListDetailDisplay.Count, chlData[i], csvWriter, ctReportConfig);
                }
            }
            chlData.Clear(); chlData = null;
        }
        /// <summary>
        /// Single-channel aux table built from the record data: aux titles in row 1 starting at
        /// column 1, then one row per record from row 2.
        /// </summary>
        private void Write_DataPerChannel_Aux(CsvStreamWriter csvWriter, FixStatusPlus fix, CtReportConfig ctReportConfig, Tuple<Common.Channel, UInt32, FixtureConfig> chl_nTestID)
        {
            GetRecordInfoData getRecordInfoData = new GetRecordInfoData();
            List<RecordInfoData> chlData = getRecordInfoData.GetChlListRecordInfoData(fix, chl_nTestID.Item1, chl_nTestID.Item2, chl_nTestID.Item3);
            if (chlData == null)
            {
                return;
            }

            // Start 0 places the aux columns at the left edge because no record columns come
            // first.
            Write_DataPerChannel_Aux_Title(0, csvWriter, ctReportConfig);
            for (int i = 0; i < chlData.Count; i++)
            {
                Write_DataPerChannel_Aux_Value(i, 0, chlData[i], csvWriter, ctReportConfig);
            }
            chlData.Clear(); chlData = null;
        }
        /// <summary>
        /// Writes aux titles in row 1 starting at column Start + 1; the caller must pass the same
        /// Start to Write_DataPerChannel_Aux_Value so values line up under their titles.
        /// </summary>
        private void Write_DataPerChannel_Aux_Title(int Start, CsvStreamWriter csvWriter, CtReportConfig ctReportConfig)
        {
            for (int j = 0; j < ctReportConfig.ListAuxDataType2.Count; j++)
            {
                Common.AutoLinePlusConfig.ExportData.CustomReportEnum.AuxInfo ri = ctReportConfig.ListAuxDataType2[j];
                string strColumnName = "";
                if (ctReportConfig.DicAuxDataTypeTitle2.ContainsKey(ri))
                {
                    strColumnName = ctReportConfig.DicAuxDataTypeTitle2[ri];
                }
                if (string.IsNullOrWhiteSpace(strColumnName))
                {
                    strColumnName = CustomReportEnum.AuxInfoText(ri);
                }
                // With Start 4 and two aux types, the titles land in columns 5 and 6.
                csvWriter[1, Start + j + 1] = strColumnName;
            }
        }
        /// <summary>
        /// Writes the aux values of one record into row i+2, column Start + j + 1, the same
        /// positions that Write_DataPerChannel_Aux_Title uses for the titles. Types not matched by
        /// any branch leave their cell unset.
        /// </summary>
        private void Write_DataPerChannel_Aux_Value(int i, int Start, RecordInfoData rid, CsvStreamWriter csvWriter, CtReportConfig ctReportConfig)
        {
            for (int j = 0; j < ctReportConfig.ListAuxDataType2.Count; j++)
            {
                Common.AutoLinePlusConfig.ExportData.CustomReportEnum.AuxInfo ai = ctReportConfig.ListAuxDataType2[j];
                if (ai == CustomReportEnum.AuxInfo.testID)
                {
                    csvWriter[i + 2, Start + j + 1] = rid.testID.ToString();
                }
                else if (ai == CustomReportEnum.AuxInfo.chlIndexID)
                {
                    csvWriter[i + 2, Start + j + 1] = rid.chlIndexID.ToString();
                }
                else if (ai == CustomReportEnum.AuxInfo.devID)
                {
                    csvWriter[i + 2, Start + j + 1] = rid.devID.ToString();
                }
                else if (ai == CustomReportEnum.AuxInfo.UnitID)
                {
                    csvWriter[i + 2, Start + j + 1] = rid.UnitID.ToString();
                }
                else if (ai == CustomReportEnum.AuxInfo.chlID)
                {
                    csvWriter[i + 2, Start + j + 1] = rid.chlID.ToString();
                }
                else if (ai == CustomReportEnum.AuxInfo.dev_unit_chl)
                {
                    csvWriter[i + 2, Start + j + 1] = rid.dev_unit_chl;
                }
                else if (ai == CustomReportEnum.AuxInfo.Temperature)
                {
                    // Temperature readings are joined with commas into one cell; pressure below is
                    // joined the same way.
                    csvWriter[i + 2, Start + j + 1] = string.Join(",", rid.listAuxTemp);
                }
                else if (ai == CustomReportEnum.AuxInfo.Press)
                {
                    csvWriter[i + 2, Start + j + 1] = string.Join(",", rid.listAuxPress);
                }
            }
        }

        /// <summary>
        /// Per-channel DCIR rows, with the configured DCIR export ID passed to the getter, written
        /// through the shared Write_DCIR table layout.
        /// </summary>
        private void Write_DataPerChannel_DCIR(CsvStreamWriter csvWriter, FixStatusPlus fix, CtReportConfig ctReportConfig, Tuple<Common.Channel, UInt32, FixtureConfig> chl_nTestID)
        {
            GetDCIRInfoData getDCIRInfoData = new GetDCIRInfoData(ctReportConfig.DCIRExportID);
            List<DCIRInfoData> DCIRInfoDatas = getDCIRInfoData.GetChlListDCIRInfoData(fix, chl_nTestID.Item1, chl_nTestID.Item2, chl_nTestID.Item3);
            Write_DCIR(csvWriter, fix, ctReportConfig, DCIRInfoDatas);
            DCIRInfoDatas.Clear(); DCIRInfoDatas = null;
        }
        /// <summary>
        /// Per-channel custom results, built with the same three export IDs as the aggregate export
        /// and written through the shared Write_CustomResults.
        /// </summary>
        private void Write_DataPerChannel_CustomResults(CsvStreamWriter csvWriter, FixStatusPlus fix, CtReportConfig ctReportConfig, Tuple<Common.Channel, UInt32, FixtureConfig> chl_nTestID)
        {
            GetCustomResultsInfoData getCustomResultsInfoData = new GetCustomResultsInfoData(
                ctReportConfig.VoltageExportID_1,
                ctReportConfig.CapacityExportID_1, 
                ctReportConfig.TotalstepsExportID);
            List<CustomResultsInfoData> CustomResultsInfoDatas = getCustomResultsInfoData.GetChlListCustomResultsInfoData(fix, chl_nTestID.Item1, chl_nTestID.Item2, chl_nTestID.Item3);
            Write_CustomResults(csvWriter, fix, ctReportConfig, CustomResultsInfoDatas);
            CustomResultsInfoDatas.Clear(); CustomResultsInfoDatas = null;
        }

        /// <summary>
        /// Writes channel attributes as a vertical two-column table: row 1 holds two fixed header
        /// labels, then each configured attribute takes one row with its title in column 1 and its
        /// value in column 2. Used by both the aggregate and the per-channel exports.
        /// </summary>
        private void Write_ChlInfo(CsvStreamWriter csvWriter, FixStatusPlus fix, CtReportConfig ctReportConfig, Common.Channel chl)
        {
            // ChlInfoData is built from the channel and the system configuration, and GetValue
            // returns the text for each requested attribute.
            ChlInfoData chlInfo = new ChlInfoData(chl, ConfigVariable.Instance.SysConfig);
            csvWriter[1, 1] = "通道属性";
            csvWriter[1, 2] = "值";
            for (int j = 0; j < ctReportConfig.ListChlInfo.Count; j++)
            {
                Common.AutoLinePlusConfig.ExportData.CustomReportEnum.ChlInfo ri = ctReportConfig.ListChlInfo[j];
                string strColumnName = "";
                if (ctReportConfig.DicChlInfoDisplayTitle.ContainsKey(ri))
                {
                    strColumnName = ctReportConfig.DicChlInfoDisplayTitle[ri];
                }
                if (string.IsNullOrWhiteSpace(strColumnName))
                {
                    strColumnName = CustomReportEnum.ChlInfoText(ri);
                }
                // Attribute j goes to row j+2, under the header row; 3 attributes fill rows 2 to
                // 4.
                csvWriter[2 + j, 1] = strColumnName;
                csvWriter[2 + j, 2] = chlInfo.GetValue(ri);
            }
            chlInfo = null;
        }
        /// <summary>
        /// Writes a plain table: titles in row 1 and one cycle row per list entry from row 2.
        /// Shared by the aggregate export, where the list holds all channels, and by the
        /// per-channel export.
        /// </summary>
        private void Write_Cycle(CsvStreamWriter csvWriter, FixStatusPlus fix, CtReportConfig ctReportConfig, List<CycleInfoData> ListCycleInfoData)
        {
            for (int j = 0; j < ctReportConfig.ListCycleDisplay.Count; j++)
            {
                Common.AutoLinePlusConfig.ExportData.CustomReportEnum.CycleInfo ri = ctReportConfig.ListCycleDisplay[j];
                string strColumnName = "";
                if (ctReportConfig.DicCycleDisplayTitle.ContainsKey(ri))
                {
                    strColumnName = ctReportConfig.DicCycleDisplayTitle[ri];
                }
                if (string.IsNullOrWhiteSpace(strColumnName))
                {
                    strColumnName = CustomReportEnum.CycleInfoText(ri);
                }
                // Title resolution follows the same rule as the other tables: custom title if
                // present and non-blank, else the default cycle text.
                csvWriter[1, j + 1] = strColumnName;
            }
            // Each entry becomes row i+2. The ID fields are converted with ToString, while
            // barcode, cycle number, capacities and decay rate are already strings and are copied
            // as they are.
            for (int i = 0; i < ListCycleInfoData.Count; i++)
            {
                for (int j = 0; j < ctReportConfig.ListCycleDisplay.Count; j++)
                {
                    Common.AutoLinePlusConfig.ExportData.CustomReportEnum.CycleInfo ri = ctReportConfig.ListCycleDisplay[j];
                    if (ri == CustomReportEnum.CycleInfo.testID)
                    {
                        csvWriter[i + 2, j + 1] = ListCycleInfoData[i].testID.ToString();
                    }
                    else if (ri == CustomReportEnum.CycleInfo.chlIndexID)
                    {
                        csvWriter[i + 2, j + 1] = ListCycleInfoData[i].chlIndexID.ToString();
                    }
                    else if (ri == CustomReportEnum.CycleInfo.devID)
                    {
                        csvWriter[i + 2, j + 1] = ListCycleInfoData[i].devID.ToString();
                    }
                    else if (ri == CustomReportEnum.CycleInfo.UnitID)
                    {
                        csvWriter[i + 2, j + 1] = ListCycleInfoData[i].UnitID.ToString();
                    }
                    else if (ri == CustomReportEnum.CycleInfo.chlID)
                    {
                        csvWriter[i + 2, j + 1] = ListCycleInfoData[i].chlID.ToString();
                    }
                    else if (ri == CustomReportEnum.CycleInfo.dev_unit_chl)
                    {
                        csvWriter[i + 2, j + 1] = ListCycleInfoData[i].dev_unit_chl;
                    }
                    else if (ri == CustomReportEnum.CycleInfo.Barcode)
                    {
                        csvWriter[i + 2, j + 1] = ListCycleInfoData[i].strBarcode;
                    }
                    else if (ri == CustomReportEnum.CycleInfo.CycleNumber)
                    {
                        csvWriter[i + 2, j + 1] = ListCycleInfoData[i].strCycleNumber;
                    }
                    else if (ri == CustomReportEnum.CycleInfo.ChargingCapacity)
                    {
                        csvWriter[i + 2, j + 1] = ListCycleInfoData[i].strChargingCapacity;
                    }
                    else if (ri == CustomReportEnum.CycleInfo.DischargeCapacity)
                    {
                        csvWriter[i + 2, j + 1] = ListCycleInfoData[i].strDischargeCapacity;
                    }
                    else if (ri == CustomReportEnum.CycleInfo.DischargeCapacityDecayRate)
                    {
                        csvWriter[i + 2, j + 1] = ListCycleInfoData[i].strDischargeCapacityDecayRate;
                    }
                }
            }
        }
        /// <summary>
        /// Step table with titles in row 1 and one step per row from row 2, shared by the aggregate
        /// and per-channel step exports. Step fields other than the IDs are already strings, so the
        /// values are copied without formatting here.
        /// </summary>
        private void Write_Step(CsvStreamWriter csvWriter, FixStatusPlus fix, CtReportConfig ctReportConfig, List<StepInfoData> ListStepInfoData)
        {
            for (int j = 0; j < ctReportConfig.ListStepDisplay.Count; j++)
            {
                Common.AutoLinePlusConfig.ExportData.CustomReportEnum.StepInfo ri = ctReportConfig.ListStepDisplay[j];
                string strColumnName = "";
                if (ctReportConfig.DicStepDisplayTitle.ContainsKey(ri))
                {
                    strColumnName = ctReportConfig.DicStepDisplayTitle[ri];
                }
                if (string.IsNullOrWhiteSpace(strColumnName))
                {
                    strColumnName = CustomReportEnum.StepInfoText(ri);
                }
                // Column j+1 for title j, matching the column used for its values below.
                csvWriter[1, 1 + j] = strColumnName;
            }
            // A display entry with no matching branch leaves its column with a title but empty
            // values.
            for (int i = 0; i < ListStepInfoData.Count; i++)
            {
                for (int j = 0; j < ctReportConfig.ListStepDisplay.Count; j++)
                {
                    Common.AutoLinePlusConfig.ExportData.CustomReportEnum.StepInfo ri = ctReportConfig.ListStepDisplay[j];
                    if (ri == CustomReportEnum.StepInfo.testID)
                    {
                        // Only the five numeric ID fields go through ToString; every other step
                        // field is copied as is.
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].testID.ToString();
                    }
                    else if (ri == CustomReportEnum.StepInfo.chlIndexID)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].chlIndexID.ToString();
                    }
                    else if (ri == CustomReportEnum.StepInfo.devID)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].devID.ToString();
                    }
                    else if (ri == CustomReportEnum.StepInfo.UnitID)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].UnitID.ToString();
                    }
                    else if (ri == CustomReportEnum.StepInfo.chlID)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].chlID.ToString();
                    }
                    else if (ri == CustomReportEnum.StepInfo.dev_unit_chl)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].dev_unit_chl;
                    }
                    else if (ri == CustomReportEnum.StepInfo.CycleNumber)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].CycleNumber;
                    }
                    else if (ri == CustomReportEnum.StepInfo.strStepID)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].strStepID;
                    }
                    else if (ri == CustomReportEnum.StepInfo.OriginalStepID)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].OriginalStepID;
                    }
                    else if (ri == CustomReportEnum.StepInfo.strStatus)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].strStatus;
                    }
                    else if (ri == CustomReportEnum.StepInfo.StartVoltage)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].StartVoltage;
                    }
                    else if (ri == CustomReportEnum.StepInfo.EndVoltage)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].EndVoltage;
                    }
                    else if (ri == CustomReportEnum.StepInfo.StartCurrent)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].StartCurrent;
                    }
                    else if (ri == CustomReportEnum.StepInfo.EndCurrent)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].EndCurrent;
                    }
                    else if (ri == CustomReportEnum.StepInfo.Capacity)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].Capacity;
                    }
                    else if (ri == CustomReportEnum.StepInfo.RelativeTime)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].RelativeTime;
                    }
                    else if (ri == CustomReportEnum.StepInfo.AbsoluteTime)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].AbsoluteTime;
                    }
                    else if (ri == CustomReportEnum.StepInfo.NetDischargeCapacity)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].NetDischargeCapacity;
                    }
                    else if (ri == CustomReportEnum.StepInfo.ChargeCapacity)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].ChargeCapacity;
                    }
                    else if (ri == CustomReportEnum.StepInfo.DischargeCapacity)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].DischargeCapacity;
                    }
                    else if (ri == CustomReportEnum.StepInfo.NetDischargeEnergy)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].NetDischargeEnergy;
                    }
                    else if (ri == CustomReportEnum.StepInfo.ChargeEnergy)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].ChargeEnergy;
                    }
                    else if (ri == CustomReportEnum.StepInfo.DischargeEnergy)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].DischargeEnergy;
                    }
                    else if (ri == CustomReportEnum.StepInfo.BatchNum)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].BatchNum;
                    }
                    else if (ri == CustomReportEnum.StepInfo.BarCode)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].BarCode;
                    }
                    else if (ri == CustomReportEnum.StepInfo.StartTime)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].StartTime;
                    }
                    else if (ri == CustomReportEnum.StepInfo.EndTime)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].EndTime;
                    }
                    else if (ri == CustomReportEnum.StepInfo.StartTemp)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].StartTemp;
                    }
                    else if (ri == CustomReportEnum.StepInfo.EndTemp)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].EndTemp;
                    }
                    else if (ri == CustomReportEnum.StepInfo.EveTemp)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].EveTemp;
                    }
                    else if (ri == CustomReportEnum.StepInfo.Energy)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].Energy;
                    }
                    else if (ri == CustomReportEnum.StepInfo.ConstantCurrentRatio)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].ConstantCurrentRatio;
                    }
                    else if (ri == CustomReportEnum.StepInfo.Remark)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].Remark;
                    }
                    else if (ri == CustomReportEnum.StepInfo.EveVlot)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].EveVlot;
                    }
                    else if (ri == CustomReportEnum.StepInfo.StartPress)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].StartPress;
                    }
                    else if (ri == CustomReportEnum.StepInfo.EndPress)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].EndPress;
                    }
                    else if (ri == CustomReportEnum.StepInfo.EvePress)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].EvePress;
                    }
                    else if (ri == CustomReportEnum.StepInfo.TimeConsum)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].TimeConsum;
                    }
                    else if (ri == CustomReportEnum.StepInfo.MidVolt)
                    {
                        csvWriter[i + 2, j + 1] = ListStepInfoData[i].MidVolt;
                    }
                }
            }
        }
        /// <summary>
        /// DCIR table with titles in row 1 and one DCIR row per entry from row 2, shared by the
        /// aggregate and per-channel DCIR exports.
        /// </summary>
        private void Write_DCIR(CsvStreamWriter csvWriter, FixStatusPlus fix, CtReportConfig ctReportConfig, List<DCIRInfoData> ListDCIRInfoData)
        {
            for (int j = 0; j < ctReportConfig.ListDCIRDisplay.Count; j++)
            {
                Common.AutoLinePlusConfig.ExportData.CustomReportEnum.DCIRInfo ri = ctReportConfig.ListDCIRDisplay[j];
                string strColumnName = "";
                if (ctReportConfig.DicDCIRDisplayTitle.ContainsKey(ri))
                {
                    strColumnName = ctReportConfig.DicDCIRDisplayTitle[ri];
                }
                if (string.IsNullOrWhiteSpace(strColumnName))
                {
                    strColumnName = CustomReportEnum.DCIRInfoText(ri);
                }
                // The title uses the custom DCIR title when non-blank, else the default DCIR text.
                csvWriter[1, j + 1] = strColumnName;
            }
            for (int i = 0; i < ListDCIRInfoData.Count; i++)
            {
                for (int j = 0; j < ctReportConfig.ListDCIRDisplay.Count; j++)
                {
                    Common.AutoLinePlusConfig.ExportData.CustomReportEnum.DCIRInfo ri = ctReportConfig.ListDCIRDisplay[j];
                    if (ri == CustomReportEnum.DCIRInfo.testID)
                    {
                        // ID fields are converted with ToString; the barcode, time, current,
                        // voltage, difference and DCIR values are strings and are copied as they
                        // are.
                        csvWriter[i + 2, j + 1] = ListDCIRInfoData[i].testID.ToString();
                    }
                    else if (ri == CustomReportEnum.DCIRInfo.chlIndexID)
                    {
                        csvWriter[i + 2, j + 1] = ListDCIRInfoData[i].chlIndexID.ToString();
                    }
                    else if (ri == CustomReportEnum.DCIRInfo.devID)
                    {
                        csvWriter[i + 2, j + 1] = ListDCIRInfoData[i].devID.ToString();
                    }
                    else if (ri == CustomReportEnum.DCIRInfo.UnitID)
                    {
                        csvWriter[i + 2, j + 1] = ListDCIRInfoData[i].UnitID.ToString();
                    }
                    else if (ri == CustomReportEnum.DCIRInfo.chlID)
                    {
                        csvWriter[i + 2, j + 1] = ListDCIRInfoData[i].chlID.ToString();
                    }
                    else if (ri == CustomReportEnum.DCIRInfo.dev_unit_chl)
                    {
                        csvWriter[i + 2, j + 1] = ListDCIRInfoData[i].dev_unit_chl;
                    }
                    else if (ri == CustomReportEnum.DCIRInfo.BatteryBarcode)
                    {
                        csvWriter[i + 2, j + 1] = ListDCIRInfoData[i].BatteryBarcode;
                    }
                    else if (ri == CustomReportEnum.DCIRInfo.StartTime)
                    {
                        csvWriter[i + 2, j + 1] = ListDCIRInfoData[i].StartTime;
                    }
                    else if (ri == CustomReportEnum.DCIRInfo.StartingVoltage)
                    {
                        csvWriter[i + 2, j + 1] = ListDCIRInfoData[i].StartingVoltage;
                    }
                    else if (ri == CustomReportEnum.DCIRInfo.I1)
                    {
                        csvWriter[i + 2, j + 1] = ListDCIRInfoData[i].I1;
                    }
                    else if (ri == CustomReportEnum.DCIRInfo.I1Time)
                    {
                        csvWriter[i + 2, j + 1] = ListDCIRInfoData[i].I1Time;
                    }
                    else if (ri == CustomReportEnum.DCIRInfo.V1)
                    {
                        csvWriter[i + 2, j + 1] = ListDCIRInfoData[i].V1;
                    }
                    else if (ri == CustomReportEnum.DCIRInfo.I2)
                    {
                        csvWriter[i + 2, j + 1] = ListDCIRInfoData[i].I2;
                    }
                    else if (ri == CustomReportEnum.DCIRInfo.I2Time)
                    {
                        csvWriter[i + 2, j + 1] = ListDCIRInfoData[i].I2Time;
                    }
                    else if (ri == CustomReportEnum.DCIRInfo.V2)
                    {
                        csvWriter[i + 2, j + 1] = ListDCIRInfoData[i].V2;
                    }
                    else if (ri == CustomReportEnum.DCIRInfo.VoltageDifference)
                    {
                        csvWriter[i + 2, j + 1] = ListDCIRInfoData[i].VoltageDifference;
                    }
                    else if (ri == CustomReportEnum.DCIRInfo.DCIR)
                    {
                        csvWriter[i + 2, j + 1] = ListDCIRInfoData[i].DCIR;
                    }
                    else if (ri == CustomReportEnum.DCIRInfo.Result)
                    {
                        // The Result column takes its value from the criticalResult field.
                        csvWriter[i + 2, j + 1] = ListDCIRInfoData[i].criticalResult;
                    }
                }
            }
        }
        /// <summary>
        /// Custom results table with titles in row 1 and one row per entry from row 2, shared by
        /// the aggregate and per-channel exports.
        /// </summary>
        private void Write_CustomResults(CsvStreamWriter csvWriter, FixStatusPlus fix, CtReportConfig ctReportConfig, List<CustomResultsInfoData> listCustomResultsInfoData)
        {
            for (int j = 0; j < ctReportConfig.ListCustomResultsDisplay.Count; j++)
            {
                Common.AutoLinePlusConfig.ExportData.CustomReportEnum.CustomResultsInfo ri = ctReportConfig.ListCustomResultsDisplay[j];
                string strColumnName = "";
                if (ctReportConfig.DicCustomResultsDisplayTitle.ContainsKey(ri))
                {
                    strColumnName = ctReportConfig.DicCustomResultsDisplayTitle[ri];
                }
                if (string.IsNullOrWhiteSpace(strColumnName))
                {
                    strColumnName = CustomReportEnum.CustomResultsInfoText(ri);
                }
                // Title j goes to column j+1, using the custom title when non-blank and the
                // default text otherwise.
                csvWriter[1, j + 1] = strColumnName;
            }
            for (int i = 0; i < listCustomResultsInfoData.Count; i++)
            {
                for (int j = 0; j < ctReportConfig.ListCustomResultsDisplay.Count; j++)
                {
                    Common.AutoLinePlusConfig.ExportData.CustomReportEnum.CustomResultsInfo ri = ctReportConfig.ListCustomResultsDisplay[j];
                    if (ri == CustomReportEnum.CustomResultsInfo.testID)
                    {
                        csvWriter[i + 2, j + 1] = listCustomResultsInfoData[i].testID.ToString();
                    }
                    else if (ri == CustomReportEnum.CustomResultsInfo.chlIndexID)
                    {
                        csvWriter[i + 2, j + 1] = listCustomResultsInfoData[i].chlIndexID.ToString();
                    }
                    else if (ri == CustomReportEnum.CustomResultsInfo.devID)
                    {
                        csvWriter[i + 2, j + 1] = listCustomResultsInfoData[i].devID.ToString();
                    }
                    else if (ri == CustomReportEnum.CustomResultsInfo.UnitID)
                    {
                        // The UnitID column reads the lower-case unitID field of the data object.
                        csvWriter[i + 2, j + 1] = listCustomResultsInfoData[i].unitID.ToString();
                    }
                    else if (ri == CustomReportEnum.CustomResultsInfo.chlID)
                    {
                        csvWriter[i + 2, j + 1] = listCustomResultsInfoData[i].chlID.ToString();
                    }
                    else if (ri == CustomReportEnum.CustomResultsInfo.dev_unit_chl)
                    {
                        csvWriter[i + 2, j + 1] = listCustomResultsInfoData[i].dev_unit_chl;
                    }
                    else if (ri == CustomReportEnum.CustomResultsInfo.barcode)
                    {
                        csvWriter[i + 2, j + 1] = listCustomResultsInfoData[i].barcode;
                    }
                    else if (ri == CustomReportEnum.CustomResultsInfo.startTime)
                    {
                        csvWriter[i + 2, j + 1] = listCustomResultsInfoData[i].startTime;
                    }
                    else if (ri == CustomReportEnum.CustomResultsInfo.endTime)
                    {
                        csvWriter[i + 2, j + 1] = listCustomResultsInfoData[i].endTime;
                    }
                    else if (ri == CustomReportEnum.CustomResultsInfo.Voltage)
                    {
                        // The Voltage, SortingVoltage, VoltageResult and capacity columns all read
                        // the "_1" fields, which are filled by the getter built from
                        // VoltageExportID_1 and CapacityExportID_1.
                        csvWriter[i + 2, j + 1] = listCustomResultsInfoData[i].Voltage_1;
                    }
                    else if (ri == CustomReportEnum.CustomResultsInfo.SortingVoltage)
                    {
                        csvWriter[i + 2, j + 1] = listCustomResultsInfoData[i].SortingVoltage_1;
                    }
                    else if (ri == CustomReportEnum.CustomResultsInfo.VoltageResult)
                    {
                        csvWriter[i + 2, j + 1] = listCustomResultsInfoData[i].VoltageResult_1;
                    }
                    else if (ri == CustomReportEnum.CustomResultsInfo.Capacity)
                    {
                        csvWriter[i + 2, j + 1] = listCustomResultsInfoData[i].Capacity_1;
                    }
                    else if (ri == CustomReportEnum.CustomResultsInfo.SortingCapacity)
                    {
                        csvWriter[i + 2, j + 1] = listCustomResultsInfoData[i].SortingCapacity_1;
                    }
                    else if (ri == CustomReportEnum.CustomResultsInfo.CapacityResult)
                    {
                        csvWriter[i + 2, j + 1] = listCustomResultsInfoData[i].CapacityResult_1;
                    }
                    else if (ri == CustomReportEnum.CustomResultsInfo.NumberSteps)
                    {
                        csvWriter[i + 2, j + 1] = listCustomResultsInfoData[i].NumberSteps;
                    }
                    else if (ri == CustomReportEnum.CustomResultsInfo.setupNumberSteps)
                    {
                        csvWriter[i + 2, j + 1] = listCustomResultsInfoData[i].setupNumberSteps;
                    }
                    else if (ri == CustomReportEnum.CustomResultsInfo.StepResult)
                    {
                        csvWriter[i + 2, j + 1] = listCustomResultsInfoData[i].StepResult;
                    }
                    else if (ri == CustomReportEnum.CustomResultsInfo.BarcodeResult)
                    {
                        // barcodeResult is a boolean and is the only value turned into text here:
                        // true is written as "OK", false as "NG".
                        csvWriter[i + 2, j + 1] = listCustomResultsInfoData[i].barcodeResult ? "OK" : "NG";
                    }
                }
            }
        }
    }
}
