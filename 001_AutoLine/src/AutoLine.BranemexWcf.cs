/*
 * Links the auto line to a dispatch service over WCF and also writes a DCR spreadsheet. Dispatch
 * pushes per-channel start orders through a WCF callback. They are mapped to Good or Failed, kept
 * in memory and saved to a binary file so a restart can reload them. The start flow waits for
 * these orders, generates one barcode per channel position and blanks the barcode of every channel
 * not marked Good. After a test, each channel's NDC records are reduced to one value set per step,
 * judged against configured limits, stored by 1-based channel number, posted back to dispatch and
 * finally cleared together with the start orders. The spreadsheet export streams a header row and
 * one row per jnUploadData entry through a sheet-write event handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using WCFManager;
using Bramedor.BTS.Service;
using Common;
using Common.Ndc;
using Newtonsoft.Json;
using Common.Log;
using BTSJudgOKNG = Common.BTSJudgOKNG;
using Resource = Common.Resource;
using StepType = Common.StepType;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 定义变量
        public event AutoLineLoginUserDelegate AutoLineLoginUser;

        public event PreventTypeDelegate PreventTypeEvent;

        /// <summary>
        /// Get and set pass straight through to _PreventTypeGather, so the setter swaps the whole
        /// dictionary reference and does not copy entries.
        /// </summary>
        public Dictionary<int, FixtureStatus.PreventType> PreventTypeGather
        {
            get { return _PreventTypeGather; }
            set { _PreventTypeGather = value; }
        }

        #endregion

        #region JN
        /// <summary>
        /// Builds an .xlsx workbook under the configured backup path, registers the cell styles,
        /// keeps their ids in fields for the row writer, and saves the workbook. If jnUploadData is
        /// empty, indexing entry 0 throws and the catch only logs the error, so no file is
        /// produced.
        /// </summary>
        void JNExportResult(FixtureStatus fix)
        {
            try
            {
                string filename = string.Empty;
                // For example, tray code "T01" gives "DCR_T01_" followed by the first entry's
                // setup time with hyphens between every part, so the name holds no colons or
                // spaces.
                filename = "DCR_" + jnUploadData[0].trayCode + "_" + jnUploadData[0].SetupTime.ToString("yyyy-MM-dd-HH-mm-ss");
                string dir = _config.BackUpPath + @"\" + filename + ".xlsx";//生成路径

                // The folder is created on demand so the save does not fail because the backup
                // folder is missing.
                if (!Directory.Exists(_config.BackUpPath))
                {
                    Directory.CreateDirectory(_config.BackUpPath);
                }

                using (FuncTime ft = new FuncTime("Export", 10d, true))
                {
                    NPOI.SS.UserModel.IWorkbook book;
                    // The extension is always .xlsx because dir is built with that suffix, so the
                    // else branch with its null book and early return is not reached with this
                    // path.
                    string fileExt = Path.GetExtension(dir).ToLower();
                    if (fileExt == ".xlsx") { book = new NPOI.XSSF.UserModel.XSSFWorkbook(); }
                    else { LogFile.LogErr(string.Format("文件格式错误:{0}", fileExt)); book = null; }
                    if (book == null) { return; }

                    // This is workbook metadata only: extended properties set the application and
                    // company fields, and the package properties below set creator, title and
                    // similar core fields; none of it changes cell content.
                    NPOI.OpenXmlFormats.CT_ExtendedProperties ep = (book as NPOI.XSSF.UserModel.XSSFWorkbook).GetProperties().ExtendedProperties.GetUnderlyingProperties();
                    ep.Application = "NDCTest";
                    ep.Company = "ExampleCo";

                    (book as NPOI.XSSF.UserModel.XSSFWorkbook).Package.GetPackageProperties().SetCreatorProperty("jdoe"); //创建者
                    (book as NPOI.XSSF.UserModel.XSSFWorkbook).Package.GetPackageProperties().SetDescriptionProperty("描述信息"); //描述
                    (book as NPOI.XSSF.UserModel.XSSFWorkbook).Package.GetPackageProperties().SetTitleProperty("标题信息"); //标题
                    (book as NPOI.XSSF.UserModel.XSSFWorkbook).Package.GetPackageProperties().SetSubjectProperty("主题信息"); //主题
                    (book as NPOI.XSSF.UserModel.XSSFWorkbook).Package.GetPackageProperties().SetLastModifiedByProperty("最后保存者信息"); //最后保存者
                    (book as NPOI.XSSF.UserModel.XSSFWorkbook).Package.GetPackageProperties().SetVersionProperty("版本号"); //版本号
                    (book as NPOI.XSSF.UserModel.XSSFWorkbook).Package.GetPackageProperties().SetCategoryProperty("类别"); //类别
                    (book as NPOI.XSSF.UserModel.XSSFWorkbook).Package.GetPackageProperties().SetContentStatusProperty("内容状态"); //内容状态

                    // Each style is registered in the workbook's styles table with PutStyle and
                    // only the returned index is kept in a uint field, because the stream writer
                    // refers to styles by index, not by style object.
                    NPOI.XSSF.Model.StylesTable st = (book as NPOI.XSSF.UserModel.XSSFWorkbook).GetStylesSource();
                    NPOI.XSSF.UserModel.XSSFCellStyle dateTimeStyle = st.CreateCellStyle() as NPOI.XSSF.UserModel.XSSFCellStyle;
                    NPOI.SS.UserModel.IDataFormat format = book.CreateDataFormat();
                    dateTimeStyle.DataFormat = format.GetFormat("yyyy-mm-dd hh:mm:ss");
                    _DateTimeStyle = (uint)(st as NPOI.XSSF.Model.StylesTable).PutStyle(dateTimeStyle);
                    // The dateTimeStyle variable is reused here for a second style with a
                    // three-decimal number format kept in _DoubleStyle1, so a value of 2.5
                    // displays as 2.500.
                    dateTimeStyle = st.CreateCellStyle() as NPOI.XSSF.UserModel.XSSFCellStyle;
                    dateTimeStyle.DataFormat = (short)st.PutNumberFormat("0.000");
                    _DoubleStyle1 = (uint)(st as NPOI.XSSF.Model.StylesTable).PutStyle(dateTimeStyle);
                    // ss is the styles source fetched again from the same workbook; the built-in
                    // two-decimal format goes to _DoubleStyle2, so 2.5 displays as 2.50.
                    NPOI.XSSF.Model.StylesTable ss = (book as NPOI.XSSF.UserModel.XSSFWorkbook).GetStylesSource();
                    NPOI.XSSF.UserModel.XSSFCellStyle doubleStyle = ss.CreateCellStyle() as NPOI.XSSF.UserModel.XSSFCellStyle;
                    doubleStyle.SetDataFormat((int)NPOI.HSSF.UserModel.HSSFDataFormat.GetBuiltinFormat("0.00"));
                    _DoubleStyle2 = (uint)(ss as NPOI.XSSF.Model.StylesTable).PutStyle(doubleStyle);

                    // The header style is centred and uses a bold 10-point 宋体 font on a solid
                    // fill; its index in _headStyle is what the row writer applies to every header
                    // cell.
                    NPOI.XSSF.UserModel.XSSFCellStyle headStyle = st.CreateCellStyle() as NPOI.XSSF.UserModel.XSSFCellStyle;
                    headStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                    headStyle.FillForegroundColor = 41;
                    headStyle.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
                    NPOI.SS.UserModel.IFont font = book.CreateFont();
                    font.FontHeightInPoints = 10;
                    font.Boldweight = (short)NPOI.SS.UserModel.FontBoldWeight.Bold;
                    font.FontName = "宋体";
                    headStyle.SetFont(font);
                    _headStyle = (uint)(st as NPOI.XSSF.Model.StylesTable).PutStyle(headStyle);

                    // This is the same as the header style but with no fill pattern set; its index
                    // is kept in _headStyleno.
                    NPOI.XSSF.UserModel.XSSFCellStyle headStyleno = st.CreateCellStyle() as NPOI.XSSF.UserModel.XSSFCellStyle;
                    headStyleno.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                    headStyleno.FillForegroundColor = 43;
                    font = book.CreateFont();
                    font.FontHeightInPoints = 10;
                    font.Boldweight = (short)NPOI.SS.UserModel.FontBoldWeight.Bold;
                    font.FontName = "宋体";
                    headStyleno.SetFont(font);
                    _headStyleno = (uint)(st as NPOI.XSSF.Model.StylesTable).PutStyle(headStyleno);

                    // A plain 9-point text style with no alignment set, kept in _default.
                    NPOI.XSSF.UserModel.XSSFCellStyle defaultStyle = st.CreateCellStyle() as NPOI.XSSF.UserModel.XSSFCellStyle;
                    font = book.CreateFont();
                    font.FontHeightInPoints = 9;
                    font.FontName = "宋体";
                    defaultStyle.SetFont(font);
                    _default = (uint)(st as NPOI.XSSF.Model.StylesTable).PutStyle(defaultStyle);

                    // A right-aligned style whose index _rightside is applied to every data cell
                    // the handler writes.
                    NPOI.XSSF.UserModel.XSSFCellStyle rightsideStyle = st.CreateCellStyle() as NPOI.XSSF.UserModel.XSSFCellStyle;
                    rightsideStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
                    _rightside = (uint)(st as NPOI.XSSF.Model.StylesTable).PutStyle(rightsideStyle);

                    int PageIndex = 0;

                    // Only one sheet is created; PageIndex is post-incremented, so the name "DCR"
                    // goes to sheet 0.
                    NPOI.XSSF.UserModel.XSSFSheet sheetJN;
                    sheetJN = book.CreateSheet() as NPOI.XSSF.UserModel.XSSFSheet;
                    book.SetSheetName(PageIndex++, "DCR");
                    if (sheetJN == null) { LogFile.LogErr("sheet in null"); return; }

                    // The sheet's raw sheet data is prepared for the event-driven path. Rows are
                    // not filled into the sheet model; instead, the handler attached below writes
                    // them into the stream the event supplies.
                    NPOI.OpenXmlFormats.Spreadsheet.CT_SheetData cnSheetData = sheetJN.GetCTWorksheet().sheetData;
                    cnSheetData.IsSimple = true;
                    cnSheetData.SheetName = sheetJN.SheetName;
                    cnSheetData.Sheet = sheetJN;

                    // Row 0 and its first cell are created in the model and the cell is kept in
                    // _cell; the header text itself is written by the handler.
                    NPOI.SS.UserModel.IRow row = sheetJN.CreateRow(0);
                    _cell = row.CreateCell(0) as NPOI.XSSF.UserModel.XSSFCell;
                    cnSheetData.OnWriteSheet += new NPOI.OpenXmlFormats.Spreadsheet.CT_SheetData.WriteSheetEventHandle(JNSheetData_OnWriteSheet);

                    for (int i = 0; i < 5; i++)
                    {
                        sheetJN.SetColumnWidth(i, 4608); //18*256=4608 
                    }
                    // Column 5 holds the start-test time, the widest value in a row.
                    sheetJN.SetColumnWidth(5, 5120); //20*256=5120 
                    // SaveExcel writes the workbook to dir; any failure there reaches the outer
                    // catch and is only logged.
                    using (FuncTime fyy = new FuncTime("SaveExcel", 10d, true)) { SaveExcel(book, dir); }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("JNExportResult函数异常。异常代码:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Writes the whole sheet directly to e.stream. Row 0 gets the six header labels in
        /// _headStyle, and entry i of jnUploadData becomes row i + 1 with columns 0 to 5 (tray
        /// code, channel, cell barcode, resistance, result, start time) in _rightside. Each row is
        /// opened with AddRowHead and closed with AddRowTail, and the column order here must match
        /// the head array.
        /// </summary>
        void JNSheetData_OnWriteSheet(object sender, NPOI.OpenXmlFormats.Spreadsheet.CT_SheetData.EventWriteSheet e)
        {
            try
            {
                using (FuncTime ft = new FuncTime("SheetData_OnWriteSheet", 10d, true))
                {
                    string[] head = new string[]
                    {
                        "托盘码","通道号","电芯条码","直流内阻(mΩ)","结果判断","启动测试时间"
                    };
                    AddRowHead(e.stream, 0);
                    // GetCellValue turns each value into a cell payload, and its v and t, the
                    // value and the cell type, are passed on so AddCell writes the cell with the
                    // matching type.
                    for (int col = 0; col < head.Count(); col++)
                    {
                        NPOI.OpenXmlFormats.Spreadsheet.CT_Cell headcell = GetCellValue(head[col]);
                        AddCell(e.stream, 0, col, headcell.v, headcell.t, _headStyle);
                    }
                    AddRowTail(e.stream);

                    for (int i = 0; i < jnUploadData.Count; i++)
                    {
                        // Data rows start at 1 because row 0 holds the header; entry 0 goes to row
                        // 1.
                        AddRowHead(e.stream, i + 1);
                        NPOI.OpenXmlFormats.Spreadsheet.CT_Cell cellvalue = GetCellValue(jnUploadData[i].trayCode);//托盘码
                        AddCell(e.stream, i + 1, 0, cellvalue.v, cellvalue.t, _rightside);


                        cellvalue = GetCellValue(jnUploadData[i].index);//通道号
                        AddCell(e.stream, i + 1, 1, cellvalue.v, cellvalue.t, _rightside);

                        cellvalue = GetCellValue(jnUploadData[i].batteryCode);  //电芯条码                           
                        AddCell(e.stream, i + 1, 2, cellvalue.v, cellvalue.t, _rightside);

                        // Resistance is formatted with one decimal before GetCellValue, so 1.26 is
                        // passed as "1.3".
                        cellvalue = GetCellValue(jnUploadData[i].resistance.ToString("f1"));  //直流内阻                           
                        AddCell(e.stream, i + 1, 3, cellvalue.v, cellvalue.t, _rightside);

                        cellvalue = GetCellValue(jnUploadData[i].Result);  //结果判断                           
                        AddCell(e.stream, i + 1, 4, cellvalue.v, cellvalue.t, _rightside);

                        // The start time uses the same second precision as the file name, but with
                        // spaces and colons as separators.
                        cellvalue = GetCellValue(jnUploadData[i].SetupTime.ToString("yyyy-MM-dd HH:mm:ss"));  //启动测试时间                           
                        AddCell(e.stream, i + 1, 5, cellvalue.v, cellvalue.t, _rightside);

                        AddRowTail(e.stream);
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("JNSheetData_OnWriteSheet函数异常。异常代码:{0}", ex.ToString()));
            }
        }
        #endregion

        #region 集BMP
        #region 开始测试信息
        /// <summary>
        /// Maps dispatch's per-channel status onto the local enum. GOOD becomes Good and any other
        /// status becomes Failed, so Undefine is never stored. A null setting yields an empty
        /// dictionary, which the start flow treats as no start orders. Keys are kept as dispatch
        /// sent them, and the start flow reads them as 1-based barcode positions.
        /// </summary>
        Dictionary<int, chlStartStatus> BRANEMEX_fnWcfToBtsStartTestInfo(Bramedor.BTS.Service.TestSetting info)
        {
            Dictionary<int, chlStartStatus> data = new Dictionary<int, chlStartStatus>();
            if (info == null)
            {
                return data;
            }
            else
            {
                 foreach (KeyValuePair<int, Bramedor.BTS.Service.ChannelStatus> itemP in info.Channels)
                 {
                     chlStartStatus value = chlStartStatus.Undefine;
                     if (itemP.Value == Bramedor.BTS.Service.ChannelStatus.GOOD)
                     {
                         value = chlStartStatus.Good;
                     }
                     else
                     {
                         value = chlStartStatus.Failed;
                     }

                     data.Add(itemP.Key, value);
                 }
                 return data;
            }
        }

        /// <summary>
        /// Restores the start orders that the WCF callback saved to m_strPathFile, for example
        /// after a restart. The in-memory dictionary is replaced only when the file exists, is
        /// non-empty and deserializes to a non-null dictionary. Otherwise the current orders are
        /// kept, and so are they when an exception occurs, which is logged.
        /// </summary>
        void BRANEMEX_fnLoadStartTestInfo()
        {
            try
            {
                FileInfo f2 = new FileInfo(m_strPathFile);
                if (f2.Exists && f2.Length != 0)
                {
                    Dictionary<int, chlStartStatus> tmp = new Dictionary<int, chlStartStatus>();
                    tmp = Serializer.DeserializeBinary<Dictionary<int, chlStartStatus>>(m_strPathFile, Encoding.UTF8, "AutoLine.BRANEMEX_fnLoadStartTestInfo");
                    if (tmp != null)
                    {
                        m_dicStartTestInfo = tmp;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("BRANEMEX_fnLoadStartTestInfo:" + ex.ToString());
            }
        }

        /// <summary>
        /// 获取启动信息是否存在
        /// </summary>
        /// <returns></returns>
        bool BRANEMEX_fnStartTestInfoIsExit()
        {
            // Null and empty both count as no start orders, so a cleared dictionary makes the
            // start flow wait again.
            if (m_dicStartTestInfo != null)
            {
                if (m_dicStartTestInfo.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 结束测试信息
        /// <summary>
        /// 数据转换为WCF中类
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public Bramedor.BTS.Service.TestResult BRANEMEX_fnBtsToWcfTeshFinishInfo(Dictionary<int, chlTestResult> data)
        {
            // Builds the upload payload with one ChannelResult per channel key. Each one has an
            // empty barcode and an empty step-result list, and its Status is the string form of
            // objData, for example "1" for not started or no data and "2" for a judged NG. Null
            // input returns a TestResult whose ChannelResult is left as constructed.
            Bramedor.BTS.Service.TestResult result = new Bramedor.BTS.Service.TestResult();
            if (data == null)
            {
                return result;
            }
            Dictionary<int, ChannelResult> tmp = new Dictionary<int, ChannelResult>();
            foreach (KeyValuePair<int, chlTestResult> itemP in data)
            {
                ChannelResult temp = new ChannelResult();
                temp.BatteryCode = "";
                temp.StepResult = new List<StepResult>(); //设备端无此内容
                temp.Status = itemP.Value.objData.ToString();
                tmp.Add(itemP.Key, temp);
            }
            result.ChannelResult = tmp;
            return result;
        }

        /// <summary>
        /// 添加数据到字典中
        /// </summary>
        /// <param name="key">key为通道号</param>
        /// <param name="value">value为通道测试结果</param>
        public void BRANEMEX_fnFinishTestAddData(int key, chlTestResult value)
        {
            // Insert or overwrite: judging the same channel twice keeps only the latest result, so
            // each channel has one entry.
            if (m_dicFinishTestInfo.ContainsKey(key))
            {
                m_dicFinishTestInfo[key] = value;
            }
            else
            {
                m_dicFinishTestInfo.Add(key, value);
            }
        }
        /// <summary>
        /// 获取结束信息是否存在
        /// </summary>
        /// <returns></returns>
        bool BRANEMEX_fnFinishTestInfoIsExit()
        {
            // Uses the same null-or-empty rule as the start check; an empty finish dictionary
            // stops the fixture from being marked exported.
            if (m_dicFinishTestInfo != null)
            {
                if (m_dicFinishTestInfo.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 启动测试流程
        // 等待启动
        public bool BRANEMEX_fnWaitStart(FixtureStatus fix)
        {
            try
            {
                // Debug mode returns true without checking the start orders, so the flow goes on
                // even with no dispatch data.
                if (Config.DebugMode) { return true; }
                // The result stays false, with a waiting tip each time, until the WCF callback or
                // the reload from file has stored at least one channel order.
                if (BRANEMEX_fnStartTestInfoIsExit())
                {
                    printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Call, "通道启动信息接收成功！", 0);
                    return true;
                }
                else
                {
                    printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Call, "等待接收通道启动信息！",1);
                    return false;
                }
            }
            catch (Exception ex)
            {
                printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Err, "等待启动异常！",1);
                printLog.LogFilePrintCount("BRANEMEX_fnWaitStart:" + ex.ToString(),1);
                return false;
            }
        }

        /// <summary>
        /// 获取条码信息：根据调度返回的的bool值产生条码，根据bool值产生true / false
        /// </summary>
        /// <param name="fix"></param>
        public void BRANEMEX_fnGetBarcode(FixtureStatus fix)
        {
            // Resets the fixture's start flags and both barcode lists before regenerating them, so
            // no barcodes from a previous run remain in these lists.
            fix.isBefShouldStart = false;
            fix.isAftShouldStart = false;
            fix.ListBarcode.Clear();
            fix.LockBarcode.Clear();

            //没有开始开始测试信息生成条码，接收到了绑定为通道条码，且通道也启动了
            List<BarcodeDefine> list = new List<BarcodeDefine>();
            // Channel config is indexed from zero by fixture, hence FixtureID - 1; one barcode is
            // generated per configured channel, in config order.
            List<FixtureConfig> listFixInfo = _config.GetChlConfig(fix.FixtureID - 1); //获取通道数据,线程内创建
            for (int i = 0; i < listFixInfo.Count; i++)
            {
                FixtureConfig itemP = listFixInfo[i];
                // A channel's device key gets an empty barcode list in DicBarcode if it has none
                // yet, so later lookups by that key find an entry; existing lists are left as they
                // are.
                ushort Key = GetZwjDevID(fix.FixtureID, itemP.DevID);
                if (!(fix.DicBarcode.ContainsKey(Key)))
                {
                    fix.DicBarcode[Key] = new List<BarcodeDefine>();
                }
                BarcodeDefine barcodeTemp = new BarcodeDefine();
                barcodeTemp.UnitID = listFixInfo[i].UnitID;
                barcodeTemp.ChlID = listFixInfo[i].ChlID;
                // Generated barcodes are numbered by position, starting at 1 and padded to three
                // digits: position 0 gives "BRANEMEX_Barcode001" and position 11 gives
                // "BRANEMEX_Barcode012". Channel keys from dispatch refer to these same positions.
                barcodeTemp.Barcode = string.Format("BRANEMEX_Barcode{0:#000}", (i + 1));
                list.Add(barcodeTemp);
            }
            // SetFixBarcode records the generated list against the fixture before the list is also
            // assigned to ListBarcode, and GetBarcodeFinished is set last, after the list is in
            // place.
            SetFixBarcode(fix, list);   //2019-09-18 加锁　保存条码与托盘的关系
            fix.ListBarcode = list;
            fix.GetBarcodeFinished = true;
        }

        /// <summary>
        /// Applies the start orders to the generated barcodes: for each channel key k not marked
        /// Good, barcode k - 1 is blanked, which matches the "not started" tip. For example, with
        /// orders {1: Good, 2: Failed, 3: Good} and three barcodes, only the second barcode is
        /// emptied.
        /// </summary>
        public void BRANEMEX_fnStartingChl(FixtureStatus fix)
        {
            try
            {
                if (Config.DebugMode) { return; }
                // Without start orders the barcode list is cleared, so no channel of this fixture
                // keeps a barcode.
                if (BRANEMEX_fnStartTestInfoIsExit() == false)
                {
                    printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Err, "没有通道启动测试信息，不启动！",0);
                    fix.ListBarcode.Clear();
                    return;
                }
                // allChlNG stays true only if no order is Good. It only drives the warning tip
                // below, and the barcodes are not cleared on that path.
                bool allChlNG = true;
                foreach (KeyValuePair<int, chlStartStatus> itemP in m_dicStartTestInfo)
                {
                    // A key larger than the barcode count means dispatch listed more channels than
                    // were generated. The whole list is then cleared and the loop stops, so every
                    // channel loses its barcode.
                    if (itemP.Key > fix.ListBarcode.Count)
                    {
                        fix.ListBarcode.Clear();
                        printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Err, string.Format("生成条码数据为：{0},小于通道数：{1}", fix.ListBarcode.Count, m_dicStartTestInfo.Count),1);
                        break;
                    }
                    if (itemP.Value != chlStartStatus.Good)
                    {
                        printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Call, string.Format("通道[{0}],状态[{1}],不启动通道！", itemP.Key, itemP.Value), 1);
                        fix.ListBarcode[itemP.Key - 1].Barcode = "";
                    }
                    else
                    {
                        if (allChlNG)
                        {
                            allChlNG = false;
                        }
                    }
                }
                if (allChlNG)
                {
                    printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Err, "所以通道NG，不启动！",1);
                }
            }
            catch (Exception ex)
            {
                // On any exception all barcodes are cleared, the same outcome as having no start
                // orders.
                fix.ListBarcode.Clear();
                printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Err, "启动测试中异常！",1);
                printLog.LogFilePrintCount("BRANEMEX_fnStartingChl:" + ex.ToString(),1);
            }
        }

        /// <summary>
        /// Runs the export after a test in this order: clear old finish results, check and extract
        /// each channel's data, judge every channel into m_dicFinishTestInfo, then mark the fixture
        /// exported only if it is in an export stage and at least one result exists. The data check
        /// and the extraction each return early on failure, leaving Exported unchanged and the
        /// finish dictionary empty.
        /// </summary>
        public void BRANEMEX_fnExportDataChl(FixtureStatus fix)
        {
            try
            {
                //清空结束存储数据
                m_dicFinishTestInfo.Clear();
                printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Send, Resource.Resource.Export0Send1,0);
                // GetlistFixtureConfig takes the zero-based fixture index, as the channel config
                // does in barcode generation.
                List<FixtureConfig> chlList = GetlistFixtureConfig(fix.FixtureID - 1);

                //从遍历树文件提取数据
                if (!IsDataOk(fix, chlList)) { return; }
                //提取的遍历树数据写入ndc文件，为导出数据做准备
                if (!ExportEachChlDBFData(chlList,fix)) { return; }

                fix.ALLChlNdc = new List<Informationone>();
                // Each channel is judged on its own. A channel whose data cannot be read gets no
                // entry, so it is missing from the upload rather than marked NG.
                foreach (FixtureConfig chlItem in chlList)
                {
                    BRANEMEX_fnGetDataNdcFile(chlItem, fix);
                }

                // Outside the Export, ExportDCR and ExportSOC stages only an error tip is raised
                // and Exported keeps its previous value, even though the results were already
                // computed.
                if ((fix.Progres != FixtureStatus.Progress.Export) &&
                 (fix.Progres != FixtureStatus.Progress.ExportDCR) &&
                 (fix.Progres != FixtureStatus.Progress.ExportSOC))
                {
                    printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Err, string.Format(Resource.Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)),0);
                }
                else
                {
                    if (!BRANEMEX_fnFinishTestInfoIsExit())
                    {
                        printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Err, Resource.Resource.Export0Send39,0);
                        // With no channel result the fixture stays not exported.
                        fix.Exported = false;
                        return;
                    }
                    printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Send, Resource.Resource.Export0Send2,0);
                    // A successful export resets the export error counter.
                    fix.ExportErrCnt = 0;    //重置错误计数信息             
                    fix.Exported = true;
                }
            }
            catch (Exception ex)
            {
                printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Err, string.Format(Resource.Resource1.Export1Send28, ex.Message),0);
                printLog.LogFilePrintCount("BRANEMEX_ExportDataChl:" + ex.ToString(),0);
            }
        }

        /// <summary>
        /// 得到通道信息的NDC文件，并记录最大最小電流電壓結果
        /// </summary>
        /// <param name="chlItem"></param>
        /// <param name="fix"></param>
        void BRANEMEX_fnGetDataNdcFile(FixtureConfig chlItem, FixtureStatus fix)
        {
            try
            {
                // Judges one channel and records the result under key Index + 1. The result starts
                // as the configured OK status and text; a channel that was not started, or that
                // yields no step data, becomes NG_NoStart with objData "1". If reading the data
                // returns null, nothing is recorded for the channel.
                chlTestResult dataTemp = new chlTestResult(_config.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.OK], BTSJudgOKNG.BTSJudgOKNGResult.Text(BTSJudgOKNG.BTSJudgOKNGResult.type.OK), IsOK); //初始化为OK
                if (!EliminationNoStartChl(fix, chlItem))
                {
                    dataTemp.resultStatus = _config.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.NG_NoStart];
                    dataTemp.resultValue = BTSJudgOKNG.BTSJudgOKNGResult.Text(BTSJudgOKNG.BTSJudgOKNGResult.type.NG_NoStart);
                    dataTemp.objData = "1";
                    BRANEMEX_fnFinishTestAddData(chlItem.Index + 1, dataTemp);
                    return;
                }

                // Null means the channel was not found, its file failed to open or reading threw
                // an exception; the channel is then left out of the finish results.
                Dictionary<string, JudgeResultData> tempMaxMinValue = BRANEMEX_fnGetJudgeResultData(chlItem, fix);
                if (tempMaxMinValue == null)
                {
                    return;
                }
                // An empty dictionary, for example when no record is readable or the device type
                // is below CEF, is treated like a channel that never started.
                if (tempMaxMinValue.Count <= 0)
                {
                    dataTemp.resultStatus = _config.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.NG_NoStart];
                    dataTemp.resultValue = BTSJudgOKNG.BTSJudgOKNGResult.Text(BTSJudgOKNG.BTSJudgOKNGResult.type.NG_NoStart);
                    dataTemp.objData = "1";//无效数据
                }
                else
                {
                    // The order matters: range checks only downgrade a result that is still OK, so
                    // the first failing range decides the NG type. For example, a voltage NG
                    // followed by an out-of-range discharge capacity stays NG_Volt. Discharge and
                    // charge capacity share NG_Capa, and the last call passes true to run the
                    // step-count check instead of a range check.
                    BRANEMEX_fnIsOkResult(BTSJudgOKNG.BTSJudgOKNG.type.BTS_Volt, BTSJudgOKNG.BTSJudgOKNGResult.type.NG_Volt, tempMaxMinValue, ref dataTemp);
                    BRANEMEX_fnIsOkResult(BTSJudgOKNG.BTSJudgOKNG.type.DisCap, BTSJudgOKNG.BTSJudgOKNGResult.type.NG_Capa, tempMaxMinValue, ref dataTemp);
                    BRANEMEX_fnIsOkResult(BTSJudgOKNG.BTSJudgOKNG.type.ChgCap, BTSJudgOKNG.BTSJudgOKNGResult.type.NG_Capa, tempMaxMinValue, ref dataTemp);
                    BRANEMEX_fnIsOkResult(BTSJudgOKNG.BTSJudgOKNG.type.LineCount, BTSJudgOKNG.BTSJudgOKNGResult.type.NG_LineCount, tempMaxMinValue, ref dataTemp, true);
                }
                BRANEMEX_fnFinishTestAddData(chlItem.Index + 1, dataTemp);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("BRANEMEX_fnGetDataNdcFile:" + ex.ToString());
                SendTip(fix.FixtureID, Log.Leaver.Err, string.Format(Resource.Resource1.Export1Send28, chlItem.Index, ex.Message));
            }
        }

        /// <summary>
        /// 对指定通道提数据,
        /// </summary>
        /// <param name="chlItem">通道数据</param>
        /// <param name="fix"></param>
        Dictionary<string, JudgeResultData> BRANEMEX_fnGetJudgeResultData(FixtureConfig chlItem, FixtureStatus fix)
        {
            try
            {
                // Reduces a channel's NDC records to one JudgeResultData per step id, holding
                // voltage, current and capacity converted to display units at the record's range.
                // Records are read by 1-based index, and a later record of the same step
                // overwrites an earlier one, so each step keeps its last record.
                Dictionary<string, JudgeResultData> tempMaxMinValue = new Dictionary<string, JudgeResultData>(); //保存数据
                //打开DBF文件
                if (LookForChl(fix.FixtureID, chlItem, false) == null)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Err, string.Format(Resource.Resource1.KBAuto1Send2, chlItem.Remark));
                    return null;
                }

                LogFile.LogHit(string.Format("导出夹具{0}通道{1}的测试数据", fix.FixtureID, chlItem.Remark));
                using (NdcFile tempNdc = new NdcFile())
                {
                    // The main NDC path comes from the fixture's per-channel map; if the channel
                    // has no entry there, FilePathMain is not set before OpenFile.
                    if (fix.DicMainNdcPath.ContainsKey(chlItem.Index))
                    {
                        tempNdc.FilePathMain = fix.DicMainNdcPath[chlItem.Index];    //将main存储到temp中
                    }
                    if (!tempNdc.OpenFile(true))
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Err, string.Format(Resource.Resource1.Export1Send9, chlItem.Remark));
                        LogFile.LogErr(string.Format("导出数据失败，通道{0}打开数据失败", chlItem.Remark));
                        return null;
                    }

                    //记录缺失的数据
                    List<uint> lossData = new List<uint>();
                    // DataCount is evaluated on every pass of the loop. Records are read only when
                    // DeviceType is at or above DevType.type.CEF; for lower types nothing is read
                    // and the channel ends with an empty dictionary.
                    for (uint i = 0; i < tempNdc.DataCount(0, 0, 0, 0); i++)
                    {
                        if (this.DeviceType >= DevType.type.CEF)
                        {
                            tempNdc.Seek(0, i + 1);
                            // A record that fails IsOK is noted by its 1-based number and skipped,
                            // so it adds no values.
                            if (!tempNdc.IsOK())
                            {
                                lossData.Add(i + 1);
                                continue;
                            }

                            int StepRange = tempNdc.CurStepRange();
                            StepType.type StepTp = (StepType.type)tempNdc.StepType();
                            string sStepID = tempNdc.StepID().ToString();

                            double value1 = Convert.ToDouble(SystemUnit.ToDisplayValueStr(tempNdc.Volt(),
                                Unit.UnitIndex.VOLT_INDEX, StepRange));
                            double value2 = Convert.ToDouble(SystemUnit.ToDisplayValueStr(tempNdc.Curr(),
                                   Unit.UnitIndex.CURR_INDEX, StepRange));
                            double value3 = 0;
                            // Capacity is only read for charge and discharge steps (the charge
                            // capacity on a charge step, the discharge capacity on a discharge
                            // step); on other steps it is 0.
                            if (StepType.IsCharge(StepTp) || StepType.IsDisCharge(StepTp))
                            {
                                value3 = Convert.ToDouble(SystemUnit.ToDisplayValueStr(StepType.IsCharge(StepTp) ? tempNdc.CCap() : tempNdc.DCap(),
                                      Unit.UnitIndex.CAPA_INDEX, StepRange));
                            }
                            // The key is the step id as a string, so the judge can look up the
                            // configured schedule step number directly.
                            tempMaxMinValue[sStepID] = new JudgeResultData(value1, value2, value3);

                        }
                    }

                    // Missing records are logged with up to 30 numbers joined by "、", followed by
                    // "..." if there are more; for example, losses 4, 7 and 9 give "4、7、9".
                    if (lossData.Count > 0)
                    {

                        string sloss = string.Empty;
                        for (int j = 0; j < lossData.Count; j++)
                        {
                            if (j >= 30) { sloss += "..."; break; }
                            sloss += string.Format("{0}、", lossData[j]);
                        }

                        LogFile.LogErr(string.Format("通道{0},数据{1}丢失", chlItem.Remark, sloss.TrimEnd('、')));
                    }

                    return tempMaxMinValue;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Concat("BRANEMEX_fnGetJudgeResultData:", ex.ToString()));
                SendTip(fix.FixtureID, Log.Leaver.Err, string.Format(Resource.Resource2.Export2Send1, chlItem.Index, ex.Message));
                return null;
            }
        }

        /// <summary>
        /// 判断结果是否ok
        /// </summary>
        /// <param name="judgeType">判定类型</param>
        /// <param name="judgeResultType">判断结果类型</param>
        /// <param name="dicJudgeResultData">步骤对应的数据</param>
        /// <param name="judgeResult">判断结果</param>
        void BRANEMEX_fnIsOkResult(BTSJudgOKNG.BTSJudgOKNG.type judgeType, BTSJudgOKNG.BTSJudgOKNGResult.type judgeResultType, Dictionary<string, JudgeResultData> dicJudgeResultData, ref chlTestResult judgeResult, bool specialJudge = false)
        {
            // Applies one configured check to the channel result. It runs only when the judge type
            // is configured in BTSjudg and the NG type has a status in DicJudgResults; otherwise
            // the result is left as it is. A failing check sets the NG status, its text and
            // objData "2".
            try
            {
                if (_config.BTSjudg.ContainsKey(judgeType) && _config.DicJudgResults.ContainsKey(judgeResultType))
                {
                    if (specialJudge)
                    {
                        // In the step-count check, the first config entry of LineCount is the
                        // expected number of distinct step ids. It applies only while the result
                        // is still OK and the entry parses to a value other than -1; for example,
                        // limit "5" with 4 steps read gives NG_LineCount.
                        int lineCount = -1;
                        if (judgeResult.resultStatus == _config.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.OK]
                            && int.TryParse(_config.BTSjudg[BTSJudgOKNG.BTSJudgOKNG.type.LineCount][0], out lineCount)
                            && lineCount != -1
                            && dicJudgeResultData.Count != lineCount)
                        {
                            judgeResult.resultStatus = _config.DicJudgResults[judgeResultType];
                            judgeResult.resultValue = BTSJudgOKNG.BTSJudgOKNGResult.Text(judgeResultType);
                            judgeResult.objData = "2";
                        }
                    }
                    else
                    {
                        // In the range check, config entries 0 and 1 are the lower and upper
                        // limits and entry 2 is the step id to test.
                        double lower; double upper;//上下限值
                        string keySchedulStepnum = _config.BTSjudg[judgeType][2]; //调度工步号
                        if (double.TryParse(_config.BTSjudg[judgeType][0], out lower)
                            && double.TryParse(_config.BTSjudg[judgeType][1], out upper)
                            && dicJudgeResultData.ContainsKey(keySchedulStepnum))
                        {
                            // BTS_Volt is judged on the step's voltage, DisCap and ChgCap on its
                            // capacity.
                            double value = judgeType == BTSJudgOKNG.BTSJudgOKNG.type.BTS_Volt ? dicJudgeResultData[keySchedulStepnum].dVolt : dicJudgeResultData[keySchedulStepnum].dCap;
                            // Both bounds are inclusive: with limits 3.0 and 4.2, a voltage of 4.2
                            // passes and 4.25 fails. An out-of-range value downgrades only a
                            // result that is still OK.
                            if ((value < lower || value > upper)
                                && judgeResult.resultStatus == _config.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.OK])
                            {
                                judgeResult.resultStatus = _config.DicJudgResults[judgeResultType];
                                judgeResult.resultValue = BTSJudgOKNG.BTSJudgOKNGResult.Text(judgeResultType);
                                judgeResult.objData = "2";
                            }
                        }
                        else if (!dicJudgeResultData.ContainsKey(keySchedulStepnum)) //缺失该数据
                        {
                            // A missing step is NG even when the limits do not parse, and unlike a
                            // range failure it overwrites any earlier NG; for example, an NG_Volt
                            // becomes NG_Capa when the capacity step is absent. If the step exists
                            // but a limit does not parse, nothing changes.
                            judgeResult.resultStatus = _config.DicJudgResults[judgeResultType];
                            judgeResult.resultValue = BTSJudgOKNG.BTSJudgOKNGResult.Text(judgeResultType);
                            judgeResult.objData = "2";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("BRANEMEX_fnIsOkResult:" + ex.ToString());
            }
        }

        /// <summary>
        /// 导出文件信息
        /// </summary>
        /// <param name="fix"></param>
        public void BRANEMEX_fnGetResultInfo(FixtureStatus fix)
        {
            try
            {
                // Debug mode returns before the clear, so the previous ListTestResult is left
                // untouched.
                if (Config.DebugMode) { return; }
                //清除上一次导出的结果
                fix.ListTestResult.Clear();
                printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Send, Resource.Resource.IFactory0Send68,0);
                if (BRANEMEX_fnFinishTestInfoIsExit() == true)
                {
                    // Copies each finish entry into the fixture's result list with its 1-based
                    // channel number, an empty barcode and the judged status. With no finish
                    // results the list stays empty.
                    foreach (KeyValuePair<int, chlTestResult> itemP in m_dicFinishTestInfo)
                    {
                        FormationResult temp = new FormationResult();
                        temp.ChlNo = itemP.Key;
                        temp.strBarcode = "";
                        temp.TestResult = itemP.Value.resultStatus;
                        fix.ListTestResult.Add(temp);
                    }
                }
                printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Send, Resource.Resource.IFactory0Send69,0);
            }
            catch (Exception ex)
            {
                printLog.LogFilePrintCount("BRANEMEX_fnGetResultInfo:" + ex.ToString(),0);
            }
        }

        /// <summary>
        /// 更新结果到调度
        /// </summary>
        /// <param name="fix"></param>
        public bool BRANEMEX_fnUpdateResultToWCF(FixtureStatus fix)
        {
            // Debug mode reports success without contacting dispatch.
            if (Config.DebugMode) { return true; }
            // The whole finish dictionary is sent in one call, even when it is empty, and its JSON
            // form is logged before sending.
            Bramedor.BTS.Service.TestResult sendData = BRANEMEX_fnBtsToWcfTeshFinishInfo(m_dicFinishTestInfo);
            String jsonStr = JsonConvert.SerializeObject(sendData);
            LogFile.LogHit(string.Format("上抛调度的测试完成数据:{0}", jsonStr));
            WCFManager.IWCSInterface.WcfReturnResult temp = m_BRANEMEXInterfaceCall.fnGetFinishTest(sendData, _config.WCFDispatchServiceAddress, 0);
            // Success is decided by IsResultSuccess on the returned code. On failure the finish
            // data is not cleared, so a later call can send it again.
            if (_WxInterfaceCall.IsResultSuccess(temp.resultCode) == false)
            {
                SendTip(fix.FixtureID, Log.Leaver.Err, "向调度上抛通道测试结果失败！！！");
                return false;
            }
            SendTip(fix.FixtureID, Log.Leaver.Send, "上抛通道测试结果成功！");
            LogFile.LogHit(string.Format("收到调度返回结果：Code:{0}, Message:{1}.", temp.resultCode, temp.resultMessage));
            return true;
        }

        /// <summary>
        /// 完成测试清除数据
        /// </summary>
        /// <param name="fix"></param>
        public void BRANEMEX_fnFinishTestClearData(FixtureStatus fix)
        {
            // Ends a test cycle: it clears the finish results, cleans the saved start file before
            // clearing the in-memory start orders, clears the print table and resets
            // IsPressInRange. Afterwards the start check reports no orders until dispatch sends
            // new ones.
            printLog.SendTipPrintCount(this, fix.FixtureID, Log.Leaver.Send, "测试完成清除开始测试信息和测试完成结果信息！",0);
            m_dicFinishTestInfo.Clear();
            //清除开始保存的文件
            fnCleanNullFile(m_strPathFile);
            m_dicStartTestInfo.Clear();
            //清除打印文件
            printLog.ClearPrintTable();
            fix.IsPressInRange = false;
        }
        #endregion
        /// <summary>
        /// WCF服务启动和WCF方法绑定
        /// </summary>
        public void BRANEMEX_fnStartWCF()
        {
            //WCF开启服务
            if (MiddleNotify.Instance.StartWcfService(_config.WCFBatteryBaseAddress, _config.WCFBatteryServiceAddress, 0) == true)
            {
                // The start callback is subscribed only when the service starts. If it does not
                // start, IsWCFStartServer keeps its previous value and no start orders can arrive
                // through WCF.
                IsWCFStartServer = true;
                //绑定获取开始信息函数
                MiddleNotify.Instance.GetStartTestInfo += new Func<TestSetting, ServiceResult>(BRANEMEX_fnAnalysisStartChlInfo);
            }
        }
        /// <summary>
        /// 解析WCF内开始测试信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public Bramedor.BTS.Service.ServiceResult BRANEMEX_fnAnalysisStartChlInfo(Bramedor.BTS.Service.TestSetting info)
        {
            // Handles start orders pushed by dispatch: maps them, replaces the in-memory orders,
            // rewrites the file and answers SUCCESS. Null input answers ERROR and changes nothing.
            Bramedor.BTS.Service.ServiceResult data = new Bramedor.BTS.Service.ServiceResult();
            try
            {
                if (info != null)
                {
                    // The new orders replace the old ones completely; the old file is cleaned
                    // before the new one is written, so a restart reloads only the latest orders
                    // through BRANEMEX_fnLoadStartTestInfo.
                    m_dicStartTestInfo = BRANEMEX_fnWcfToBtsStartTestInfo(info);
                    fnCleanNullFile(m_strPathFile);
                    Serializer.SerializeBinary<Dictionary<int, chlStartStatus>>(m_dicStartTestInfo, m_strPathFile, Encoding.UTF8);


                    data.Code = Bramedor.BTS.Service.ResultCode.SUCCESS;
                    data.Message = "接收开始信息成功！";
                }
                else
                {
                    data.Code = Bramedor.BTS.Service.ResultCode.ERROR;
                    data.Message = "数据为空";
                    LogFile.LogHit("从调度获取启动数据为空!");
                }
                return data;
            }
            catch (Exception ex)
            {
                // If mapping or writing throws, ERROR is returned; when the failure happens in the
                // file write, the in-memory orders have already been replaced.
                LogFile.LogErr("AnalysisInterface error:" + ex.ToString());
                data.Code = Bramedor.BTS.Service.ResultCode.ERROR;
                data.Message = "客户端保存开始信息异常！";
                return data;
            }
        }
        #endregion
    }
}
