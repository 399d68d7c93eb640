/*
 * Builds a one-sheet Excel "cycle pause report" listing the online channels whose work type is
 * cycle or cycle_do, using the BtsExcel helper to create the workbook, create the styles and save
 * the file. Run creates the workbook, then CreateSheet sets column widths and merged ranges,
 * attaches SheetData_OnWriteSheet to the sheet data's write event and creates the style ids, and
 * then SaveExcel writes the file. Rows are not built through the NPOI row model. Instead, the
 * handler streams raw row and cell entries in order through WriteHead, WriteData and WriteTail,
 * passing one row index between them by reference. The style fields are the state these methods
 * share, so CreateSheet must finish before the save runs the handler.
 */
using BTSDALib.Export;
using System;
using System.Windows.Forms;
using Common;
using System.Linq;
using System.Collections.Generic;
using System.IO;

namespace BTS.CurrentView
{
    /// <summary>
    /// 导出循环暂停报告
    /// </summary>
    public class CyclePauseReport
    {
        #region Field
        /// <summary>
        /// Channels as passed in; they are filtered and sorted into a new list only at write time,
        /// so this list itself is not changed.
        /// </summary>
        private List<Channel> _listChl;
        private string _path;
        private string _productVersion;
        private SysConfigParam _sysConfig;
        /// <summary>
        /// Style ids returned by the BtsExcel Add*Style calls in CreateSheet and passed to AddCell
        /// by the writers; they stay zero until CreateSheet has run.
        /// </summary>
        private uint _styleTitle;
        private uint _styleTime;
        private uint _styleTimeDate;
        private uint _styleTimeValue;
        private uint _styleContinueName;
        private uint _styleUnderLine;
        private uint _styleTitleLeft;
        private uint _styleTitleRight;
        private uint _styleTitleTop;
        private uint _styleTitleBottom;
        private uint _styleTitleTopBottom;
        private uint _styleValue;
        private uint _styleValueNumber;
        private uint _styleValueDateTime;
        /// <summary>
        /// One helper instance serves the whole export: the workbook, sheet, styles, cell values
        /// and the streamed row markup all go through it.
        /// </summary>
        private BtsExcel _btsExcel = new BtsExcel();
        #endregion
        #region Function Method
        /// <summary>
        /// 导出循环暂停报告Excel
        /// </summary>
        /// <param name="listChl">通道列表</param>
        /// <param name="strPath">导出Excel路径</param>
        /// <param name="strProductVer">程序版本</param>
        /// <param name="sysConfig">系统配置</param>
        public CyclePauseReport(List<Channel> listChl, string strPath, string strProductVer, SysConfigParam sysConfig)
        {
            // The arguments are stored as given with no checks; a null channel list fails only
            // inside the write handler, where Where throws and the error reaches Run's catch.
            _listChl = listChl;
            _path = strPath;
            _productVersion = strProductVer;
            _sysConfig = sysConfig;
        }

        /// <summary>
        /// 运行
        /// </summary>
        public void Run()
        {
            try
            {
                // CreateSheet attaches the row writer and creates every style id it uses, and
                // SaveExcel, called after it, is what causes the rows to be written, so these
                // calls must stay in this order.
                var wbook = _btsExcel.CreateWorkBook(_productVersion, "Cycle Pause Report", NPOI.SS.UserModel.HorizontalAlignment.Right);
                CreateSheet(wbook);
                _btsExcel.SaveExcel(wbook, _path);
            }
            catch (Exception ex)
            {
                // Any failure in creating, building or saving, including one rethrown by the write
                // handler, is logged and shown to the user here and not rethrown, so the caller
                // cannot tell whether the file was written.
                LogFile.LogErr(ex.ToString());
                MessageBox.Show($"{Common.Resource.Resource.exportFailed}:{ex.Message}");
            }
        }

