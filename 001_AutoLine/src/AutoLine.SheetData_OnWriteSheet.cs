/*
 * Streams the sheets of a fixture backup workbook row by row. Each SheetData_OnWriteSheet handler
 * is raised for one sheet and writes to the event's stream by opening a row with AddRowHead,
 * adding cells through AddAuTextCell or AddAuNumberCell, and closing it with AddRowTail. All
 * handlers read the shared Information and NDCDATA.ALLndcdata state, so a channel's index i means
 * the same channel on every sheet, and AuChannelBarcode depends on that. Row indexes only ever
 * increase within a sheet. Each handler catches its own exceptions and logs them without
 * rethrowing.
 */
namespace AutoLine
{
    using Common;
    using NPOI.OpenXmlFormats.Spreadsheet;
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// The row writers of the fixture backup workbook that ExportAUTestData (AutoLine.AuTestDataExport) builds: each handler streams
    /// the rows of one sheet while SaveExcel writes it, from Information (tray, step and limits) and NDCDATA (every
    /// exported channel's records, in export order).
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// Columns of one channel's block on the detail sheet; the 15th column of each block stays empty between
        /// channels, and column 9 (the sampling time) is the wide one.
        /// </summary>
        private static readonly string[] AuDetailTitles = new string[]
        {
            "数据序号", "循环号", "工步号", "工步状态", "电流", "电压", "容量", "能量", "工步时间", "采样时间",
            "总时间", "温度(℃)", "压力", "线电压"
        };

        /// <summary>
        /// Values written for each step of each cycle on the step sheet (seven columns a step).
        /// </summary>
        private static readonly string[] AuStepTitles = new string[]
        {
            "工步状态", "电流", "电压", "容量", "能量", "工步时间", "温度(℃)"
        };

