/*
 * ExportPrecisDate copies the list, refuses it when empty, stores the check's start and end times,
 * and hands the copy to one of three writers. All writers share GetBaseInfo, which uses only the
 * first point, and GetRow, which formats each point's seven cells in _strTitle's column order. A
 * column added to one of these two must be added to the other. Only exceptions from the Pdf writer
 * are turned into false with strError; failures in the Excel and Txt writers reach the caller.
 */
using BTSDALib.Export;
using Common;
using Common.Cail;
using Common.Log;
using Common.Resource;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.IO;

namespace DorveMex.BLL.Export
{
    /// <summary>
    /// The accuracy check's report (Excel, Pdf or Txt): the basic information (device, channel
    /// kind, tool and meter, the check's start and end, the export time, the software) and the
    /// accuracy data, one row a checked point in the columns the stability export writes
    /// for each reading (device, channel, type, range, set value, meter value, sampled value);
    /// points out of tolerance are marked (pink in Excel, red in the Pdf, "NG" in the Txt).
    /// </summary>
    public class ExpCaliAccu
    {
        /// <summary>
        /// Supplies the software title, which is written in the basic information and passed to the
        /// Pdf's Init.
        /// </summary>
        private CaliSystemConfig _configCali;
        private ITipLog _logInfo;
        /// <summary>
        /// These are set by each ExportPrecisDate call before writing, and GetBaseInfo reads them.
        /// Until the first call they are MinValue.
        /// </summary>
        private DateTime _startCaliAccuTime = DateTime.MinValue;
        private DateTime _endCaliAccuTime = DateTime.MinValue;

        /// <summary>
        /// The experiment's description; the reports carry none of it (nothing shows its members).
        /// </summary>
        public ExperTemplInfo experTemplInfo { set { _experTemplInfo = value; } }
        ExperTemplInfo _experTemplInfo;

        /// <summary>
        /// There are seven headers in GetRow's order. The Excel header loop and the Pdf table width
        /// both take their size from this array's length.
        /// </summary>
        private static readonly string[] _strTitle = { "设备号", "通道号", "类型", "量程", "设置值", "万用表值", "采样值" };

        public ExpCaliAccu(CaliSystemConfig configCali, ITipLog logInfo)
        {
            _configCali = configCali;
            _logInfo = logInfo;
        }

        /// <summary>
        /// Writes the accuracy data to strPath in the given format. An empty list writes nothing
        /// and returns false; a format other than Excel, Pdf and Txt is told as unsupported.
        /// customExpTemplate (the entry's own template) is taken but no template layout is known:
        /// the built-in layout is written.
        /// </summary>
        public bool ExportPrecisDate(List<CaliGridDate> listCaliGridDate, string strPath, DateTime startCaliAccuTime, DateTime endCaliAccuTime
            , CailEnum.eExportType etype, bool customExpTemplate, out string strError)
        {
            strError = "";
            List<CaliGridDate> listTemp = new List<CaliGridDate>();
            // Later changes to the caller's list do not affect this export. A null list throws
            // from AddRange.
            listTemp.AddRange(listCaliGridDate);
            // With no points, no file is written and the failure is logged.
            if (listTemp.Count < 1)
            {
                strError = Resource.ExportFailedNoCalibrationAccuracyData;
                _logInfo.SendTip(Leaver.Fail, strError);
                return false;
            }
            // The times must be stored before any writer runs, because GetBaseInfo reads them from
            // these fields.
            _startCaliAccuTime = startCaliAccuTime;
            _endCaliAccuTime = endCaliAccuTime;

            _logInfo.SendTip(Leaver.Debug, Resource.StartToExportAccuracyData);
            if (etype == CailEnum.eExportType.Excel)
            {
                ExportPrecisDate_excel(strPath, listTemp);
            }
            else if (etype == CailEnum.eExportType.Pdf)
            {
                // The Pdf writer logs the exception and rethrows it. Here its message becomes
                // strError and the result is false.
                try
                {
                    ExportPrecisDate_pdf(strPath, listTemp);
                }
                catch (Exception ex)
                {
                    strError = ex.Message;
                    _logInfo.SendTip(Leaver.Fail, strError);
                    return false;
                }
            }
            else if (etype == CailEnum.eExportType.Txt)
            {
                ExportPrecisDate_txt(strPath, listTemp);
            }
            else
            {
                _logInfo.SendTip(Leaver.Es, string.Format(Resource1.UnsupportedExportType, etype.ToString()));
            }
            _logInfo.SendTip(Leaver.Debug, string.Format(Resource1.FinishedExportingPrecisionData, strPath));
            return true;
        }

