/*
 * Derives the voltage and current used for DCR from one step of a channel's records, exports the
 * tray's per-channel results to an .xlsx file, uploads each channel's result to MES, and computes
 * averaged probe temperatures. MELVOFENExportResult builds the result path from GetSartTime and
 * registers cell styles in shared fields. It then hooks SheetData_OnWriteSheetMELVOFEN, which
 * streams one row per Allchlinfor entry when SaveExcel writes the sheet. MELVOFENUploadResult
 * reads the same Allchlinfor list and, on failure, copies the file at the path the export
 * produced. GetAvgTempeDetection filters the probe series and then calls GetChlAveTemp once per
 * data channel.
 */
using Common;
using Common.Log;
using Common.Resource;
using static Common.SysSet;
using CommonCtrl;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.OpenXmlFormats;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 2023/6/29
        /// DCR赋值
        /// </summary>
        /// <param name="Challinfor">oneInformation采集的单通道所有数据</param>
        /// <param name="chlnum"></param>
        /// <param name="DcrValue">今转设置的电压电流采集方式:参考NcdDcrValue</param> 
        /// <param name="voltage"></param>
        /// <param name="Current"></param>
        /// <returns></returns>
        bool MELVOFENGetDcrValue(List<oneInformation> Challinfor, int chlnum, Common.SysSet.DcrCndParam DcrValue, ref double voltage, ref double Current)
        {
            // nStart and nEnd are filled by Datalocation. nEnd is treated as one past the step's
            // last record: every "last record" read below uses nEnd - 1.
            int nStart = 0;
            int nEnd = 0;
            // On failure the ref outputs are left as the caller passed them. Every case below
            // assumes the range holds at least one record.
            if (!Datalocation(chlnum, 0, DcrValue.StepID, ref nStart, ref nEnd)) //计算工步起始、终止位置
                return false;

            // A sampling type not listed here falls to default and still returns true, with
            // voltage and Current unchanged.
            switch (DcrValue.T)
            {
                case DcrCndParam.type.fisrt:

                    voltage = Challinfor[nStart].Voltage;
                    Current = Challinfor[nStart].Current;

                    break;
                case DcrCndParam.type.last:
                    voltage = Challinfor[nEnd - 1].Voltage;
                    Current = Challinfor[nEnd - 1].Current;
                    break;
                case DcrCndParam.type.total:
                    // N is a 1-based record number within the step. Example: nStart=100, nEnd=110
                    // gives 10 records. N=3 reads index 102, while N=12 exceeds 10, so the last
                    // record (index 109) is used and an error is logged.
                    if (DcrValue.N > (uint)(nEnd - nStart))
                    {
                        voltage = Challinfor[nEnd - 1].Voltage;
                        Current = Challinfor[nEnd - 1].Current;
                        LogFile.LogErr(string.Format("找不到对应的数据,工步记录数据最多为{0}条,小于设置值第{1}条,采用工步{2}最后一条数据", nEnd - nStart, DcrValue.T, DcrValue.StepID));
                    }
                    else
                    {
                        // The 1-based N is converted to an absolute list index by subtracting 1
                        // and adding the step's start offset.
                        voltage = Challinfor[(int)DcrValue.N - 1 + nStart].Voltage;
                        Current = Challinfor[(int)DcrValue.N - 1 + nStart].Current;
                    }
                    break;
                //时间采集DCR值
                case DcrCndParam.type.time:
                    // In the pulse modes the scan takes the first record whose step time reaches
                    // N. Values are assigned on every pass, so if no record reaches N, the step's
                    // last record remains. Example: step times 0, 1000, 2000, 3000 ms with N=2500
                    // give the 3000 ms record.
                    if (StartModee == Common.SystemSet.StartMode.HTDMPulseService || StartModee == Common.SystemSet.StartMode.BTSDriverService)//脉冲内阻时，设置时间3秒表示从第一个脉冲到第三个脉冲开始计算内阻
                    {
                        bool bAssignValue = false;
                        for (int i = nStart; i < nEnd; ++i)
                        {
                            voltage = Challinfor[i].Voltage;
                            Current = Challinfor[i].Current;
                            if (Challinfor[i].ulsteptime >= DcrValue.N)
                            {
                                bAssignValue = true;
                                break;
                            }
                        }
                        if (!bAssignValue)
                        {
                            // Only logged. voltage and Current already hold the last record's
                            // values from the loop.
                            LogFile.LogErr(string.Format("找不到对应的数据,工步时间最大为{0}ms,小于设置值{1}ms,采用工步{2}最后一条数据", Challinfor[nEnd - 1].ulsteptime, DcrValue.N, DcrValue.StepID));
                        }
                    }
                    else//DCR
                    {
                        if (DcrValue.N == 0)//0时,取工步开始
                        {
                            voltage = Challinfor[nStart].Voltage;
                            Current = Challinfor[nStart].Current;
                        }
                        else if (DcrValue.N > Challinfor[nEnd - 1].ulsteptime)//大于工步结束时间，取工步结束
                        {
                            voltage = Challinfor[nEnd - 1].Voltage;
                            Current = Challinfor[nEnd - 1].Current;
                        }
                        else //工步起始时间+设置时间戳，或工步起始时间+设置时间戳+1
                        {
                            //设置时间即为工步时间
                            for (int i = nStart + 1; i < nEnd; ++i)
                            {
                                // The first record that reaches the set time ends the loop.
                                if (DcrValue.N == Challinfor[i].ulsteptime)
                                {
                                    voltage = Challinfor[i].Voltage;
                                    Current = Challinfor[i].Current;
                                    break;
                                }
                                //设置时间不是工时时间，则为插值，这里简化为2个数据的平均值
                                else if (DcrValue.N < Challinfor[i].ulsteptime)
                                {
                                    // The midpoint is not weighted by time. Example: records at
                                    // 1000 ms and 2000 ms give the same plain mean for N=1100 as
                                    // for N=1900.
                                    voltage = (Challinfor[i - 1].Voltage + Challinfor[i].Voltage) / 2;
                                    Current = (Challinfor[i - 1].Current + Challinfor[i].Current) / 2;
                                    break;
                                }
                            }
                        }

                    }
                    break;
                default:
                    break;
            }
            // True only means the step range was found. The fallback paths above also return true,
            // having only logged.
            return true;
        }
        
        /// <summary>
        /// 2023/7/5
        /// 导出通道结果文件完整数据文件
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strResultFilePath"></param>
        void MELVOFENExportResult(FixtureStatus fix, ref string strResultFilePath)
        {
            string result = string.Empty;
            // If no started channel yields a parsable start time, this is default(DateTime), and
            // the stamp below becomes 000101010000.
            DateTime chlStart = GetSartTime(fix);
            SendTip(fix.FixtureID, Leaver.XW, "导出结果数据");
            // The stamp is year, month, day, hour and minute, with no seconds. The failure backup
            // in MELVOFENUploadResult names its folder with a stamp that includes seconds.
            string timeStr = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}", chlStart.Year, chlStart.Month, chlStart.Day, chlStart.Hour, chlStart.Minute);

            // The name follows the pattern device-tray_stamp.xlsx, so the extension switch below
            // always takes the .xlsx branch.
            result = _config.DevConfig + "-" + fix.TrayCodeWnd.TrayCode + "_" + timeStr + ".xlsx";
            result = Config.BackUpPath + '\\' + result;
            // The path goes back to the caller before anything is written. The caller therefore
            // receives it even when this method returns early without creating the file.
            strResultFilePath = result;
            if (!Directory.Exists(Config.BackUpPath))
            {
                Directory.CreateDirectory(Config.BackUpPath);
            }

            using (FuncTime fe0 = new FuncTime("Export", 10, true))
            {
                IWorkbook workbook;
                switch (Path.GetExtension(result).ToLower())
                {
                    case ".xlsx":
                        workbook = new XSSFWorkbook();
                        // Document metadata only. These extended and core package properties do
                        // not affect the sheet contents.
                        CT_ExtendedProperties ctProps = ((XSSFWorkbook)workbook).GetProperties().ExtendedProperties.GetUnderlyingProperties();
                        ctProps.Application = "NDCTest";
                        ctProps.Company = "ExampleVendor";
                        ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetCreatorProperty("examplecustomer");//设置创建者
                        ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetDescriptionProperty("描述信息");//设置内容描述
                        ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetTitleProperty("标题信息");//设置内容标题
                        ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetSubjectProperty("主题信息");//设置内容主题
                        ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetLastModifiedByProperty("最后保存者信息");//设置最后修改这是
                        ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetVersionProperty("版本号");//设置版本号
                        ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetCategoryProperty("类别");//设置类别
                        ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetContentStatusProperty("内容状态");

                        break;
                    default:
                        LogFile.LogErr(string.Format("文件格式错误:{0}", Path.GetExtension(result).ToLower()));
                        return;
                }

                #region 设置样式
                // PutStyle returns each style's index in the workbook's style table. These indices
                // are kept as uint fields and later passed to AddCell as the cell style.
                var StylesTable = ((XSSFWorkbook)workbook).GetStylesSource();

                XSSFCellStyle dateStyle = (XSSFCellStyle)StylesTable.CreateCellStyle();
                var format = workbook.CreateDataFormat();
                dateStyle.DataFormat = format.GetFormat("yyyy-mm-dd hh:mm:ss");
                // The style indices are kept in fields because SheetData_OnWriteSheetMELVOFEN
                // reads them. They must be registered before SaveExcel triggers that handler.
                _DateTimeStyle = (uint)StylesTable.PutStyle(dateStyle);

                dateStyle = (XSSFCellStyle)StylesTable.CreateCellStyle();
                // PutNumberFormat registers the custom "0.0000" format in the style table and
                // returns the id assigned to it.
                dateStyle.DataFormat = (short)StylesTable.PutNumberFormat("0.0000");
                _DoubleStyle1 = (uint)StylesTable.PutStyle(dateStyle);

                // GetStylesSource returns the same workbook style table again, so all stored
                // indices belong to one table.
                var StylesTable1 = ((XSSFWorkbook)workbook).GetStylesSource();

                XSSFCellStyle dateStyle1 = (XSSFCellStyle)StylesTable1.CreateCellStyle();
                // The built-in "0.0" format index is looked up through the HSSF class. Built-in
                // format indices are shared by both file formats, so it applies here as well.
                dateStyle1.SetDataFormat(HSSFDataFormat.GetBuiltinFormat("0.0"));
                _DoubleStyle2 = (uint)StylesTable1.PutStyle(dateStyle1);

                // The header style is centered, solid-filled and uses an 11-point bold font. The
                // write handler applies it to row 0.
                XSSFCellStyle headStyle = (XSSFCellStyle)StylesTable.CreateCellStyle();
                headStyle.Alignment = HorizontalAlignment.Center;
                headStyle.FillForegroundColor = 22;
                headStyle.FillPattern = FillPattern.SolidForeground;
                IFont headStylefont = workbook.CreateFont();
                headStylefont.FontHeightInPoints = 11;
                headStylefont.Boldweight = 700;
                headStylefont.FontName = "宋体";
                headStyle.SetFont(headStylefont);
                _headStyle = (uint)StylesTable.PutStyle(headStyle);

                //列号
                XSSFCellStyle headStyleno = (XSSFCellStyle)StylesTable.CreateCellStyle();
                headStyleno.Alignment = HorizontalAlignment.Center;
                headStyleno.FillForegroundColor = 43;
                IFont headStylefontno = workbook.CreateFont();
                headStylefontno.FontHeightInPoints = 11;
                headStylefontno.Boldweight = 700;
                headStylefontno.FontName = "宋体";
                headStyleno.SetFont(headStylefontno);
                _headStyleno = (uint)StylesTable.PutStyle(headStyleno);

                // The default style differs from the workbook's built-in default only by a 9-point
                // font.
                XSSFCellStyle colStyle = (XSSFCellStyle)StylesTable.CreateCellStyle();
                IFont colStylefont = workbook.CreateFont();
                colStylefont.FontHeightInPoints = 9;
                colStylefont.FontName = "宋体";
                colStyle.SetFont(colStylefont);
                _default = (uint)StylesTable.PutStyle(colStyle);

                XSSFCellStyle colStyle1 = (XSSFCellStyle)StylesTable.CreateCellStyle();
                colStyle1.Alignment = HorizontalAlignment.Right;
                _rightside = (uint)StylesTable.PutStyle(colStyle1);
                #endregion
                XSSFSheet sheet = workbook.CreateSheet() as XSSFSheet;
                workbook.SetSheetName(0, "sheet1");
                // Without a sheet nothing can be written. The method returns with the styles
                // registered but no file saved.
                if (sheet == null)
                {
                    LogFile.LogErr("sheet in null");
                    return;
                }

                // Rows are not filled in through the object model. The sheet data is given its
                // name and owning sheet, and its rows are produced by the OnWriteSheet handler.
                CT_SheetData data = sheet.GetCTWorksheet().sheetData;
                data.IsSimple = true;
                data.SheetName = sheet.SheetName;
                data.Sheet = sheet;


                //设置首行
                IRow rowHead = (IRow)sheet.CreateRow(0);
                // The header row and its first cell exist in the model. The handler writes row 0
                // itself into the output stream.
                _cell = rowHead.CreateCell(0) as XSSFCell;

                // The subscription must happen before SaveExcel. Otherwise the sheet is saved
                // without any data rows.
                data.OnWriteSheet += SheetData_OnWriteSheetMELVOFEN;

                // There are 15 widths, one for each of the 15 header titles in the write handler.
                // SetColumnWidth takes units of 1/256 of a character, so 9.5 becomes 2432.
                double[] ColWidth = new double[] { 9.5, 28.75, 24.63, 18.75, 18.75, 18.75, 18.75, 8.38, 20, 19.88, 19.88, 12.5, 12.5, 8.38, 15 };
                for (int i = 0; i < ColWidth.Count(); i++)
                    sheet.SetColumnWidth(i, (int)(ColWidth[i] * 256));

                using (FuncTime fe = new FuncTime("SaveExcel", 10, true))
                {
                    // Saving runs SheetData_OnWriteSheetMELVOFEN, which reads Allchlinfor. That
                    // list must be filled before this call.
                    this.SaveExcel(workbook, result);
                }
            }
        }

        // 每当上层调用 WriteOut 时发生
        private void SheetData_OnWriteSheetMELVOFEN(object sender, CT_SheetData.EventWriteSheet e)
        {
            using (FuncTime fe = new FuncTime("SheetData_OnWriteSheet", 10, true))
            {
                // The order of these titles must match the order in which the loop below writes
                // item fields. Column i of every row falls under title i.
                string[] mTempGridCtrl = new string[] { "卡位号", "托盘号", "电芯条码", "放电前电压", "放电前电流", "放电后电压", "放电后电流", "内阻", "时间", "DCR", "DCR（温补值）", "温度", "结果",  "设备编号", "操作员工" };
                // 这里修改报表的输出流。
                AddRowHead(e.stream, 0);

                //大标题
                for (int i = 0; i < mTempGridCtrl.Count(); i++)
                {
                    // GetCellValue turns a value into a cell value and type pair. AddCell writes
                    // that pair at row 0, column i, with the header style.
                    CT_Cell cell = GetCellValue(mTempGridCtrl[i]);
                    AddCell(e.stream, 0, i, cell.v, cell.t, _headStyle);
                }
                // Every AddRowHead is closed by AddRowTail before the next row is started.
                AddRowTail(e.stream);

                // Data rows start at 1, below the header, with one row per Allchlinfor entry in
                // enumeration order.
                int row = 1;
                foreach (var item in Allchlinfor)
                {
                    // m is post-incremented after each AddCell, so the fields land in columns 0 to
                    // 14 in header order.
                    int m = 0;
                    AddRowHead(e.stream, row);
                    CT_Cell cell = GetCellValue(item.RealChlID);
                    AddCell(e.stream, row, m++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(item.TrayCode);
                    AddCell(e.stream, row, m++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(item.BraCode);
                    AddCell(e.stream, row, m++, cell.v, cell.t, _rightside);
                    // Values are rounded before being written, so the stored cell value itself is
                    // rounded: voltages and currents to 4 places, DCR to 2, fitted DCR to 4 and
                    // temperature to 1. All data cells use the right-aligned style.
                    cell = GetCellValue(Math.Round(item.VOLTAGE1, 4));
                    AddCell(e.stream, row, m++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(Math.Round(item.CURRENT1, 4));
                    AddCell(e.stream, row, m++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(Math.Round(item.VOLTAGE2, 4));
                    AddCell(e.stream, row, m++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(Math.Round(item.CURRENT2, 4));
                    AddCell(e.stream, row, m++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(item.Interres);
                    AddCell(e.stream, row, m++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(item.AbsTime);
                    AddCell(e.stream, row, m++, cell.v, cell.t, _rightside);
                    // DCR is rounded to 2 places, the same precision the upload sends through
                    // ToString("0.00").
                    cell = GetCellValue(Math.Round(item.Dcr,2));
                    AddCell(e.stream, row, m++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(Math.Round(item.FitDcr,4));
                    AddCell(e.stream, row, m++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(Math.Round(item.Temperature,1));
                    AddCell(e.stream, row, m++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(item.Result);
                    AddCell(e.stream, row, m++, cell.v, cell.t, _rightside);
                    // The device column comes from configuration, so it is the same in every row.
                    cell = GetCellValue(_config.DevConfig);
                    AddCell(e.stream, row, m++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(item.EmployeeID);
                    AddCell(e.stream, row, m++, cell.v, cell.t, _rightside);

                    AddRowTail(e.stream);
                    ++row;
                }

            }

        }
        
        /// <summary>
        /// 2023/6/29
        /// 上传结果
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strReslutFilePath"></param>
        /// <returns></returns>
        bool MELVOFENUploadResult(FixtureStatus fix, string strReslutFilePath)
        {
            using (FuncTime fe = new FuncTime("MELVOFENUploadRresult", 10, true))
            {

                // Local mode marks the fixture exported and reports success without contacting MES
                // or checking Allchlinfor.
                if (_config.IsModeLocal)
                {
                    SendTip(fix.FixtureID, Leaver.XW, Common.Resource.Resource.Export0Send2);
                    fix.ExportErrCnt = 0;
                    fix.Exported = true;
                    return true;
                }

                // With no channel data the method returns false, and the fixture is not marked
                // exported.
                if (Allchlinfor == null)//数据处理 有历史数据才导出
                {
                    return false;
                }
                LogFile.LogHit("开始上传MES...");
                bool bresult = true;

               

                // Blank settings are replaced in _config itself, not only here: 3 attempts and 1
                // second between them. Later calls see these values.
                if (string.IsNullOrWhiteSpace(_config.BisRequestMaxCnt))
                    _config.BisRequestMaxCnt = "3";
                if (string.IsNullOrWhiteSpace(_config.BisResultTimeInterVal))
                    _config.BisResultTimeInterVal = "1";

                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Leaver.MES, "调试模式，模拟mes调用DCR数据上传接口dataCollection_offline_DCR.action");
                }

                // One request is sent per channel. A channel that still fails after all attempts
                // ends the loop, and the remaining channels are not sent.
                foreach (var item in Allchlinfor)
                {
                    string mesdata = "";
                    string strResult = "";
                    try
                    {
                        // The numeric fields use the default ToString, except DCR, which is fixed
                        // at two decimals. For example, 1.2 is sent as "1.20".
                        var bdata = new Returedata();
                        bdata.PALLET = item.TrayCode;
                        bdata.CARD = item.RealChlID.ToString();
                        bdata.VOLTAGE1 = item.VOLTAGE1.ToString();
                        bdata.CURRENT1 = item.CURRENT1.ToString();
                        bdata.VOLTAGE2 = item.VOLTAGE2.ToString();
                        bdata.CURRENT2 = item.CURRENT2.ToString();
                        bdata.RESISTANCE = item.Interres.ToString();
                        bdata.DATE_TIME = item.AbsTime.ToString();
                        bdata.DCR = item.Dcr.ToString("0.00");
                        bdata.TEMPERATURE = item.Temperature.ToString();
                        // The operator sent here is the tray window's post code, while the
                        // exported sheet's operator column uses item.EmployeeID.
                        bdata.OPERATOR = fix.TrayCodeWnd.PostCode;


                        // The record is sent as a form field named jsonData. It holds a JSON
                        // object with tableName, resourceNo (the device), sfcNo (the cell
                        // barcode), result fixed at "OK", and the nested paramData object.
                        Dictionary<string, object> dicMesdata = new Dictionary<string, object>();

                        dicMesdata.Add("tableName", "SFC_DATAGROUP_TMP_DCR_OFFLINE");
                        dicMesdata.Add("resourceNo", _config.DevConfig);
                        dicMesdata.Add("sfcNo", item.BraCode);
                        dicMesdata.Add("result", "OK");
                        dicMesdata.Add("paramData", bdata);

                        mesdata = "jsonData=" + JsonConvert.SerializeObject(dicMesdata);
                        HttpCtrl http = new HttpCtrl();
                        string destip = string.Empty;
                        // The MES URL is resolved again for each channel. A lookup failure sets
                        // fix.Errorr and returns false at once, skipping the failure backup and
                        // the exported flag.
                        if (!GetMesUrl(fix, _config, StartModee, MesUrlType.postICResult, out destip))
                        {
                            fix.Errorr = string.Format("Mes网址url获取失败，请核查配置");
                            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                            return false;
                        }
                        http.DestIPAddr = destip;

                        // A blank setting means 50000. A non-numeric value makes int.Parse throw,
                        // which the catch below turns into a false return.
                        if (string.IsNullOrWhiteSpace(Config.MesTimeout))
                            http.TimeOut = 50000;
                        else
                            http.TimeOut = int.Parse(Config.MesTimeout);
                        bool bret = false;
                        // Debug mode makes no HTTP call. It fabricates a response with status
                        // true, so the parsing step below still runs.
                        if (Config.DebugMode)
                        {
                            strResult = JsonConvert.SerializeObject(new MELVOFENMesResult() { status=true});
                           
                            bret = true;
                            if (item.TrayCode.Equals("HTPA3645")&&item.RealChlID==1)
                            {
                                SendTip(fix.FixtureID, Leaver.MES, "调试模式，模拟mes调用DCR数据上传接口失败");

                            }
                        }
                        else
                        {
                            // A missing, non-numeric or non-positive count falls back to one
                            // attempt. Examples: "abc" parses to 0, and "0" stays 0, so each
                            // becomes 1.
                            int iMaxCnt = 0;
                            int.TryParse(_config.BisRequestMaxCnt, out iMaxCnt);
                            if (iMaxCnt < 1)
                                iMaxCnt = 1;

                            // The method sleeps after every failed attempt, including the last.
                            // With 3 attempts and an interval of 1, a channel that never succeeds
                            // costs about 3 seconds of sleep.
                            for (int cnt = 0; cnt < iMaxCnt; cnt++)
                            {
                                bret = http.GetFromMES(mesdata, ref strResult);
                                if (bret)
                                    break;

                                SendTip(fix.FixtureID, Leaver.Error, strResult);
                                SendTip(fix.FixtureID, Leaver.Error, string.Format("卡位{0}第{1}次上传MES失败", item.RealChlID, cnt + 1));
                                Thread.Sleep(int.Parse(_config.BisResultTimeInterVal) * 1000);
                            }
                        }

                        // After all attempts fail, the overall result is marked false and the loop
                        // stops. The response-parsing block is skipped for this channel.
                        if (!bret)//一次请求失败立即停止
                        {
                            bresult = false;
                            SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.FailedToReportch, item.BraCode));
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception here returns false immediately, without the failure backup
                        // and without marking the fixture exported.
                        SendTip(fix.FixtureID, Leaver.Error, string.Format(ResourceN.DevRepexception, ex.Message, mesdata, strResult));
                        return false;
                    }

                    try
                    {
                        // The response body must deserialize to MELVOFENMesResult. A parse
                        // failure, or a null errMessage, lands in the catch and returns false.
                        MELVOFENMesResult bReturn = JsonConvert.DeserializeObject<MELVOFENMesResult>(strResult);
                        // A status of false in the response is only shown as a tip. It does not
                        // set bresult, so the loop moves on to the next channel.
                        bool bSucceed = bReturn.status;
                        if (bSucceed)
                        {
                            LogFile.LogHit(string.Format(ResourceN.DeviceReports, bSucceed ? Resource.success : Resource.failed, bReturn.status, bReturn.errMessage.message));
                        }
                        else
                        {
                            SendTip(fix.FixtureID, Leaver.XW, string.Format(ResourceN.DeviceReports, bSucceed ? Resource.success : Resource.failed, bReturn.status, bReturn.errMessage.message));
                        }

                    }
                    catch (Exception ex)
                    {
                        SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource2.DevRepParsException, ex.Message, strResult));
                        return false;
                    }

                }


                if (bresult)
                {
                    LogFile.LogHit("上传MES完成!!!");
                 
                }
                else
                {
                    LogFile.LogHit("上传MES失败");
                    #region 上传失败的时候拷贝到上传mes失败文件夹
                    // The backup runs only when an attempt loop gave up, not when MES answered
                    // with status false. A blank or missing result directory returns false before
                    // anything is copied.
                    if (_config.IsUploadFailBackup)
                    {
                        try
                        {
                            if (string.IsNullOrWhiteSpace(_config.UploadFailBackupPath))
                            {
                                SendTip(fix.FixtureID, Leaver.Error, "已勾选上传MES失败时备份功能,但结果数据目录为空");
                                return false;
                            }

                            if (!Directory.Exists(_config.UploadFailBackupPath))
                            {
                                SendTip(fix.FixtureID, Leaver.Error, "已勾选上传MES失败时备份功能,但结果数据目录不存在!!!");
                                return false;
                            }

                            string newResutFile = strReslutFilePath;
                            // The substring keeps the leading backslash of the file name. For
                            // example, a path ending in \A.xlsx appends \A.xlsx to the backup
                            // directory.
                            string backreslutfile = _config.UploadFailBackupPath + newResutFile.Substring(newResutFile.LastIndexOf("\\"));
                            using (FuncTime fentime = new FuncTime("上传MES失败拷贝结果文件", 5, true))
                            {
                                File.Copy(newResutFile, backreslutfile, true);
                            }

                            //拷贝详细数据文件夹
                            string detailDir = string.Empty;
                            DateTime starttime = GetSartTime(fix);
                            // This stamp includes seconds, unlike the minute-level stamp in the
                            // result file name. It names the detail folder as tray_device_stamp.
                            string timeStr = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}", starttime.Year, starttime.Month, starttime.Day, starttime.Hour, starttime.Minute, starttime.Second);
                            // The detail data folder is looked up under StepDataPath when that is
                            // set, and under BackUpPath otherwise.
                            if (!string.IsNullOrWhiteSpace(_config.StepDataPath))
                            {
                                detailDir = _config.StepDataPath + "\\" + fix.TrayCodeWnd.TrayCode + "_" + _config.DevConfig + "_" + timeStr;
                            }
                            else
                            {
                                detailDir = _config.BackUpPath + "\\" + fix.TrayCodeWnd.TrayCode + "_" + _config.DevConfig + "_" + timeStr;
                            }

                            // This check runs after the result file has already been copied, so a
                            // false return here leaves that copy in place.
                            if (!Directory.Exists(_config.UploadFailDetailedPath))
                            {
                                SendTip(fix.FixtureID, Leaver.Error, "已勾选上传MES失败时备份功能,但详细数据目录不存在!!!");
                                return false;
                            }

                            string destdir = _config.UploadFailDetailedPath + "\\" + fix.TrayCodeWnd.TrayCode + "_" + _config.DevConfig + "_" + timeStr;

                            using (FuncTime fentime = new FuncTime("上传MES失败拷贝详细数据文件", 10, true))
                            {
                                if (!Directory.Exists(destdir))
                                {
                                    Directory.CreateDirectory(destdir);
                                }

                                // Only the files directly in the folder are copied, and subfolders
                                // are not. If detailDir does not exist, GetFiles throws and the
                                // catch below logs it.
                                foreach (string detailpath in Directory.GetFiles(detailDir))
                                {
                                    string backdetailfile = destdir + "\\" + detailpath.Substring(detailpath.LastIndexOf("\\") + 1);
                                    File.Copy(detailpath, backdetailfile, true);
                                }
                            }

                        }
                        catch (Exception ert)
                        {
                            // A copy error is only logged. Execution continues to mark the fixture
                            // exported and return true.
                            LogFile.LogErr(string.Format("MELVOFENUploadResult()异常消息:{0}", ert.ToString()));
                        }

                    }
                    #endregion

                }

                // This point is reached both after full success and after a failed upload whose
                // backup did not return early. The method therefore returns true in both cases.
                SendTip(fix.FixtureID, Leaver.XW, Common.Resource.Resource.Export0Send2);
                fix.ExportErrCnt = 0;
                fix.Exported = true;
            }
            return true;

        }

        /// <summary>
        /// 2023/6/29
        /// 获取第一个已启动且有测试ID的通道的起始时间作为托盘测试的起始时间。
        /// </summary>
        /// <param name="fix"></param>
        /// <returns>此处的起始时间为上位机获得的时间，与工步记录的时间相差！！！如果需要用此时间计算相对时间，需要补偿从工控机到测试仪之间的传输时间,
        /// 这部分导致的时间差基本在几十毫秒内</returns>
        public DateTime GetSartTime(FixtureStatus fix)
        {
            // The default value is returned when no channel qualifies or the first non-blank time
            // string fails to parse.
            DateTime result = default(DateTime);
            string str = string.Empty;
            // FixtureID is 1-based, while the configuration lookup takes a 0-based index.
            var _dicfixconfig = _config.GetChlConfig(fix.FixtureID - 1);
            foreach (FixtureConfig fixcfg in _dicfixconfig)
            {
                // Channels rejected by EliminationNoStartChl are skipped, as are channels with a
                // test id of 0.
                if (!EliminationNoStartChl(fix, fixcfg))
                {
                    continue;
                }

                uint testid = GetTestID(fix, fixcfg);
                if(testid==0)
                    continue;

                // The first channel that yields a non-blank string ends the search, even if
                // TryParse then fails and leaves the default value.
                GetStartTime(fix, fixcfg, testid, ref  str);
                if (!string.IsNullOrWhiteSpace(str))
                {
                    DateTime.TryParse(str, out result);
                    break;
                }
            }
            return result;
        }


        /// <summary>
        /// 获取平均温度检测数据
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="TestNdcData"></param>
        /// <param name="dicAllTemp"></param>
        /// <returns> Dictionary: chlid/平均温度</returns>
        private Dictionary<int, double> GetAvgTempeDetection(FixtureStatus fix, Dictionary<int, Informationone> TestNdcData, Dictionary<int, List<Tuple<byte, double>>> dicAllTemp)
        {
            // The dictionary maps each data channel key to one averaged temperature. It stays
            // empty when too few probes remain or an exception occurs.
            Dictionary<int, double> dicAvg = new Dictionary<int, double>();
            try
            {
               
                List<int> ListTempDetectionShield = new List<int>();
                Dictionary<int, List<double>> dicTemp = new Dictionary<int, List<double>>();
                //屏蔽的通道的温度不参与计算
                if (_config.IsTempDetectShield && _config.dicTempDetectShield != null && _config.dicTempDetectShield.Count > 0)
                {
                    ListTempDetectionShield = _config.dicTempDetectShield.Where((p) => { return p.Value == true; }).Select((p) => { return p.Key; }).ToList();
                    if (ListTempDetectionShield.Count > 0)
                    {
                        SendTip(fix.FixtureID, Leaver.MES, string.Format("温度检测{0}屏蔽,不参与计算", string.Join(",", ListTempDetectionShield)));
                    }
                }

                //过滤所有温度通道，       
                foreach (KeyValuePair<int, List<Tuple<byte, double>>> lvalue in dicAllTemp)
                {

                    if (ListTempDetectionShield.Contains(lvalue.Key))//屏蔽的通道不参与计算
                    {
                        continue;
                    }
                    // The leading readings whose first tuple item equals 4 are dropped, and
                    // everything from the first other reading on is kept. Example: first items 4,
                    // 4, 1, 4, 1 give a start of 2, and 3 readings are kept.
                    int nStartIndex = lvalue.Value.FindIndex((p) => { return p.Item1 != 4; });
                    //如果没有找到工步不为4的温度，则该通道不参与计算
                    if (nStartIndex != -1)
                    {
                        List<double> templist = lvalue.Value.GetRange(nStartIndex, lvalue.Value.Count - nStartIndex).Select((p) => { return p.Item2; }).ToList();
                        dicTemp[lvalue.Key] = templist;
                    }
                }

                // GetChlAveTemp drops one highest and one lowest probe average. At least 3 probes
                // are needed for a value to remain.
                if (dicTemp.Count <= 2)
                {
                    SendTip(fix.FixtureID, Leaver.Error, string.Format("参与计算的温度检测点个数<={0},无法去掉最大最小值再求平均值", dicTemp.Count));
                    return dicAvg;
                }

                //得到每个通道的平均温度
                foreach (Tuple<int, int> item in TestNdcData.Select((p) => { return new Tuple<int, int>(p.Key, p.Value.Onechndcdata.Count); }).ToList())
                {
                    dicAvg[item.Item1] = GetChlAveTemp(dicTemp, item.Item2);

                }

                return dicAvg;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dicAvg;
            }


        }
        /// <summary>
        /// 计算每个温度通道前nCount个数据的平均值，去掉最大值最小值后再求平均
        /// </summary>
        /// <param name="dicTemp"></param>
        /// <param name="nCount"></param>
        /// <returns></returns>
        public double GetChlAveTemp(Dictionary<int, List<double>> dicTemp, int nCount)
        {

            try
            {
                // Each probe's first nCount readings are averaged, and a short series is padded
                // with its last reading. Example: readings 25 and 26 with nCount 4 become 25, 26,
                // 26, 26, which average 25.75.
                Dictionary<int, double> dicAllChlAveTemp = new Dictionary<int, double>();
                foreach (KeyValuePair<int, List<double>> temp in dicTemp)
                {
                    List<double> listChlTemp = new List<double>();
                    // With nCount 0 the range is empty and Average throws. The catch then returns
                    // 0, as it does for a probe with no readings.
                    if (temp.Value.Count >= nCount)
                    {
                        listChlTemp.AddRange(temp.Value.GetRange(0, nCount));
                    }
                    else
                    {
                        //温度数据小于内阻数据，就拿最后一个温度数据一直到与内阻数据相同
                        listChlTemp.AddRange(temp.Value);
                        for (int tt = 0; tt < nCount - temp.Value.Count; tt++)
                            listChlTemp.Add(temp.Value.Last());

                    }
                    dicAllChlAveTemp[temp.Key] = listChlTemp.Average();
                }
                //去掉最大值最小值
                List<double> listChl5Temp = dicAllChlAveTemp.Values.ToList();
                // Remove drops only one occurrence. Example: probe averages 24, 25, 26 and 30 lose
                // 30 and 24, leaving 25.5. With 30, 30, 24, only one 30 is dropped.
                listChl5Temp.Remove(listChl5Temp.Max());
                listChl5Temp.Remove(listChl5Temp.Min());
                return listChl5Temp.Average();

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return 0;
            }

        }

        /// <summary>
        /// 根据温度通道获取用于平均温度的通道
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="listFixtureConfig"></param>
        /// <param name="nTempIndex">1开始</param>
        /// <returns></returns>
        public List<int> GetTempDetectionChl(FixtureStatus fix, List<FixtureConfig> listFixtureConfig, int nTempIndex)
        {

            List<int> listTempDetection = new List<int>();
            try
            {
                //温度检测名称对应的编号是1-9，可从0-63计算得出：
                //1-9：0,9,18,27,36,45,54，63
                //2-10: 1,10,19,28,37,46,55
                //3-11: 2,11,20,29,38,47,56
                //4-12: 3,12,21,30,39,48,57
                //5-13:4,13,22,31,40,49,58
                //6-14:5,14,23,32,41,50,59
                //7-15:6,15,24,33,42,51,60
                //8-16:7,16,25,34,43,52,61

                foreach (FixtureConfig fixconfig in listFixtureConfig)
                {
                    //NDCID对应的索引
                    if ((fixconfig.Index % 64) % 9 + 1 == nTempIndex)
                    {
                        listTempDetection.Add(fixconfig.Index);
                    }
                }
                return listTempDetection;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetTempDetectionChl() Exception:" + ex.ToString());
                return listTempDetection;

            }
        }

        /// <summary>
        /// 获取单通道数据数
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="listFixtureConfig"></param>
        /// <param name="TestNdcData"></param>
        /// <returns></returns>
        public int GetDataCount(FixtureStatus fix, List<FixtureConfig> listFixtureConfig, Dictionary<int, Informationone> TestNdcData)
        {
            int nCount = 0;

            // The loop position i, not FixtureConfig.Index, is used as the data key, so only keys
            // 0 to Count - 1 are checked.
            for (int i = 0; i < listFixtureConfig.Count; i++)
            {
                if (TestNdcData.ContainsKey(i))
                {
                    nCount = TestNdcData[i].Onechndcdata.Count;

                    // A channel whose last record has the caveat "254" is passed over. The count
                    // of the first channel without it is returned. If every present channel has
                    // it, the count of the last one seen is returned, and if none is present, 0.
                    if (TestNdcData[i].Onechndcdata[TestNdcData[i].Onechndcdata.Count - 1].caveat.Equals("254"))
                    {
                        continue;
                    }
                    else
                    {
                        LogFile.LogHit(string.Format("第{0}通道的数据条数为{1}", i + 1, nCount));
                        break;
                    }

                }



            }

            return nCount;
        }
    }
}
