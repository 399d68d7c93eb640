/*
 * Exports the calibration KB coefficients of a set of grid entries to an Excel workbook, a PDF or
 * a plain-text file. ExportEquipAdjustData stores the entries and the calibration start and end
 * times in fields, then hands off to one writer per format. Every format produces the same three
 * parts: a base-information block taken from the first entry, one row per distinct box with its
 * calibration history and version, and one row per entry with DA/AD K and B values and the low and
 * high segment point values. The Excel writer only creates sheets, attaches OnWriteSheet handlers
 * and saves; the handlers write the rows from the fields into the stream they are given. bmanual
 * drops the tool, multimeter and time lines from the base block in all three formats.
 */
using BTSDALib.Export;
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using Common.Log;
using Common.Resource;
using iTextSharp.text;
using iTextSharp.text.pdf;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using DorveMex.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace DorveMex.BLL.Export
{
    /// <summary>
    /// 设备当前系数
    /// </summary>
    public class ExpEquipAdjust
    {
        /// <summary>
        /// Calibration settings; only its BtsTitleName is read here, as the workbook and PDF title
        /// and as the software-version line of the base block.
        /// </summary>
        private CaliSystemConfig _configCali;
        /// <summary>
        /// Receives user-facing tips: an error tip for empty input, a failed PDF export or an entry
        /// whose KB value cannot be read, and an info tip when an export finishes.
        /// </summary>
        private ITipLog _logInfo;
        /// <summary>
        /// _btsExcel and _workbook are created by ExportCaliDate_excel and then read by the sheet
        /// writers that the OnWriteSheet handlers call, so those writers depend on the Excel export
        /// having set them first.
        /// </summary>
        private BtsExcel _btsExcel;
        private XSSFWorkbook _workbook;
        private XSSFSheet _sheet_caliDate;
        private XSSFSheet _sheet_ErrorCaliDate;
        private XSSFSheet _sheet_BoxInfo;
        /// <summary>
        /// When true, the base-information block omits the tool/multimeter line and the start/end
        /// time line, and the Excel KB table begins two rows higher.
        /// </summary>
        public bool bmanual { get; set; }

        /// <summary>
        /// Entries of the current export; ExportEquipAdjustData replaces it on each call, and the
        /// sheet handlers and device-info writers read it instead of a parameter.
        /// </summary>
        private List<CaliGridDate> _highListCaliGridDate = new List<CaliGridDate>();

        /// <summary>
        /// Calibration start and end times of the current export, printed in the base block only
        /// when bmanual is false.
        /// </summary>
        private DateTime _startEquipAdjustTime = DateTime.MinValue;
        private DateTime _endEquipAdjustTime = DateTime.MinValue;

        /// <summary>
        /// Cache for the 100-dash separator built by GetstrSegmentation.
        /// </summary>
        private string _strSegmentation = "";

        public ExpEquipAdjust(CaliSystemConfig configCali
            , ITipLog logInfo)
        {
            // Only stores the two dependencies; no export work happens until ExportEquipAdjustData
            // is called.
            _configCali = configCali;
            _logInfo = logInfo;
        }

        /// <summary>
        /// 导出报表
        /// </summary>
        /// <param name="highListCaliGridDate">所有指标数据</param>
        /// <param name="strPath">保存文件路径</param>
        /// <param name="startEquipAdjustTime">校准开始时间</param>
        /// <param name="endEquipAdjustTime">校准结束时间</param>
        /// <param name="strError">出错信息输出</param>
        /// <returns></returns>
        public bool ExportEquipAdjustData(List<CaliGridDate> highListCaliGridDate, string strPath
            , DateTime startEquipAdjustTime, DateTime endEquipAdjustTime
            , CailEnum.eExportType etype
            , out string strError)
        {
            // Copies the caller's entries into a fresh list held in the field, because the Excel
            // handlers and device-info writers read that field rather than the argument. An empty
            // list is refused before any file is written.
            strError = "";
            _startEquipAdjustTime = startEquipAdjustTime;
            _endEquipAdjustTime = endEquipAdjustTime;
            _highListCaliGridDate = new List<CaliGridDate>();
            _highListCaliGridDate.AddRange(highListCaliGridDate);
            if (_highListCaliGridDate.Count < 1)
            {
                strError = Resource.ExportFailedNoHighPointData;
                _logInfo.SendTip(Leaver.Es, strError);
                return false;
            }

            // Only the PDF branch is wrapped here: a PDF failure logs, sets strError to the
            // exception message and returns false. An unrecognised type is logged as unsupported
            // and then continues to the completion tip below.
            if (etype == CailEnum.eExportType.excel)
            {
                ExportCaliDate_excel(strPath);
            }
            else if (etype == CailEnum.eExportType.pdf)
            {
                try
                {
                    ExportCaliDate_pdf(strPath, _highListCaliGridDate);
                }
                catch (Exception ex)
                {
                    strError = ex.Message;
                    _logInfo.SendTip(Leaver.Es, strError);
                    return false;
                }
            }
            else if (etype == CailEnum.eExportType.txt)
            {
                ExportCaliDate_txt(strPath, _highListCaliGridDate);
            }
            else
            {
                _logInfo.SendTip(Leaver.Es, string.Format(Resource1.UnsupportedExportType, etype.ToString()));
            }
            // Reached by every branch that did not return early, the unsupported-type branch
            // included.
            _logInfo.SendTip(Leaver.Info, string.Format(Resource1.ExportAdjustmentDataCompleted, strPath));
            return true;
        }

        #region 导出校准数据到excel
        /// <summary>
        /// 导出校准数据到excel
        /// </summary>
        /// <param name="strPath"></param>
        private void ExportCaliDate_excel(string strPath)
        {
            // Builds three sheets in a fixed order (calibration data, error calibration data,
            // device info) and attaches a writer to each sheet's OnWriteSheet event before saving;
            // the rows come from those handlers, not from this method. Column widths are set only
            // for the device-info sheet, one for each of its seven columns.
            _btsExcel = new BtsExcel();
            _workbook = _btsExcel.CreateWorkBook(_configCali.BtsTitleName, "EquipAdjust");
            _sheet_caliDate = _btsExcel.CreateSheet(_workbook, Resource.AdjustData, 1);  //校准数据
            _sheet_caliDate.GetCTWorksheet().sheetData.OnWriteSheet += SheetData_caliDate_OnWriteSheet;
            _sheet_ErrorCaliDate = _btsExcel.CreateSheet(_workbook, Resource.ErrorAdjustData, 2);  //错误校准数据
            _sheet_ErrorCaliDate.GetCTWorksheet().sheetData.OnWriteSheet += SheetData_ErrorCaliDate_OnWriteSheet;
            _sheet_BoxInfo = _btsExcel.CreateSheet(_workbook, Resource.EquipmentAdjustInfo, 3);  //设备信息
            _btsExcel.SetColIDWidth(_sheet_BoxInfo, 1, 10);
            _btsExcel.SetColIDWidth(_sheet_BoxInfo, 2, 30);
            _btsExcel.SetColIDWidth(_sheet_BoxInfo, 3, 20);
            _btsExcel.SetColIDWidth(_sheet_BoxInfo, 4, 20);
            _btsExcel.SetColIDWidth(_sheet_BoxInfo, 5, 15);
            _btsExcel.SetColIDWidth(_sheet_BoxInfo, 6, 40);
            _btsExcel.SetColIDWidth(_sheet_BoxInfo, 7, 20);
            _sheet_BoxInfo.GetCTWorksheet().sheetData.OnWriteSheet += SheetData_BoxInfo_OnWriteSheet;
            // Saving comes last so that every handler is already attached when the workbook is
            // written out.
            _btsExcel.SaveExcel(_workbook, strPath);
        }

        /// <summary>
        /// Writes every entry to the calibration-data sheet through the stream the event supplies;
        /// an exception is logged and not passed on.
        /// </summary>
        private void SheetData_caliDate_OnWriteSheet(object sender, CT_SheetData.EventWriteSheet e)
        {
            try
            {
                ExportCaliSheetDate(_sheet_caliDate, _highListCaliGridDate, e.stream);
            }
            catch (Exception ex)
            {
                LogNC.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Writes only entries with bError set; if none are flagged, ExportCaliSheetDate returns at
        /// once and the sheet holds no rows.
        /// </summary>
        private void SheetData_ErrorCaliDate_OnWriteSheet(object sender, CT_SheetData.EventWriteSheet e)
        {
            try
            {
                List<CaliGridDate> list = _highListCaliGridDate.Where(f => f.bError).ToList();
                ExportCaliSheetDate(_sheet_ErrorCaliDate, list, e.stream);
            }
            catch (Exception ex)
            {
                LogNC.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Keeps the first entry for each distinct Box.ToString() value, in order of first
        /// appearance, so the device-info sheet gets one row per box. Example: entries for boxes A,
        /// A, B, A give two rows, A then B.
        /// </summary>
        private void SheetData_BoxInfo_OnWriteSheet(object sender, CT_SheetData.EventWriteSheet e)
        {
            try
            {
                List<CaliGridDate> list = _highListCaliGridDate.GroupBy(f => f.caliChl.Box.ToString()).Select(q => q.First()).ToList();
                ExportBoxInfoSheetDate(_sheet_BoxInfo, list, e.stream);
            }
            catch (Exception ex)
            {
                LogNC.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 写入数据到sheet
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="listCaliGridDateTemp"></param>
        /// <param name="sw"></param>
        private void ExportCaliSheetDate(XSSFSheet sheet, List<CaliGridDate> listCaliGridDateTemp, StreamWriter sw)
        {
            // An empty list writes nothing, not even the headers, because the base block reads its
            // values from the first entry.
            if (listCaliGridDateTemp.Count < 1)
                return;
            // Row layout: title at row iBegin, info lines below it, a blank row at iBaseInfo-1,
            // the KB title at iBaseInfo, two header rows, then data from iBaseInfo+3. With bmanual
            // false there are six info lines (rows 2-7), iBaseInfo is 9 and data starts at row 12;
            // with bmanual true there are four (rows 2-5) and data starts at row 10.
            int iBegin = 1;
            int iBaseInfo = 9;
            if (bmanual)
                iBaseInfo = 7;
            //标头、英文标头样式
            IFont fontTitle = _workbook.CreateFont();
            // Fonts and styles are created anew on each call, so the calibration and error sheets
            // each add their own set to the workbook.
            fontTitle.FontHeightInPoints = 9;
            fontTitle.FontName = "宋体";
            IFont fontMainTitle = _workbook.CreateFont();
            fontMainTitle.FontHeightInPoints = 10;
            fontMainTitle.Boldweight = (short)FontBoldWeight.Bold;
            fontMainTitle.FontName = "宋体";
            // Each style is registered with the workbook and referred to by the returned index
            // when rows are written.
            uint iMainTitleStyle = _btsExcel.AddColorStyle(Color.FromArgb(153, 204, 0), true, _workbook, horizontalAlignment: HorizontalAlignment.Center, font: fontMainTitle);
            //单元格样式
            uint iCellStyle = _btsExcel.AddColorStyle(Color.White, true, _workbook, horizontalAlignment: HorizontalAlignment.Center, font: fontTitle);
            uint iNelCellStyle = _btsExcel.AddNumberFormatStyle(0, Color.White, _workbook, horizontalAlignment: HorizontalAlignment.Center, font: fontTitle);
            uint iCell2Style = _btsExcel.AddColorStyle(Color.White, true, _workbook, horizontalAlignment: HorizontalAlignment.Left, font: fontTitle);
            uint iCell3Style = _btsExcel.AddColorStyle(Color.White, true, _workbook, horizontalAlignment: HorizontalAlignment.Right, font: fontTitle);
            uint iNel3CellStyle = _btsExcel.AddNumberFormatStyle(4, Color.White, _workbook, horizontalAlignment: HorizontalAlignment.Right, font: fontTitle);
            //单元格标红样式
            uint iCellErStyle = _btsExcel.AddColorStyle(Color.FromArgb(255, 128, 128), true, _workbook, horizontalAlignment: HorizontalAlignment.Center, font: fontTitle);
            uint iCell2ErStyle = _btsExcel.AddColorStyle(Color.FromArgb(255, 128, 128), true, _workbook, horizontalAlignment: HorizontalAlignment.Right, font: fontTitle);
            uint iNelCell21ErStyle = _btsExcel.AddNumberFormatStyle(0, Color.FromArgb(255, 128, 128), _workbook, horizontalAlignment: HorizontalAlignment.Center, font: fontTitle);
            uint iNelCell3ErStyle = _btsExcel.AddNumberFormatStyle(4, Color.FromArgb(255, 128, 128), _workbook, horizontalAlignment: HorizontalAlignment.Right, font: fontTitle);
            //合并单元格标题
            for (int i = 0; i < iBaseInfo; i++)
            {
                // Merges columns 1-15 on each row from the title down to the KB title, so every
                // base line spans the full table width.
                _btsExcel.MergeCells(sheet, firstRow: i + iBegin, lastRow: i + iBegin, firstCol: 1, lastCol: 15);
            }
            for (int i = 0; i < 5; i++)
            {
                // The first five header columns span both header rows, since they have no K/B
                // sub-heading.
                _btsExcel.MergeCells(sheet, firstRow: iBaseInfo + 1, lastRow: iBaseInfo + 2, firstCol: i + 1, lastCol: i + 1);
            }
            for (int i = 0; i < 5; i++)
            {
                // Pairs columns 6-7, 8-9, 10-11, 12-13 and 14-15 on the first header row, one pair
                // per group whose two sub-headings follow on the next row.
                _btsExcel.MergeCells(sheet, firstRow: iBaseInfo + 1, lastRow: iBaseInfo + 1, firstCol: i * 2 + 6, lastCol: i * 2 + 7);
            }
            //填充标头数据
            string[] strOne = new string[] { Resource.BaseInfo };
            _btsExcel.AddRow(sw, iBegin, 15, strOne, iMainTitleStyle, null);
            // The base block shows only the first entry's device, channel type and tool; values
            // from later entries do not appear in it.
            var q1 = listCaliGridDateTemp[0];
            List<string> listData = new List<string>();
            listData.Add(string.Format("{0}: {1}", Resource.zwjIP, q1.caliChl.Box.dev.IP));
            // Channel type reads as main when the box type is Main and as auxiliary for any other
            // type.
            listData.Add(string.Format("{0}: {1}", Resource.chlType, q1.caliChl.Box.boxType == CailEnum.BoxType.Main ? Resource.mainChl : Resource.auxChl));
            if (!bmanual)
            {
                // These two lines, tool and multimeter IDs and the calibration time span, are
                // written only when bmanual is false.
                listData.Add(string.Format("{0}: {1}, {2}: {3}, {4}: {5}", Resource.ToolIP, q1.toolBox.dev.IP, Resource.toolID, q1.toolBox.xwjID, Resource.AuxMultimeterNumber, q1.multiBox.xwjID));
                listData.Add(string.Format("{0}: {1}, {2}: {3}", Resource.StartAdjustTime, _startEquipAdjustTime.ToString("yyyy-MM-dd HH:mm:ss"), Resource.EndAdjustTime, _endEquipAdjustTime.ToString("yyyy-MM-dd HH:mm:ss")));
            }
            listData.Add(string.Format("{0}: {1}", Resource.exportTime, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            listData.Add(string.Format("{0}: {1}", Resource.SoftwareVersion, _configCali.BtsTitleName));
            for (int i = 0; i < listData.Count; i++)
            {
                strOne = new string[] { listData[i] };
                // Info lines start one row below the title, at rows iBegin+1 onward, one line per
                // row.
                _btsExcel.AddRow(sw, rowIndex: iBegin + 1 + i, 15, data: strOne, cellStyle: iCell2Style);
            }
            // Blank row right after the last info line: row 8 in automatic mode (info on rows 2-7)
            // and row 6 in manual mode (info on rows 2-5).
            _btsExcel.AddRow(sw, rowIndex: iBaseInfo - 1, 15, new string[] { }, iCell2Style);
            //kb值数据
            strOne = new string[] { "KB " + Resource.value };
            _btsExcel.AddRow(sw, rowIndex: iBaseInfo, 15, strOne, iMainTitleStyle);
            // Group titles go in every second slot from index 5, leaving the next slot empty for
            // the cell it is merged with; the last group holds the low and high segment point
            // values.
            string[] two = new string[15];
            two[0] = Resource.EquipmentNumber;
            two[1] = Resource.chlID;
            two[2] = Resource.range;
            two[3] = Resource.type;
            two[4] = Resource.segmentID;
            two[5] = "DA-KB " + Resource.value;
            two[7] = "AD-KB " + Resource.value;
            two[9] = Resource.AdjustFinish + " DA-KB " + Resource.value;
            two[11] = Resource.AdjustFinish + " AD-KB " + Resource.value;
            two[13] = Resource.SegmentPointValue;
            _btsExcel.AddRow(sw, iBaseInfo + 1, 15, two, iMainTitleStyle, null);
            string[] thr = new string[15];
            // Four K/B pairs at indices 5-12 sit under the DA-KB, AD-KB, finished DA-KB and
            // finished AD-KB groups; indices 13 and 14 hold the low and high labels.
            for (int i = 0; i < 4; i++)
            {
                thr[i * 2 + 5] = "K";
                thr[i * 2 + 6] = "B";
            }
            thr[13] = Resource.LowPoint;
            thr[14] = Resource.HighPoint;
            _btsExcel.AddRow(sw, iBaseInfo + 2, 15, thr, iMainTitleStyle, null);
            //数据
            for (int i = 0; i < listCaliGridDateTemp.Count; i++)
            {
                // One 15-cell row per entry, in list order.
                string[] one = new string[15];
                one[0] = listCaliGridDateTemp[i].Dev.ToString();
                one[1] = listCaliGridDateTemp[i].ChlID.ToString();
                one[2] = listCaliGridDateTemp[i].nRangeVal.ToString();
                one[3] = CaliType.Text(listCaliGridDateTemp[i].RowType);
                // segIndex is shown counted from 1, so index 0 appears as 1.
                one[4] = (listCaliGridDateTemp[i].segIndex + 1).ToString();

                // KB values are read for this entry's channel, calibration type, range index and
                // segment; a null result is reported as an unsupported type and the entry is
                // skipped. The row number stays tied to i, so a skipped entry leaves its row
                // unwritten.
                KBValue kbValue = CaliCallMethod.GetKBValue(listCaliGridDateTemp[i].caliChl, listCaliGridDateTemp[i].byCaliType, listCaliGridDateTemp[i].nRangeIndex, listCaliGridDateTemp[i].segIndex);
                if (kbValue == null)
                {
                    _logInfo.SendTip(Leaver.Es, string.Format(Resource.TemporaryNoSupportThisModeToGetKBValue, listCaliGridDateTemp[i].byCaliType));
                    continue;
                }
                // Casting to uint prints the 32-bit pattern as eight hex digits: 255 gives
                // 000000FF and -1 gives FFFFFFFF. Columns 5-8 fall under the plain DA/AD-KB
                // headings and columns 9-12 under the finished ones.
                one[5] = ((uint)kbValue.lDA_K_Save).ToString("X8");
                one[6] = ((uint)kbValue.lDA_B_Save).ToString("X8");
                one[7] = ((uint)kbValue.lAD_K_Save).ToString("X8");
                one[8] = ((uint)kbValue.lAD_B_Save).ToString("X8");

                one[9] = ((uint)kbValue.lDA_K).ToString("X8");
                one[10] = ((uint)kbValue.lDA_B).ToString("X8");
                one[11] = ((uint)kbValue.lAD_K).ToString("X8");
                one[12] = ((uint)kbValue.lAD_B).ToString("X8");
                // Set values are converted for display by calibration type and printed with four
                // decimals, so a display value of 1.5 appears as 1.5000.
                one[13] = CaliType.byCaliTypeDisplayValue(listCaliGridDateTemp[i].byCaliType, listCaliGridDateTemp[i].SetValue_Low).ToString("f4");
                one[14] = CaliType.byCaliTypeDisplayValue(listCaliGridDateTemp[i].byCaliType, listCaliGridDateTemp[i].SetValue).ToString("f4");

                // Marks columns 0, 1, 4, 13 and 14 through the strToString argument of AddRow;
                // every other column passes false.
                bool[] isStr = new bool[15];
                isStr[0] = true;
                isStr[1] = true;
                isStr[4] = true;
                isStr[13] = true;
                isStr[14] = true;
                uint[] styles = new uint[15];
                bool bError = listCaliGridDateTemp[i].bError;
                // Every column's style switches to its reddish counterpart when the entry is
                // flagged, keeping the same alignment and number format.
                styles[0] = (bError) ? iNelCell21ErStyle : iNelCellStyle;
                styles[1] = (bError) ? iNelCell21ErStyle : iNelCellStyle;
                styles[2] = (bError) ? iCellErStyle : iCellStyle;
                styles[3] = (bError) ? iCellErStyle : iCellStyle;
                styles[4] = (bError) ? iNelCell21ErStyle : iNelCellStyle;
                for (int j = 5; j < 13; j++)
                {
                    styles[j] = (bError) ? iCell2ErStyle : iCell3Style;
                }
                styles[13] = (bError) ? iNelCell3ErStyle : iNel3CellStyle;
                styles[14] = (bError) ? iNelCell3ErStyle : iNel3CellStyle;
                // Data rows start at iBaseInfo+3, directly under the two header rows.
                _btsExcel.AddRow(sw, rowIndex: iBaseInfo + 3 + i, 15, data: one, cellStyle: styles, strToString: isStr);
            }
        }

        /// <summary>
        /// 写入数据到sheet
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="listCaliGridDateTemp"></param>
        /// <param name="sw"></param>
        private void ExportBoxInfoSheetDate(XSSFSheet sheet, List<CaliGridDate> listCaliGridDateTemp, StreamWriter sw)
        {
            // Writes a merged title on row 1 across columns 1-7, the column titles on row 2 and
            // one row per box from row 3. The caller passes one entry per box, so i maps straight
            // to a row.
            if (listCaliGridDateTemp.Count < 1)
                return;
            //标头、英文标头样式
            IFont fontTitle = _workbook.CreateFont();
            fontTitle.FontHeightInPoints = 9;
            fontTitle.FontName = "宋体";
            IFont fontMainTitle = _workbook.CreateFont();
            fontMainTitle.FontHeightInPoints = 10;
            fontMainTitle.Boldweight = (short)FontBoldWeight.Bold;
            fontMainTitle.FontName = "宋体";
            uint iMainTitleStyle = _btsExcel.AddColorStyle(Color.FromArgb(153, 204, 0), true, _workbook, horizontalAlignment: HorizontalAlignment.Center, font: fontMainTitle);
            //单元格样式
            uint iCellStyle = _btsExcel.AddColorStyle(Color.White, true, _workbook, horizontalAlignment: HorizontalAlignment.Center, font: fontTitle);
            //合并单元格标题
            _btsExcel.MergeCells(sheet, firstRow: 1, lastRow: 1, firstCol: 1, lastCol: 7);
            //填充标头数据
            string[] strOne = new string[] { Resource.EquipmentAdjustInfo };
            _btsExcel.AddRow(sw, 1, 7, strOne, iMainTitleStyle, null);
            //数据
            string[] titles = new string[] { Resource.devID, "GUID", Resource.FirstAdjustTime, Resource.LastAdjustTime, Resource.AdjustTimes, Resource.VersionNumber, Resource.EndCalibrator };
            _btsExcel.AddRow(sw, rowIndex: 2, 7, titles, iMainTitleStyle, null);
            for (int i = 0; i < listCaliGridDateTemp.Count; i++)
            {
                CailBox box = listCaliGridDateTemp[i].caliChl.Box;
                string[] one = new string[7];
                one[0] = box.xwjID.ToString();
                // GUID bytes are printed as continuous hex with BitConverter's dashes removed, so
                // bytes 0A 1B become 0A1B; a null GUID gives an empty cell, and so do null
                // calibration times.
                one[1] = box.UniqueGUID == null ? "" : BitConverter.ToString(box.UniqueGUID).Replace("-", "");
                one[2] = box.FirstCaliTime == null ? "" : BoxCalc.GetDateString(box.FirstCaliTime);
                one[3] = box.CaliTime == null ? "" : BoxCalc.GetDateString(box.CaliTime);
                one[4] = box.KBChangeTime.ToString();
                one[5] = string.Format("{0:X2}.{1:X2}.{2:X2}.{3:X2}({4})", (box.SoftVer >> 24) & 0xff, (box.SoftVer >> 16) & 0xff, (box.SoftVer >> 8) & 0xff, box.SoftVer & 0xff, box.strVerStr);
                one[6] = box.CaliPerson;

                bool[] isStr = new bool[7];
                isStr[0] = true;
                isStr[4] = true;

                // All seven cells share one centred style; only columns 0 and 4 are flagged in
                // isStr.
                _btsExcel.AddRow(sw, rowIndex: 3 + i, 7, data: one, cellStyle: iCellStyle, strToString: isStr);
            }
        }
        #endregion

        #region 导出校准数据到pdf
        /// <summary>
        /// 导出设备系数数据到pdf
        /// </summary>
        /// <param name="strPath"></param>
        private void ExportCaliDate_pdf(string strPath, List<CaliGridDate> listCaliGridDateTemp)
        {
            // Close runs in finally, so the document is closed even when a section throws. Errors
            // are logged and passed on to the caller.
            BtsPdf btsDbf = new BtsPdf();
            // Font sizes are set before Init, which opens the document at strPath with the title.
            // The sections are then added in order: base information, device info, KB values.
            try
            {
                btsDbf.FontDataSize = 7;
                btsDbf.FontTitleBoldSize = 10;
                btsDbf.Init(strPath, _configCali.BtsTitleName);
                //基本信息
                ExportBasicInformation(btsDbf, listCaliGridDateTemp);
                //设备校准信息
                ExportDevCaliInfo(btsDbf, listCaliGridDateTemp);
                //kb值
                ExportKBInfo(btsDbf, listCaliGridDateTemp);

                // The logo goes in last, scaled to 20 percent and placed absolutely 150 points
                // from the right edge and 20 from the bottom of the page that is current at that
                // point.
                iTextSharp.text.Image imgHTLogo = iTextSharp.text.Image.GetInstance(BitmapToXXX.BitmapToBytes(Resources.dalbenor));
                imgHTLogo.ScalePercent(20f);
                imgHTLogo.SetAbsolutePosition(btsDbf.Doc.PageSize.Width - 150f, 20);
                btsDbf.Doc.Add(imgHTLogo);
            }
            catch (Exception ex)
            {
                LogNC.LogErr(string.Format("ExportCaliDate_pdf1 {0}", ex.ToString()));
                // Rethrowing lets ExportEquipAdjustData turn the failure into false and an error
                // message.
                throw;
            }
            finally
            {
                try
                {
                    btsDbf.Close();
                }
                catch (Exception ex)
                {
                    LogNC.LogErr(string.Format("ExportCaliDate_pdf2 {0}", ex.ToString()));
                }
            }
        }

        /// <summary>
        /// Adds the base-information title, then one full-width row per info line from the first
        /// entry, then a blank spacer row. With an empty list only the title is written; the line
        /// set and the bmanual rule match the Excel sheet.
        /// </summary>
        private void ExportBasicInformation(BtsPdf btsDbf, List<CaliGridDate> listCaliGridDateTemp)
        {
            //基本信息
            PdfPTable pdf = btsDbf.NewFullPdfPTable(1);
            btsDbf.AddPdfSingleCell(Resource.BaseInfo, pdf, btsDbf.FontTitleBold);
            btsDbf.AddRow(pdf);
            if (listCaliGridDateTemp.Count < 1)
            {
                return;
            }
            var q1 = listCaliGridDateTemp[0];
            List<string> listData = new List<string>();
            listData.Add(string.Format("{0}: {1}", Resource.zwjIP, q1.caliChl.Box.dev.IP));
            listData.Add(string.Format("{0}: {1}", Resource.chlType, q1.caliChl.Box.boxType == CailEnum.BoxType.Main ? Resource.mainChl : Resource.auxChl));
            if (!bmanual)
            {
                listData.Add(string.Format("{0}: {1}, {2}: {3}, {4}: {5}", Resource.ToolIP, q1.toolBox.dev.IP, Resource.toolID, q1.toolBox.xwjID, Resource.AuxMultimeterNumber, q1.multiBox.xwjID));
                listData.Add(string.Format("{0}: {1}, {2}: {3}", Resource.StartAdjustTime, _startEquipAdjustTime.ToString("yyyy-MM-dd HH:mm:ss"), Resource.EndAdjustTime, _endEquipAdjustTime.ToString("yyyy-MM-dd HH:mm:ss")));
            }
            listData.Add(string.Format("{0}: {1}", Resource.exportTime, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            listData.Add(string.Format("{0}: {1}", Resource.SoftwareVersion, _configCali.BtsTitleName));
            for (int i = 0; i < listData.Count; i++)
            {
                pdf = btsDbf.NewFullPdfPTable(1);
                // Each line gets its own one-column table so it fills a full row; the trailing 0
                // is passed only here, while the title cell leaves that argument at its default.
                btsDbf.AddPdfSingleCell(listData[i], pdf, btsDbf.FontData, 0);
                btsDbf.AddRow(pdf);
            }
            //kb值
            pdf = btsDbf.NewFullPdfPTable(1);
            // Three spaces in the bold title font give a blank gap before the next section;
            // ExportDevCaliInfo and ExportKBInfo end the same way.
            btsDbf.AddPdfSingleCell("   ", pdf, btsDbf.FontTitleBold);
            btsDbf.AddRow(pdf);
        }

        /// <summary>
        /// Builds the device section as 15-column tables whose spans add up to 15 (1+4+2+2+1+4+1),
        /// so the header and each box row line up column for column. Boxes come from
        /// _highListCaliGridDate rather than the parameter; the caller passes that same list.
        /// </summary>
        private void ExportDevCaliInfo(BtsPdf btsDbf, List<CaliGridDate> listCaliGridDateTemp)
        {
            //标头信息
            PdfPTable pdf = btsDbf.NewFullPdfPTable(1);
            btsDbf.AddPdfSingleCell(Resource.EquipmentAdjustInfo, pdf, btsDbf.FontTitleBold);
            btsDbf.AddRow(pdf);

            pdf = btsDbf.NewFullPdfPTable(15);
            btsDbf.AddPdfSingleCell(Resource.devID, pdf, btsDbf.FontData);
            btsDbf.AddPdfSingleCell("GUID", pdf, btsDbf.FontData, colspan: 4);
            btsDbf.AddPdfSingleCell(Resource.FirstAdjustTime, pdf, btsDbf.FontData, colspan: 2);
            btsDbf.AddPdfSingleCell(Resource.LastAdjustTime, pdf, btsDbf.FontData, colspan: 2);
            btsDbf.AddPdfSingleCell(Resource.AdjustTimes, pdf, btsDbf.FontData);
            btsDbf.AddPdfSingleCell(Resource.VersionNumber, pdf, btsDbf.FontData, colspan: 4);
            btsDbf.AddPdfSingleCell(Resource.EndCalibrator, pdf, btsDbf.FontData);
            btsDbf.AddRow(pdf);

            // First entry per distinct box string, in order of first appearance; an empty result
            // ends the section with no box rows and no spacer.
            List<CaliGridDate> list = _highListCaliGridDate.GroupBy(f => f.caliChl.Box.ToString()).Select(q => q.First()).ToList();
            if (list.Count < 1)
            {
                return;
            }
            for (int i = 0; i < list.Count; i++)
            {
                CailBox box = list[i].caliChl.Box;
                string[] one = new string[7];
                one[0] = box.xwjID.ToString();
                one[1] = box.UniqueGUID == null ? "" : BitConverter.ToString(box.UniqueGUID).Replace("-", "");
                one[2] = box.FirstCaliTime == null ? "" : BoxCalc.GetDateString(box.FirstCaliTime);
                one[3] = box.CaliTime == null ? "" : BoxCalc.GetDateString(box.CaliTime);
                one[4] = box.KBChangeTime.ToString();
                one[5] = string.Format("{0:X2}.{1:X2}.{2:X2}.{3:X2}({4})", (box.SoftVer >> 24) & 0xff, (box.SoftVer >> 16) & 0xff, (box.SoftVer >> 8) & 0xff, box.SoftVer & 0xff, box.strVerStr);
                one[6] = box.CaliPerson;

                pdf = btsDbf.NewFullPdfPTable(15);
                btsDbf.AddPdfSingleCell(one[0], pdf, btsDbf.FontData);
                btsDbf.AddPdfSingleCell(one[1], pdf, btsDbf.FontData, colspan: 4);
                btsDbf.AddPdfSingleCell(one[2], pdf, btsDbf.FontData, colspan: 2);
                btsDbf.AddPdfSingleCell(one[3], pdf, btsDbf.FontData, colspan: 2);
                btsDbf.AddPdfSingleCell(one[4], pdf, btsDbf.FontData);
                btsDbf.AddPdfSingleCell(one[5], pdf, btsDbf.FontData, colspan: 4);
                btsDbf.AddPdfSingleCell(one[6], pdf, btsDbf.FontData);
                btsDbf.AddRow(pdf);
            }
            //kb值
            pdf = btsDbf.NewFullPdfPTable(1);
            btsDbf.AddPdfSingleCell("   ", pdf, btsDbf.FontTitleBold);
            btsDbf.AddRow(pdf);
        }

        /// <summary>
        /// Lays out the KB section on 15 columns: the first header row has five single cells and
        /// five cells spanning two, the second row holds the K/B sub-headings and low/high, and
        /// each data row has 15 single cells in the same order as the Excel sheet.
        /// </summary>
        private void ExportKBInfo(BtsPdf btsDbf, List<CaliGridDate> listCaliGridDateTemp)
        {
            //标头信息
            PdfPTable pdf = btsDbf.NewFullPdfPTable(1);
            btsDbf.AddPdfSingleCell("KB " + Resource.value, pdf, btsDbf.FontTitleBold);
            btsDbf.AddRow(pdf);

            pdf = btsDbf.NewFullPdfPTable(15);
            btsDbf.AddPdfSingleCell(Resource.devID, pdf, btsDbf.FontData);
            btsDbf.AddPdfSingleCell(Resource.chl, pdf, btsDbf.FontData);
            btsDbf.AddPdfSingleCell(Resource.type, pdf, btsDbf.FontData);
            btsDbf.AddPdfSingleCell(Resource.range, pdf, btsDbf.FontData);
            btsDbf.AddPdfSingleCell(Resource.segmentID, pdf, btsDbf.FontData);
            btsDbf.AddPdfSingleCell("DA-KB " + Resource.value, pdf, btsDbf.FontData, colspan: 2);
            btsDbf.AddPdfSingleCell("AD-KB " + Resource.value, pdf, btsDbf.FontData, colspan: 2);
            btsDbf.AddPdfSingleCell(Resource.AdjustFinish + " DA-KB " + Resource.value, pdf, btsDbf.FontData, colspan: 2);
            btsDbf.AddPdfSingleCell(Resource.AdjustFinish + " AD-KB " + Resource.value, pdf, btsDbf.FontData, colspan: 2);
            btsDbf.AddPdfSingleCell(Resource.SegmentPointValue, pdf, btsDbf.FontData, colspan: 2);
            btsDbf.AddRow(pdf);
            string[] two = new string[] { "", "", "", "", "", "K", "B", "K", "B", "K", "B", "K", "B", Resource.LowPoint, Resource.HighPoint };
            pdf = btsDbf.NewFullPdfPTable(two.Length);
            foreach (var item in two)
            {
                btsDbf.AddPdfSingleCell(item, pdf, btsDbf.FontData);
            }
            btsDbf.AddRow(pdf);
            //数据
            for (int i = 0; i < listCaliGridDateTemp.Count; i++)
            {
                string[] one = new string[15];
                one[0] = listCaliGridDateTemp[i].Dev.ToString();
                one[1] = listCaliGridDateTemp[i].ChlID.ToString();
                one[2] = listCaliGridDateTemp[i].nRangeVal.ToString();
                one[3] = CaliType.Text(listCaliGridDateTemp[i].RowType);
                one[4] = (listCaliGridDateTemp[i].segIndex + 1).ToString();

                // An entry whose KB value cannot be read is skipped after a tip, so no row appears
                // for it.
                KBValue kbValue = CaliCallMethod.GetKBValue(listCaliGridDateTemp[i].caliChl, listCaliGridDateTemp[i].byCaliType, listCaliGridDateTemp[i].nRangeIndex, listCaliGridDateTemp[i].segIndex);
                if (kbValue == null)
                {
                    _logInfo.SendTip(Leaver.Es, string.Format(Resource.TemporaryNoSupportThisModeToGetKBValue, listCaliGridDateTemp[i].byCaliType));
                    continue;
                }
                one[5] = ((uint)kbValue.lDA_K_Save).ToString("X8");
                one[6] = ((uint)kbValue.lDA_B_Save).ToString("X8");
                one[7] = ((uint)kbValue.lAD_K_Save).ToString("X8");
                one[8] = ((uint)kbValue.lAD_B_Save).ToString("X8");

                one[9] = ((uint)kbValue.lDA_K).ToString("X8");
                one[10] = ((uint)kbValue.lDA_B).ToString("X8");
                one[11] = ((uint)kbValue.lAD_K).ToString("X8");
                one[12] = ((uint)kbValue.lAD_B).ToString("X8");
                one[13] = CaliType.byCaliTypeDisplayValue(listCaliGridDateTemp[i].byCaliType, listCaliGridDateTemp[i].SetValue_Low).ToString("f4");
                one[14] = CaliType.byCaliTypeDisplayValue(listCaliGridDateTemp[i].byCaliType, listCaliGridDateTemp[i].SetValue).ToString("f4");

                bool bError = listCaliGridDateTemp[i].bError;
                // A flagged entry prints every cell in the red data font instead of the normal
                // one.
                pdf = btsDbf.NewFullPdfPTable(one.Length);
                foreach (string one2 in one)
                {
                    if (bError)
                    {
                        btsDbf.AddPdfSingleCell(one2, pdf, btsDbf.FontDataRed);
                    }
                    else
                    {
                        btsDbf.AddPdfSingleCell(one2, pdf, btsDbf.FontData);
                    }
                }
                btsDbf.AddRow(pdf);
            }
            //kb值
            pdf = btsDbf.NewFullPdfPTable(1);
            btsDbf.AddPdfSingleCell("   ", pdf, btsDbf.FontTitleBold);
            btsDbf.AddRow(pdf);
        }
        #endregion

        #region 导出校准数据到txt
        /// <summary>
        /// 导出校准数据到txt
        /// </summary>
        /// <param name="strPath"></param>
        private void ExportCaliDate_txt(string strPath, List<CaliGridDate> listCaliGridDateTemp)
        {
            // FileMode.Create replaces any existing file at strPath. Sections follow the same
            // order as the PDF, and both using blocks dispose the writer and stream even if a
            // section throws.
            using (FileStream fs = new FileStream(strPath, FileMode.Create))
            {
                using (var sw = new StreamWriter(fs))
                {
                    //基本信息
                    WriteTxtBasicInformation(sw, listCaliGridDateTemp);
                    //设备校准信息
                    WriteTxtDevCaliInfo(sw, listCaliGridDateTemp);
                    //kb值
                    WriteTxtKBInfo(sw, listCaliGridDateTemp);
                    sw.Flush();
                }
            }
        }

        /// <summary>
        /// Writes a dash-framed title line, the same info lines as the other formats and a closing
        /// blank line; an empty list stops right after the title.
        /// </summary>
        private void WriteTxtBasicInformation(StreamWriter sw, List<CaliGridDate> listCaliGridDateTemp)
        {
            //基本信息
            sw.WriteLine(GetstrSegmentation() + Resource.BaseInfo + GetstrSegmentation());
            if (listCaliGridDateTemp.Count < 1)
            {
                return;
            }
            var q1 = listCaliGridDateTemp[0];
            List<string> listData = new List<string>();
            listData.Add(string.Format("{0}: {1}", Resource.zwjIP, q1.caliChl.Box.dev.IP));
            listData.Add(string.Format("{0}: {1}", Resource.chlType, q1.caliChl.Box.boxType == CailEnum.BoxType.Main ? Resource.mainChl : Resource.auxChl));
            if (!bmanual)
            {
                listData.Add(string.Format("{0}: {1}, {2}: {3}, {4}: {5}", Resource.ToolIP, q1.toolBox.dev.IP, Resource.toolID, q1.toolBox.xwjID, Resource.AuxMultimeterNumber, q1.multiBox.xwjID));
                listData.Add(string.Format("{0}: {1}, {2}: {3}", Resource.StartAdjustTime, _startEquipAdjustTime.ToString("yyyy-MM-dd HH:mm:ss"), Resource.EndAdjustTime, _endEquipAdjustTime.ToString("yyyy-MM-dd HH:mm:ss")));
            }
            listData.Add(string.Format("{0}: {1}", Resource.exportTime, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            listData.Add(string.Format("{0}: {1}", Resource.SoftwareVersion, _configCali.BtsTitleName));
            for (int i = 0; i < listData.Count; i++)
            {
                sw.WriteLine(listData[i]);
            }
            sw.WriteLine("");
        }

        private void WriteTxtDevCaliInfo(StreamWriter sw, List<CaliGridDate> listCaliGridDateTemp)
        {
            //标头信息
            sw.WriteLine(GetstrSegmentation() + Resource.EquipmentAdjustInfo + GetstrSegmentation());
            // Column titles use one set of widths and box rows another; WriteSwFormat right-aligns
            // each value within its width. Boxes are grouped from the field, not from the
            // parameter.
            List<string> arrStr = new List<string>();
            List<int> intSpacing = new List<int>() { 5, 23, 30, 17, 14, 26, 34 };
            arrStr.Add(Resource.devID);
            arrStr.Add("GUID");
            arrStr.Add(Resource.FirstAdjustTime);
            arrStr.Add(Resource.LastAdjustTime);
            arrStr.Add(Resource.AdjustTimes);
            arrStr.Add(Resource.VersionNumber);
            arrStr.Add(Resource.EndCalibrator);
            WriteSwFormat(sw, arrStr, intSpacing);

            List<CaliGridDate> list = _highListCaliGridDate.GroupBy(f => f.caliChl.Box.ToString()).Select(q => q.First()).ToList();
            if (list.Count < 1)
            {
                return;
            }
            // Wider fields for box rows; a value longer than its field is written in full and
            // pushes the following columns to the right.
            intSpacing = new List<int>() { 5, 40, 25, 25, 15, 50, 15 };
            for (int i = 0; i < list.Count; i++)
            {
                CailBox box = list[i].caliChl.Box;
                arrStr = new List<string>();
                arrStr.Add(box.xwjID.ToString());
                arrStr.Add(box.UniqueGUID == null ? "" : BitConverter.ToString(box.UniqueGUID).Replace("-", ""));
                arrStr.Add(box.FirstCaliTime == null ? "" : BoxCalc.GetDateString(box.FirstCaliTime));
                arrStr.Add(box.CaliTime == null ? "" : BoxCalc.GetDateString(box.CaliTime));
                arrStr.Add(box.KBChangeTime.ToString());
                arrStr.Add(string.Format("{0:X2}.{1:X2}.{2:X2}.{3:X2}({4})", (box.SoftVer >> 24) & 0xff, (box.SoftVer >> 16) & 0xff, (box.SoftVer >> 8) & 0xff, box.SoftVer & 0xff, box.strVerStr));
                arrStr.Add(box.CaliPerson);
                WriteSwFormat(sw, arrStr, intSpacing);
            }
            sw.WriteLine("");
        }

        private void WriteTxtKBInfo(StreamWriter sw, List<CaliGridDate> listCaliGridDateTemp)
        {
            //标头信息
            sw.WriteLine(GetstrSegmentation() + "KB    " + Resource.value + GetstrSegmentation());
            // The first header line has ten titles and the second fifteen sub-headings, each with
            // its own widths; plain text cannot merge cells, so the group titles sit over their
            // K/B pairs only as far as the widths line them up.
            List<string> list = new List<string>();
            List<int> intSpacing = new List<int>() { 5, 7, 7, 7, 10, 19, 29, 28, 26, 23 };
            list.Add(Resource.devID);
            list.Add(Resource.chl);
            list.Add(Resource.type);
            list.Add(Resource.range);
            list.Add(Resource.segmentID);
            list.Add("DA-KB " + Resource.value);
            list.Add("AD-KB " + Resource.value);
            list.Add(Resource.AdjustFinish + " DA-KB " + Resource.value);
            list.Add(Resource.AdjustFinish + " AD-KB " + Resource.value);
            list.Add(Resource.SegmentPointValue);
            WriteSwFormat(sw, list, intSpacing);
            //文本本身无法表现合并单元格
            list = new List<string>() { "", "", "", "", "", "K", "B", "K", "B", "K", "B", "K", "B", Resource.LowPoint, Resource.HighPoint };
            intSpacing = new List<int>() { 5, 7, 7, 7, 10, 20, 15, 15, 15, 15, 15, 15, 15, 15, 15 };
            WriteSwFormat(sw, list, intSpacing);

            // Only the first five data columns get explicit widths; WriteSwFormat uses 15 for the
            // rest, so each eight-digit hex KB value is preceded by seven spaces.
            intSpacing = new List<int>() { 5, 10, 10, 10, 10 };
            //数据
            for (int i = 0; i < listCaliGridDateTemp.Count; i++)
            {
                list = new List<string>();
                list.Add(listCaliGridDateTemp[i].Dev.ToString());
                list.Add(listCaliGridDateTemp[i].ChlID.ToString());
                list.Add(listCaliGridDateTemp[i].nRangeVal.ToString());
                list.Add(CaliType.Text(listCaliGridDateTemp[i].RowType));
                list.Add((listCaliGridDateTemp[i].segIndex + 1).ToString());

                KBValue kbValue = CaliCallMethod.GetKBValue(listCaliGridDateTemp[i].caliChl, listCaliGridDateTemp[i].byCaliType, listCaliGridDateTemp[i].nRangeIndex, listCaliGridDateTemp[i].segIndex);
                if (kbValue == null)
                {
                    // A skipped entry writes no line at all, unlike the Excel sheet where its row
                    // index stays reserved.
                    _logInfo.SendTip(Leaver.Es, string.Format(Resource.TemporaryNoSupportThisModeToGetKBValue, listCaliGridDateTemp[i].byCaliType));
                    continue;
                }
                list.Add(((uint)kbValue.lDA_K_Save).ToString("X8"));
                list.Add(((uint)kbValue.lDA_B_Save).ToString("X8"));
                list.Add(((uint)kbValue.lAD_K_Save).ToString("X8"));
                list.Add(((uint)kbValue.lAD_B_Save).ToString("X8"));

                list.Add(((uint)kbValue.lDA_K).ToString("X8"));
                list.Add(((uint)kbValue.lDA_B).ToString("X8"));
                list.Add(((uint)kbValue.lAD_K).ToString("X8"));
                list.Add(((uint)kbValue.lAD_B).ToString("X8"));
                list.Add(CaliType.byCaliTypeDisplayValue(listCaliGridDateTemp[i].byCaliType, listCaliGridDateTemp[i].SetValue_Low).ToString("f4"));
                list.Add(CaliType.byCaliTypeDisplayValue(listCaliGridDateTemp[i].byCaliType, listCaliGridDateTemp[i].SetValue).ToString("f4"));
                WriteSwFormat(sw, list, intSpacing);
            }
        }

        /// <summary>
        /// Builds the separator on first use as 100 '-' characters and returns the cached string on
        /// later calls.
        /// </summary>
        private string GetstrSegmentation()
        {
            if (!string.IsNullOrWhiteSpace(_strSegmentation))
                return _strSegmentation;
            _strSegmentation = string.Empty.PadRight(100, '-');
            return _strSegmentation;
        }
        #endregion

        #region txt函数
        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="sw"></param>
        /// <param name="listStr"></param>
        /// <param name="listSpacing"></param>
        private void WriteSwFormat(StreamWriter sw, List<string> listStr, List<int> listSpacing)
        {
            // Right-aligns each value in a field of the given width through composite format
            // alignment and joins them into one line; columns beyond listSpacing get width 15.
            // Example: width 5 and value 12 yield three spaces then 12, and a longer value is not
            // cut.
            string strTemp = "";
            for (int i = 0; i < listStr.Count; i++)
            {
                int iSpacing = 15;
                if (i < listSpacing.Count)
                    iSpacing = listSpacing[i];
                strTemp += string.Format("{0," + iSpacing + ":D}", listStr[i]);
            }
            sw.WriteLine(strTemp);
        }
        #endregion

    }
}
