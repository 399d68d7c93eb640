/*
 * Produces Excel exports for a fixture: a DCR sheet with one row per started channel, a
 * temperature sheet fed by nine probe channels, and a DCIR workbook with Test, Cycle and Statis
 * sheets. It also stores the fixture's post and tray codes in an ini file. Each export filters
 * channels through EliminationNoStartChl and gets its target path from GetExportPath, which names
 * a day folder and a file after the start time that GetStartTime finds on the first started
 * channel. The DCR and temperature exports build an NPOI workbook and save it with SaveExcel; the
 * DCIR export streams its sheets through XlsxStreamWriter, optionally after a manual upload check
 * that can narrow the channel list. Failures are reported through SendTip and the log and come
 * back as a false return.
 */
using Common;
using Common.Ndc;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;
using Network;
using System.IO;
using Common.Log;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using Common.Resource;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using WCFManager;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// bdy 256ch dcr导数据
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="listFixtureConfig"></param>
        /// <returns></returns>
        private bool ExportPriralorDcr256ChDCR(FixtureStatus fix, List<FixtureConfig> listFixtureConfig)
        {
            // Builds a one-sheet workbook with a header row and one row per started channel, and
            // adds each channel's DCR result to fix.ListDcirParams and fix.ListTestResult along
            // the way. Any exception, including one from the barcode Substring calls below, is
            // reported through SendTip and the log and gives false.
            try
            {
                // Next sheet row to write. Row 0 holds the headers, so channel rows start at 1,
                // and the counter advances only for channels that are actually exported.
                int iExportLineNum = 1;
                XSSFCell cell = new XSSFCell();
                //获取夹具岗位条码和托盘码
                if (string.IsNullOrWhiteSpace(fix.TrayCodeWnd.PostCode) || string.IsNullOrWhiteSpace(fix.TrayCodeWnd.TrayCode))
                {
                    // The codes are reloaded from the ini only when one of them is blank. Which
                    // keys are read depends on StartModee, so in InBound mode only TrayCode is
                    // refilled and a blank PostCode stays blank.
                    ReadIniTrayCodeWnd(fix.FixtureID, ref fix.TrayCodeWnd);
                    LogFile.LogHit(string.Format("从{0}.ini文件读取岗位条码及托盘编码", _configFileName));
                }
                //获取正常导数路径
                string strNormalExportPath = string.Empty;
                // Fails before any workbook is built if no started channel yields a parsable start
                // time or the backup path is unset; the file name begins with "DCR".
                if (!GetExportPath(fix, listFixtureConfig, "DCR", out strNormalExportPath))
                    return false;

                IWorkbook workbook = new XSSFWorkbook();//创建一个Excel文件
                //设置单元格格式
                NPOI.XSSF.Model.StylesTable Styles = ((XSSFWorkbook)workbook).GetStylesSource();
                NPOI.XSSF.UserModel.XSSFCellStyle styleDate = Styles.CreateCellStyle();
                NPOI.SS.UserModel.IDataFormat fordatetime = workbook.CreateDataFormat();
                styleDate.DataFormat = fordatetime.GetFormat("yyyy-mm-dd hh:mm:ss");
                NPOI.XSSF.UserModel.XSSFCellStyle styleData3decimal = Styles.CreateCellStyle();
                styleData3decimal.DataFormat = ((short)(Styles.PutNumberFormat("0.00000")));
                NPOI.XSSF.UserModel.XSSFCellStyle styleHead = Styles.CreateCellStyle();
                styleHead.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                styleHead.FillForegroundColor = 50;
                styleHead.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
                NPOI.SS.UserModel.IFont headFont = workbook.CreateFont();
                headFont.FontHeightInPoints = 10;
                headFont.Boldweight = 700;
                headFont.FontName = "宋体";
                styleHead.SetFont(headFont);
                styleHead.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                styleHead.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                styleHead.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                styleHead.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                NPOI.XSSF.UserModel.XSSFCellStyle styleBodyDefault = Styles.CreateCellStyle();
                NPOI.SS.UserModel.IFont bodyFont = workbook.CreateFont();
                bodyFont.FontHeightInPoints = 9;
                bodyFont.FontName = "宋体";
                styleBodyDefault.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                styleBodyDefault.SetFont(bodyFont);
                styleBodyDefault.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                styleBodyDefault.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                styleBodyDefault.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                styleBodyDefault.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;

                // The sheet is renamed by index right after it is created, since it is the
                // workbook's first sheet.
                NPOI.XSSF.UserModel.XSSFSheet sheetCapctityTest = (workbook.CreateSheet() as XSSFSheet);
                workbook.SetSheetName(0, "DCR数据");
                if (sheetCapctityTest == null) { LogFile.LogErr("sheet in null"); return false; }
                // NPOI column widths are in 1/256 of a character, so 256 * 25 makes column 0 about
                // 25 characters wide.
                sheetCapctityTest.SetColumnWidth(0, 256 * 25);
                sheetCapctityTest.SetColumnWidth(2, 256 * 15);
                sheetCapctityTest.SetColumnWidth(4, 256 * 15);
                sheetCapctityTest.SetColumnWidth(7, 256 * 20);
                sheetCapctityTest.SetColumnWidth(8, 256 * 10);
                IRow row = sheetCapctityTest.CreateRow(0);
                // Ten headers; the body loop below writes exactly ten cells per row in this same
                // order.
                string[] HeadTextName = { "工序", "岗位条码", "托盘号", "通道号", "电池条码", "电芯型号", "电芯批次", "测试时间", "测试值(mΩ)", "判断结果" };
                for (int i = 0; i < HeadTextName.Count(); i++)
                {
                    cell = (row.CreateCell(i) as XSSFCell);
                    cell.CellStyle = styleHead;
                    cell.SetCellValue(HeadTextName[i]);
                }
                //导出正常数据
                foreach (FixtureConfig config in listFixtureConfig)
                {
                    string strStepName = string.Empty;
                    string strStepFile = string.Empty;
                    string strTestName = string.Empty;
                    // Channels that EliminationNoStartChl rejects get no row and add nothing to
                    // the fixture's result lists.
                    if (!EliminationNoStartChl(fix, config))
                    {
                        continue;
                    }
                    uint uTestID = GetTestID(fix, config);
                    // A started channel with test ID 0 aborts the whole export, so no file is
                    // written; results already added for earlier channels remain in
                    // fix.ListDcirParams and fix.ListTestResult.
                    if (uTestID == 0)
                    {
                        SendTip(fix.FixtureID, Leaver.Tech, string.Format(Resource1.Export1Send7, config.Remark));
                        return false;
                    }
                    GetStepNameAndTestName(fix, config, uTestID, ref strStepName, ref strStepFile, ref strTestName);

                    // The channel's DCR values come from ExportSinglePriralor8Ch; its Barcode,
                    // DCIR, TestTime and Result feed both the sheet row and the fixture's result
                    // lists.
                    DcrParam dcrParam = ExportSinglePriralor8Ch(fix, config);
                    fix.ListDcirParams.Add(dcrParam);

                    FormationResult itemRst = new FormationResult();
                    itemRst.ChlNo = config.ChlID;
                    itemRst.strBarcode = dcrParam.Barcode;
                    itemRst.TestResult = dcrParam.Result;
                    fix.ListTestResult.Add(itemRst);

                    int iIndex = 0;
                    row = sheetCapctityTest.CreateRow(iExportLineNum);
                    cell = (row.CreateCell(iIndex++) as XSSFCell);
                    cell.CellStyle = styleBodyDefault;
                    cell.SetCellValue(fix.StepFile);
                    cell = (row.CreateCell(iIndex++) as XSSFCell);
                    cell.CellStyle = styleBodyDefault;
                    cell.SetCellValue(fix.TrayCodeWnd.PostCode);//岗位条码
                    cell = (row.CreateCell(iIndex++) as XSSFCell);
                    cell.CellStyle = styleBodyDefault;
                    cell.SetCellValue(fix.TrayCodeWnd.TrayCode);//托盘码
                    cell = (row.CreateCell(iIndex++) as XSSFCell);
                    cell.CellStyle = styleBodyDefault;
                    // Index is zero-based, so the sheet shows channel numbers starting at 1.
                    cell.SetCellValue((config.Index + 1).ToString());//通道号
                    cell = (row.CreateCell(iIndex++) as XSSFCell);
                    cell.CellStyle = styleBodyDefault;
                    cell.SetCellValue(dcrParam.Barcode);     //电池条码  
                    cell = (row.CreateCell(iIndex++) as XSSFCell);
                    cell.CellStyle = styleBodyDefault;
                    // Cell type and batch are cut from the barcode as characters 0-1 and 2-5; a
                    // barcode starting AB1234 gives AB and 1234. A barcode shorter than six
                    // characters throws and ends in the catch.
                    cell.SetCellValue(dcrParam.Barcode.Substring(0, 2));
                    cell = (row.CreateCell(iIndex++) as XSSFCell);
                    cell.CellStyle = styleBodyDefault;
                    cell.SetCellValue(dcrParam.Barcode.Substring(2, 4));

                    cell = (row.CreateCell(iIndex++) as XSSFCell);
                    cell.CellStyle = styleBodyDefault;
                    cell.SetCellValue(dcrParam.TestTime);
                    cell = (row.CreateCell(iIndex++) as XSSFCell);
                    cell.CellStyle = styleBodyDefault;
                    // Rounded to two decimals before writing, so 1.23456 becomes 1.23 under the mΩ
                    // header.
                    cell.SetCellValue(Math.Round(dcrParam.DCIR, 2));  //内阻
                    cell = (row.CreateCell(iIndex++) as XSSFCell);
                    cell.CellStyle = styleBodyDefault;
                    cell.SetCellValue(dcrParam.Result.ToString());    //判断结果
                    ++iExportLineNum;
                }
                // File.OpenWrite creates the file if it does not exist, so the target path exists
                // before SaveExcel writes the workbook.
                File.OpenWrite(strNormalExportPath).Close();
                SaveExcel(workbook, strNormalExportPath);
                return true;
            }
            catch (Exception ex)
            {
                // The same message goes to the operator tip and to the error log, and the caller
                // only sees false.
                SendTip(fix.FixtureID, Leaver.Tech, string.Format("夹具{0} ExportPriralorDcr256ChDCR函数异常消息{1}", fix.FixtureID, ex.Message));
                LogFile.LogErr(string.Format("夹具{0} ExportPriralorDcr256ChDCR函数异常消息{1}", fix.FixtureID, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// 导出温度数据
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="listFixtureConfig"></param>
        /// <returns></returns>
        private bool ExportTempDetection(FixtureStatus fix, List<FixtureConfig> listFixtureConfig)
        {
            // Writes one sheet in which each of the nine temperature columns comes from a single
            // channel. For probe n the search starts at channel index n and steps by 9 through the
            // channel list. The first started channel it finds supplies all of that probe's
            // records.
            try
            {
                //导出文件路径
                string strExportPath = string.Empty;
                // The file name begins with "Temp".
                if (!GetExportPath(fix, listFixtureConfig, "Temp", out strExportPath))
                    return false;
                XSSFCell cell = new XSSFCell();
                IWorkbook workbook = new XSSFWorkbook();//创建一个Excel文件
                //设置单元格格式
                NPOI.XSSF.Model.StylesTable styles = ((XSSFWorkbook)workbook).GetStylesSource();
                NPOI.XSSF.UserModel.XSSFCellStyle styleDate = styles.CreateCellStyle();
                NPOI.SS.UserModel.IDataFormat fordatetime = workbook.CreateDataFormat();
                styleDate.DataFormat = fordatetime.GetFormat("yyyy-mm-dd hh:mm:ss");
                // styleDate is replaced here, so the style applied to temperature cells below is
                // the "0.0" one with centred 9-point text and thin borders.
                styleDate = styles.CreateCellStyle();
                styleDate.DataFormat = fordatetime.GetFormat("0.0");
                styleDate.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                NPOI.SS.UserModel.IFont bodyFont0 = workbook.CreateFont();
                bodyFont0.FontHeightInPoints = 9;
                bodyFont0.FontName = "宋体";
                styleDate.SetFont(bodyFont0);
                styleDate.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                styleDate.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                styleDate.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                styleDate.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                NPOI.XSSF.UserModel.XSSFCellStyle styleHead = styles.CreateCellStyle();
                styleHead.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                styleHead.FillForegroundColor = 50;
                styleHead.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
                NPOI.SS.UserModel.IFont headFont = workbook.CreateFont();
                headFont.FontHeightInPoints = 10;
                headFont.Boldweight = 700;
                headFont.FontName = "宋体";
                styleHead.SetFont(headFont);
                styleHead.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                styleHead.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                styleHead.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                styleHead.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                NPOI.XSSF.UserModel.XSSFCellStyle styleBodyDefault = styles.CreateCellStyle();
                NPOI.SS.UserModel.IFont bodyFont = workbook.CreateFont();
                bodyFont.FontHeightInPoints = 9;
                bodyFont.FontName = "宋体";
                styleBodyDefault.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                styleBodyDefault.SetFont(bodyFont);
                styleBodyDefault.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                styleBodyDefault.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                styleBodyDefault.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                styleBodyDefault.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                NPOI.XSSF.UserModel.XSSFSheet sheetCapctityTest = (workbook.CreateSheet() as XSSFSheet);
                workbook.SetSheetName(0, "检测温度");
                if (sheetCapctityTest == null) { LogFile.LogErr("sheet in null"); return false; }
                IRow row = sheetCapctityTest.CreateRow(0);
                List<string> lisHead = new List<string>();
                lisHead.Add("记录序号");
                // Column layout: 0 is the record number, 1 to 9 hold probes 1 to 9, and 10 holds
                // the absolute time.
                sheetCapctityTest.SetColumnWidth(0, 256 * 10);
                for (int iIndex = 1; iIndex < 10; iIndex++)
                {
                    string strText = string.Format("检测温度{0}℃", iIndex);
                    lisHead.Add(strText);
                    sheetCapctityTest.SetColumnWidth(iIndex, 256 * 15);
                }
                lisHead.Add("绝对时间");
                sheetCapctityTest.SetColumnWidth(10, 256 * 20);
                for (int iIndex = 0; iIndex < lisHead.Count(); iIndex++)
                {
                    cell = (row.CreateCell(iIndex) as XSSFCell);
                    cell.CellStyle = styleHead;
                    cell.SetCellValue(lisHead[iIndex]);
                }
                // Tells the operator which export interval is configured before any data file is
                // read.
                SendTip(fix.FixtureID, Leaver.Operator, string.Format(Resource1.IntervalConfigValue, Config.ExportInterval));
                // Largest record count among the probes processed so far. The row-creation test
                // below uses it to tell when a file reaches past the rows already made.
                uint uMaxCount = 0;
                //每个测量点的数据
                for (int iTempDian = 0; iTempDian < 9; iTempDian++)
                {
                    bool bGetTmpData = false;
                    //一定能找到一个通道的数据 否则数据是错误的
                    //只需要写一个通道的数据
                    for (int iIndex = iTempDian; iIndex < listFixtureConfig.Count; )
                    {
                        if (!EliminationNoStartChl(fix, listFixtureConfig[iIndex]))   //每隔9个岗位数据结果
                        {
                            // Steps by 9. When a step lands in the first 9 positions of the next
                            // 64-channel block, it restarts at that block's offset iTempDian. For
                            // iTempDian 2 the sequence is 2, 11, ..., 56, then 65 becomes 66; for
                            // iTempDian 0 it is ..., 63, then 72 becomes 64.
                            iIndex = iIndex + 9;
                            if (iIndex / 64 >= 1 && iIndex < (iIndex / 64) * 64 + 9)   //每64个岗位重置为0
                                iIndex = (iIndex / 64) * 64 + iTempDian;
                            continue;
                        }

                        using (NdcFile ndcfile = new NdcFile())
                        {
                            // When the channel's Index has no entry in DicMainNdcPath,
                            // FilePathMain is not assigned before OpenFile is called.
                            if (fix.DicMainNdcPath.ContainsKey(listFixtureConfig[iIndex].Index))
                            {
                                ndcfile.FilePathMain = fix.DicMainNdcPath[listFixtureConfig[iIndex].Index];
                            }
                            // A started channel whose data file cannot be opened aborts the whole
                            // export with false, and no file is saved.
                            if (!ndcfile.OpenFile(true))
                            {
                                SendTip(fix.FixtureID, Leaver.Tech, string.Format(Resource1.Priralor8CH1Send3, (listFixtureConfig[iIndex].Index + 1)));
                                return false;
                            }

                            int iExportInterval = 0;
                            // The configured interval is used only when it lies between 0 and the
                            // file's record count. Otherwise 1 is used and the mismatch is logged
                            // and sent as a tip. Interval 5 with 200 records stays 5; interval 300
                            // with 200 records falls back to 1.
                            if (Config.ExportInterval >= 0 && (uint)Config.ExportInterval <= ndcfile.DataCount(0, 0, 0, 0))
                                iExportInterval = Config.ExportInterval;
                            else
                            {
                                iExportInterval = 1;
                                string strText = string.Format(Resource2.Export2Send2, Config.ExportInterval, ndcfile.DataCount(0, 0, 0, 0));
                                LogFile.LogHit(strText);
                                SendTip(fix.FixtureID, Leaver.Technicist, strText);
                            }
                            // A configured interval of 0 also ends up as 1 here.
                            if (iExportInterval <= 0)
                            {
                                iExportInterval = 1;
                            }
                            // GetSaveNumList turns the interval into the list of record numbers to
                            // export; only those records get cells below.
                            List<uint> listExportNo = GetSaveNumList(ndcfile, iExportInterval);

                            for (uint iDataNum = 0; iDataNum < ndcfile.DataCount(0, 0, 0, 0); iDataNum++)
                            {
                                // Records are written only for device types at or above HKB513;
                                // for other types the loop runs but adds no rows or cells.
                                if (DeviceType >= Common.DevType.type.HKB513)
                                {
                                    if (iExportInterval == 0 || listExportNo.Contains(iDataNum))
                                    {
                                        // Records are addressed from 1 while the loop counts from
                                        // 0. The same 1-based number is used as the sheet row,
                                        // which leaves row 0 for the headers. Records for which
                                        // IsOK fails after the seek are skipped.
                                        ndcfile.Seek(0, iDataNum + 1, 0, 0);
                                        if (!ndcfile.IsOK())
                                        {
                                            continue;
                                        }
                                        int iOneNum = (int)iDataNum + 1;
                                        // Rows are created by the first probe, when this file has
                                        // more records than any earlier one, or when no earlier
                                        // probe wrote this record number. In every
                                        // other case GetRow below would return an existing row.
                                        // For example, if probe 0 wrote 100 rows and probe 3 has
                                        // 120 records, rows 101 to 120 are created by probe 3.
                                        if (iTempDian == 0 || iOneNum > uMaxCount || sheetCapctityTest.GetRow(iOneNum) == null)   //只有第一个温度采集点创建行，防止导出多余的空行
                                        {
                                            row = sheetCapctityTest.CreateRow(iOneNum);
                                            cell = (row.CreateCell(0) as XSSFCell); cell.CellStyle = styleBodyDefault; cell.SetCellValue(iOneNum.ToString());
                                            // The absolute time is built from the record's year,
                                            // month, day, hour, minute and second fields and is
                                            // stored as formatted text, not as a date value.
                                            cell = (row.CreateCell(10) as XSSFCell); cell.CellStyle = styleBodyDefault; cell.SetCellValue((new DateTime((int)ndcfile.ATimeYear(), (int)ndcfile.ATimeMonth(), (int)ndcfile.ATimeDay(), (int)(ndcfile.ATimeHour()), (int)(ndcfile.ATimeMin()), (int)(ndcfile.ATimeSec()))).ToString("yyyy-MM-dd HH:mm:ss"));
                                        }
                                        // Fetched again so the probe's cell goes into the row,
                                        // whether this probe just created it or an earlier probe
                                        // made it.
                                        row = sheetCapctityTest.GetRow(iOneNum);
                                        cell = (row.CreateCell(iTempDian + 1) as XSSFCell);
                                        cell.CellStyle = styleDate;
                                        double dTemp = ndcfile.Temp();
                                        // The raw value is divided by 10, so 253 is written as
                                        // 25.3 and shown with one decimal by the "0.0" style.
                                        cell.SetCellValue(dTemp / 10);
                                    }

                                }
                            }
                            // Raises uMaxCount to this file's record count when that count is
                            // larger, for the row test of later probes.
                            uMaxCount = uMaxCount > ndcfile.DataCount(0, 0, 0, 0) ? uMaxCount : ndcfile.DataCount(0, 0, 0, 0);
                            bGetTmpData = true;
                            break;
                        }
                    }
                    // A probe with no started channel in its sequence is only logged as missing;
                    // its column stays empty and the export still returns true.
                    if (!bGetTmpData)
                    {
                        LogFile.LogErr(string.Format("缺少温度采集点{0}的数据", (iTempDian + 1)));
                    }
                }
                // Same create-then-save sequence as the DCR export, followed by a success log
                // entry with the path.
                File.OpenWrite(strExportPath).Close();
                SaveExcel(workbook, strExportPath);
                LogFile.LogHit(string.Format("保存文件:{0}成功", strExportPath));
                return true;
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.Tech, string.Format("夹具{0} ExportTempDetection函数异常消息{1}", fix.FixtureID, ex.Message));
                LogFile.LogErr(string.Format("夹具{0} ExportTempDetection函数异常消息{1}", fix.FixtureID, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// 写夹具岗位条码和托盘编码到ini文件(键值是固定的 否则导数据会找不到对应的字段)
        /// </summary>
        /// <param name="iFixID"></param>
        /// <param name="trayCodeWnd"></param>
        private void WriteIniTrayCodeWnd(int iFixID, ref TrayCodeWndData trayCodeWnd)
        {
            // Key names are Fixture{id}PostCode, Fixture{id}TrayCode, Fixture{id}CellNum and
            // Fixture{id}Verify, and they must match ReadIniTrayCodeWnd. Formation stores all
            // four, AutoLazy stores the two codes, InBound stores only the tray code, and any
            // other mode writes nothing.
            if (StartModee == SystemSet.StartMode.AutoLazy)
            {
                WriteIni(string.Format("Fixture{0}PostCode", iFixID), trayCodeWnd.PostCode);
                WriteIni(string.Format("Fixture{0}TrayCode", iFixID), trayCodeWnd.TrayCode);
            }
            else if (StartModee == SystemSet.StartMode.Formation)
            {
                //化成工序,托盘码和岗位条码
                WriteIni(string.Format("Fixture{0}PostCode", iFixID), trayCodeWnd.PostCode);
                WriteIni(string.Format("Fixture{0}TrayCode", iFixID), trayCodeWnd.TrayCode);

                WriteIni(string.Format("Fixture{0}CellNum", iFixID), trayCodeWnd.CellVerify.CellNum);
                WriteIni(string.Format("Fixture{0}Verify", iFixID), trayCodeWnd.CellVerify.Verify);
            }
            else if (StartModee == SystemSet.StartMode.InBound)
            {
                //入库工序，只需要托盘码
                WriteIni(string.Format("Fixture{0}TrayCode", iFixID), trayCodeWnd.TrayCode);
            }
        }

        /// <summary>
        /// 读取夹具岗位条码和托盘编码(从ini文件获取)
        /// </summary>
        /// <param name="iFixID"></param>
        /// <param name="trayCodeWnd"></param>
        private void ReadIniTrayCodeWnd(int iFixID, ref TrayCodeWndData trayCodeWnd)
        {
            // Mirrors WriteIniTrayCodeWnd key for key. Missing keys give empty strings, and fields
            // not read in the current mode keep the values they already had.
            if (StartModee == SystemSet.StartMode.AutoLazy)
            {
                trayCodeWnd.PostCode = ReadIniStr(string.Format("Fixture{0}PostCode", iFixID), string.Empty);
                trayCodeWnd.TrayCode = ReadIniStr(string.Format("Fixture{0}TrayCode", iFixID), string.Empty);
            }
            else if (StartModee == SystemSet.StartMode.Formation)
            {
                //化成工序,托盘码和岗位条码
                trayCodeWnd.PostCode = ReadIniStr(string.Format("Fixture{0}PostCode", iFixID), string.Empty);
                trayCodeWnd.TrayCode = ReadIniStr(string.Format("Fixture{0}TrayCode", iFixID), string.Empty);

                trayCodeWnd.CellVerify.CellNum = ReadIniStr(string.Format("Fixture{0}CellNum", iFixID), string.Empty);
                trayCodeWnd.CellVerify.Verify = ReadIniStr(string.Format("Fixture{0}Verify", iFixID), string.Empty);
            }
            else if (StartModee == SystemSet.StartMode.InBound)
            {
                //入库工序，只需要托盘码
                trayCodeWnd.TrayCode = ReadIniStr(string.Format("Fixture{0}TrayCode", iFixID), string.Empty);
            }
        }

        //获取导数路径 备份路径\年月日\名称_托盘码_时分秒_工序名.xlsx
        private bool GetExportPath(FixtureStatus fix, List<FixtureConfig> listFixtureConfig, string strName, out string strFilePath)
        {
            // Returns false with an empty path if no start time is found or BackUpPath is blank;
            // otherwise the day folder is created when it does not exist yet.
            strFilePath = string.Empty;
            string strNormalPath = string.Empty;
            DateTime dtStartTime;
            //获取第一个启动通道的开始时间作为导数据路径时间
            if (!GetStartTime(fix, out dtStartTime))
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(_config.BackUpPath))
            {
                SendTip(0, Leaver.Tech, Common.Resource.Resource.Priralor8CH0Send11); return false;
            }
            // The day folder is named year, month and day with zero padding under the backup path,
            // so month 3 and day 7 end in 0307.
            strNormalPath = _config.BackUpPath + string.Format(@"\{0:D4}{1:D2}{2:D2}", dtStartTime.Year, dtStartTime.Month, dtStartTime.Day);

            if (!Directory.Exists(strNormalPath))
            {
                Directory.CreateDirectory(strNormalPath);
                LogFile.LogHit(string.Format("创建导数据目录:{0}", strNormalPath));
            }
            //名称 托盘码 时分秒 工序名
            strFilePath = strNormalPath + string.Format(@"\{0}_{1}_{2:D2}{3:D2}{4:D2}_{5}.xlsx", strName, fix.TrayCodeWnd.TrayCode
                , dtStartTime.Hour, dtStartTime.Minute, dtStartTime.Second, fix.FormationName);
            LogFile.LogHit(string.Format("导数据{0}路径:{1}", strName, strFilePath));
            return true;
        }

        //获取第一个启动通道的开始测试时间 作为导数据文件夹时间
        private bool GetStartTime(FixtureStatus fix, out DateTime dtStartTime)
        {
            string strText = string.Empty;
            dtStartTime = DateTime.Now;

            // Scans the fixture's channel configuration, looked up by the zero-based index
            // FixtureID - 1, rather than the list passed to the exporters. The first started
            // channel whose GetStartTime overload returns non-blank text supplies the time.
            List<FixtureConfig> listConfig = _config.GetChlConfig(fix.FixtureID - 1);
            foreach (FixtureConfig config in listConfig)
            {
                if (!EliminationNoStartChl(fix, config))
                {
                    continue;
                }
                uint uTest = GetTestID(fix, config);
                // A started channel with test ID 0 ends the search with false instead of moving on
                // to the next channel.
                if (uTest == 0u)
                {
                    SendTip(fix.FixtureID, Leaver.Tech, string.Format(Resource1.Export1Send7, config.Remark));
                    return false;
                }
                GetStartTime(fix, config, uTest, ref strText);
                if (!string.IsNullOrWhiteSpace(strText)) { break; }
            }
            if (string.IsNullOrWhiteSpace(strText)) { return false; }
            // Fails when no started channel gives text, or when the text does not parse as a
            // DateTime.
            return DateTime.TryParse(strText, out dtStartTime);
        }
        #region         PRIRALOR 8CH验证导出

        /// <summary>
        /// BYD验证导数据
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="listFixtureConfig"></param>
        /// <returns></returns>
        public bool ExportBYDDCIR_autoline(FixtureStatus fix, List<FixtureConfig> listFixtureConfig)
        {
            // Every started channel must resolve to a Channel through LookForChl; a single miss
            // aborts before any path or file is made.
            List<Channel> listchannel = new List<Channel>();
            foreach (FixtureConfig config in listFixtureConfig)
            {
                if (!EliminationNoStartChl(fix, config))
                {
                    continue;
                }
                Channel chl = LookForChl(fix.FixtureID, config, false);
                if (chl == null)
                {
                    SendTip(fix.FixtureID, Leaver.Tech, string.Format(Resource1.Export1Send6, config.Remark));
                    return false;
                }
                listchannel.Add(chl);
            }
            //导出文件路径
            string strExportPath = string.Empty;
            if (!GetExportPath(fix, listFixtureConfig, "DCIR", out strExportPath))
                return false;

            // isAuto keeps its default of true here, so the manual completion check is skipped.
            if (!ExportBYDDCIR(fix, listchannel, strExportPath))
                return false;
            return true;
        }
        public bool ExportBYDDCIR(FixtureStatus fix, List<Channel> ListChannel, string strPath, bool isAuto = true)
        {
            // In manual mode, ManuallyJudgeTheCompletionStatus may shrink ListChannel in place, so
            // the sheets below see only the channels it kept.
            if (!isAuto && !ManuallyJudgeTheCompletionStatus(fix, ListChannel))
            {
                return false;
            }

            // The sheets are opened in the order Test, Cycle, Statis, and Save runs inside the
            // using block before the writer is disposed.
            using (XlsxStreamWriter writer = new XlsxStreamWriter(strPath, false))
            {
                XlsxStreamWriter.UseSheet sheetG = writer.OpenSheet("Test");
                XlsxStreamWriter.UseSheet sheetS0 = writer.OpenSheet("Cycle");
                XlsxStreamWriter.UseSheet sheetS1 = writer.OpenSheet("Statis");
                WriteSheet_Test(fix, ListChannel, sheetG);
                WriteSheet_Cycle(fix, ListChannel, sheetS0);
                WriteSheet_Statis(fix, ListChannel, sheetS1);
                writer.Save();
            }
            return true;
        }

        /// <summary>
        /// 判断夹具启动的通道是否完成测试，或者数据上传是否完毕
        /// </summary>
        /// <param name="listChannel"></param>
        /// <returns></returns>
        private bool ManuallyJudgeTheCompletionStatus(FixtureStatus fix, List<Channel> listChannel)
        {
            // Channels whose upload check passes are collected into a new list. Channels that fail
            // are named as DevID-UnitID-ChlID in a prompt, and channels with no matching
            // configuration are dropped without being named.
            string strUnUpload = "";
            List<FixtureConfig> listconfig = _config.GetChlConfig(fix.FixtureID - 1);
            List<Channel> listchannel = new List<Channel>();
            for (int j = 0; j < listChannel.Count; j++)
            {

                FixtureConfig pFixtureConfig = GetFixtureConfigToChannel(listconfig, listChannel[j]);
                if (pFixtureConfig != null)
                {
                    string strText = "";
                    if (!CheckSingleChlDataUpload(fix, pFixtureConfig, ref strText, true))
                    {
                        strUnUpload += string.Format("{0}-{1}-{2}," ,listChannel[j].DevID ,listChannel[j].UnitID ,listChannel[j].ChlID );                 
                    }
                    else 
                    {
                        listchannel.Add(listChannel[j]);
                    }
                }
            }
            if (!string.IsNullOrWhiteSpace(strUnUpload))
            {
                // Answering Yes continues the export, but only the channels that passed the check
                // are kept; any other answer returns false.
                if (MessageBox.Show(string.Format("检查到以下通道数据未上传完毕,是否导出;{0}", strUnUpload), Common.Resource.Resource.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != System.Windows.Forms.DialogResult.Yes)
                {
                    return false;
                }
            }
            // Also false when no channel passed, even if the user agreed. Otherwise the caller's
            // list is replaced in place with the passing channels.
            if (listchannel.Count <= 0)return false ;
            listChannel.Clear();
            listChannel.AddRange(listchannel);
            return true;
        }

        /// <summary>
        /// 获取通道对应的夹具配置
        /// </summary>
        /// <param name="listFixtureConfig"></param>
        /// <param name="chl"></param>
        /// <returns></returns>
        private FixtureConfig GetFixtureConfigToChannel(List<FixtureConfig> listFixtureConfig, Channel chl)
        {
            // The channel's DevID is mapped to a device position inside the fixture, from 1 to
            // DevCountEachFixture; with 4 devices per fixture, DevID 6 gives (5 % 4) + 1 = 2. The
            // first config matching that position, ChlID and UnitID is returned, or null if none
            // matches.
            int nDevID = (chl.DevID - 1) % _config.DevCountEachFixture + 1;

            IEnumerable<FixtureConfig> query = from f in listFixtureConfig
                                               where f.DevID == nDevID &&
                                               f.ChlID == chl.ChlID && f.UnitID == chl.UnitID
                                               select f;
            if (query.Count() < 1)
            {
                return null;
            }
            return query.ToList()[0];
        }

        /// <summary>
        /// Test 页
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="ListChannel"></param>
        /// <param name="sheetTest"></param>
        private void WriteSheet_Test(FixtureStatus fix, List<Channel> ListChannel, XlsxStreamWriter.UseSheet sheetTest)
        {
            // Writes the step plan using 1-based row and column indexes: the title is in row 1,
            // the headers in row 2, and one row per step from row 3.
            ICellStyle tfontStep = sheetTest.TitleStyle();
            ICellStyle cfont = sheetTest.DefaultStyle();
            sheetTest[1, 1].Value = "工步方案";
            sheetTest[1, 1].CellStyle = cfont;
            string[] stepHeader = new string[] { "工步号", "工步名称", "时间(h: min:s.ms)", "电压(mV)", "倍率C", "电流(mA)", "截止倍率C", " 截止电流(mA)", "能量(mWh)", "容量(mAh)", "功率(mW)", "记录条件(s)" };
            for (int i = 0; i < stepHeader.Length; i++)
            {
                sheetTest[2, i + 1].Value = stepHeader[i];
                sheetTest[2, i + 1].CellStyle = tfontStep;
            }
            sheetTest.SetColumnWidth(2, 12);
            sheetTest.SetColumnWidth(3, 18);
            sheetTest.SetColumnWidth(4, 10);
            sheetTest.SetColumnWidth(5, 10);
            sheetTest.SetColumnWidth(6, 10);
            sheetTest.SetColumnWidth(7, 12);
            sheetTest.SetColumnWidth(8, 12);
            sheetTest.SetColumnWidth(9, 11);
            sheetTest.SetColumnWidth(10, 11);
            sheetTest.SetColumnWidth(11, 10);
            sheetTest.SetColumnWidth(12, 13);
            //获取工步方案数据
            Step pStep = null;
            // If no step plan is found, the sheet keeps only the title and headers.
            if (!GetStepChl(fix, ListChannel, out pStep))
                return;

            // The current range carries over: a step with a blank CurrRange uses the last
            // non-blank value from an earlier step, or 0 before any is seen. int.Parse throws on
            // non-numeric text, and nothing here catches it.
            int nComCap = 0;
            for (int i = 0; i < pStep.ListStep.Count; i++)
            {
                // Steps stop at the first StepEnd, which gets no row.
                if (pStep.ListStep[i].StepTypee == StepType.type.StepEnd)
                {
                    break;
                }

                if (!string.IsNullOrWhiteSpace(pStep.ListStep[i].Prt.CurrRange))
                {
                    nComCap = int.Parse(pStep.ListStep[i].Prt.CurrRange);
                }

                sheetTest[3 + i, 1].Value = listStep[i].StepID.ToString();
                sheetTest[3 + i, 1].CellStyle = cfont;
                sheetTest[3 + i, 2].Value = StepType.Text(pStep.ListStep[i].StepTypee);
                sheetTest[3 + i, 2].CellStyle = cfont;
                sheetTest[3 + i, 3].Value = SystemUnit.ToDisplayValueStr(pStep.ListStep[i].Limit.limitTime, Unit.UnitIndex.Time_hmsms, nComCap, true);
                sheetTest[3 + i, 3].CellStyle = cfont;
                // The voltage column shows limitVolt, or cutoffVolt when the limitVolt display
                // text is blank.
                string cutoffVolt = SystemUnit.ToDisplayValueStr(pStep.ListStep[i].Limit.limitVolt, Unit.UnitIndex.Volt_mV, nComCap, true);
                if (string.IsNullOrWhiteSpace(cutoffVolt))
                {
                    cutoffVolt = SystemUnit.ToDisplayValueStr(pStep.ListStep[i].Limit.cutoffVolt, Unit.UnitIndex.Volt_mV, nComCap, true);
                }
                sheetTest[3 + i, 4].Value = cutoffVolt;
                sheetTest[3 + i, 4].CellStyle = cfont;
                // The rate columns come from GetRate using the plan's MultCap and sit next to the
                // same currents shown in mA.
                sheetTest[3 + i, 5].Value = GetRate(pStep.ListStep[i].Limit.limitCurr, pStep.MultCap);
                sheetTest[3 + i, 5].CellStyle = cfont;
                sheetTest[3 + i, 6].Value = SystemUnit.ToDisplayValueStr(pStep.ListStep[i].Limit.limitCurr, Unit.UnitIndex.Curr_mA, nComCap, true);
                sheetTest[3 + i, 6].CellStyle = cfont;
                sheetTest[3 + i, 7].Value = GetRate(pStep.ListStep[i].Limit.cutoffCurr, pStep.MultCap);
                sheetTest[3 + i, 7].CellStyle = cfont;
                sheetTest[3 + i, 8].Value = SystemUnit.ToDisplayValueStr(pStep.ListStep[i].Limit.cutoffCurr, Unit.UnitIndex.Curr_mA, nComCap, true);
                sheetTest[3 + i, 8].CellStyle = cfont;
                sheetTest[3 + i, 9].Value = SystemUnit.ToDisplayValueStr(pStep.ListStep[i].Limit.limitEng, Unit.UnitIndex.Eng_mWh, nComCap, true);
                sheetTest[3 + i, 9].CellStyle = cfont;
                sheetTest[3 + i, 10].Value = SystemUnit.ToDisplayValueStr(pStep.ListStep[i].Limit.limitCap, Unit.UnitIndex.Cap_mAh, nComCap, true);
                sheetTest[3 + i, 10].CellStyle = cfont;
                sheetTest[3 + i, 11].Value = SystemUnit.ToDisplayValueStr(pStep.ListStep[i].Limit.limitPow, Unit.UnitIndex.Pow_mW, nComCap, true);
                sheetTest[3 + i, 11].CellStyle = cfont;
                sheetTest[3 + i, 12].Value = SystemUnit.ToDisplayValueStr(pStep.ListStep[i].Prt.recordTime, Unit.UnitIndex.Time_s, nComCap, true);
                sheetTest[3 + i, 12].CellStyle = cfont;
            }
        }
        #endregion
    }
}