        /// <summary>
        /// 创建Sheet
        /// </summary>
        /// <param name="workbook"></param>
        /// <returns></returns>
        private NPOI.XSSF.UserModel.XSSFSheet CreateSheet(NPOI.XSSF.UserModel.XSSFWorkbook workbook)
        {
            // The sheet returned is only configured here; its rows come from the write handler
            // during the save.
            NPOI.XSSF.UserModel.XSSFSheet cellSheet = _btsExcel.CreateSheet(workbook, "sheet1", 0, true);
            // With gridlines off, the only visible lines come from the cell styles, which is why
            // the writers put a styled cell even in empty header and data columns.
            cellSheet.DisplayGridlines = false;//取消网格
            // Eighteen widths, one per report column 0 to 17, set by index; adding a column needs
            // a width here and matching merges below.
            double[] width = new double[] { 4.82d, 10.26d, 7.82d, 17.26d, 4.82d, 8.15d, 8.15d, 8.15d, 8.15d, 4.15d, 4.15d, 4.15d, 4.15d, 4.15d, 4.15d, 4.15d, 10.82d, 13.71d };
            for (int j = 0; j < width.Count(); j++)
            {
                _btsExcel.SetColWidth(cellSheet, j, width[j]);
            }
            //S00
            _btsExcel.MergeCells(cellSheet, 1, 1, 1, 18);
            //S01
            _btsExcel.MergeCells(cellSheet, 4, 4, 11, 12);
            // Read one higher than the 0-based indexes the writers use, these ranges fit the
            // written cells: row 4 here is row index 3, where columns 10–11 and 14–15 hold the
            // underline blanks after the two name labels, and the first merge spans the 18 columns
            // of the title at row index 0.
            _btsExcel.MergeCells(cellSheet, 4, 4, 15, 16);
            //S02
            _btsExcel.MergeCells(cellSheet, 6, 7, 1, 1);
            // Rows 6–7 are the two header rows written at indexes 5 and 6; these columns merge
            // vertically so one label covers both rows.
            _btsExcel.MergeCells(cellSheet, 6, 7, 2, 2);
            _btsExcel.MergeCells(cellSheet, 6, 7, 3, 3);
            _btsExcel.MergeCells(cellSheet, 6, 7, 4, 4);
            _btsExcel.MergeCells(cellSheet, 6, 7, 5, 5);
            // Columns 6–9 on the upper header row put the four hand-recorded measurement columns,
            // 5–8 in the writers' indexes, under one group label.
            _btsExcel.MergeCells(cellSheet, 6, 6, 6, 9);
            // Columns 10–16 group the seven test item columns, 9–15 in the writers' indexes, from
            // R-R through 倍率.
            _btsExcel.MergeCells(cellSheet, 6, 6, 10, 16);
            _btsExcel.MergeCells(cellSheet, 6, 7, 17, 17);
            _btsExcel.MergeCells(cellSheet, 6, 7, 18, 18);
            //表格定义完成
            cellSheet.GetCTWorksheet().sheetData.OnWriteSheet += SheetData_OnWriteSheet;
            //样式
            var font = workbook.CreateFont();
            // The styles are created after the handler is attached but before Run calls SaveExcel,
            // which is early enough because the handler only reads them during the save. The font
            // variable is reused: the 16-point bold font goes to the title, the 11-point font to
            // the underline and value styles, and the 10-point bold font to the five header
            // styles.
            font.FontHeightInPoints = 16;
            font.FontName = "宋体";
            font.IsBold = true;
            _styleTitle = _btsExcel.AddColorStyle(System.Drawing.Color.Empty, false, workbook, NPOI.SS.UserModel.HorizontalAlignment.Center, font, false);

            font = workbook.CreateFont();
            font.FontHeightInPoints = 11;
            font.FontName = "宋体";
            _styleTime = _btsExcel.AddColorStyle(System.Drawing.Color.Empty, false, workbook, NPOI.SS.UserModel.HorizontalAlignment.Right, null, false);
            _styleTimeDate = _btsExcel.AddTimeStyle("yyyy-mm-dd", System.Drawing.Color.Empty, workbook, NPOI.SS.UserModel.HorizontalAlignment.Center);
            _styleTimeValue = _btsExcel.AddTimeStyle("[hh]:mm:ss", System.Drawing.Color.Empty, workbook, NPOI.SS.UserModel.HorizontalAlignment.Center);
            _styleContinueName = _btsExcel.AddColorStyle(System.Drawing.Color.Empty, false, workbook, NPOI.SS.UserModel.HorizontalAlignment.Center);
            _styleUnderLine = _btsExcel.AddUnderLineStyle(workbook, NPOI.SS.UserModel.HorizontalAlignment.Center, font);
            _styleValue = _btsExcel.AddColorStyle(System.Drawing.Color.White, false, workbook, NPOI.SS.UserModel.HorizontalAlignment.Center, font, true);
            _styleValueDateTime = _btsExcel.AddTimeStyle("yyyy/mm/dd hh:mm", System.Drawing.Color.White, workbook, NPOI.SS.UserModel.HorizontalAlignment.Center, font, true);
            _styleValueNumber = _btsExcel.AddNumberFormatStyle(0, System.Drawing.Color.White, workbook, NPOI.SS.UserModel.HorizontalAlignment.Center, font, true);
            font = workbook.CreateFont();
            font.FontHeightInPoints = 10;
            font.FontName = "宋体";
            font.IsBold = true;
            // Header styles are chosen by cell position: Left for column 0, Right for column 17,
            // TopBottom for the vertically merged columns, Top for the group labels on the upper
            // header row and Bottom for the item names on the lower one.
            _styleTitleLeft = _btsExcel.AddStyle(true, workbook, NPOI.SS.UserModel.HorizontalAlignment.Center, font, true, true, false, true);
            _styleTitleRight = _btsExcel.AddStyle(true, workbook, NPOI.SS.UserModel.HorizontalAlignment.Center, font, true, false, true, true);
            _styleTitleTop = _btsExcel.AddStyle(true, workbook, NPOI.SS.UserModel.HorizontalAlignment.Center, font, false, false, false, true);
            _styleTitleBottom = _btsExcel.AddStyle(true, workbook, NPOI.SS.UserModel.HorizontalAlignment.Center, font, true, false, false, false);
            _styleTitleTopBottom = _btsExcel.AddStyle(true, workbook, NPOI.SS.UserModel.HorizontalAlignment.Center, font, true, false, false, true);
            return cellSheet;
        }

