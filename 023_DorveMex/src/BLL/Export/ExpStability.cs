/*
 * Writes a stability workbook of precision sampling data. ExportPrecisDate copies the rows, then
 * ExportPrecisDate_excel creates the workbook and sheet, sets column widths and attaches
 * SheetData_PrecisDate_OnWriteSheet before saving. That handler writes the rows straight to the
 * stream it is given in e.stream. Write errors are stored in _strWriteError, which
 * ExportPrecisDate checks after the save to decide the result, so the workbook, sheet, copied rows
 * and error text are state shared between the steps.
 */
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using Common.IoDirFile;
using Common.Log;
using Common.Resource;
using static Common.Unit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Drawing;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using Network;
using BTSDALib.Export;

namespace DorveMex.BLL.Export
{
    public class ExpStability
    {
        /// <summary>
        /// Only BtsTitleName is read, used as the workbook title and shown as the software version
        /// line.
        /// </summary>
        private CaliSystemConfig _configCali;

        private ITipLog _logInfo;               //发送信息 ,同属于主通道的使用相同的信息 方便进行信息分类导出

        #region ==数据导出==
        /// <summary>
        /// The workbook helper, workbook, sheet and copied rows are set by one export and read
        /// later by the write handler, so one instance should run one export at a time.
        /// </summary>
        BTSDALib.Export.BtsExcel _btsExcel;
        XSSFWorkbook _workbook;
        XSSFSheet _sheet_PrecisDate;
        List<CaliGridDate> _listCaliGridDateTemp = new List<CaliGridDate>();
        /// <summary>
        /// Cleared before each save and filled by ExportPrecisSheetDate when writing fails; a
        /// non-empty value makes ExportPrecisDate return false.
        /// </summary>
        private string _strWriteError = "";

        #endregion
        public ExpStability(CaliSystemConfig configCali, ITipLog logInfo)
        {
            _configCali = configCali;
            _logInfo = logInfo;
        }

        #region ===Stability===
        public bool ExportPrecisDate(List<CaliGridDate> listCaliGridDate, string strPath, out string strError)
        {
            strError = "";
            // A fresh list each call. AddRange copies the item references, so adding to or
            // removing from the caller's list later does not change what gets written; a null list
            // throws here.
            _listCaliGridDateTemp = new List<CaliGridDate>();
            _listCaliGridDateTemp.AddRange(listCaliGridDate);
            // An empty list is reported and returns false before any file is created.
            if (_listCaliGridDateTemp.Count < 1)
            {
                strError = Resource.ExportFailedNoCalibrationAccuracyData;
                _logInfo.SendTip(Leaver.Fail, strError);
                return false;
            }

            #region ==写入数据==
            _logInfo.SendTip(Leaver.Debug, Resource.StartToExportAccuracyData);

            // Reset before saving so an error from an earlier export cannot fail this one.
            _strWriteError = "";
            ExportPrecisDate_excel(strPath);
            if (_strWriteError.Length > 0)
            {
                strError = _strWriteError;
                _logInfo.SendTip(Leaver.Fail, strError);
                return false;
            }

            _logInfo.SendTip(Leaver.Debug, string.Format(Resource1.FinishedExportingPrecisionData, strPath));
            #endregion
            // True means the data was not empty and every row was written. Errors while writing
            // rows are logged inside the callback and make this return false.
            return true;
        }

        private void ExportPrecisDate_excel(string strPath)
        {
            _btsExcel = new BTSDALib.Export.BtsExcel();
            // "Stability" and right alignment are passed to the workbook helper together with the
            // title.
            _workbook = _btsExcel.CreateWorkBook(_configCali.BtsTitleName, "Stability", HorizontalAlignment.Right);
            _sheet_PrecisDate = _btsExcel.CreateSheet(_workbook, Resource.PrecisionSamplingData, 1, true);
            SetSheetColIDWidth(_sheet_PrecisDate);

            //添加数据操作
            _sheet_PrecisDate.GetCTWorksheet().sheetData.OnWriteSheet += SheetData_PrecisDate_OnWriteSheet;

            _btsExcel.SaveExcel(_workbook, strPath);
        }

