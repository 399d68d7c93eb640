/*
 * Exports a fixture's per-channel DC resistance results to an .xlsx file, folds those results into
 * the fixture's channel verdicts, walks XML nodes to collect barcodes and results, and queries a
 * remote web service for a tray's cell barcodes, cell test results and step file paths. The export
 * method registers cell styles in fields and hooks the sheet-data write event, and
 * JQDCIR_fnSheetData_OnWriteSheet then writes the rows from the shared resultInfo list when
 * SaveExcel runs. Each service query builds a SOAP proxy from a MesRequestInfo, or builds a local
 * response in debug mode. It then treats response code 0 as success, fills its ref outputs, and
 * logs and returns false on any other code or on an exception.
 */
using Common;
using Common.Log;
using static Common.SystemSet;
using Common.Resource;
using Common.BTSJudgOKNG;
using Interface;
using Network;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using CommonMySql;
using System.Threading;
using NetworkBase;
using NPOI.XSSF.UserModel;
using NPOI.OpenXmlFormats.Spreadsheet;
using AutoLine.WebReference;
using Bramedor.BTS.Service;
using System.ServiceModel;
using System.Reflection;
using System.Data.SqlTypes;
using System.Net.NetworkInformation;
using System.Runtime.Hosting;
using ZwjList;
using BTSData;
using System.Xml;
using Keyence.AutoID.SDK;
using System.ComponentModel.Design;
using AutoLine.WebReference_CapStep;
using BatMes.Service.SDK;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region JQDCIR表格数据导出
        
        /// <summary>
        /// Writes one workbook per fixture run to BackUpPath\&lt;start day as
        /// yyyy_MM_dd&gt;\&lt;TrayCode&gt;_&lt;start time to the second&gt;.xlsx. For tray T01 the
        /// file is T01_ followed by the start time, inside a folder named by the start day. Two
        /// exports with the same tray code and start time write to the same path.
        /// </summary>
        public void JQDCIR_fnExportDataToExcel(FixtureStatus fix)
        {
            #region 变量定义
            // Every exception in the method, including directory or save errors, is caught and
            // logged below, so the caller never sees a failure.
            try
            {
                //新建EXCEL
                string sTrayCode = string.Empty;
                sTrayCode = fix.TrayCode + "_" + fix.BeginRunningStatusTime.ToString("yyyy-MM-dd-HH-mm-ss");
                sTrayCode = this._config.BackUpPath + "\\" + fix.BeginRunningStatusTime.ToString("yyyy_MM_dd") + "\\" + sTrayCode + ".xlsx";

                //判断文件夹是否存在,不存在则创建
                if (!System.IO.Directory.Exists(this._config.BackUpPath))
                {
                    // The root backup folder and then the day subfolder are created when missing,
                    // so SaveExcel does not fail on a missing path.
                    System.IO.Directory.CreateDirectory(this._config.BackUpPath);
                }
                if (!System.IO.Directory.Exists(this._config.BackUpPath + "\\" + fix.BeginRunningStatusTime.ToString("yyyy_MM_dd")))
                {
                    System.IO.Directory.CreateDirectory(this._config.BackUpPath + "\\" + fix.BeginRunningStatusTime.ToString("yyyy_MM_dd"));
                }


                #endregion
                using (FuncTime funTime = new FuncTime("Export", 10, true))
                {
                    #region 工作簿创建
                    NPOI.SS.UserModel.IWorkbook iworkbook;
                    string strFilePath = sTrayCode;
                    // sTrayCode is built above with a ".xlsx" suffix, so this branch always takes
                    // the XSSF path; the else branch runs only if that naming changes.
                    string extension = Path.GetExtension(strFilePath).ToLower();

                    if (extension == ".xlsx")
                    {
                        //创建2007文件
                        iworkbook = new XSSFWorkbook();//.xlsx:version-2007  ;  .xls:version-2003 
                        // Fills the package's extended and core document properties with fixed
                        // strings; none of them depend on the fixture.
                        NPOI.OpenXmlFormats.CT_ExtendedProperties propertie = ((NPOI.XSSF.UserModel.XSSFWorkbook)iworkbook).GetProperties().ExtendedProperties.GetUnderlyingProperties();
                        propertie.Application = "NDCTest";
                        propertie.Company = "ExampleCorp";
                        ((NPOI.XSSF.UserModel.XSSFWorkbook)iworkbook).Package.GetPackageProperties().SetCreatorProperty("ExampleAuthor");
                        ((NPOI.XSSF.UserModel.XSSFWorkbook)iworkbook).Package.GetPackageProperties().SetDescriptionProperty("描述信息");
                        ((NPOI.XSSF.UserModel.XSSFWorkbook)iworkbook).Package.GetPackageProperties().SetTitleProperty("标题信息");
                        ((NPOI.XSSF.UserModel.XSSFWorkbook)iworkbook).Package.GetPackageProperties().SetSubjectProperty("主题信息");
                        ((NPOI.XSSF.UserModel.XSSFWorkbook)iworkbook).Package.GetPackageProperties().SetLastModifiedByProperty("最后保存者信息");
                        ((NPOI.XSSF.UserModel.XSSFWorkbook)iworkbook).Package.GetPackageProperties().SetVersionProperty("版本号");
                        ((NPOI.XSSF.UserModel.XSSFWorkbook)iworkbook).Package.GetPackageProperties().SetCategoryProperty("类别");
                        ((NPOI.XSSF.UserModel.XSSFWorkbook)iworkbook).Package.GetPackageProperties().SetContentStatusProperty("内容状态");
                    }
                    else
                    {
                        // Without a workbook, the check below returns before any sheet or file is
                        // made.
                        LogFile.LogErr(string.Format("文件格式错误:{0}", extension));
                        iworkbook = null;
                    }

                    #endregion
                    if (iworkbook == null)
                    {
                        return;
                    }
                    #region 样式
                    // Each style is created in the workbook's style table and its index is kept in
                    // a field, because the write handler only receives style indexes through
                    // AddCell. These fields must be set before SaveExcel triggers the handler.
                    NPOI.XSSF.Model.StylesTable st = ((XSSFWorkbook)iworkbook).GetStylesSource();
                    XSSFCellStyle dateStype = (XSSFCellStyle)st.CreateCellStyle();
                    NPOI.SS.UserModel.IDataFormat dataStyle = iworkbook.CreateDataFormat();
                    // Date-time cells use the "yyyy-mm-dd hh:mm:ss" pattern registered through the
                    // workbook's data format table.
                    dateStype.DataFormat = dataStyle.GetFormat("yyyy-mm-dd hh:mm:ss");
                    this._DateTimeStyle = (uint)(st.PutStyle(dateStype));

                    //创建浮点样式
                    dateStype = (XSSFCellStyle)st.CreateCellStyle();
                    // PutNumberFormat registers the custom "0.0000" pattern (four decimals, so 1.5
                    // shows as 1.5000) and returns its id, which becomes this style's format.
                    dateStype.DataFormat = (short)st.PutNumberFormat("0.0000");//数值样式 
                    this._DoubleStyle1 = (uint)(st.PutStyle(dateStype));

                    // st1 is the same workbook's style table fetched again, so _DoubleStyle2 is
                    // indexed in the same table as the other styles.
                    NPOI.XSSF.Model.StylesTable st1 = ((XSSFWorkbook)iworkbook).GetStylesSource();
                    XSSFCellStyle tmSytle = (XSSFCellStyle)st1.CreateCellStyle();
                    // Uses the built-in "0.00" format id rather than registering a new pattern.
                    tmSytle.SetDataFormat(NPOI.HSSF.UserModel.HSSFDataFormat.GetBuiltinFormat("0.00"));
                    this._DoubleStyle2 = (uint)(st1.PutStyle(tmSytle));
                    //表头单元格样式
                    XSSFCellStyle dataStyle2 = ((XSSFCellStyle)st.CreateCellStyle());
                    dataStyle2.Alignment = (NPOI.SS.UserModel.HorizontalAlignment.Center);
                    dataStyle2.FillForegroundColor = NPOI.HSSF.Util.HSSFColor.LightTurquoise.Index;
                    dataStyle2.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
                    NPOI.SS.UserModel.IFont font1 = iworkbook.CreateFont();
                    font1.FontHeightInPoints = 10;
                    font1.Boldweight = 700;
                    font1.FontName = "宋体";
                    dataStyle2.SetFont(font1);
                    this._headStyle = (uint)(st.PutStyle(dataStyle2));

                    // A second centred, bold 10 pt style with a light yellow foreground colour,
                    // stored in _headStyleno.
                    XSSFCellStyle dataStylehead = ((XSSFCellStyle)st.CreateCellStyle());
                    dataStylehead.Alignment = (NPOI.SS.UserModel.HorizontalAlignment.Center);
                    dataStylehead.FillForegroundColor = (NPOI.HSSF.Util.HSSFColor.LightYellow.Index);
                    NPOI.SS.UserModel.IFont fonthead = iworkbook.CreateFont();
                    fonthead.FontHeightInPoints = 10;
                    fonthead.Boldweight = 700;
                    fonthead.FontName = "宋体";
                    dataStylehead.SetFont(fonthead);
                    this._headStyleno = (uint)(st.PutStyle(dataStylehead));

                    //表格内容样式
                    XSSFCellStyle dataStyleContent = ((XSSFCellStyle)st.CreateCellStyle());
                    NPOI.SS.UserModel.IFont fontContent = iworkbook.CreateFont();
                    fontContent.FontHeightInPoints = 9;
                    fontContent.FontName = "宋体";
                    dataStyleContent.SetFont(fontContent);
                    this._default = (uint)(st.PutStyle(dataStyleContent));

                    // Right-aligned style with no font of its own. The handler writes every data
                    // cell with this index.
                    XSSFCellStyle dataStylerightside = ((XSSFCellStyle)st.CreateCellStyle());
                    dataStylerightside.Alignment = (NPOI.SS.UserModel.HorizontalAlignment.Right);
                    this._rightside = (uint)(st.PutStyle(dataStylerightside));

                    #endregion

                    int sindex = 0;
                    #region 表格
                    // Sheet
                    XSSFSheet iWorkSheet = iworkbook.CreateSheet() as XSSFSheet;

                    // Names sheet 0 "data"; sindex ends at 1 because only one sheet is made.
                    iworkbook.SetSheetName(sindex++, "data");// 设置sheet名
                    // The as-cast yields null when CreateSheet does not return an XSSFSheet; that
                    // case is logged and the export stops without saving.
                    if (iWorkSheet == null)
                    {
                        LogFile.LogErr("sheet in null");
                        return;
                    }

                    // The sheet data is flagged and bound to its sheet before OnWriteSheet is
                    // hooked. The rows themselves are not added to the sheet here; the handler
                    // writes them through the event's stream.
                    CT_SheetData data = iWorkSheet.GetCTWorksheet().sheetData;
                    data.IsSimple = true;
                    data.SheetName = iWorkSheet.SheetName;
                    data.Sheet = iWorkSheet;

                    // 创建默认行  
                    NPOI.SS.UserModel.IRow row = iWorkSheet.CreateRow(0);
                    this._cell = row.CreateCell(0) as XSSFCell;
                    // Subscribed before SaveExcel so the handler can supply the header and data
                    // rows when the sheet data is written.
                    data.OnWriteSheet += JQDCIR_fnSheetData_OnWriteSheet;


                    // Ten columns match the ten header titles. Widths are in 1/256 of a character,
                    // so 4608 gives 18 characters.
                    for (int i = 0; i < 10; i++)
                    {
                        iWorkSheet.SetColumnWidth(i, 4608);
                    }
                    // Columns 1 (cell barcode) and 9 (test time) are then widened to 7680, which
                    // is 30 characters and overrides the loop's value.
                    iWorkSheet.SetColumnWidth(1, 7680);
                    iWorkSheet.SetColumnWidth(9, 7680);

                    #endregion
                    // The sheet data, and so the handler's rows, are written during this save.
                    using (FuncTime fT = new FuncTime("SaveExcel", 10, true))
                    {
                        //保存为Excel文件
                        SaveExcel(iworkbook, strFilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is only logged; no file is written when the failure occurs before or
                // during the save.
                LogFile.LogErr(string.Format("ExportDataToExcel函数异常。异常代码:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Streams the sheet as raw rows: a header in row 0, then row k + 1 for resultInfo[k], in
        /// the column order of ModColumsHead. It reads the shared resultInfo list and the style
        /// fields set by JQDCIR_fnExportDataToExcel.
        /// </summary>
        private void JQDCIR_fnSheetData_OnWriteSheet(object sender, CT_SheetData.EventWriteSheet e)
        {
            try
            {
                using (FuncTime funTime = new FuncTime("JQDCIRSheetData_OnWriteSheet", 10, true))
                {
                    //添加表格内容
                    #region 表头
                    string[] ModColumsHead = null;
                    // The ten titles map one-to-one to column indexes 0 to 9 in the data loop. A
                    // new column needs a title here, an AddCell call below and a width in the
                    // export method.
                    ModColumsHead = new string[] { "托盘条码", "电池条码", "通道号", "V1(mV)", "I1（mA）", "V2(mV)",
                    "I2(mA)", "DCIR(mΩ)", "判断结果", "测试时间"};

                    // Each row is bracketed by AddRowHead and AddRowTail on the same stream. The
                    // row index given to AddRowHead must match the one passed to that row's
                    // AddCell calls.
                    AddRowHead(e.stream, 0);
                    for (int i = 0; i < ModColumsHead.Count(); i++)
                    {
                        // GetCellValue gives a CT_Cell whose value v and type t are passed to
                        // AddCell with the header style index.
                        NPOI.OpenXmlFormats.Spreadsheet.CT_Cell st1 = GetCellValue(ModColumsHead[i]);

                        AddCell(e.stream, 0, i, st1.v, st1.t, this._headStyle);
                    }
                    AddRowTail(e.stream);
                    #endregion
                    //通道数据
                    for (int k = 0; k < resultInfo.Count; k++)
                    {
                        // Data rows start at 1 because row 0 holds the header; an empty resultInfo
                        // produces a sheet with only the header row.
                        AddRowHead(e.stream, k + 1);
                        //托盘条码
                        NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cel1 = GetCellValue(resultInfo[k].codeData.trayCode);
                        // Tray code, barcode and channel id are written as the strings held in
                        // codeData.
                        AddCell(e.stream, k + 1, 0, cel1.v, cel1.t, _rightside);
                        //电池条码
                        cel1 = GetCellValue(resultInfo[k].codeData.batteryCodes);
                        AddCell(e.stream, k + 1, 1, cel1.v, cel1.t, _rightside);
                        //通道号
                        cel1 = GetCellValue(resultInfo[k].codeData.chlId);
                        AddCell(e.stream, k + 1, 2, cel1.v, cel1.t, _rightside);
                        //V1(mV)
                        cel1 = GetCellValue(resultInfo[k].V1.ToString("f4"));
                        AddCell(e.stream, k + 1, 3, cel1.v, cel1.t, _rightside);
                        //I1（mA）
                        cel1 = GetCellValue(resultInfo[k].I1.ToString("f4"));
                        AddCell(e.stream, k + 1, 4, cel1.v, cel1.t, _rightside);
                        //V2(mV)
                        cel1 = GetCellValue(resultInfo[k].V2.ToString("f4"));
                        AddCell(e.stream, k + 1, 5, cel1.v, cel1.t, _rightside);
                        //I2(mA)
                        cel1 = GetCellValue(resultInfo[k].I2.ToString("f4"));
                        AddCell(e.stream, k + 1, 6, cel1.v, cel1.t, _rightside);
                        //DCIR(mΩ)
                        cel1 = GetCellValue(resultInfo[k].cssj.ToString("f4"));
                        AddCell(e.stream, k + 1, 7, cel1.v, cel1.t, _rightside);
                        //判断结果
                        cel1 = GetCellValue(resultInfo[k].csjg.ToString());
                        AddCell(e.stream, k + 1, 8, cel1.v, cel1.t, _rightside);
                        //测试时间
                        cel1 = GetCellValue(resultInfo[k].scsj);
                        AddCell(e.stream, k + 1, 9, cel1.v, cel1.t, _rightside);
                        // Closes row k + 1 before the next row is opened.
                        AddRowTail(e.stream);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged here and are not passed on to the save.
                LogFile.LogErr(string.Format("XJTNSheetData_OnWriteSheet2函数异常。异常代码:{0}", ex.ToString()));
            }
        }
        #endregion

        /// <summary>
        /// For each channel i, finds the first resultInfo entry whose chlId equals i + 1 and maps
        /// its csjg onto fix.Result[i]. The 无效, 待定 and NG values are copied as those configured
        /// results, and any other value becomes the configured OK. A channel with no matching entry
        /// keeps its previous result. strLogin gets every channel's result followed by a space, so
        /// two channels judged OK and NG would add their two texts, each followed by a space.
        /// </summary>
        private void JQDCIR_fnSetFixResults(FixtureStatus fix, ref string strLogin)
        {
            //看下这个夹具所有的通道测试结果列表
            for (int i = 0; i < fix.Result.Count(); i++)
            {
                foreach (var item in resultInfo)
                {
                    // chlId is 1-based while i is 0-based. A non-numeric chlId makes int.Parse
                    // throw, and this method has no catch, so the exception reaches the caller.
                    if (int.Parse(item.codeData.chlId) == i + 1)
                    {
                        //如果测试内阻结果NG，那么这个通道测试结果直接为NG
                        if (item.csjg == _config.DicJudgResults[BTSJudgOKNGResult.type.无效])
                        {
                            fix.Result[i] = _config.DicJudgResults[BTSJudgOKNGResult.type.无效];
                            // Each branch breaks out of the search, so when two entries share a
                            // channel number the earlier one decides.
                            break;

                        }
                        else if (item.csjg == _config.DicJudgResults[BTSJudgOKNGResult.type.待定])
                        {
                            fix.Result[i] = _config.DicJudgResults[BTSJudgOKNGResult.type.待定];
                            break;
                        }
                        else if (item.csjg == _config.DicJudgResults[BTSJudgOKNGResult.type.NG])
                        {
                            fix.Result[i] = _config.DicJudgResults[BTSJudgOKNGResult.type.NG];
                            break;
                        }
                        else
                        {
                            fix.Result[i] = _config.DicJudgResults[BTSJudgOKNGResult.type.OK];
                            break;
                        }
                    }
                }
                // Appended whether or not an entry matched, so strLogin always holds one value per
                // channel.
                strLogin = strLogin + fix.Result[i].ToString() + " ";
            }

        }

        /// <summary>
        /// 遍历所有子节点，读取条码
        /// </summary>
        /// <param name="childnodelist">节点列表</param>
        /// <param name="bCellNodeFlag">节点标记</param>
        /// <param name="listBarcode">返回条码列表</param>
        private void TraverseAllChildNodes(XmlNodeList childnodelist, bool bCellNodeFlag, ref List<string> listBarcode)
        {
            //遍历所有子节点  
            try
            {
                // Recursive walk. An sfcList element sets the capture flag, and while it is set
                // the first text node met at a level is added to listBarcode and clears the flag
                // for that level. The flag is passed by value, so each child element's call starts
                // with the caller's flag. For <sfcList><v>A</v><v>B</v></sfcList> both A and B are
                // collected.
                foreach (XmlNode childNode in childnodelist)
                {
                    // Text nodes are only logged and, when capturing, collected; they are never
                    // descended into.
                    if (childNode.NodeType == XmlNodeType.Text)
                    {
                        LogFile.LogHit(string.Format("NodeType:{0}  NodeValue:{1}", childNode.NodeType, childNode.Value));
                        if (bCellNodeFlag)    // 读到条码节点
                        {
                            listBarcode.Add(childNode.Value);
                            bCellNodeFlag = false;
                        }
                    }
                    else    //XmlNodeType.Element
                    {
                        LogFile.LogHit(string.Format("==========node.Name: {0}  ===========", childNode.Name));
                        // The check runs on each element, so nested sfcList elements also switch
                        // capture on for their subtree.
                        if (childNode.Name == "sfcList")
                        {
                            bCellNodeFlag = true;
                        }
                        if (childNode.ChildNodes.Count > 0)
                        {
                            // listBarcode is passed by reference, so barcodes found at any depth
                            // land in the one caller list in document order.
                            TraverseAllChildNodes(childNode.ChildNodes, bCellNodeFlag, ref listBarcode);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception stops the walk at this level; entries already added stay in the
                // list.
                LogFile.LogErr(e.Message);
            }
        }

        //重载2
        private void TraverseAllChildNodes(XmlNodeList childnodelist, bool bCellNodeFlag, bool bResultNodeFlag, ref List<string> listCellNO, ref List<string> listCellTestResult)
        {
            //遍历所有子节点  
            try
            {
                // Same recursive walk with two capture flags. An "sfc" element turns on barcode
                // capture and a "result" element turns on result capture, each turning the other
                // off. Text found while capturing goes to listCellNO or listCellTestResult. For
                // <sfc>A</sfc><result>1</result>, listCellNO gets A and listCellTestResult gets 1.
                // The flags are passed by value into each child call.
                foreach (XmlNode childNode in childnodelist)
                {
                    if (childNode.NodeType == XmlNodeType.Text)
                    {
                        LogFile.LogHit(string.Format("NodeType:{0}  NodeValue:{1}", childNode.NodeType, childNode.Value));
                        if (bCellNodeFlag)    // 读到条码节点
                        {
                            listCellNO.Add(childNode.Value);
                            bCellNodeFlag = false;
                        }
                        if(bResultNodeFlag)
                        {
                            listCellTestResult.Add(childNode.Value);
                            bCellNodeFlag     = false;
                        }
                    }
                    else    //XmlNodeType.Element
                    {
                        LogFile.LogHit(string.Format("==========node.Name: {0}  ===========", childNode.Name));
                        // Element names are compared exactly, so a differently cased tag does not
                        // change either flag.
                        if (childNode.Name == "sfc")
                        {
                            bCellNodeFlag = true;
                            bResultNodeFlag = false;
                        }
                        if(childNode.Name == "result")
                        {
                            bResultNodeFlag = true;
                            bCellNodeFlag = false;
                        }
                        if (childNode.ChildNodes.Count > 0)
                        {
                            // Both lists are passed by reference, so the two lists grow in step
                            // with the document order of sfc and result text.
                            TraverseAllChildNodes(childNode.ChildNodes, bCellNodeFlag, bResultNodeFlag, ref listCellNO, ref listCellTestResult);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Logged only; whatever was added before the exception remains in both lists.
                LogFile.LogErr(e.Message);
            }
        }

        /// <summary>
        /// Gets a tray's ordered cell barcode list. It builds a proxy with the request's URL,
        /// timeout and credentials, and a request carrying matrix order, site and the tray code as
        /// process lot. It returns true only when the response code is 0 and the barcode array was
        /// copied into listBarcode. A non-zero code or any exception is logged and returns false,
        /// leaving listBarcode as it was.
        /// </summary>
        private bool GetBarcodeFromMES(int nFixID, MesRequestInfo mesRequestInfo, ref getCellListByTrayIdResponse cellResponse, ref List<string> listBarcode )
        {
            try
            {
                CellTestIntegrationServiceService ws = new CellTestIntegrationServiceService();
                ws.Url = mesRequestInfo.URL;
                // MesTimeOut must be an integer string, read as milliseconds by the proxy; other
                // text makes int.Parse throw, which is caught below and returns false.
                ws.Timeout = int.Parse(mesRequestInfo.MesTimeOut);
                ws.Credentials = new NetworkCredential(mesRequestInfo.MesUserName, mesRequestInfo.MesPasswd);
                ws.PreAuthenticate = true;
                cellListRequest cellListRequest = new cellListRequest();
                // Only the exact text "COLUMN-FIRST" selects column-first order; any other value,
                // including null or another casing, gives row-first.
                if (mesRequestInfo.CellMode == "COLUMN-FIRST")
                {
                    cellListRequest.mode = ModeTrayMatrix.COLUMNFIRST;
                }
                else
                {
                    cellListRequest.mode = ModeTrayMatrix.ROWFIRST;
                }
                cellListRequest.site = mesRequestInfo.Site;
                cellListRequest.processLot = mesRequestInfo.TrayCode;

                // 调用接口
                getCellListByTrayId cellListRequest2 = new getCellListByTrayId();
                cellListRequest2.CellListRequest = cellListRequest;
                // Debug mode skips the service. It builds one barcode per channel: 24 in JQDCIR
                // start mode, otherwise Config.TotalChlCountEachFix. The fabricated response's
                // code is left at 0, so it passes the success check below.
                if(_config.DebugMode)
                {
                    int nChlCount = 0;
                    if (this.StartModee == Common.SystemSet.StartMode.JQDCIR)
                    {
                        nChlCount = 24;
                    }
                    else
                    {
                        nChlCount = Config.TotalChlCountEachFix;
                    }
                    SendTip(nFixID, Leaver.N, Common.Resource.Resource.CAtlMes0Send1);
                    cellResponse = new getCellListByTrayIdResponse();
                    cellResponse.@return = new cellListResponse();
                    cellResponse.@return.sfcList = new string[nChlCount];
                    for(int n = 0; n < nChlCount; n ++)
                    {
                        // Barcode format is "VirBarcode" plus the current time as yyyyMMddHHmmss
                        // plus a 3-digit channel number, so channel 1 ends in 001. DateTime.Now is
                        // read for each barcode, so one list can hold two timestamps if a second
                        // passes during the loop.
                        cellResponse.@return.sfcList[n] = string.Format("VirBarcode{0}{1:D3}", DateTime.Now.ToString("yyyyMMddHHmmss"), n + 1);
                    }
                }
                else
                {
                    cellResponse = ws.getCellListByTrayId(cellListRequest2);
                }
                // A null return object makes this line throw, which ends in the catch with false.
                int nMesCode = cellResponse.@return.code;
                string[] sfcList = cellResponse.@return.sfcList;
                string strMsg = cellResponse.@return.message;

                if (nMesCode == 0)
                {
                    LogMESHit(nFixID, Leaver.M, InterfaceType.Step1, string.Format(Resource1.Auto10PPM1LogMES1, nMesCode));
                    // listBarcode is replaced by a new list rather than appended to; a null
                    // sfcList makes the List constructor throw, which is caught and returns false.
                    listBarcode = new List<string>(sfcList);
                }
                else
                {
                    LogMESHit(nFixID, Leaver.E, InterfaceType.Step1, string.Format(Resource2.Auto10PPM2LogMES1, nMesCode, strMsg));
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                LogMESHit(nFixID, Leaver.E, InterfaceType.Step1, string.Format(Resource1.Auto10PPM1LogMES24, e.Message));
                return false;
            }
        }

        /// <summary>
        /// Gets each cell's test result for a tray and appends one MesCellTestResult per returned
        /// barcode to listMesTestResult, keeping any items the caller already had. Success needs
        /// code 0 and a non-empty result array; a non-zero code, an empty array or an exception is
        /// logged and returns false.
        /// </summary>
        private bool GetCellTestResultFromMES(FixtureStatus fix, MesRequestInfo  requestInfo, ref getCellTestResultByTrayIdResponse testResultResponse, ref List<MesCellTestResult> listMesTestResult)
        {
            try
            {
                CellTestIntegrationServiceService ws = new CellTestIntegrationServiceService();
                ws.Url = requestInfo.URL;
                ws.Timeout = int.Parse(requestInfo.MesTimeOut);
                ws.Credentials = new NetworkCredential(requestInfo.MesUserName, requestInfo.MesPasswd);
                ws.PreAuthenticate = true;
                cellTestResultRequest testResultRequest = new cellTestResultRequest();
                if (requestInfo.CellMode == "COLUMN-FIRST")
                {
                    testResultRequest.mode = ModeTrayMatrix.COLUMNFIRST;
                }
                else
                {
                    testResultRequest.mode = ModeTrayMatrix.ROWFIRST;
                }
                testResultRequest.operation =requestInfo.Operation;
                testResultRequest.operationRevision = requestInfo.OperatRevision;
                testResultRequest.site     = requestInfo.Site;
                testResultRequest.resource = requestInfo.Resource;
                testResultRequest.processLot = requestInfo.TrayCode;

                getCellTestResultByTrayId testResultRequest1 = new getCellTestResultByTrayId();
                testResultRequest1.Request = testResultRequest;
                // 调用接口

                if(Config.DebugMode)
                {
                    // Debug mode skips the service and pairs the fixture's locally stored barcodes
                    // with simulated results; the fabricated code stays 0.
                    SendTip(fix.FixtureID, Leaver.N, string.Format(Common.Resource.Resource.CAtlMes0Send2));
                    testResultResponse = new getCellTestResultByTrayIdResponse();
                    testResultResponse.@return = new cellTestResultResponse();

                    string FixtureID = "Fixture" + fix.FixtureID.ToString();
                    string FormFilePath = DefaultFormPath + fix.FormationName;
                    //所有通道的条码
                    List<BarcodeDefine> barcodeDefines = BarcodeFile.LoadBarcode(BarcodeFileType.POINT, FormFilePath, FixtureID, Convert.ToInt32(BarcodeCountEachUnit), false);
                    // The array has one slot per barcode in the local barcode file for "Fixture"
                    // plus the fixture id, under DefaultFormPath plus the formation name.
                    testResultResponse.@return.resultArray = new sfcResult[barcodeDefines.Count()];
                    //所有通道的模拟测试结果
                    
                    string[] strTestResults = Common.TestSimuIni.GetVirCellResult().Split(',');
                    for(int n = 0; n < barcodeDefines.Count(); n ++)
                    {
                        testResultResponse.@return.resultArray[n] = new sfcResult();
                        int nValueTmp = 0;
                        // The simulated list can be shorter than the barcode list; channels beyond
                        // its end get 0. With results "1,abc" and three barcodes, the results are
                        // 1, 0 and 0.
                        if(n < strTestResults.Count())
                        {
                            // TryParse sets nValueTmp to 0 when the text is not an integer, so bad
                            // entries also become 0.
                            int.TryParse(strTestResults[n], out nValueTmp);
                        }
                        testResultResponse.@return.resultArray[n].result = nValueTmp;
                        testResultResponse.@return.resultArray[n].sfc    = barcodeDefines[n].Barcode;
                    }
                }
                else
                {
                    testResultResponse = ws.getCellTestResultByTrayId(testResultRequest1);
                }
                


                int nMesCode = testResultResponse.@return.code;
                sfcResult[] resultArray = testResultResponse.@return.resultArray;
                string strMsg = testResultResponse.@return.message;

                if (nMesCode == 0)
                {
                    // A null resultArray makes the List constructor throw, which is caught below
                    // and returns false.
                    List<sfcResult> listTmp = new List<sfcResult>(resultArray);
                    // Code 0 with no results is still treated as a failure and logged with the
                    // service message.
                    if (listTmp.Count != 0)
                    {
                        string strLog = "";
                        for (int nIndex = 0; nIndex < listTmp.Count; nIndex ++)
                        {
                            MesCellTestResult cellTestResult = new MesCellTestResult();
                            cellTestResult.StrBarcodeNo = listTmp[nIndex].sfc;
                            // The integer result is stored as its plain decimal text, so 2 becomes
                            // "2".
                            cellTestResult.StrResult = string.Format("{0}", listTmp[nIndex].result);
                            listMesTestResult.Add(cellTestResult);
                            // The log line lists barcode_result pairs, each followed by a comma,
                            // including after the last pair.
                            strLog = strLog + cellTestResult.StrBarcodeNo + "_" + cellTestResult.StrResult;
                            strLog += ",";
                        }
                        LogMESHit(fix.FixtureID, Leaver.M, InterfaceType.Step4, string.Format(Resource1.Auto10PPM1LogMES2, strLog));
                    }
                    else
                    {
                        LogMESHit(fix.FixtureID, Leaver.E, InterfaceType.Step4, string.Format(Resource.Auto10PPM0LogMES1, nMesCode, strMsg));
                        return false;
                    }
                    
                }
                else
                {
                    LogMESHit(fix.FixtureID, Leaver.E, InterfaceType.Step4, string.Format(Resource2.Auto10PPM2LogMES2, nMesCode, strMsg));
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                LogMESHit(fix.FixtureID, Leaver.E, InterfaceType.Step4, string.Format(Resource1.Auto10PPM1LogMES3, e.Message));
                return false;
            }
        }

        /// <summary>
        /// 获取工步文件完整路径和步次号
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="requestInfo"></param>
        /// <param name="pathResponse"></param>
        /// <param name="strStepFilePath"></param>
        /// <param name="strProcessStep"></param>
        /// <returns></returns>
        private bool GetCapStepFileFromMES(FixtureStatus fix, MesRequestInfo requestInfo, ref ctiGetProcessFilePathAndStepByTrayIdResponse pathResponse, ref string strStepFilePath, ref string strProcessStep)
        {
            // Calls the separate path-and-step service. strProcessStep is read from the response
            // before the code check, so it is overwritten even when the call then fails.
            // strStepFilePath is only written on success with a non-blank path.
            try
            {
                CtiGetProcessFilePathAndStepByTrayIdServiceService ws = new CtiGetProcessFilePathAndStepByTrayIdServiceService();
                ws.Url = requestInfo.URL;
                ws.Timeout = int.Parse(requestInfo.MesTimeOut);
                ws.Credentials = new NetworkCredential(requestInfo.MesUserName, requestInfo.MesPasswd);
                ws.PreAuthenticate = true;
                getProcessFilePathAndStepByTrayIdRequest pathRequest = new getProcessFilePathAndStepByTrayIdRequest();
                // Only "NORMAL" and "RETEST" set the mode; any other StepMode leaves the request's
                // mode at its default value.
                if (requestInfo.StepMode == "NORMAL")
                {
                    pathRequest.mode = ModeProcessPathStep.NORMAL;
                }
                else if (requestInfo.StepMode == "RETEST")
                {
                    pathRequest.mode = ModeProcessPathStep.RETEST;
                }

                pathRequest.operation = requestInfo.Operation;
                pathRequest.operationRevision = requestInfo.OperatRevision;
                pathRequest.processLot = requestInfo.TrayCode;
                pathRequest.resource = requestInfo.Resource;
                pathRequest.site = requestInfo.Site;

                // 调用接口
                ctiGetProcessFilePathAndStepByTrayId pathRequest1 = new ctiGetProcessFilePathAndStepByTrayId();
                pathRequest1.GetProcessFilePathAndStepByTrayIdRequest = pathRequest;
                // Debug mode resolves the step file from the local step folder. An empty result
                // shows the error tip only when strErr has text. The code stays 0, so a blank path
                // then fails at the path check below.
                if (Config.DebugMode)
                {
                    string strErr = string.Empty;
                    SendTip(fix.FixtureID, Leaver.N, string.Format(Common.Resource.Resource.CAtlMes0Send3));
                    pathResponse = new ctiGetProcessFilePathAndStepByTrayIdResponse();
                    pathResponse.@return = new getProcessFilePathAndStepByTrayIdResponse();
                    pathResponse.@return.processFilePath = GetLocalStepFilePath(fix, Config.StepFolder, ref strErr);
                    if (string.IsNullOrWhiteSpace(pathResponse.@return.processFilePath))
                    {
                        if(!string.IsNullOrWhiteSpace(strErr))
                        {
                            SendTip(fix.FixtureID, Leaver.E, string.Format(Resource1.CAtlMes1Send1, strErr));
                        }
                    }
                }
                else
                {
                    pathResponse = ws.ctiGetProcessFilePathAndStepByTrayId(pathRequest1);
                }

                int nMesCode = pathResponse.@return.code;
                string strPath = pathResponse.@return.processFilePath;
                string strMsg = pathResponse.@return.message;
                // In debug mode the built response never sets processStep, so strProcessStep
                // receives whatever that field defaults to.
                strProcessStep = pathResponse.@return.processStep;
                if (nMesCode == 0)
                {
                    LogMESHit(fix.FixtureID, Leaver.M, InterfaceType.Step3, string.Format(Resource1.Auto10PPM1LogMES4, nMesCode));
                    // A blank or whitespace path fails even with code 0, and the caller's
                    // strStepFilePath keeps its old value.
                    if (!string.IsNullOrWhiteSpace(strPath))
                    {
                        strStepFilePath = strPath;
                    }
                    else
                    {
                        LogMESHit(fix.FixtureID, Leaver.E, InterfaceType.Step3, string.Format(Resource.Auto10PPM0LogMES2));
                        return false;
                    }
                }
                else
                {
                    LogMESHit(fix.FixtureID, Leaver.E, InterfaceType.Step3, string.Format(Resource2.Auto10PPM2LogMES3, nMesCode, strMsg));
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                // Any exception, including a non-numeric MesTimeOut or a null return object, is
                // logged under Step3 and returns false.
                LogMESHit(fix.FixtureID, Leaver.E, InterfaceType.Step3, string.Format(Resource1.Auto10PPM1LogMES5, e.Message));
                return false;
            }
        }
        /// <summary>
        /// Works like GetCapStepFileFromMES but through the CellTestIntegrationServiceService proxy
        /// and without a step number. It logs under Step2 and writes strStepFilePath only on code 0
        /// with a non-blank path.
        /// </summary>
        private bool GetFormStepFileFromMES(FixtureStatus fix, MesRequestInfo requestInfo, ref getProcessFilePathByTrayIdResponse pathResponse, ref string strStepFilePath)
        {
            try
            {

                CellTestIntegrationServiceService ws = new CellTestIntegrationServiceService();
                ws.Url = requestInfo.URL;
                ws.Timeout = int.Parse(requestInfo.MesTimeOut);
                ws.Credentials = new NetworkCredential(requestInfo.MesUserName, requestInfo.MesPasswd);
                ws.PreAuthenticate = true;
                processFilePathRequest pathRequest = new processFilePathRequest();
                // As in the step-file query, only "NORMAL" or "RETEST" set the mode; any other
                // value leaves the default.
                if (requestInfo.StepMode == "NORMAL")
                {
                    pathRequest.mode = ModeProcessFilePath.NORMAL;
                }
                else if (requestInfo.StepMode == "RETEST")
                {
                    pathRequest.mode = ModeProcessFilePath.RETEST;
                }

                pathRequest.operation = requestInfo.Operation;
                pathRequest.operationRevision = requestInfo.OperatRevision;
                pathRequest.processLot = requestInfo.TrayCode;
                pathRequest.resource = requestInfo.Resource;
                pathRequest.site = requestInfo.Site;

                // 调用接口
                getProcessFilePathByTrayId pathRequest1 = new getProcessFilePathByTrayId();
                pathRequest1.ProcessFilePathRequest = pathRequest;
                // The debug branch uses the same local lookup as the other step-file query and
                // leaves the code at 0.
                if (Config.DebugMode)
                {
                    string strErr = string.Empty;
                    SendTip(fix.FixtureID, Leaver.N, string.Format(Common.Resource.Resource.CAtlMes0Send3));
                    pathResponse = new getProcessFilePathByTrayIdResponse();
                    pathResponse.@return = new processFilePathResponse();
                    pathResponse.@return.processFilePath = GetLocalStepFilePath(fix, Config.StepFolder, ref strErr);
                    if (string.IsNullOrWhiteSpace(pathResponse.@return.processFilePath))
                    {
                        if (!string.IsNullOrWhiteSpace(strErr))
                        {
                            SendTip(fix.FixtureID, Leaver.E, string.Format(Resource1.CAtlMes1Send1, strErr));
                        }
                    }
                }
                else
                {
                    pathResponse = ws.getProcessFilePathByTrayId(pathRequest1);
                }

                int nMesCode = pathResponse.@return.code;
                string strPath = pathResponse.@return.processFilePath;
                string strMsg = pathResponse.@return.message;
                if (nMesCode == 0)
                {
                    LogMESHit(fix.FixtureID, Leaver.M, InterfaceType.Step2, string.Format(Resource1.Auto10PPM1LogMES6, nMesCode));
                    // A blank path with code 0 returns false and leaves strStepFilePath unchanged.
                    if (!string.IsNullOrWhiteSpace(strPath))
                    {
                        strStepFilePath = strPath;
                    }
                    else
                    {

                        LogMESHit(fix.FixtureID, Leaver.E, InterfaceType.Step2, string.Format(Resource1.Auto10PPM1LogMES7));
                        return false;
                    }
                }
                else
                {
                    LogMESHit(fix.FixtureID, Leaver.E, InterfaceType.Step2, string.Format(Resource2.Auto10PPM2LogMES4, nMesCode, strMsg));
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                // Exceptions from parsing, the proxy call or reading a null response end here with
                // false.
                LogMESHit(fix.FixtureID, Leaver.E, InterfaceType.Step2, string.Format(Resource1.Auto10PPM1LogMES8, e.Message));
                return false;
            }
        }
    }
}