        /// <summary>
        /// 按行写数据
        /// </summary>
        private void SheetData_OnWriteSheet(object sender, NPOI.OpenXmlFormats.Spreadsheet.CT_SheetData.EventWriteSheet e)
        {
            // This runs inside the save in Run. A failure here is logged and passed on, so Run's
            // catch and its message box report it.
            try
            {
                // Rows go to this writer in sheet order, so the three writers run top to bottom
                // and share nRowIndex.
                var sw = e.stream;
                int nRowIndex = 0;
                WriteHead(sw, ref nRowIndex);
                // Only online channels whose work type is cycle or cycle_do are listed, ordered by
                // device, then displayed unit id, then channel. When none match, only the head and
                // tail rows are written.
                var chlSorted = _listChl.Where(table => table.IsOnline && (table.WorkTypee == WorkType.type.cycle || table.WorkTypee == WorkType.type.cycle_do)).OrderBy(table => table.DevID).ThenBy(table => table.UnitIDDisplay).ThenBy(table => table.ChlID).
                        ToList();
                // nRowIndex is 7 here after the header rows, so the first channel goes on row
                // index 7.
                WriteData(sw, ref nRowIndex, chlSorted);
                WriteTail(sw, ref nRowIndex);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// 写头部
        /// </summary>
        private void WriteHead(StreamWriter sw, ref int nRowIndex)
        {
            // Title row at index 0; its single cell in column 0 fills the range merged across all
            // 18 columns. The extra 29 is passed only for this row.
            _btsExcel.AddRowHead(sw, nRowIndex, 29);
            var cell = _btsExcel.GetCellValue("循环通道暂停登记表");
            _btsExcel.AddCell(sw, nRowIndex, 0, cell.v, cell.t, _styleTitle);
            _btsExcel.AddRowTail(sw);

            // Row index 1 holds the export date, written as text in column 3 with the date style.
            nRowIndex++;
            _btsExcel.AddRowHead(sw, nRowIndex);
            cell = _btsExcel.GetCellValue("导出日期：");
            _btsExcel.AddCell(sw, nRowIndex, 1, cell.v, cell.t, _styleTime);
            cell = _btsExcel.GetCellValue(DateTime.Now.ToString("yyyy-MM-dd"));
            _btsExcel.AddCell(sw, nRowIndex, 3, cell.v, cell.t, _styleTimeDate);
            _btsExcel.AddRowTail(sw);

            // Row index 2 is skipped and never written, leaving an empty row between the date line
            // and the time line.
            nRowIndex++;
            nRowIndex++;
            _btsExcel.AddRowHead(sw, nRowIndex);
            cell = _btsExcel.GetCellValue("导出时间：");
            _btsExcel.AddCell(sw, nRowIndex, 1, cell.v, cell.t, _styleTime);
            cell = _btsExcel.GetCellValue(DateTime.Now.ToString("HH:mm:ss"));
            _btsExcel.AddCell(sw, nRowIndex, 3, cell.v, cell.t, _styleTimeValue);
            cell = _btsExcel.GetCellValue("下柜人：");
            // Columns 9 and 13 hold the two name labels; the empty underline cells after each,
            // 10–11 and 14–15, are the merged blanks where the names are written by hand.
            _btsExcel.AddCell(sw, nRowIndex, 9, cell.v, cell.t, _styleContinueName);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 10, cell.v, cell.t, _styleUnderLine);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 11, cell.v, cell.t, _styleUnderLine);
            cell = _btsExcel.GetCellValue("接续人：");
            _btsExcel.AddCell(sw, nRowIndex, 13, cell.v, cell.t, _styleContinueName);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 14, cell.v, cell.t, _styleUnderLine);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 15, cell.v, cell.t, _styleUnderLine);
            _btsExcel.AddRowTail(sw);

