/*
 * Reads per-channel NDC record files from a battery test line and turns them into DCR results and
 * spreadsheet rows. Each raw record becomes voltage, current, running capacity, time and
 * temperature. A DCR value is then derived per card position from two sampled points and judged
 * against configured limits. For an XwdDcr export, ExportXwdDcr256Ch drives the order:
 * GetTheDataExported checks the formation name and finish flags, then loads every enabled channel
 * into NDCDATA.TestNdcData through XWDGettestresult, XWDGetdatandcfile and XWDGetNDCValue;
 * TakeTheReqData then builds Allchlinfor and AllChlStepData from that buffer before it is cleared
 * and results are exported and uploaded. The DFD path fills NDCDATA.HisNdcData for one channel and
 * passes on to TakeDFDReqData under lock(this), while the sheet helpers map SheetTitleType to
 * header text and widths and SetDFDCellValue streams one row per AllDFDdcrExport entry.
 */
using System;
using System.IO.Compression;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

using Common;
using Common.Log;
using Common.Ndc;
using CommonMySql;
using ZwjList;
using BatMes;
using BTSData;
using BatMes.Service.Model;
using System.Linq.Expressions;
using CommonCtrl;
using Newtonsoft.Json;
using NPOI.XSSF.UserModel;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.HSSF.UserModel;
using System.Net.Sockets;
using Bramedor.BTS.Service;
using BatMes.Service.SDK;
using System.Data;
using static Common.SystemSet;
using BTSJudgOKNG = Common.BTSJudgOKNG;
using StepType = Common.StepType;