        private void SetSheetColIDWidth(XSSFSheet sheet)
        {
            // Columns 5 to 11 get width 15 and column 12 gets 20. Column 7 is set again on the
            // last line, so it ends at 20.
            _btsExcel.SetColIDWidth(sheet, 5, 15);
            _btsExcel.SetColIDWidth(sheet, 6, 15);
            _btsExcel.SetColIDWidth(sheet, 7, 15);
            _btsExcel.SetColIDWidth(sheet, 8, 15);
            _btsExcel.SetColIDWidth(sheet, 9, 15);
            _btsExcel.SetColIDWidth(sheet, 10, 15);
            _btsExcel.SetColIDWidth(sheet, 11, 15);
            _btsExcel.SetColIDWidth(sheet, 12, 20);
            _btsExcel.SetColIDWidth(sheet, 7, 20);
        }

        //开始写入数据操作
        private void SheetData_PrecisDate_OnWriteSheet(object sender, CT_SheetData.EventWriteSheet e)
        {
            try
            {
                // Any exception from this call is only logged here; ExportPrecisSheetDate catches
                // its own errors and records them in _strWriteError.
                ExportPrecisSheetDate(_sheet_PrecisDate, _listCaliGridDateTemp, e.stream);
            }
            catch (Exception ex)
            {
                LogNC.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 开始写入Excel中的数据单元格
        /// </summary>
        /// <param name="Sheet"></param>
        /// <param name="listCaliGridDate"></param>
        private void ExportPrecisSheetDate(XSSFSheet sheet, List<CaliGridDate> listCaliGridDateTemp, System.IO.StreamWriter sw)
        {
            try
            {
                // Serves as a second guard: ExportPrecisDate has already rejected an empty list.
                if (listCaliGridDateTemp.Count < 1)
                {
                    return;
                }

                // Layout: the title goes on row 1, five info lines on rows 2 to 6, a blank row 7,
                // the data title on row 8, headers on row 9 and data from row 10 on.
                int beginRowID = 1;     //起始位置
                int rowCountBaseInfo = 8;

                #region ==初始化通用样式==
                IFont font = _workbook.CreateFont();
                font.FontHeightInPoints = 9;
                font.FontName = "宋体";

                IFont titleFont = _workbook.CreateFont();
                titleFont.FontHeightInPoints = 10;
                titleFont.Boldweight = (short)NPOI.SS.UserModel.FontBoldWeight.Bold;
                titleFont.FontName = "宋体";

                //单元格被，，黑色边框，背景颜色,文字水平居中，
                uint f4C099 = _btsExcel.AddColorStyle(Color.FromArgb(153, 204, 0), true, _workbook, HorizontalAlignment.Center, titleFont, true);
                //文本，，背景颜色,文字水平居中，
                uint fFFFFFF = _btsExcel.AddColorStyle(Color.White, true, _workbook, HorizontalAlignment.Center, font, true);
                //普通数字0
                uint fFFFFFF_0 = _btsExcel.AddNumberFormatStyle(0, Color.White, _workbook, HorizontalAlignment.Center, font, true);
                //背景颜色,文字水平居左
                uint fFFFFFF_left = _btsExcel.AddColorStyle(Color.White, true, _workbook, HorizontalAlignment.Left, font, true);
                //背景颜色,文字右对齐,字符格式为6
                uint fFFFFFF_r_6 = _btsExcel.AddNumberFormatStyle(6, Color.White, _workbook, HorizontalAlignment.Right, font, true);

                //文本，，背景颜色为粉红色,文字水平居中 
                uint fFF8080 = _btsExcel.AddColorStyle(Color.FromArgb(255, 128, 128), true, _workbook, HorizontalAlignment.Center, font, true);
                //普通数字0，，背景颜色为粉红色,文字水平居中
                uint fFF8080_0 = _btsExcel.AddNumberFormatStyle(0, Color.FromArgb(255, 128, 128), _workbook, HorizontalAlignment.Center, font, true);
                //背景颜色为粉红色,文字右对齐,字符格式为6
                uint fFF8080_r_6 = _btsExcel.AddNumberFormatStyle(6, Color.FromArgb(255, 128, 128), _workbook, HorizontalAlignment.Right, font, true);
                #endregion
                // Merges columns 1 to 7 on rows 1 to 8, so each title and info line spans the
                // table's width.
                for (int i = 0; i < rowCountBaseInfo; i++)
                {
                    _btsExcel.MergeCells(sheet, i + beginRowID, i + beginRowID, 1, 7);
                }
                #region ==基本信息==
                string[] strTitleRow1 = { "基本信息" };
                _btsExcel.AddRow(sw, beginRowID, 7, strTitleRow1, f4C099);

                // The info block describes only the first row's box, tool box and meter box.
                CaliGridDate curCaliGridDate = listCaliGridDateTemp[0];
                List<string> list = new List<string>();
                list.Add(string.Format("中位机IP：{0}", curCaliGridDate.caliChl.Box.dev.IP));
                list.Add(string.Format("通道类型：{0}", curCaliGridDate.caliChl.Box.boxType == CailEnum.BoxType.boxMain ? "主通道" : "辅助通道"));
                list.Add(string.Format("工装IP：{0}, 工装号: {1}, 辅助万用表号: {2}", curCaliGridDate.toolBox.dev.IP, curCaliGridDate.toolBox.xwjID, curCaliGridDate.multiBox.xwjID));
                list.Add(string.Format("导出时间：{0}", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                list.Add(string.Format("软件版本：{0}", _configCali.BtsTitleName));

                for (int i = 0; i < list.Count; i++)
                {
                    string[] strRows11 = { list[i] };
                    _btsExcel.AddRow(sw, beginRowID + 1 + i, 7, strRows11, fFFFFFF_left);
                }
                // Row 7 is hard-coded, which fits the five info lines only while beginRowID stays
                // 1.
                _btsExcel.AddRow(sw, 7, 7, new string[] { }, fFFFFFF_left);
                #endregion

                #region ==标题==
                string[] strTitleRow = { "精度数据" };
                _btsExcel.AddRow(sw, rowCountBaseInfo, 7, strTitleRow, f4C099);
                string[] strRow = { "设备号", "通道号", "类型", "量程", "设置值", "万用表值", "采样值" };
                _btsExcel.AddRow(sw, rowCountBaseInfo + 1, 7, strRow, f4C099);
                #endregion

                #region ==扩展数据 写入==
                // Counts the rows written so far, so each measurement takes the next row. For
                // example, two entries with 3 and 2 meter values fill rows 10 to 14.
                int n = 0;   //行数

                for (int i = 0; i < listCaliGridDateTemp.Count; i++)
                {
                    //共点数
                    for (int j = 0; j < listCaliGridDateTemp[i].listMeterValue.Count; j++)
                    {
                        string[] strDate = new string[7];
                        strDate[0] = listCaliGridDateTemp[i].Dev.ToString();
                        strDate[1] = listCaliGridDateTemp[i].ChlID.ToString();
                        strDate[2] = CaliType.Text(listCaliGridDateTemp[i].RowType);
                        strDate[3] = listCaliGridDateTemp[i].nRangeVal.ToString();
                        strDate[4] = CaliType.byCaliTypeDisplayValue(listCaliGridDateTemp[i].byCaliType, listCaliGridDateTemp[i].SetValue).ToString("f4");
                        // The meter value and the shown value use the same index j, so
                        // listshowValue must have at least as many items as listMeterValue.
                        // Otherwise the exception is caught below and ends the write with an
                        // error.
                        strDate[5] = CaliType.byCaliTypeDisplayValue(listCaliGridDateTemp[i].byCaliType, listCaliGridDateTemp[i].listMeterValue[j]).ToString("f6");
                        strDate[6] = CaliType.byCaliTypeDisplayValue(listCaliGridDateTemp[i].byCaliType, listCaliGridDateTemp[i].listshowValue[j]).ToString("f6");

                        uint[] StyleID = new uint[7];
                        bool[] accflag = new bool[7];

                        // Marks the whole row, so every measurement of an entry flagged with an
                        // error is shaded pink.
                        bool bError = listCaliGridDateTemp[i].bError;

                        // Columns 0 and 1 (device and channel) use number format 0 with the flag
                        // set.
                        for (int k = 0; k < 2; k++)
                        {
                            StyleID[k] = bError ? fFF8080_0 : fFFFFFF_0;
                            accflag[k] = true;
                        }

                        // Columns 2 and 3 (type and range) use a text style with the flag cleared.
                        for (int k = 2; k < 4; k++)
                        {
                            StyleID[k] = bError ? fFF8080 : fFFFFFF;
                            accflag[k] = false;
                        }

                        // Columns 4 to 6 (set, meter and sample values) use number format 6,
                        // right-aligned, with the flag set.
                        for (int k = 4; k < 7; k++)
                        {
                            StyleID[k] = bError ? fFF8080_r_6 : fFFFFFF_r_6;
                            accflag[k] = true;
                        }
                        _btsExcel.AddRow(sw, rowCountBaseInfo + 2 + n, 7, strDate, StyleID, accflag);
                        n++;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Only the message is kept for the caller; the full exception goes to the log.
                // Rows already written stay in the stream.
                _strWriteError = ex.Message;
                LogNC.LogErr(ex.ToString());
            }
        }
        #endregion
    }
}