            nRowIndex++;
            // Row index 4 is a spacer row with no cells.
            _btsExcel.AddRowHead(sw, nRowIndex, 6);
            _btsExcel.AddRowTail(sw);

            nRowIndex++;
            _btsExcel.AddRowHead(sw, nRowIndex);
            cell = _btsExcel.GetCellValue("序号");
            // Upper header row, index 5. Each label sits in the first cell of its merged range,
            // and the empty cells after it still get the same style so the merged area keeps its
            // borders.
            _btsExcel.AddCell(sw, nRowIndex, 0, cell.v, cell.t, _styleTitleLeft);
            cell = _btsExcel.GetCellValue("通道号");
            _btsExcel.AddCell(sw, nRowIndex, 1, cell.v, cell.t, _styleTitleTopBottom);
            cell = _btsExcel.GetCellValue("电芯\n唯一码");
            _btsExcel.AddCell(sw, nRowIndex, 2, cell.v, cell.t, _styleTitleTopBottom);
            cell = _btsExcel.GetCellValue("暂停时间/完成时间");
            _btsExcel.AddCell(sw, nRowIndex, 3, cell.v, cell.t, _styleTitleTopBottom);
            cell = _btsExcel.GetCellValue("最新周期");
            _btsExcel.AddCell(sw, nRowIndex, 4, cell.v, cell.t, _styleTitleTopBottom);
            cell = _btsExcel.GetCellValue("数据记录栏(手工记录)");
            _btsExcel.AddCell(sw, nRowIndex, 5, cell.v, cell.t, _styleTitleTop);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 6, cell.v, cell.t, _styleTitleTop);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 7, cell.v, cell.t, _styleTitleTop);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 8, cell.v, cell.t, _styleTitleTop);
            cell = _btsExcel.GetCellValue("识别过程测试项目（开发自动标记）");
            _btsExcel.AddCell(sw, nRowIndex, 9, cell.v, cell.t, _styleTitleTop);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 10, cell.v, cell.t, _styleTitleTop);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 11, cell.v, cell.t, _styleTitleTop);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 12, cell.v, cell.t, _styleTitleTop);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 13, cell.v, cell.t, _styleTitleTop);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 14, cell.v, cell.t, _styleTitleTop);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 15, cell.v, cell.t, _styleTitleTop);
            cell = _btsExcel.GetCellValue("完成\n打“√”");
            _btsExcel.AddCell(sw, nRowIndex, 16, cell.v, cell.t, _styleTitleTopBottom);
            cell = _btsExcel.GetCellValue("备注\n（手动填写）");
            _btsExcel.AddCell(sw, nRowIndex, 17, cell.v, cell.t, _styleTitleRight);
            _btsExcel.AddRowTail(sw);

            nRowIndex++;
            // Lower header row, index 6: the vertically merged columns get empty cells with their
            // styles again, and columns 5–15 carry the item names under the two group labels.
            _btsExcel.AddRowHead(sw, nRowIndex);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 0, cell.v, cell.t, _styleTitleLeft);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 1, cell.v, cell.t, _styleTitleTopBottom);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 2, cell.v, cell.t, _styleTitleTopBottom);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 3, cell.v, cell.t, _styleTitleTopBottom);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 4, cell.v, cell.t, _styleTitleTopBottom);
            cell = _btsExcel.GetCellValue("电压");
            _btsExcel.AddCell(sw, nRowIndex, 5, cell.v, cell.t, _styleTitleBottom);
            cell = _btsExcel.GetCellValue("内阻");
            _btsExcel.AddCell(sw, nRowIndex, 6, cell.v, cell.t, _styleTitleBottom);
            cell = _btsExcel.GetCellValue("热测厚");
            _btsExcel.AddCell(sw, nRowIndex, 7, cell.v, cell.t, _styleTitleBottom);
            cell = _btsExcel.GetCellValue("冷测厚");
            _btsExcel.AddCell(sw, nRowIndex, 8, cell.v, cell.t, _styleTitleBottom);
            cell = _btsExcel.GetCellValue("R-R");
            _btsExcel.AddCell(sw, nRowIndex, 9, cell.v, cell.t, _styleTitleBottom);
            cell = _btsExcel.GetCellValue("L-R");
            _btsExcel.AddCell(sw, nRowIndex, 10, cell.v, cell.t, _styleTitleBottom);
            cell = _btsExcel.GetCellValue("EIS");
            _btsExcel.AddCell(sw, nRowIndex, 11, cell.v, cell.t, _styleTitleBottom);
            cell = _btsExcel.GetCellValue("低放");
            _btsExcel.AddCell(sw, nRowIndex, 12, cell.v, cell.t, _styleTitleBottom);
            cell = _btsExcel.GetCellValue("常容");
            _btsExcel.AddCell(sw, nRowIndex, 13, cell.v, cell.t, _styleTitleBottom);
            cell = _btsExcel.GetCellValue("ESR");
            _btsExcel.AddCell(sw, nRowIndex, 14, cell.v, cell.t, _styleTitleBottom);
            cell = _btsExcel.GetCellValue("倍率");
            _btsExcel.AddCell(sw, nRowIndex, 15, cell.v, cell.t, _styleTitleBottom);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 16, cell.v, cell.t, _styleTitleTopBottom);
            cell = _btsExcel.GetCellValue("");
            _btsExcel.AddCell(sw, nRowIndex, 17, cell.v, cell.t, _styleTitleRight);
            _btsExcel.AddRowTail(sw);
            // Leaves nRowIndex at 7, the first data row.
            nRowIndex++;
        }

        /// <summary>
        /// 写数据
        /// </summary>
        private void WriteData(StreamWriter sw, ref int nRowIndex, List<Channel> listChl)
        {
            // Serial numbers start at 1 and count only the channels in the filtered list, so they
            // run 1, 2, 3 in sorted order.
            int serial = 1;
            foreach (var chl in listChl)
            {
                int nColIndex = 0;
                _btsExcel.AddRowHead(sw, nRowIndex);

                var cell = _btsExcel.GetCellValue(serial++);   //序号
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, _styleValueNumber);

                string channelString;
                // The key is the server IP, device type and device id joined by underscores; when
                // the config has a remark for it, the remark replaces the device id in the label.
                // For example, device 3, unit 2 and channel 5 give "3-2-5", or "R-2-5" if the
                // remark for that key is "R". The label uses UnitID, while sorting used
                // UnitIDDisplay.
                var keyString = string.Format("{0}_{1}_{2}", chl.SvrIP, chl.DevType, chl.DevID);
                if (_sysConfig.DicDevRemark.ContainsKey(keyString))
                {
                    channelString = $"{_sysConfig.DicDevRemark[keyString]}-{chl.UnitID}-{chl.ChlID}";
                }
                else
                {
                    channelString = $"{chl.DevID}-{chl.UnitID}-{chl.ChlID}";
                }
                cell = _btsExcel.GetCellValue(channelString);   //通道号
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, _styleValue);

                // A barcode with three or more '+'-separated parts is cut to its second part, so
                // "A+B+C" gives "B". One with fewer parts is written whole, and an empty or
                // whitespace barcode is written as returned.
                string barcode = Common.MySql.GetBarcode(chl);   //电芯码
                if (!string.IsNullOrWhiteSpace(barcode))
                {
                    var arrBarcode = barcode.Split('+');
                    if (arrBarcode.Count() >= 3)
                    {
                        barcode = arrBarcode[1];
                    }
                }
                cell = _btsExcel.GetCellValue(barcode);
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, _styleValue);

                // The pause time is ReservePauseTime seconds after the Unix epoch. The epoch is
                // first moved by the machine's local offset, then GetCurrTimeZone() hours are
                // taken off, and the result is written as text with slashes in place of the
                // format's dashes.
                var startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0));
                var dt = startTime.AddSeconds(chl.ReservePauseTime);
                dt = dt.AddHours(-ValueValidate.GetCurrTimeZone());//转换为本地时间
                var timeString = dt.ToString("yyyy-MM-dd HH:mm").Replace("-", "/");
                cell = _btsExcel.GetCellValue(timeString);   //暂停时间/完成时间
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, _styleValueDateTime);

                cell = _btsExcel.GetCellValue(chl.Cycle + 1);   //最新周期，GUI显示是Cycle+1
                _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, _styleValueNumber);

                // After the five value cells nColIndex is 5, so the loop writes 13 empty cells for
                // columns 5 to 17. Here i and nColIndex advance together, giving the hand-filled
                // columns the same value style as the rest of the row.
                for (int i = nColIndex; i < 18; i++)   //空白
                {
                    cell = _btsExcel.GetCellValue("");
                    _btsExcel.AddCell(sw, nRowIndex, nColIndex++, cell.v, cell.t, _styleValue);
                }
                _btsExcel.AddRowTail(sw);
                // Each listed channel takes exactly one row, so the tail starts right after the
                // last channel.
                nRowIndex++;
            }
        }

        /// <summary>
        /// 写尾部
        /// </summary>
        private void WriteTail(StreamWriter sw, ref int nRowIndex)
        {
            // The tail follows straight after the last data row, or after the header rows when no
            // channel matched. These cells use the style that GetCellValue returns, not one of the
            // report's style fields.
            _btsExcel.AddRowHead(sw, nRowIndex);
            var cell = _btsExcel.GetCellValue("填写说明：");
            _btsExcel.AddCell(sw, nRowIndex, 1, cell.v, cell.t, cell.s);
            cell = _btsExcel.GetCellValue("1.  测试项目有该测试项目则在对应框内打“√”，如无该项目则不填写；");
            _btsExcel.AddCell(sw, nRowIndex, 2, cell.v, cell.t, cell.s);
            _btsExcel.AddRowTail(sw);

            nRowIndex++;
            _btsExcel.AddRowHead(sw, nRowIndex);
            cell = _btsExcel.GetCellValue("2.  是否上柜栏在电芯上柜后在对应的框内打“√”，如未上柜则不填写；");
            _btsExcel.AddCell(sw, nRowIndex, 2, cell.v, cell.t, cell.s);
            _btsExcel.AddRowTail(sw);

            nRowIndex++;
            _btsExcel.AddRowHead(sw, nRowIndex);
            cell = _btsExcel.GetCellValue("3.  如电芯需要直接下柜，则在备注栏填写“下柜”；");
            _btsExcel.AddCell(sw, nRowIndex, 2, cell.v, cell.t, cell.s);
            _btsExcel.AddRowTail(sw);

            nRowIndex++;
            _btsExcel.AddRowHead(sw, nRowIndex);
            cell = _btsExcel.GetCellValue("4.  如无流水号则不填写");
            _btsExcel.AddCell(sw, nRowIndex, 2, cell.v, cell.t, cell.s);
            _btsExcel.AddRowTail(sw);

            nRowIndex++;
            _btsExcel.AddRowHead(sw, nRowIndex);
            // Last row: two label cells at columns 0 and 3.
            cell = _btsExcel.GetCellValue("保存时间：6年");
            _btsExcel.AddCell(sw, nRowIndex, 0, cell.v, cell.t, cell.s);
            cell = _btsExcel.GetCellValue("保存部门：测试中心部");
            _btsExcel.AddCell(sw, nRowIndex, 3, cell.v, cell.t, cell.s);
            _btsExcel.AddRowTail(sw);
            // Leaves nRowIndex one past the last written row; nothing reads it afterwards.
            nRowIndex++;
        }

        #endregion
    }
}