        /// <summary>
        /// 托盘信息: a title row across A to N, the tray and step information (name in column B, value in the wide
        /// column C), then one row per exported channel.
        /// </summary>
        private void SheetData_OnWriteSheet(object sender, CT_SheetData.EventWriteSheet e)
        {
            try
            {
                using (new FuncTime("SheetData_OnWriteSheet", 10.0, true))
                {
                    // The title row is row 0, the 18 information pairs take rows 1 to 18, row 19
                    // stays empty, the channel header is row 20 and channels start at row 21.
                    int rowIndex = 0;
                    AddRowHead(e.stream, rowIndex);
                    AddAuTextCell(e.stream, rowIndex, 0, "托盘信息", _headStyle);
                    AddRowTail(e.stream);
                    rowIndex++;

                    // Each entry is a name and its value. Only nStepCount and cycle are converted
                    // with ToString; the others are written as stored, and a null value becomes an
                    // empty cell because AddAuTextCell replaces null with "".
                    string[,] info = new string[,]
                    {
                        { "托盘条码", Information.TrayCode },
                        { "批次", Information.batch },
                        { "开始时间", Information.Starttime },
                        { "结束时间", Information.Endtime },
                        { "设备类型", Information.DevType },
                        { "化成名称", Information.AuFormationname },
                        { "工步名称", Information.stepname },
                        { "工步数", Information.nStepCount.ToString() },
                        { "循环数", Information.cycle.ToString() },
                        { "电压上限(V)", Information.AuprtVoltH },
                        { "电压下限(V)", Information.AuprtVoltL },
                        { "电流上限", Information.AuprtCurrH },
                        { "电流下限", Information.AuprtCurrL },
                        { "容量上限", Information.AuprtCapH },
                        { "容量下限", Information.AuprtCapL },
                        { "容量倍率", Information.AuatlCap },
                        { "容量倍率上限", Information.AuatlCapH },
                        { "容量倍率下限", Information.AuatlCapL },
                    };
                    // GetLength(0) is the number of pairs, 18 here, so adding a pair to the table
                    // moves the empty row and the channel block down by one.
                    for (int i = 0; i < info.GetLength(0); i++)
                    {
                        AddRowHead(e.stream, rowIndex);
                        AddAuTextCell(e.stream, rowIndex, 1, info[i, 0], _headStyleno);
                        AddAuTextCell(e.stream, rowIndex, 2, info[i, 1], _default);
                        AddRowTail(e.stream);
                        rowIndex++;
                    }

                    // One empty row, then the channels.
                    rowIndex++;
                    // These nine headers match, in order, the nine cells each channel row writes
                    // below.
                    string[] head = new string[] { "序号", "通道", "电芯条码", "设备号", "单元号", "通道号", "数据条数", "工作状态", "保护信息" };
                    AddRowHead(e.stream, rowIndex);
                    for (int col = 0; col < head.Length; col++)
                    {
                        AddAuTextCell(e.stream, rowIndex, col, head[col], _headStyle);
                    }
                    AddRowTail(e.stream);
                    rowIndex++;

                    // The list is read once, and its index i drives the 1-based serial number and
                    // the barcode lookup, so both follow export order.
                    List<Informationone> all = NDCDATA.ALLndcdata;
                    for (int i = 0; i < all.Count; i++)
                    {
                        Informationone chl = all[i];
                        AddRowHead(e.stream, rowIndex);
                        AddAuNumberCell(e.stream, rowIndex, 0, i + 1);
                        AddAuTextCell(e.stream, rowIndex, 1, AuChannelName(chl), _rightside);
                        AddAuTextCell(e.stream, rowIndex, 2, AuChannelBarcode(i), _rightside);
                        AddAuTextCell(e.stream, rowIndex, 3, chl.DevID, _rightside);
                        AddAuTextCell(e.stream, rowIndex, 4, chl.UnitID, _rightside);
                        AddAuTextCell(e.stream, rowIndex, 5, chl.ChlID, _rightside);
                        // The record-count column shows chl.counter rather than the length of the
                        // channel's record list.
                        AddAuNumberCell(e.stream, rowIndex, 6, chl.counter);
                        // The work-state column holds the ToString text of the value that
                        // WorkType.ToType returns for AuWorkTypee.
                        AddAuTextCell(e.stream, rowIndex, 7, WorkType.ToType(chl.AuWorkTypee).ToString(), _rightside);
                        AddAuTextCell(e.stream, rowIndex, 8, chl.Prtinfo, _rightside);
                        AddRowTail(e.stream);
                        rowIndex++;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so rows already streamed before the failure
                // are not rolled back here.
                LogFile.LogErr(string.Format("SheetData_OnWriteSheet函数异常。异常代码:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 温度数据: the records' temperatures, one column per channel.
        /// </summary>
        private void SheetData_OnWriteSheet1(object sender, CT_SheetData.EventWriteSheet e)
        {
            try
            {
                using (new FuncTime("SheetData_OnWriteSheet1", 10.0, true))
                {
                    // Only the selector differs between the temperature and pressure sheets;
                    // WriteAuRecordColumns does all of the layout.
                    WriteAuRecordColumns(e.stream, "温度(℃)", x => x.Temperature);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SheetData_OnWriteSheet1函数异常。异常代码:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 压力数据 (ATLBTSDrv only): the records' pressures, one column per channel.
        /// </summary>
        private void SheetData_OnWriteSheet2(object sender, CT_SheetData.EventWriteSheet e)
        {
            try
            {
                using (new FuncTime("SheetData_OnWriteSheet2", 10.0, true))
                {
                    // Same layout as the temperature sheet, with each record's pressure taken as
                    // the value.
                    WriteAuRecordColumns(e.stream, "压力", x => x.pressure);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SheetData_OnWriteSheet2函数异常。异常代码:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 工步数据: one row per channel; after the channel column, seven columns for each step of each cycle
        /// (cycle * nStepCount blocks) holding the step's last record. Row 0 names the blocks, row 1 the values.
        /// </summary>
        private void SheetData_OnWriteSheet3(object sender, CT_SheetData.EventWriteSheet e)
        {
            try
            {
                using (new FuncTime("SheetData_OnWriteSheet3", 10.0, true))
                {
                    int stepCount = Information.nStepCount;
                    // cycle is cast to int before it is multiplied. For example, 2 cycles of 3
                    // steps give 6 blocks, which fill columns 1 to 42 at seven columns a block.
                    int blockCount = (int)Information.cycle * stepCount;

                    AddRowHead(e.stream, 0);
                    AddAuTextCell(e.stream, 0, 0, "通道", _headStyle);
                    for (int block = 0; block < blockCount; block++)
                    {
                        // Block numbers split into a cycle and a step with 1-based display; e.g.
                        // block 4 with 3 steps gives 4/3+1 = 2 and 4%3+1 = 2, so "循环2-工步2" at
                        // column 4*7+1 = 29.
                        string name = string.Format("循环{0}-工步{1}", block / stepCount + 1, block % stepCount + 1);
                        AddAuTextCell(e.stream, 0, block * AuStepTitles.Length + 1, name, _headStyle);
                    }
                    AddRowTail(e.stream);

                    // Row 1 repeats the seven value names under every block, using the same column
                    // formula as the block names so that they line up.
                    AddRowHead(e.stream, 1);
                    for (int block = 0; block < blockCount; block++)
                    {
                        for (int k = 0; k < AuStepTitles.Length; k++)
                        {
                            AddAuTextCell(e.stream, 1, block * AuStepTitles.Length + k + 1, AuStepTitles[k], _headStyleno);
                        }
                    }
                    AddRowTail(e.stream);

                    List<Informationone> all = NDCDATA.ALLndcdata;
                    for (int i = 0; i < all.Count; i++)
                    {
                        // Channel rows start at 2, after the two header rows.
                        int rowIndex = i + 2;
                        // The last record of each step: cycles count from the channel's first cycle, steps from 1.
                        oneInformation[] last = new oneInformation[blockCount];
                        List<oneInformation> records = all[i].Onechndcdata;
                        // The channel's first record defines cycle 0. A channel with no records
                        // gets 0 and ends up with only its name cell.
                        int firstCycle = records.Count > 0 ? records[0].cycleID : 0;
                        foreach (oneInformation rec in records)
                        {
                            // E.g. firstCycle 3, stepCount 3 and a record of cycle 4, step 2 give
                            // (4-3)*3+2-1 = 4, which is block 4.
                            int block = (rec.cycleID - firstCycle) * stepCount + rec.stepID - 1;
                            // The step range is checked separately because a stepID of 0 or above
                            // stepCount would otherwise fall into a neighbouring cycle's block.
                            // Later records overwrite earlier ones, so the last record in list
                            // order wins.
                            if (rec.stepID >= 1 && rec.stepID <= stepCount && block >= 0 && block < blockCount)
                            {
                                last[block] = rec;
                            }
                        }

                        AddRowHead(e.stream, rowIndex);
                        AddAuTextCell(e.stream, rowIndex, 0, AuChannelName(all[i]), _rightside);
                        for (int block = 0; block < blockCount; block++)
                        {
                            oneInformation rec = last[block];
                            // A block with no record for this channel is left without cells.
                            if (rec == null)
                            {
                                continue;
                            }
                            // The same formula as the header rows, so the seven values sit under
                            // their names.
                            int col = block * AuStepTitles.Length + 1;
                            AddAuTextCell(e.stream, rowIndex, col, rec.Stepstatu, _rightside);
                            AddAuNumberCell(e.stream, rowIndex, col + 1, rec.Current);
                            AddAuNumberCell(e.stream, rowIndex, col + 2, rec.Voltage);
                            AddAuNumberCell(e.stream, rowIndex, col + 3, rec.capacity);
                            AddAuNumberCell(e.stream, rowIndex, col + 4, rec.energy);
                            AddAuTextCell(e.stream, rowIndex, col + 5, rec.steptime, _rightside);
                            AddAuNumberCell(e.stream, rowIndex, col + 6, rec.Temperature);
                        }
                        AddRowTail(e.stream);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SheetData_OnWriteSheet3函数异常。异常代码:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 详细数据: a block of 15 columns per channel (channel i from column i * 15): row 0 the channel over its
        /// merged block, row 1 the column names, then the channel's records.
        /// </summary>
        private void SheetData_OnWriteSheet4(object sender, CT_SheetData.EventWriteSheet e)
        {
            try
            {
                using (new FuncTime("SheetData_OnWriteSheet4", 10.0, true))
                {
                    // Fourteen titles plus one unused column give 15; e.g. channel 2's block
                    // starts at column 30.
                    const int blockWidth = 15;
                    List<Informationone> all = NDCDATA.ALLndcdata;

                    AddRowHead(e.stream, 0);
                    for (int i = 0; i < all.Count; i++)
                    {
                        string title = AuChannelName(all[i]);
                        string barcode = AuChannelBarcode(i);
                        // The barcode is appended after a space only when AuChannelBarcode finds
                        // one; otherwise the title is the channel name alone.
                        if (!string.IsNullOrEmpty(barcode))
                        {
                            title = title + " " + barcode;
                        }
                        // Only the first cell of each block is written in row 0.
                        AddAuTextCell(e.stream, 0, i * blockWidth, title, _headStyle);
                    }
                    AddRowTail(e.stream);

                    AddRowHead(e.stream, 1);
                    for (int i = 0; i < all.Count; i++)
                    {
                        for (int k = 0; k < AuDetailTitles.Length; k++)
                        {
                            AddAuTextCell(e.stream, 1, i * blockWidth + k, AuDetailTitles[k], _headStyleno);
                        }
                    }
                    AddRowTail(e.stream);

                    // The data rows run to the longest channel's record count, so a shorter
                    // channel leaves its block empty below its last record.
                    int maxCount = 0;
                    foreach (Informationone chl in all)
                    {
                        maxCount = Math.Max(maxCount, chl.Onechndcdata.Count);
                    }
                    for (int r = 0; r < maxCount; r++)
                    {
                        int rowIndex = r + 2;
                        AddRowHead(e.stream, rowIndex);
                        for (int i = 0; i < all.Count; i++)
                        {
                            // Past the end of this channel's records nothing is written for it,
                            // while other channels still fill this row.
                            if (r >= all[i].Onechndcdata.Count)
                            {
                                continue;
                            }
                            oneInformation rec = all[i].Onechndcdata[r];
                            int col = i * blockWidth;
                            // The fourteen cells follow AuDetailTitles in order; the times are
                            // written as text, and all other values as numbers.
                            AddAuNumberCell(e.stream, rowIndex, col, rec.recordingID);
                            AddAuNumberCell(e.stream, rowIndex, col + 1, rec.cycleID);
                            AddAuNumberCell(e.stream, rowIndex, col + 2, rec.stepID);
                            AddAuTextCell(e.stream, rowIndex, col + 3, rec.Stepstatu, _rightside);
                            AddAuNumberCell(e.stream, rowIndex, col + 4, rec.Current);
                            AddAuNumberCell(e.stream, rowIndex, col + 5, rec.Voltage);
                            AddAuNumberCell(e.stream, rowIndex, col + 6, rec.capacity);
                            AddAuNumberCell(e.stream, rowIndex, col + 7, rec.energy);
                            AddAuTextCell(e.stream, rowIndex, col + 8, rec.steptime, _rightside);
                            AddAuTextCell(e.stream, rowIndex, col + 9, rec.samplingtime, _rightside);
                            AddAuTextCell(e.stream, rowIndex, col + 10, rec.Processtime, _rightside);
                            AddAuNumberCell(e.stream, rowIndex, col + 11, rec.Temperature);
                            AddAuNumberCell(e.stream, rowIndex, col + 12, rec.pressure);
                            AddAuNumberCell(e.stream, rowIndex, col + 13, rec.LineVoltage);
                        }
                        AddRowTail(e.stream);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SheetData_OnWriteSheet4函数异常。异常代码:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Row 0: the record number (from the channel with the most records, NDCDATA.MaxChID), its sampling time
        /// and one column per channel; then one row per record with the value each channel's record gives.
        /// </summary>
        private void WriteAuRecordColumns(StreamWriter sw, string valueName, Func<oneInformation, double> value)
        {
            List<Informationone> all = NDCDATA.ALLndcdata;
            // Column 0 holds the record number, column 1 the sampling time and channel i's value
            // goes in column i+2.
            AddRowHead(sw, 0);
            AddAuTextCell(sw, 0, 0, "数据序号", _headStyle);
            AddAuTextCell(sw, 0, 1, "采样时间", _headStyle);
            for (int i = 0; i < all.Count; i++)
            {
                AddAuTextCell(sw, 0, i + 2, AuChannelName(all[i]) + " " + valueName, _headStyle);
            }
            AddRowTail(sw);

            // MaxChID counts the started channels, ALLndcdata only those with records: fall back to the longest.
            Informationone longest = null;
            // MaxChID is used only when it is a valid index into the exported list.
            if (NDCDATA.MaxChID >= 0 && NDCDATA.MaxChID < all.Count)
            {
                longest = all[NDCDATA.MaxChID];
            }
            // Only a strictly longer channel replaces the choice, so MaxChID's channel is kept on
            // ties; e.g. counts 5, 8, 8 with MaxChID 2 keep channel 2, and with MaxChID out of
            // range the first 8 (channel 1) is taken.
            foreach (Informationone chl in all)
            {
                if (longest == null || chl.Onechndcdata.Count > longest.Onechndcdata.Count)
                {
                    longest = chl;
                }
            }
            // An empty channel list leaves the sheet with only its header row.
            int count = longest == null ? 0 : longest.Onechndcdata.Count;
            for (int r = 0; r < count; r++)
            {
                int rowIndex = r + 1;
                AddRowHead(sw, rowIndex);
                // The record number and sampling time come from the longest channel's r-th record,
                // so the other channels' values in this row are matched by position in their
                // lists, not by time.
                AddAuNumberCell(sw, rowIndex, 0, longest.Onechndcdata[r].recordingID);
                AddAuTextCell(sw, rowIndex, 1, longest.Onechndcdata[r].samplingtime, _rightside);
                for (int i = 0; i < all.Count; i++)
                {
                    // A shorter channel leaves its cell empty once it runs out of records.
                    if (r < all[i].Onechndcdata.Count)
                    {
                        AddAuNumberCell(sw, rowIndex, i + 2, value(all[i].Onechndcdata[r]));
                    }
                }
                AddRowTail(sw);
            }
        }

        /// <summary>
        /// A channel as the sheets name it: device-unit-channel.
        /// </summary>
        private static string AuChannelName(Informationone chl)
        {
            // E.g. DevID 1, UnitID 2 and ChlID 3 give "1-2-3".
            return string.Format("{0}-{1}-{2}", chl.DevID, chl.UnitID, chl.ChlID);
        }

        /// <summary>
        /// The barcode of the i-th exported channel: its own, else the i-th of Information.AllBattercode when every
        /// exported channel has one there.
        /// </summary>
        private string AuChannelBarcode(int i)
        {
            // i must be a valid index into NDCDATA.ALLndcdata.
            Informationone chl = NDCDATA.ALLndcdata[i];
            if (!string.IsNullOrEmpty(chl.Barcode))
            {
                return chl.Barcode;
            }
            List<string> codes = Information.AllBattercode;
            // The shared list is used only when its length equals the channel count, so position i
            // matches channel i; any other length gives an empty barcode.
            if (codes != null && codes.Count == NDCDATA.ALLndcdata.Count)
            {
                return codes[i];
            }
            return string.Empty;
        }

        private void AddAuTextCell(StreamWriter sw, int rowIndex, int colIndex, string text, uint style)
        {
            // Null text is written as an empty cell; GetCellValue supplies the value and cell
            // type, and the caller chooses the style.
            CT_Cell cell = GetCellValue(text ?? string.Empty);
            AddCell(sw, rowIndex, colIndex, cell.v, cell.t, style);
        }

        private void AddAuNumberCell(StreamWriter sw, int rowIndex, int colIndex, double value)
        {
            CT_Cell cell = GetCellValue(value);
            // Numbers always take the _rightside style.
            AddCell(sw, rowIndex, colIndex, cell.v, cell.t, _rightside);
        }
    }
}