#region 结构体

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 设备判定部份

        /// <summary>
        /// 设置Sheet列宽
        /// </summary>
        public void SetSheetColumnWidth(XSSFSheet sheet, List<int> listColumnWidth)
        {
            // Column i of the sheet takes the i-th width, so the list order must follow the title
            // order; an empty list leaves every column at its default width.
            try
            {
                for (int i = 0; i < listColumnWidth.Count(); i++)
                {
                    // NPOI column widths are in 1/256 of a character, so 25 gives 6400.
                    sheet.SetColumnWidth(i, listColumnWidth[i] * 256);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("SetSheetTitle异常：{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 得到Sheet1列宽
        /// </summary>
        /// <returns></returns>
        public List<int> GetSheet1ColumnWidth()
        {
            // The list is created before the try so the catch can still return it, holding
            // whatever widths were collected before the failure.
            List<int> listSheet1ColumnWidth = new List<int>();
            try
            {
                SheetTitleType[] sheetTitle = null;
                // Only the DFD burn-in mode sets the title array; in any other mode the null array
                // throws on foreach and an empty list comes back.
                if (this.StartModee == StartMode.DFDburnin)
                {
                    // DfdSheetTitle is a static array, so every instance and every export uses the
                    // same column list and order.
                    sheetTitle = DfdSheetTitle;
                }
                foreach (SheetTitleType title in sheetTitle)
                {
                    // One width per title, in title order, so column i of the sheet matches title
                    // i.
                    listSheet1ColumnWidth.Add(AutoLine.Width(title));
                }
                return listSheet1ColumnWidth;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("GetSheet1ColumnWidth异常：{0}", ex.ToString()));
                return listSheet1ColumnWidth;
            }
        }
        /// <summary>
        /// 得到Sheet2列宽
        /// </summary>
        /// <returns></returns>
        public List<int> GetSheet2ColumnWidth()
        {
            List<int> listSheet2ColumnWidth = new List<int>();
            try
            {
                return listSheet2ColumnWidth;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("GetSheet2ColumnWidth异常：{0}", ex.ToString()));
                return listSheet2ColumnWidth;
            }
        }
        /// <summary>
        /// 打印所有的单元格
        /// </summary>
        public void SetSheetCell(CT_SheetData.EventWriteSheet e)
        {
            try
            {
                // Only DFD burn-in mode writes data rows; in any other mode the sheet gets no
                // cells from here.
                if (this.StartModee == StartMode.DFDburnin)
                {
                    this.SetDFDCellValue(e);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("SetSheetTitle异常：{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Writes one sheet row per AllDFDdcrExport entry, seven cells each: barcode, channel,
        /// discharge DCR and its result, charge DCR and its result, and test time. Each row is
        /// opened with AddRowHead and closed with AddRowTail on the same stream, with the cells
        /// written in between.
        /// </summary>
        public void SetDFDCellValue(CT_SheetData.EventWriteSheet e)
        {
            try
            {
                // Row 0 is left for the title row, so data starts at row 1.
                int nRowIndex = 1;
                // The dictionary key is not written; the row index counts entries, so the first
                // entry lands on row 1 whatever its key.
                foreach (KeyValuePair<int, DFDdcrExport> item in AllDFDdcrExport)
                {
                    // The cell index restarts at 0 for every row and is post-incremented after
                    // each AddCell, so the columns run from 0 to 6.
                    int nCellIndex = 0;
                    //增加行头
                    this.AddRowHead(e.stream, nRowIndex);
                    //条码
                    CT_Cell thisCell = this.GetCellValue(item.Value.BraCode);
                    // GetCellValue yields both the cell value and its type, and every cell shares
                    // the _rightside style.
                    this.AddCell(e.stream, nRowIndex, nCellIndex++, thisCell.v, thisCell.t, this._rightside);
                    //通道
                    thisCell = this.GetCellValue(item.Value.DevChl);
                    this.AddCell(e.stream, nRowIndex, nCellIndex++, thisCell.v, thisCell.t, this._rightside);
                    //DCHGDCR
                    thisCell = this.GetCellValue(Math.Round(item.Value.DChgDcr, 2));
                    // DCR values are rounded to two decimals before writing, so 1.2345 is stored
                    // as 1.23.
                    this.AddCell(e.stream, nRowIndex, nCellIndex++, thisCell.v, thisCell.t, this._rightside);
                    //DCHG结果
                    thisCell = this.GetCellValue(item.Value.DChgResult);
                    this.AddCell(e.stream, nRowIndex, nCellIndex++, thisCell.v, thisCell.t, this._rightside);
                    //CHGDCR
                    thisCell = this.GetCellValue(Math.Round(item.Value.ChgDcr, 2));
                    this.AddCell(e.stream, nRowIndex, nCellIndex++, thisCell.v, thisCell.t, this._rightside);
                    //CHG结果
                    thisCell = this.GetCellValue(item.Value.ChgResult);
                    this.AddCell(e.stream, nRowIndex, nCellIndex++, thisCell.v, thisCell.t, this._rightside);
                    //测试时间
                    thisCell = this.GetCellValue(item.Value.AbsTime);
                    this.AddCell(e.stream, nRowIndex, nCellIndex++, thisCell.v, thisCell.t, this._rightside);

                    //增加行尾
                    this.AddRowTail(e.stream);
                    nRowIndex++;
                }
            }
            catch (Exception ex)
            {
                // An exception stops any further rows and is only logged, so the caller gets no
                // signal that the sheet is short.
                Common.LogFile.LogErr(string.Format("SetDFDCellValue异常：{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Column kinds for the export sheets; Text gives each kind its header, Width its column
        /// width, and DfdSheetTitle fixes which kinds the DFD sheet shows and in what order.
        /// </summary>
        public enum SheetTitleType
        {
            Barcode,//电芯条码
            Channel,//通道
            DChgDCR,//DCHGDCR
            ChgDCR,//CHGDCR
            DCR,
            Judge,//判定
            TestTime,//测试时间
        }
        /// <summary>
        /// The property hands out the static array itself, so changing an element through it
        /// changes the column order for every later export.
        /// </summary>
        public static SheetTitleType[] DfdSheetTitle
        {
            get { return _dfdSheetTitle; }
        }
        /// <summary>
        /// 文本
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string Text(SheetTitleType t)
        {
            // Any type without a case gets an empty title.
            string str = string.Empty;
            // Channel, charge, discharge and judge headers come from resource strings, barcode and
            // test time use fixed text, and the DCR headers append the unit mΩ.
            switch (t)
            {
                case SheetTitleType.Barcode://电芯条码
                    str = "电芯条码";
                    break;
                case SheetTitleType.Channel://通道
                    str = Common.Resource.Resource.chlID;
                    break;
                case SheetTitleType.ChgDCR://CHGDCR
                    str = Common.Resource.Resource.chg + "DCR(mΩ)";
                    break;
                case SheetTitleType.DChgDCR://DCHGDCR
                    str = Common.Resource.Resource.dchg + "DCR(mΩ)";
                    break;
                case SheetTitleType.DCR://DCR
                    str = "DCR(mΩ)";
                    break;
                case SheetTitleType.Judge://判定
                    str = Common.Resource.Resource.JudgResource2;
                    break;
                case SheetTitleType.TestTime://测试时间
                    str = "测试时间";
                    break;
            }
            return str;
        }
        /// <summary>
        /// 列宽
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static int Width(SheetTitleType t)
        {
            // Any type without a case gets the default width of 80 characters.
            int nWidth = 80;
            // Widths are in characters; SetSheetColumnWidth multiplies them by 256. Barcode and
            // test time get 25, the three DCR kinds 18, channel and judge 12.
            switch (t)
            {
                case SheetTitleType.Barcode://电芯条码
                    nWidth = 25;
                    break;
                case SheetTitleType.Channel://通道
                    nWidth = 12;
                    break;
                case SheetTitleType.ChgDCR://CHGDCR
                    nWidth = 18;
                    break;
                case SheetTitleType.DChgDCR://DCHGDCR
                    nWidth = 18;
                    break;
                case SheetTitleType.DCR://DCR
                    nWidth = 18;
                    break;
                case SheetTitleType.Judge://判定
                    nWidth = 12;
                    break;
                case SheetTitleType.TestTime://测试时间
                    nWidth = 25;
                    break;
            }
            return nWidth;
        }


        #endregion

        #region 定峰电阻导数据
        /// <summary>
        /// DFD   把ndc拿出来，一切都是翻译工作 
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strNdcPath"></param>
        /// <param name="strBarcode"></param>
        /// <param name="nChl"></param>
        /// <param name="bExportByTime"></param>
        /// <returns></returns>
        public bool DFDGetdatandcfile(FixtureStatus fix, string strNdcPath, string strBarcode, int nChl, bool bExportByTime)
        {
            // Each call gets its own reader, and the finally block below closes it on every path.
            Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile();
            // Locking on the instance keeps two DFD loads from replacing HisNdcData while the
            // other is parsing or exporting it. TakeDFDReqDataLock locks the same object on the
            // same thread, and C# monitors are re-entrant, so that inner lock does not block here.
            lock (this)
            {
                // The history buffer is replaced on every call, so only this file's channel is left in
                // it afterwards.
                NDCDATA.HisNdcData = new Dictionary<int, Informationone>();
                try
                {
                    ndc.FilePathMain = strNdcPath;			// 打开主文件

                    // OpenFile(true) opens the main file; a false result returns false without a
                    // tip, while an exception sends one to the equipment admin.
                    if (!ndc.OpenFile(true))
                    {
                        return false;
                    }

                    // The result of DFDGetNDCValue is not checked, so a file that stops at a bad
                    // record still goes on to TakeDFDReqDataLock with the records read so far.
                    DFDGetNDCValue(ndc, strBarcode, nChl);
                    TakeDFDReqDataLock(fix, bExportByTime);
                    return true;
                }
                catch (Exception)
                {
                    SendTip(fix.FixtureID, Leaver.EquipmentAdmin, string.Format("打开ndc数据失败{0}", strNdcPath));
                    return false;
                }
                finally
                {
                    // The file is closed on every path, including a failed open.
                    ndc.CloseFile();
                }
            }
        }
        /// <summary>
        /// Parses one NDC file into an Informationone stored under nChl in HisNdcData. It builds
        /// per-record rows the same way as XWDGetNDCValue, and also a DFDdcrExportByTime summary of
        /// start and end time and voltage plus the capacity and current of the last DisCap record.
        /// </summary>
        private bool DFDGetNDCValue(Common.Ndc.NdcFile ndc, string strBarCode, int nChl)
        {
            #region 变量定义
            Informationone temp_Data = new Informationone();
            DFDdcrExportByTime EachTimeData = new DFDdcrExportByTime();
            // This summary is a placeholder; it is replaced by EachTimeData once the loop ends.
            temp_Data.DFDExportData = new DFDdcrExportByTime();
            temp_Data.Onechndcdata = new List<oneInformation>();
            #endregion
            temp_Data.Barcode = strBarCode;
            // Capacity state across records: lastCharType is the current direction, tempCap the
            // latest capacity within the current step, tempTotalCap the sum of earlier steps in
            // the same direction.
            ChargeType lastCharType = ChargeType.eUndef;
            double tempCap = 0;
            double tempTotalCap = 0;
            uint uiOldStepID = 0;
            // True until the first valid record has been processed; it gates the one-time capture
            // of start time and voltage.
            bool _bIsAlreadyGet = true;
            System.Collections.Generic.List<uint> listRecordID = new List<uint>();
            // DataCount is re-evaluated on each pass. Records are only read when DeviceType is at
            // or above BA60V200A48CBD; otherwise the loop runs but stores nothing and the channel
            // ends with an empty row list.
            for (uint i = 0; i < ndc.DataCount(0, 0, 0, 0); i++)
            {
                //区分烧录线类型
                if (DeviceType >= Common.DevType.type.BA60V200A48CBD)
                {
                    // Records are 1-based in the file, so seek to i + 1.
                    ndc.Seek(0, i + 1, 0, 0);

                    // On a bad record the partial data is stored and parsing stops; the loss log
                    // below is skipped on this path.
                    if (!ndc.IsOK())
                    {
                        listRecordID.Add(i + 1);
                        if (!NDCDATA.HisNdcData.ContainsKey(nChl))
                        {
                            NDCDATA.HisNdcData.Add(nChl, temp_Data);
                        }
                        return false;
                    }

                    // The range index is passed to every conversion of this record's values.
                    int nRangeIndex = ndc.CurStepRange();

                    StepType.type nStepType = (Common.StepType.type)ndc.StepType();

                    // When the step ID changes, the final capacity of the step just finished is
                    // added to the total before this record is read.
                    if (uiOldStepID != ndc.StepID())
                    {
                        tempTotalCap += tempCap;
                    }
                    uiOldStepID = ndc.StepID();

                    oneInformation temp_OneInfo = new oneInformation();

                    temp_OneInfo.Voltage = OtheConversion(ndc.Volt(), Unit.type.v, nRangeIndex);               //电压
                    temp_OneInfo.Current = OtheConversion(ndc.Curr(), Unit.type.mA, nRangeIndex);				//电流
                    if (StepType.IsCharge(nStepType))
                    {
                        // A charge record following a discharge, or the first record after eUndef,
                        // resets the total to 0, so capacity counts from zero in each new
                        // direction.
                        if (ChargeType.eCharge != lastCharType)
                        {
                            lastCharType = ChargeType.eCharge;
                            tempTotalCap = 0;
                        }
                        // CCap is read once into tempCap, to be folded in at the next step change,
                        // and once added to the current total for this row.
                        tempCap = ToDisplayValueF(ndc.CCap(), Unit.type.mAH, nRangeIndex);
                        temp_OneInfo.capacity = tempTotalCap + ToDisplayValueF(ndc.CCap(), Unit.type.mAH, nRangeIndex);// 容量
                    }
                    else if (StepType.IsDisCharge(nStepType))
                    {
                        if (ChargeType.eDisCharge != lastCharType)
                        {
                            lastCharType = ChargeType.eDisCharge;
                            tempTotalCap = 0;
                        }
                        tempCap = ToDisplayValueF(ndc.DCap(), Unit.type.mAH, nRangeIndex);
                        temp_OneInfo.capacity = tempTotalCap + ToDisplayValueF(ndc.DCap(), Unit.type.mAH, nRangeIndex);// 容量
                    }
                    else
                    {
                        // A rest or other non-charge step contributes nothing at the next step
                        // change, and its rows show the total so far.
                        tempCap = 0;
                        temp_OneInfo.capacity = tempTotalCap;
                    }
                    temp_OneInfo.ulsteptime = (long)ndc.TestTime();										//时间
                    // The absolute time is rebuilt from its fields; a field outside DateTime's
                    // range throws, ends the parse and reaches the caller's catch.
                    temp_OneInfo.AbsTime = new DateTime((int)ndc.ATimeYear(), (int)ndc.ATimeMonth(), (int)ndc.ATimeDay(),
                                                                       (int)ndc.ATimeHour(), (int)ndc.ATimeMin(), (int)ndc.ATimeSec()).ToString("yyyy-MM-dd HH:mm:ss");		//绝对时间
                    temp_OneInfo.recordingID = (int)i + 1;
                    // The raw file step ID is stored here; the XwdDcr parser maps it through
                    // ListStepInfo instead.
                    temp_OneInfo.stepID = (int)ndc.StepID();
                    temp_OneInfo.cycleID = (int)ndc.CycleID();
                    // Integer division by 1000 drops the remainder, so 2999 becomes "2".
                    temp_OneInfo.steptime = ((uint)(ndc.TotalTime() / 1000U)).ToString();		//测试步时间

                    temp_OneInfo.Temperature = (double)(ndc.Temp()) / 10.0;

                    Common.WorkType.type nWorkType = Common.WorkType.ToType(ndc.WorkType());
                    // Every record gets a non-null caveat, "254" for split and tempChl work types
                    // and empty otherwise.
                    if (nWorkType == WorkType.type.split || nWorkType == WorkType.type.tempChl)
                    {
                        temp_OneInfo.caveat = "254";
                    }
                    else
                    {
                        temp_OneInfo.caveat = string.Empty;
                    }

                    // When there are several DisCap records, the last one wins and sets the
                    // exported capacity and current.
                    if (nStepType == Common.StepType.type.DisCap)	//取出最后一步放电步骤
                    {
                        EachTimeData.Cap = temp_OneInfo.capacity;
                        EachTimeData.Current = temp_OneInfo.Current;
                    }
                    // Start time and voltage come from the first valid record only; the end values
                    // are overwritten on every record, so they hold the last one.
                    if (_bIsAlreadyGet)
                    {
                        EachTimeData.StartTime = ndc.ATime().ToString();
                        EachTimeData.StartVol = OtheConversion(ndc.Volt(), Unit.type.v, nRangeIndex);
                        _bIsAlreadyGet = false;
                    }
                    EachTimeData.EndTime = ndc.ATime().ToString();
                    EachTimeData.EndVol = OtheConversion(ndc.Volt(), Unit.type.v, nRangeIndex);
                    temp_Data.Onechndcdata.Add(temp_OneInfo);
                }
            }
            // The summary is attached even when no DisCap record was seen; Cap and Current then
            // keep whatever the new DFDdcrExportByTime held.
            temp_Data.DFDExportData = EachTimeData;
            //记录NDC导出数据丢失记录
            if (listRecordID.Count > 0)
            {
                string strMsg = string.Empty;
                for (int i = 0; i < listRecordID.Count; i++)
                {
                    if (i >= 30)
                    {
                        strMsg += "...";
                        break;
                    }
                    strMsg += string.Format("{0}、", listRecordID[i]);
                }
                LogFile.LogErr(string.Format("通道{0},数据{1}丢失", nChl, strMsg.TrimEnd('、')));
            }
            // If this channel is already in the buffer, the new result is dropped and the earlier
            // one stays.
            if (!NDCDATA.HisNdcData.ContainsKey(nChl))
            {
                NDCDATA.HisNdcData.Add(nChl, temp_Data);
            }
            return true;
        }
        /// <summary>
        /// 怕重复吗？
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="bExport"></param>
        private void TakeDFDReqDataLock(FixtureStatus fix, bool bExport)
        {
            // Any exception from TakeDFDReqData is logged and swallowed here, so DFDGetdatandcfile
            // still returns true.
            try
            {
                // Serialises TakeDFDReqData on this instance so concurrent exports cannot
                // interleave writes to the shared result collections.
                lock (this)
                {
                    TakeDFDReqData(fix, bExport);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("TakeDFDReqDataLock(){0}", e));
            }
        }
        #endregion
        #region 256单个通道  通用
        /// <summary>
        /// Each stage is timed by FuncTime. If loading fails, nothing is exported or uploaded;
        /// errors while judging inside TakeTheReqData are only logged, and export and upload still
        /// follow.
        /// </summary>
        private void ExportXwdDcr256Ch(FixtureStatus fix)
        {
            // A fresh TestNdcData is made per export; XWDGetNDCValue fills it during
            // GetTheDataExported.
            NDCDATA.TestNdcData = new Dictionary<int, Informationone>();
            // Filled by XWDExportResult through ref and then handed to XWDUploadResult.
            string testResult = "";
            //查询数据库中指定的时间内改治具号的测试完成标志
            using (new FuncTime("GetTheDataExported", 10, true))
            { if (!GetTheDataExported(fix)) { return; } }

            using (new FuncTime("TakeTheReqData", 10, true))
            { TakeTheReqData(fix); }

            //清除内存数据TestData，进行单通道的数据库备份与导出
            NDCDATA.TestNdcData.Clear();

            XWDExportResult(fix, ref testResult);           //如果出现NG，需要传入错误信息
            XWDExportStepData(fix);

            if (!XWDUploadResult(fix, testResult))
            {
                //增加错误处理 
                if (fix.Modee == FixtureStatus.Mode.production)
                {
                    // Upload failures are counted only in Run mode.
                    fix.ExportErrCnt++;		//如果XWDUploadResult返回假，错误计数器加1						
                }
            }
        }
        #region 处理函数
        private bool GetTheDataExported(FixtureStatus fix)
        {
            try
            {
                List<FixtureConfig> listFixtureConfig = new List<FixtureConfig>();
                // Fixture IDs are 1-based while the config lookup is 0-based, hence FixtureID - 1.
                listFixtureConfig = this._config.GetChlConfig(fix.FixtureID - 1);

                // Whitespace-only names count as missing, and this failure adds to ExportErrCnt in
                // every mode, unlike the finish-flag check below.
                if (string.IsNullOrWhiteSpace(fix.FormationName))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.Export0Send3);
                    SendTip(fix.FixtureID, Leaver.EquipmentAdmin, fix.Errorr);
                    fix.ExportErrCnt++;
                    return false;
                }

                //检查数据库完成标志是否存在
                bool bIsOk = true;
                string strLossFinChl = string.Empty;
                // CheckFinishFlag reports back only through the two ref values: a non-empty
                // channel list is logged, and bIsOk decides which tip goes out and, in production,
                // whether to stop.
                CheckFinishFlag(fix, listFixtureConfig, ref strLossFinChl, ref bIsOk);
                if (!string.IsNullOrWhiteSpace(strLossFinChl))
                {
                    LogFile.LogHit(string.Format("夹具{0} 通道{1}查询到完成标志", fix.FixtureID, strLossFinChl));
                }
                else
                {
                    LogFile.LogHit(string.Format("夹具{0} 未查询到完成标志", fix.FixtureID));
                }
                // A missing finish flag blocks the export only in Run mode; other modes warn the
                // process admin and go on.
                if (!bIsOk && fix.Modee == FixtureStatus.Mode.production)		//说明未查询到完成标记
                {
                    fix.ExportErrCnt++;
                    return false;
                }
                // The tip goes to the operator when the flags were found, and to the process admin
                // when the export goes on without them.
                if (bIsOk)
                {
                    SendTip(fix.FixtureID, Leaver.Operator, string.Format(Common.Resource.Resource.Export0Send4));
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.ProcessAdmin, string.Format(Common.Resource.Resource.Export0Send5));
                }
                // Any channel failing to load its data aborts the whole fixture export.
                if (!XWDGettestresult(fix))
                {
                    return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("DetTheDataExported函数异常消息{0}", ex.Message));
                return false;
            }
        }
        /// <summary>
        /// 得测试结果
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        protected bool XWDGettestresult(FixtureStatus status)
        {
            // This assigns the shared listFixtureConfig field, not a local, so the field holds
            // this fixture's channel list after the call.
            listFixtureConfig = GetlistFixtureConfig(status.FixtureID - 1);
            try
            {
                // Channels are loaded in config order; channels rejected by EliminationNoStartChl
                // are passed over without opening any file.
                foreach (var item in listFixtureConfig)
                {
                    //剔除未启用通道
                    if (EliminationNoStartChl(status, item))
                    {
                        if (!XWDGetdatandcfile(item, status))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                SendTip(status.FixtureID, Leaver.EquipmentAdmin, string.Format(Common.Resource.Resource1.Export1Send28, ex.Message));
                return false;
            }
        }
        /// <summary>
        /// 得断通道数据是否存在
        /// </summary>
        /// <param name="chlItem"></param>
        /// <param name="fix"></param>
        /// <returns></returns>
        protected bool XWDGetdatandcfile(FixtureConfig chlItem, FixtureStatus fix)
        {
            // The reader is declared outside the try so finally can close it on every path,
            // including the early returns.
            Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile();
            try
            {
                // The channel lookup must succeed first; its DevID, UnitID and ChlID are copied
                // into the parsed data.
                Channel channelConfig = LookForChl(fix.FixtureID, chlItem, false);
                if (null == channelConfig)
                {
                    SendTip(fix.FixtureID, Leaver.EquipmentAdmin, string.Format(Common.Resource.Resource1.KBAuto1Send2, chlItem.Remark));
                    return false;		//可能是xwdcr或tonecali找不到对应通道
                }
                LogFile.LogHit(string.Format("导出夹具{0}通道{1}的测试数据", fix.FixtureID, chlItem.Remark));
                // Without a path entry, FilePathMain stays unset and the open below is expected to
                // fail.
                if (fix.DicMainNdcPath.ContainsKey(chlItem.Index))
                {
                    ndc.FilePathMain = fix.DicMainNdcPath[chlItem.Index];
                }
                if (!ndc.OpenFile(true))
                {
                    SendTip(fix.FixtureID, Leaver.EquipmentAdmin, string.Format(Common.Resource.Resource1.Export1Send9, chlItem.Remark));
                    Common.LogFile.LogErr(string.Format("导出数据失败，通道{0}打开数据失败", chlItem.Remark));
                    return false;
                }

                // DFDburnin data is read through the same XwdDcr parser; other modes load nothing
                // but still return true.
                if (StartModee == StartMode.XwdDcr || StartModee == StartMode.DFDburnin)
                {
                    // The parse result is not checked, so a file that stops at a bad record still
                    // counts as loaded with the records read so far.
                    XWDGetNDCValue(ndc, chlItem, fix, channelConfig);
                }

                else if (StartModee == StartMode.XJTN)
                {
                    GetNdcFileXJTN(ndc, chlItem, fix, channelConfig);
                }

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Leaver.EquipmentAdmin, string.Format(Common.Resource.Resource2.Export2Send1, chlItem.Index, ex.Message));
                return false;
            }
            finally
            {
                ndc.CloseFile();
            }
        }
        /// <summary>
        /// 获得ndc 值并返回真假
        /// </summary>
        /// <param name="ndc"></param>
        /// <param name="chlItem"></param>
        /// <param name="fix"></param>
        /// <param name="chl"></param>
        /// <returns></returns>
        private bool XWDGetNDCValue(Common.Ndc.NdcFile ndc, FixtureConfig chlItem, FixtureStatus fix, Channel chl)
        {
            #region

            // Builds one Informationone per channel, tagged with the device address and config
            // index, and stores it in NDCDATA.TestNdcData under chlItem.Index for TakeTheReqData.
            Informationone testDataItem = new Informationone();
            testDataItem.Onechndcdata = new List<oneInformation>();
            // counter holds the record count of the file, which can be larger than the rows kept
            // when parsing stops early or the device type reads no records.
            testDataItem.counter = ndc.DataCount(0, 0, 0, 0);
            testDataItem._devType = this.DeviceType;
            testDataItem._devID = chl.DevID;
            testDataItem._unitID = chl.UnitID;
            testDataItem._chlID = chl.ChlID;
            testDataItem.Index = chlItem.Index;
            // Getbarcode does its own channel lookup and database query, and on any failure
            // returns an empty barcode instead of stopping the parse.
            testDataItem.Barcode = Getbarcode(chlItem, fix);

            ChargeType lastCharType = ChargeType.eUndef;
            double tempCap = 0;
            double tempTotalCap = 0;
            uint uiOldStepID = 0;



            #endregion
            System.Collections.Generic.List<uint> listRecordID = new List<uint>();
            // As in the DFD parser, records are only read for device types at or above
            // BA60V200A48CBD.
            for (uint i = 0; i < ndc.DataCount(0, 0, 0, 0); i++)
            {
                //区分烧录线类型
                if (DeviceType >= Common.DevType.type.BA60V200A48CBD)
                {
                    // Seek is 1-based, so pass i reads records 1 to DataCount.
                    ndc.Seek(0, i + 1, 0, 0);

                    // The first unreadable record stops parsing for this channel; records already
                    // read are kept and stored. Because of the early return, the missing-record
                    // log below is never reached on this path.
                    if (!ndc.IsOK())
                    {
                        listRecordID.Add(i+1);
                        if (!NDCDATA.TestNdcData.ContainsKey(chlItem.Index))
                        {
                            NDCDATA.TestNdcData.Add(chlItem.Index, testDataItem);
                        }
                        return false;
                    }

                    int nRangeIndex = ndc.CurStepRange();

                    StepType.type nStepType = (Common.StepType.type)ndc.StepType();

                    // On a step change, the previous step's final capacity is folded into the
                    // running total so capacity accumulates across consecutive steps of the same
                    // direction.
                    if (uiOldStepID != ndc.StepID())
                    {
                        tempTotalCap += tempCap;
                    }
                    uiOldStepID = ndc.StepID();

                    oneInformation temp_OneInfo = new oneInformation();

                    temp_OneInfo.Voltage = OtheConversion(ndc.Volt(), Unit.type.v, nRangeIndex);               //电压
                    temp_OneInfo.Current = OtheConversion(ndc.Curr(), Unit.type.mA, nRangeIndex);				//电流
                    // Switching between charge and discharge resets the running total, so capacity
                    // restarts at each direction change; rest steps carry the last total
                    // unchanged.
                    if (StepType.IsCharge(nStepType))
                    {
                        if (ChargeType.eCharge != lastCharType)
                        {
                            lastCharType = ChargeType.eCharge;
                            tempTotalCap = 0;			//换步骤容量从新计算
                        }
                        tempCap = ToDisplayValueF(ndc.CCap(), Unit.type.mAH, nRangeIndex);
                        // Capacity is total of prior steps plus this record's capacity. For
                        // example, steps of 100 and 50 mAh in a row read 150 at the end of the
                        // second.
                        temp_OneInfo.capacity = tempTotalCap + ToDisplayValueF(ndc.CCap(), Unit.type.mAH, nRangeIndex);// 容量
                    }
                    else if (StepType.IsDisCharge(nStepType))
                    {
                        // Discharge mirrors the charge branch, using DCap and resetting the total
                        // when the direction turns to discharge.
                        if (ChargeType.eDisCharge != lastCharType)
                        {
                            lastCharType = ChargeType.eDisCharge;
                            tempTotalCap = 0;
                        }
                        tempCap = ToDisplayValueF(ndc.DCap(), Unit.type.mAH, nRangeIndex);
                        temp_OneInfo.capacity = tempTotalCap + ToDisplayValueF(ndc.DCap(), Unit.type.mAH, nRangeIndex);// 容量
                    }
                    else
                    {
                        tempCap = 0;
                        temp_OneInfo.capacity = tempTotalCap;
                    }
                    temp_OneInfo.ulsteptime = (long)ndc.TestTime();										//时间
                    temp_OneInfo.AbsTime = new DateTime((int)ndc.ATimeYear(), (int)ndc.ATimeMonth(), (int)ndc.ATimeDay(),
                                                                       (int)ndc.ATimeHour(), (int)ndc.ATimeMin(), (int)ndc.ATimeSec()).ToString("yyyy-MM-dd HH:mm:ss");		//绝对时间
                    temp_OneInfo.recordingID = (int)(i + 1);
                    // StepID is 1-based in the file; it is mapped through ListStepInfo only when
                    // in range, otherwise the raw file step ID is kept.
                    if (ndc.StepID() > 0 && (long)ndc.StepID() <= fix.ListStepInfo.Count)
                    {
                        // For example, StepID 3 reads ListStepInfo[2].Item3.
                        temp_OneInfo.stepID = fix.ListStepInfo[(int)ndc.StepID() - 1].Item3;
                    }
                    else
                    {
                        temp_OneInfo.stepID = (int)ndc.StepID();
                    }
                    temp_OneInfo.cycleID = (int)ndc.CycleID();
                    // TotalTime is divided by 1000, so it is taken as milliseconds and stored as
                    // whole seconds.
                    temp_OneInfo.steptime = ((uint)(ndc.TotalTime() / 1000U)).ToString();		//测试步时间

                    // Temperature is stored in tenths of a degree, so 253 reads as 25.3.
                    temp_OneInfo.Temperature = (double)(ndc.Temp()) / 10.0;

                    Common.WorkType.type nWorkType = Common.WorkType.ToType(ndc.WorkType());
                    // TakeTheReqData checks this caveat on a channel's last record: "254" forces
                    // DCR 0, an NG result and an entry in the channel-protection tip.
                    if (nWorkType == WorkType.type.split || nWorkType == WorkType.type.tempChl)
                    {
                        temp_OneInfo.caveat = "254";
                    }
                    else
                    {
                        temp_OneInfo.caveat = string.Empty;
                    }
                    testDataItem.Onechndcdata.Add(temp_OneInfo);
                }
            }

            if (listRecordID.Count > 0)
            {
                string strMsg = string.Empty;
                for (int i = 0; i < listRecordID.Count; i++)
                {
                    // Only the first 30 lost record IDs are listed, so the log line stays bounded.
                    if (i >= 30)
                    {
                        strMsg += "...";
                        break;
                    }
                    strMsg += string.Format("{0}、", listRecordID[i]);
                }
                LogFile.LogErr(string.Format("通道{0},数据{1}丢失", chlItem.Remark, strMsg.TrimEnd('、')));
            }
            // The first stored entry for an index wins; duplicates are ignored.
            if (!NDCDATA.TestNdcData.ContainsKey(chlItem.Index))
            {
                NDCDATA.TestNdcData.Add(chlItem.Index, testDataItem);	//将解出的DATA包装进去，存进通道
            }
            return true;
        }
        /// <summary>
        /// 获得该通道NDC 内的条码，读取测试条码表写数据库
        /// </summary>
        /// <param name="chlItem"></param>
        /// <param name="fix"></param>
        /// <returns></returns>
        private string Getbarcode(FixtureConfig chlItem, FixtureStatus fix)
        {
            // A missing channel gives an empty barcode with its own tip, separate from the one
            // XWDGetdatandcfile sends.
            Channel myChl = LookForChl(fix.FixtureID, chlItem, false);
            if (null == myChl)
            {
                SendTip(fix.FixtureID, Leaver.EquipmentAdmin, string.Format(Common.Resource.Resource1.Export1Send11, chlItem.Remark));
                return "";	//可能是xwdcr或tonecali找不到对应通道
            }

            //记录每个通道的导数据情况
            uint iTestID = GetTestID(fix, chlItem);
            // A test ID of 0 means none was found; the channel gets an empty barcode but parsing
            // still goes on.
            if (iTestID == 0)
            {
                SendTip(fix.FixtureID, Leaver.EquipmentAdmin, string.Format(Common.Resource.Resource1.Export1Send12, chlItem.Remark));
                Common.LogFile.LogErr(string.Format("备份电芯条码失败，通道{0}获取测试ID失败", chlItem.Remark));
                return "";
            }
            else
            {
                //条码
                string strBarcode = GetBarcode(myChl, iTestID);
                // A blank or whitespace-only barcode from the lookup is returned as an empty
                // string after a tip and a log entry.
                if (string.IsNullOrWhiteSpace(strBarcode))
                {
                    SendTip(fix.FixtureID, Leaver.EquipmentAdmin, string.Format(Common.Resource.Resource1.Export1Send13, chlItem.Remark));
                    Common.LogFile.LogErr(string.Format("查询电芯条码记录数为0，通道{0}查询barcode_history表失败", chlItem.Remark));
                    return "";
                }
                else
                {
                    return strBarcode;
                }
            }

        }
        /// <summary>
        /// 获取数据导出2
        /// </summary>
        /// <param name="fix"></param>
        private void TakeTheReqData(FixtureStatus fix)
        {
            // Builds judged results for every card position from NDCDATA.TestNdcData, so it must
            // run after GetTheDataExported and before that buffer is cleared. Allchlinfor and
            // AllChlStepData are replaced on every call.
            try
            {
                double min = 0;
                double max = 0;

                // Collects the 1-based channel numbers (data.Index + 1) of every NG or empty
                // channel for WriteChlNoNG.
                List<int> listNg = new List<int>();
                //存储通道信息
                Allchlinfor = new List<Singlechlinfor>();
                //存储详细步骤数据
                AllChlStepData = new Dictionary<int, List<SingleChlStepData>>();
                Dictionary<int, double> DicTempMap = new Dictionary<int, double>();
                Dictionary<int, List<Tuple<byte, double>>> DicBarTemp = new Dictionary<int, List<Tuple<byte, double>>>();
                SendTip(fix.FixtureID, Leaver.Operator, "导出所有的基础数据");

                #region 判空
                if (this._config.bIsBTSjudgeBar) //判定值BarCode
                {
                    // The DCR limits are parsed as [0]=min and [1]=max; a non-numeric entry throws
                    // and skips the whole export.
                    min = double.Parse(this._config.BTSjudg[BTSJudgOKNG.BTSJudgOKNG.type.DCR][0]);
                    max = double.Parse(this._config.BTSjudg[BTSJudgOKNG.BTSJudgOKNG.type.DCR][1]);
                }
                //通过INI文件来恢复记录的TrayCodeWnd信息
                if (string.IsNullOrWhiteSpace(fix.TrayCodeWnd.TrayCode))					//此处增加判空，说明服务器无记录的TrayCodeWnd信息
                {
                    // Tray and post codes come from the ini file only when the fixture has no tray
                    // code yet; they are then copied into every result row.
                    ReadIniTrayCodeWnd(fix.FixtureID, ref fix.TrayCodeWnd);
                    LogFile.LogHit(string.Format("从{0}.ini文件读取岗位条码及托盘编码", this._configFileName));
                }
                #endregion
                LogFile.LogHit("获取所有采集条数的温度检测值");
                // Temperatures are gathered first so empty readings can be patched before the
                // per-channel averages are taken.
                DicBarTemp = GetAllTemp(fix, NDCDATA.TestNdcData);
                #region  取出等于空检测值的6个通道的温度值与前一个大于0值的温度值的平均值 预留代码
                ProcessEmptyDetection(fix, ref DicBarTemp);
                #endregion
                SendTip(fix.FixtureID, Leaver.Operator, "计算温度值");
                // One average temperature per channel index; a channel missing from the map gets 0
                // below.
                DicTempMap = GetAvgTempeDetection(fix, NDCDATA.TestNdcData, DicBarTemp);
                // Pairs the 1-based card position with the 1-based channel for channels judged NG
                // because of the "254" caveat.
                List<Tuple<int, int>> listTempError = new List<Tuple<int, int>>();
                LogFile.LogHit("获取所有结果数据和详细数据");
                // Card positions are 1-based keys in DicBarcodeMap and map to 1-based channel
                // numbers, hence the -1 to reach the 0-based TestNdcData index. Iterating to Count
                // only covers positions 1..Count, so a map with gaps skips its highest keys.
                for (int i = 0; i < this._config.DicBarcodeMap.Count; i++)
                {
                    // Positions missing from the map get a tip and are skipped; a position whose
                    // channel has no loaded data is skipped with no message.
                    if (this._config.DicBarcodeMap.ContainsKey(i + 1))
                    {
                        // For example, position 3 mapped to channel 5 reads TestNdcData[4].
                        int index = this._config.DicBarcodeMap[i + 1] - 1;
                        if (NDCDATA.TestNdcData.ContainsKey(index))
                        {
                            Informationone data = NDCDATA.TestNdcData[index];
                            // A channel with no records goes into listNg but gets no result row,
                            // no DcrInfo and no step data.
                            if (data.Onechndcdata == null || data.Onechndcdata.Count == 0)
                            {
                                string sNoData = string.Format("卡位{0}(通道{1})无测试数据,结果NG", i + 1, index + 1);
                                LogFile.LogErr(sNoData);
                                SendTip(fix.FixtureID, Leaver.EquipmentAdmin, sNoData);
                                listNg.Add(data.Index + 1);
                                continue;
                            }
                            LogFile.LogHit(string.Format("获取卡位{0}结果数据", i + 1));
                            #region 导结果数据
                            Singlechlinfor tempData = new Singlechlinfor();
                            Common.ChlDcrInfo chlInfo = new ChlDcrInfo();
                            double tempTempertureValue = 0;
                            if (DicTempMap.ContainsKey(index))
                            {
                                tempTempertureValue = DicTempMap[index];
                            }
                            tempData.DevType = data._devType;
                            tempData.DevID = data._devID;
                            tempData.UnitID = data._unitID;
                            tempData.ChlID = data._chlID;
                            // RealChlID is the 1-based card position, not the hardware channel,
                            // and it is also passed on to the step data.
                            tempData.RealChlID = i + 1;
                            tempData.BraCode = data.Barcode;
                            tempData.TrayCode = fix.TrayCodeWnd.TrayCode;
                            // Channels with no records were judged NG above, so Last() has a record.
                            tempData.AbsTime = data.Onechndcdata.Last().AbsTime;
                            tempData.Interres = 0.0;
                            tempData.EmployeeID = fix.TrayCodeWnd.PostCode;

                            tempData.Temperature = tempTempertureValue;
                            double vol1 = 0, vol2 = 0, i1 = 0, i2 = 0;
                            #region 获取定峰电阻值
                            // Voltages and currents start at 0 and change only through the ref
                            // parameters for the configured points DcrV1 and DcrV2; equal currents
                            // at both points give a DCR of 0.
                            XWDGetDcrValue(data.Onechndcdata, index, this._config.DcrV1, ref vol1, ref i1);
                            XWDGetDcrValue(data.Onechndcdata, index, this._config.DcrV2, ref vol2, ref i2);
                            #endregion
                            tempData.VOLTAGE1 = vol1;
                            tempData.CURRENT1 = i1;
                            tempData.VOLTAGE2 = vol2;
                            tempData.CURRENT2 = i2;
                            //现有生产线设备存在异常电流拉大的情况，故判定条件加上电流非零判定绝对值
                            if (i1 - i2 != 0.0 && !data.Onechndcdata.Last().caveat.Equals("254"))   //分母为0或有24M会报NaN
                            {
                                // DCR in mΩ is |ΔV/ΔI| × 1000. For example, 3.600 V at 1000 mA and
                                // 3.550 V at 2000 mA give |0.05 / -1000| × 1000 = 0.05, since
                                // current is converted in mA.
                                tempData.Dcr = Math.Abs((vol1 - vol2) / (i1 - i2)) * 1000.0;
                            }
                            else
                            {
                                tempData.Dcr = 0.0;
                            }
                            // FitDcr is derived from the DCR and the channel's average
                            // temperature, but only the unadjusted Dcr is judged.
                            tempData.FitDcr = GetFitDcirValue(tempData.Dcr, tempTempertureValue);
                            // The limits stay 0/0 unless bIsBTSjudgeBar is set, so without that
                            // flag only a DCR of exactly 0 on a non-"254" channel passes as OK.
                            if ((tempData.Dcr >= min) && (tempData.Dcr <= max) && !data.Onechndcdata.Last().caveat.Equals("254"))
                            {
                                tempData.Result = "OK";
                                // Both the OK and NG keys must exist in DicJudgResults, or the
                                // lookup throws and judging stops for the fixture.
                                chlInfo.DcrJudg = this._config.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.OK];
                            }
                            else
                            {
                                // Channels failing because of the "254" mark are gathered for a
                                // single tip to the process admin after the loop.
                                if (data.Onechndcdata.Last().caveat.Equals("254"))
                                {
                                    listTempError.Add(new Tuple<int, int>(i + 1, index + 1));
                                }
                                tempData.Result = "NG";
                                chlInfo.DcrJudg = this._config.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.NG];
                                listNg.Add(data.Index + 1);
                            }
                            // Every channel with data gets a result row, whether OK or NG.
                            Allchlinfor.Add(tempData);		//存储测试数据信息
                            // The channel is looked up by the 0-based data index; if it is not
                            // found, the judgement still counts in the results and listNg, but no
                            // DcrInfo or flow type is set.
                            Channel chl = LookForChannel(fix.FixtureID, data.Index);
                            if (chl != null)
                            {
                                chl.FlowType = FixtureFlow.FixturFlowType.eXWDExport;
                                // chlNG follows the judged string, so it depends on DicJudgResults
                                // holding distinct OK and NG values.
                                chl.chlNG = chlInfo.DcrJudg == this._config.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.NG] ? true : false;
                                chlInfo.HaveDcrValue = true;
                                // The DCR stored in the channel info is scaled by 10, so 0.05 mΩ
                                // is kept as 0.5; readers of DcrInfo must divide by 10.
                                chlInfo.Dcr = (tempData.Dcr) * 10;  //表中的DCR数值由10倍包装
                                chl.DcrInfo = chlInfo;
                            }
                            #endregion
                            #region 详细数据
                            List<SingleChlStepData> tempChlStepData = new List<SingleChlStepData>();
                            LogFile.LogHit(string.Format("获取卡位{0}详细数据", i + 1));
                            // Only the first step list per index is kept; a second card position
                            // mapped to the same channel adds a result row but no new step data.
                            tempChlStepData = XWDGetStepData(data, DicBarTemp, tempData.TrayCode, tempData.RealChlID);
                            if (!AllChlStepData.ContainsKey(index))
                            {
                                AllChlStepData.Add(index, tempChlStepData);
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        string sTemp = string.Format("缺少夹具{0}电芯条码{1}的通道序号!!!", fix.FixtureID, i + 1);
                        LogFile.LogHit(sTemp);
                        SendTip(fix.FixtureID, Leaver.EquipmentAdmin, sTemp);
                    }
                }

                if (listTempError.Count > 0)
                {
                    // Positions and channels are joined as two comma-separated lists in the same
                    // order, so the n-th position pairs with the n-th channel.
                    SendTip(fix.FixtureID, Leaver.ProcessAdmin, string.Format("卡位{0}(通道{1})通道保护,结果NG", string.Join(",", listTempError.Select(p => p.Item1).ToArray()), string.Join(",", listTempError.Select(p => p.Item2).ToArray())));
                }
                LogFile.LogHit("通道DCR信息写入开始");
                // Both writes run once after the loop, after DcrInfo and chlNG have been set on
                // every channel that was found.
                WriteChlDcrInfo(fix);
                LogFile.LogHit("通道DCR信息写入结束");
                LogFile.LogHit("通道NG信息写入开始");
                WriteChlNoNG(fix, listNg);
                LogFile.LogHit("通道NG信息写入结束");
                SendTip(fix.FixtureID, Leaver.Operator, "导出基础数据结束");
            }
            catch (Exception ex)
            {
                // Any exception, such as a non-numeric limit or a missing judge key, ends judging
                // for the whole fixture and is only logged; ExportXwdDcr256Ch still goes on to
                // export and upload.
                Common.LogFile.LogErr(string.Format("TakeTheReqData函数异常消息{0}", ex.Message));
            }
        }

        #endregion
        #endregion
    }
}
#endregion