        /// <summary>
        /// The basic information lines, from the first point's box, tool and meter.
        /// </summary>
        private List<string> GetBaseInfo(CaliGridDate first)
        {
            List<string> list = new List<string>();
            // The first point stands for the whole list: its box supplies the IP and the channel
            // type.
            list.Add(string.Format("中位机IP：{0}", first.caliChl.Box.dev.IP));
            list.Add(string.Format("通道类型：{0}", first.caliChl.Box.boxType == CailEnum.BoxType.boxMain ? "主通道" : "辅助通道"));
            // The tool line is written only when both the tool box and the meter box are set.
            if (first.toolBox != null && first.multiBox != null)
            {
                list.Add(string.Format("工装IP：{0}, 工装号: {1}, 辅助万用表号: {2}", first.toolBox.dev.IP, first.toolBox.xwjID, first.multiBox.xwjID));
            }
            // Times use a 24-hour format. A MinValue time prints as 0001-01-01 00:00:00.
            list.Add(string.Format("开始时间：{0}, 结束时间：{1}", _startCaliAccuTime.ToString("yyyy-MM-dd HH:mm:ss"), _endCaliAccuTime.ToString("yyyy-MM-dd HH:mm:ss")));
            list.Add(string.Format("导出时间：{0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            list.Add(string.Format("软件版本：{0}", _configCali.BtsTitleName));
            return list;
        }

        private string[] GetRow(CaliGridDate cgd)
        {
            // Each value goes through byCaliTypeDisplayValue first. The set value keeps 4 decimals
            // and the meter and sampled values keep 6, so 3.6 shows as "3.6000" and "3.600000".
            return new string[]
            {
                cgd.Dev.ToString(),
                cgd.ChlID.ToString(),
                CaliType.Text(cgd.RowType),
                cgd.nRangeVal.ToString(),
                CaliType.byCaliTypeDisplayValue(cgd.byCaliType, cgd.SetValue).ToString("f4"),
                CaliType.byCaliTypeDisplayValue(cgd.byCaliType, cgd.MeterValue).ToString("f6"),
                CaliType.byCaliTypeDisplayValue(cgd.byCaliType, cgd.ShowValue).ToString("f6"),
            };
        }

        private void ExportPrecisDate_excel(string strPath, List<CaliGridDate> listTemp)
        {
            using (XlsxStreamWriter writer = new XlsxStreamWriter(strPath))
            {
                XlsxStreamWriter.UseSheet sheet = writer.OpenSheet(Resource.PrecisionSamplingData);
                // Sheet rows and columns count from 1.
                int row = 1;
                sheet[row, 1].Value = "基本信息";
                sheet[row, 1].CellStyle = sheet.TitleStyle();
                row++;
                foreach (string str in GetBaseInfo(listTemp[0]))
                {
                    sheet[row, 1].Value = str;
                    sheet[row, 1].CellStyle = sheet.DefaultStyleLeft();
                    row++;
                }
                // A blank row separates the basic information from the data.
                row++;
                sheet[row, 1].Value = "精度数据";
                sheet[row, 1].CellStyle = sheet.TitleStyle();
                row++;
                for (int i = 0; i < _strTitle.Length; i++)
                {
                    sheet[row, i + 1].Value = _strTitle[i];
                    sheet[row, i + 1].CellStyle = sheet.TitleStyle();
                    // Each data column is set 15 wide.
                    sheet.SetColumnWidth(i + 1, 15);
                }
                row++;
                foreach (CaliGridDate cgd in listTemp)
                {
                    string[] strDate = GetRow(cgd);
                    for (int i = 0; i < strDate.Length; i++)
                    {
                        sheet[row, i + 1].Value = strDate[i];
                        // Out-of-tolerance points get the FF8080 (pink) style on every cell; the
                        // others get the default style.
                        sheet[row, i + 1].CellStyle = cgd.bError ? sheet.TitleStyle_FF8080_Center() : sheet.DefaultStyle();
                    }
                    row++;
                }
                // The workbook is saved before the using block disposes the writer.
                writer.Save();
            }
        }

        private void ExportPrecisDate_pdf(string strPath, List<CaliGridDate> listTemp)
        {
            BtsPdf btsPdf = new BtsPdf();
            try
            {
                // The font sizes are set before Init.
                btsPdf.FontDataSize = 7;
                btsPdf.FontTitleBoldSize = 10;
                btsPdf.Init(strPath, _configCali.BtsTitleName);
                // A single-column table holds one basic-information line per row.
                PdfPTable pdf = btsPdf.NewFullPdfPTable(1);
                btsPdf.AddPdfSingleCell(Resource.BaseInfo, pdf, btsPdf.FontTitleBold);
                foreach (string str in GetBaseInfo(listTemp[0]))
                {
                    btsPdf.AddPdfSingleCell(str, pdf, btsPdf.FontData, Element.ALIGN_LEFT);
                }
                btsPdf.AddRow(pdf);

                pdf = btsPdf.NewFullPdfPTable(_strTitle.Length);
                // The heading cell spans all seven columns.
                btsPdf.AddPdfSingleCell(Resource.PrecisionSamplingData, pdf, btsPdf.FontTitleBold, Element.ALIGN_CENTER, _strTitle.Length);
                foreach (string str in _strTitle)
                {
                    btsPdf.AddPdfSingleCell(str, pdf, btsPdf.FontTitleBold);
                }
                foreach (CaliGridDate cgd in listTemp)
                {
                    foreach (string str in GetRow(cgd))
                    {
                        // The table has one column per header, so every seven cells fill one row.
                        // A point in error is written in the red font.
                        btsPdf.AddPdfSingleCell(str, pdf, cgd.bError ? btsPdf.FontDataRed : btsPdf.FontData);
                    }
                }
                btsPdf.AddRow(pdf);
            }
            catch (Exception ex)
            {
                LogNC.LogErr(string.Format("ExportPrecisDate_pdf {0}", ex.ToString()));
                // A bare throw keeps the original stack trace. The finally block closes the
                // document whether or not writing failed.
                throw;
            }
            finally
            {
                btsPdf.Close();
            }
        }

        private void ExportPrecisDate_txt(string strPath, List<CaliGridDate> listTemp)
        {
            // Passing false overwrites any existing file instead of appending to it.
            using (StreamWriter sw = new StreamWriter(strPath, false))
            {
                sw.WriteLine("基本信息");
                foreach (string str in GetBaseInfo(listTemp[0]))
                {
                    sw.WriteLine(str);
                }
                sw.WriteLine();
                sw.WriteLine("精度数据");
                sw.WriteLine(string.Join("\t", _strTitle));
                foreach (CaliGridDate cgd in listTemp)
                {
                    // Columns are tab-separated. "NG" is added as an eighth column only on rows in
                    // error.
                    sw.WriteLine(string.Join("\t", GetRow(cgd)) + (cgd.bError ? "\tNG" : ""));
                }
            }
        }
    }
}
