/*
 * Judges a fixture's channels against per-step sorting limits and writes the failing ones to an
 * Excel defect list. GetSortFileContent loads limit rows from a CSV into SortingInfo entries.
 * GetSetpCap loads each step's measured voltage, capacity and time from a channel's exported CSV
 * into a step-keyed dictionary. CriticalResult_ML reads an MLCapacityValueSorting whose list and
 * dictionary have those same shapes and stops at the first failed check. GetChannelLastProtection
 * then narrows the NG code using the channel's newest matching log row from the server database.
 * WriteListOfDefectiveProducts writes every result whose code is not 无NG to an .xlsx sheet.
 */
using Common;
using System;
using System.Data;
using Network;
using System.Net.Sockets;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using NPOI.XSSF.UserModel;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.OpenXmlFormats.Spreadsheet;
using Interface.LeakRate;
using Common.Log;
using Common.Resource;
using Common.BramedorCalculation;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 配置数据

        /// <summary>
        /// Converts a step name to its step number through StepOperation.GetStepNumbel. On any
        /// exception nStepCnt keeps the caller's value, the message goes into fix.Errorr and is
        /// sent as an error tip, and false is returned. Callers should stop on false rather than
        /// use nStepCnt.
        /// </summary>
        private bool GetStepNameStepNumbel(FixtureStatus fix, string strStep, ref int nStepCnt)
        {
            try
            {
                nStepCnt = StepOperation.GetStepNumbel(strStep);
                return true;
            }
            catch (Exception ex)
            {
                fix.Errorr = Resource.GetStepNumbelError+":" + ex.Message;
                SendTip(fix.FixtureID, Leaver.错误, fix.Errorr);
                return false;
            }
        }

        /// <summary>
        /// Appends one SortingInfo per data row to ListSortingTuple without clearing it first, so
        /// two calls on the same list double the entries. Row 1 is skipped and rows 2 through
        /// RowCount are read. The 1-based columns are step, capacity max/min, voltage max/min and
        /// time max/min. The method returns true unless something throws.
        /// </summary>
        private bool GetSortFileContent(ref List<SortingInfo> ListSortingTuple, string strCsvPath)
        {
            CsvStreamReader csvStreamReader = new CsvStreamReader(strCsvPath);
            // A file with no rows or fewer than 2 columns throws before anything is added. A
            // non-numeric step cell later throws from Convert.ToInt32 and leaves the rows already
            // appended in the list.
            if (csvStreamReader.RowCount < 1)
                throw new Exception(Resource.sortingContentColNo1);
            if (csvStreamReader.ColCount < 2)
                throw new Exception(Resource.sortingContentrowNo2);

            // Parses an upper limit. A blank or non-numeric cell becomes 888888, which leaves that
            // bound effectively open. For example "4.2" gives 4.2 and "" gives 888888.
            Func<string, double> funDb = str =>
            {
                double db = 0;
                if (double.TryParse(str, out db))
                    return db;
                return 888888;
            };

            // Parses a lower limit. A blank or non-numeric cell becomes -1, so a row with both
            // cells blank gets the range -1 to 888888.
            Func<string, double> funDbMin = str =>
            {
                double db = 0;
                if (double.TryParse(str, out db))
                    return db;
                return -1;
            };

            for (int r_id = 2; r_id <= csvStreamReader.RowCount; r_id++)
            {
                SortingInfo sortingInfo = new SortingInfo();
                sortingInfo.StepNumbel = Convert.ToInt32(csvStreamReader[r_id, 1]);//step
                sortingInfo.CapMax_mAh = funDb(csvStreamReader[r_id, 2]);//cap最大
                sortingInfo.CapMin_mAh = funDbMin(csvStreamReader[r_id, 3]);//cap最小
                sortingInfo.VolMax_V = funDb(csvStreamReader[r_id, 4]);//vol最大
                sortingInfo.VolMin_V = funDbMin(csvStreamReader[r_id, 5]);//vol最小
                sortingInfo.TimeMax_min = funDb(csvStreamReader[r_id, 6]);//time最大
                sortingInfo.TimeMin_min = funDbMin(csvStreamReader[r_id, 7]);//time最小
                ListSortingTuple.Add(sortingInfo);
            }
            return true;
        }

        /// <summary>
        /// Checks, in order, that the export path is not blank, that the directory exists, and that
        /// it holds at least one file or subdirectory. The first failing check sets fix.Errorr,
        /// sends an error tip and returns false. fileDir is assigned only after the path passes the
        /// blank check. strfilePath is never changed despite being passed by ref.
        /// </summary>
        private bool DetermineExportedDataExists(FixtureStatus fix, ref DirectoryInfo fileDir, ref string strfilePath)
        {
            if (string.IsNullOrWhiteSpace(strfilePath))
            {
                fix.Errorr = Resource.FileFailedToExportFirst;
                SendTip(fix.FixtureID, Leaver.错误, fix.Errorr);
                return false;
            }
            fileDir = new DirectoryInfo(strfilePath);
            if (!fileDir.Exists)
            {
                fix.Errorr = Resource.TherrPT0Send10 + ":" + strfilePath;
                SendTip(fix.FixtureID, Leaver.错误, fix.Errorr);
                return false;
            }
            FileSystemInfo[] FileSystemInfo = fileDir.GetFileSystemInfos();
            if (FileSystemInfo.Count() == 0)
            {
                fix.Errorr = string.Format(Resource1.TherrPT1Send8, strfilePath);
                SendTip(fix.FixtureID, Leaver.错误, fix.Errorr);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads a channel's exported step CSV into dicStepAndValue, keyed by the step number in
        /// column 4. Voltage comes from column 6, capacity from column 7 and time from column 10
        /// (1-based, with row 1 skipped). A file with fewer than 11 columns throws with the path in
        /// the message, and any non-numeric cell throws from Convert.
        /// </summary>
        private bool GetSetpCap(string strSortingPath, ref Dictionary<int, sotringValue> dicStepAndValue, ref int RealTimeMaxStepNumbel)
        {
            CsvStreamReader csvStreamReader = new CsvStreamReader(strSortingPath);
            if (csvStreamReader.ColCount < 11)
            {
                throw new Exception(string.Format(Resource1.LoadFileCsvColNo11, strSortingPath));
            }

            for (int r_id = 2; r_id <= csvStreamReader.RowCount; r_id++)
            {
                int nStepCnt_ = Convert.ToInt32(csvStreamReader[r_id, 4]);
                double volValue = Convert.ToDouble(csvStreamReader[r_id, 6]);
                double capValue = Convert.ToDouble(csvStreamReader[r_id, 7]);
                double timeValue = Convert.ToDouble(csvStreamReader[r_id, 10]);

                // When a step appears in several rows, the existing entry is reused and each later
                // row overwrites all three values. The last row for a step therefore wins.
                if (!dicStepAndValue.ContainsKey(nStepCnt_))
                    dicStepAndValue[nStepCnt_] = new sotringValue();
                dicStepAndValue[nStepCnt_].volValue = volValue;
                dicStepAndValue[nStepCnt_].capValue = capValue;
                dicStepAndValue[nStepCnt_].TimeValue = timeValue;
                // Set on every row, so it ends as the step of the last data row rather than the
                // largest step. For example, steps 1, 2, 3, 2 leave 2. It keeps the caller's value
                // if the file has no data rows.
                RealTimeMaxStepNumbel = nStepCnt_;
            }
            return true;
        }

        private bool CriticalResult_ML(MLCapacityValueSorting capacityValueSorting, ChlInfo chlInfo,
            ref MLNgCode testResult, ref string strNgMsg)
        {
            // First the last step reached must equal the expected step count. Then each limit row,
            // in list order, must have its step present and its capacity, voltage and time in
            // range. Each failure sets testResult, appends a resource message plus ';' to
            // strNgMsg, lets GetChannelLastProtection replace the code, and returns. The method
            // always returns true, so the outcome lives in testResult, which stays as the caller
            // set it when every check passes.
            if (capacityValueSorting.nStepCnt != capacityValueSorting.RealTimeMaxStepNumbel)
            {
                testResult = MLNgCode.StepNG;
                strNgMsg += Resource.StepNG + ";";
                GetChannelLastProtection(chlInfo, ref testResult, ref strNgMsg);
                return true;
            }

            foreach (SortingInfo sortingInfo in capacityValueSorting.ListSorting)
            {
                if (!capacityValueSorting.dicStepAndValue.ContainsKey(sortingInfo.StepNumbel))
                {
                    testResult = MLNgCode.GetStepNG;
                    strNgMsg += Resource.GetStepNG + ";";
                    GetChannelLastProtection(chlInfo, ref testResult, ref strNgMsg);
                    return true;
                }

                // Capacity is compared as stored against the min/max from the limits file. A bound
                // that was blank there is -1 or 888888.
                if (!CalRange.RangeInside_LR(capacityValueSorting.dicStepAndValue[sortingInfo.StepNumbel].capValue,
                    sortingInfo.CapMin_mAh, sortingInfo.CapMax_mAh))
                {
                    testResult = MLNgCode.CapacityNotStandard;
                    strNgMsg += Resource.CapacityNotStandard + ";";
                    GetChannelLastProtection(chlInfo, ref testResult, ref strNgMsg);
                    return true;
                }

                // The stored voltage is divided by 1000 to match the scale of the
                // VolMin_V/VolMax_V limits. For example, 3650 becomes 3.65 and is then checked
                // against a 3.0–4.2 range.
                if (!CalRange.RangeInside_LR(capacityValueSorting.dicStepAndValue[sortingInfo.StepNumbel].volValue / 1000.0,
                    sortingInfo.VolMin_V, sortingInfo.VolMax_V))
                {
                    testResult = MLNgCode.VolNG;
                    strNgMsg += Resource.VolNG + ";";
                    GetChannelLastProtection(chlInfo, ref testResult, ref strNgMsg);
                    return true;
                }

                // The stored time is divided by 60 to match the TimeMin_min/TimeMax_min limits.
                // For example, 5400 becomes 90, which lies outside a range whose max is 60.
                if (!CalRange.RangeInside_LR(capacityValueSorting.dicStepAndValue[sortingInfo.StepNumbel].TimeValue / 60.0,
                    sortingInfo.TimeMin_min, sortingInfo.TimeMax_min))
                {
                    testResult = MLNgCode.TimeNG;
                    strNgMsg += Resource.TimeErr + ";";
                    GetChannelLastProtection(chlInfo, ref testResult, ref strNgMsg);
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Queries the channel's log_mid rows on the server at _client.SvrIP and walks them from
        /// the highest seq_id down, so the newest rows are seen first. It acts on the first row
        /// whose level is 警告 or above and whose step type is 静置, a charge type or a discharge type.
        /// That row sets testResult to RestNG, NotCharging or NotDischarging and appends the label
        /// with the formatted log text. Rows of other step types are passed over. If nothing
        /// matches, testResult and strNgMsg are left alone, and the method always returns true.
        /// </summary>
        private bool GetChannelLastProtection(ChlInfo chlInfo, ref MLNgCode testResult, ref string strNgMsg)
        {
            string sql = "SELECT * FROM log_mid WHERE ";
            // Filters by a device uid built through ValueValidate.MakeDevUid from the channel's
            // DevID, then by unit and channel id.
            sql += " dev_uid = " + ValueValidate.MakeDevUid((byte)24, (byte)chlInfo.DevID).ToString();
            sql += " AND unit_id = " + chlInfo.Unit.ToString() + " AND chl_id= " + chlInfo.Chl.ToString();
            sql += " order by seq_id ASC;";
            DataView dv = MySqlHelper.Execute(_client.SvrIP, sql);
            for (int i = dv.Count - 1; i >= 0; i--)
            {
                uint test_ir = Sql.ParseUInt32(dv, i, "test_ir");
                // test_ir is the key into DevLog's log table, and that entry's level decides
                // whether the row counts.
                if ((Leaver)DevLog.GetInstance().DicLogs[test_ir].LogLeaverr >= Leaver.警告)
                {
                    UInt64 test_engchg = Sql.ParseUInt64(dv, i, "test_engchg");
                    UInt64 test_engdchg = Sql.ParseUInt64(dv, i, "test_engdchg");
                    Int32 test_vol = Sql.ParseInt32(dv, i, "test_vol");
                    Int32 test_cur = Sql.ParseInt32(dv, i, "test_cur");
                    // The stored current is divided by 10 before formatting, and the text is
                    // produced for the 汉语 language setting.
                    string log = DevLog.GetInstance().DicLogs[test_ir].Text(test_ir,
                        SysConfigParam.Language_Tpye.汉语, test_engchg, test_engdchg, test_vol, (double)test_cur / 10, true);
                    StepType.type stepType = (StepType.type)Sql.ParseInt32(dv, i, "step_type");
                    if (stepType == StepType.type.静置)
                    {
                        testResult = MLNgCode.RestNG;
                        strNgMsg += Resource.RestNG + ":" + log + ";";
                        return true;
                    }
                    else if (StepType.IsCharge(stepType))
                    {
                        testResult = MLNgCode.NotCharging;
                        strNgMsg += Resource.NotCharging + ":" + log + ";";
                        return true;
                    }
                    else if (StepType.IsDisCharge(stepType))
                    {
                        testResult = MLNgCode.NotDischarging;
                        strNgMsg += Resource.NotDischarging + ":" + log + ";";
                        return true;
                    }
                }
            }
            return true;
        }

        #endregion

        #region 写入不良报告

        /// <summary>
        /// 写化成不良品
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strDir">文件夹</param>
        private void WriteListOfDefectiveProducts(FixtureStatus fix,
            List<BatteryResultList> listBarCodeResult, string strdevNume, string strfinishedItemNumber, string strDir)
        {
            // Writes strDir\<FormationName>.xlsx in this layout: title and start-time rows merged
            // across columns 2–7, headers on row 3, one row per NG battery from row 4, and an
            // operator-confirmation cell two rows below the last entry. Any exception, from the
            // query, styling or Save, is logged in full, sent to the fixture as an error tip and
            // not rethrown.
            try
            {

                // The query is deferred, so listBarCodeResult is filtered only when the foreach
                // below enumerates it. An empty result still produces a sheet with headers and the
                // confirmation line.
                var reqQuery = from f in listBarCodeResult
                               where f.mlNgCode != MLNgCode.无NG
                               select f;


                string xlsFilePath = string.Format("{0}\\{1}.xlsx", strDir, fix.FormationName);
                XlsxStreamWriter dataConvert = new XlsxStreamWriter(xlsFilePath, false);

                //获取表格
                XlsxStreamWriter.UseSheet us = dataConvert.OpenSheet("Sheet1");
                // The styles below are created on this same workbook, which is the one the sheet
                // is saved from.
                XSSFWorkbook workbook2007 = dataConvert._workbook2007;

                NPOI.SS.UserModel.ICellStyle style = workbook2007.CreateCellStyle();
                style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;//居中
                NPOI.SS.UserModel.ICellStyle styleLeft = workbook2007.CreateCellStyle();
                styleLeft.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;//靠左
                NPOI.SS.UserModel.ICellStyle styleRight = workbook2007.CreateCellStyle();
                styleRight.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;//靠右

                // styleH and styleC share the bordered white-fill settings from InitCellStyle and
                // differ only in horizontal alignment. The title rows use the unbordered styles.
                NPOI.SS.UserModel.ICellStyle styleH = workbook2007.CreateCellStyle();
                InitCellStyle(styleH);
                styleH.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;//居中

                NPOI.SS.UserModel.ICellStyle styleC = workbook2007.CreateCellStyle();
                InitCellStyle(styleC);
                styleC.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;//靠左

                us.SetColumnWidth(1, 5);
                us.SetColumnWidth(2, 10);

                us.SetColumnWidth(3, 10);
                us.SetColumnWidth(4, 20);
                us.SetColumnWidth(5, 20);
                us.SetColumnWidth(6, 40);
                us.SetColumnWidth(7, 30);



                // Rows 1 and 2 are merged across columns 2 through 7, so the title and start time
                // span the table width. Values go into column 2, the first cell of each merged
                // range.
                us.MergeCells(1, 1, 2, 7);
                us.MergeCells(2, 2, 2, 7);
                us[1, 2].Value = string.Format(Resource1.BurnIn, strdevNume);//化成名
                us[1, 2].CellStyle = style;

                // The start time is read from the ini key LastStartTime followed by the fixture
                // id, with an empty default.
                us[2, 2].Value = string.Format(Resource1.Time, ReadIniStr(string.Format("LastStartTime{0}", fix.FixtureID), ""));
                us[2, 2].CellStyle = styleRight;



                us[3, 2].Value = "NO.";
                us[3, 2].CellStyle = styleH;
                us[3, 3].Value = Resource.chlID;
                us[3, 3].CellStyle = styleH;
                us[3, 4].Value = Resource.FinishedItemNumber;
                us[3, 4].CellStyle = styleH;
                us[3, 5].Value = Resource.ProductSN2;
                us[3, 5].CellStyle = styleH;
                us[3, 6].Value = Resource.PoorDescription;
                us[3, 6].CellStyle = styleH;
                us[3, 7].Value = Resource.remark;
                us[3, 7].CellStyle = styleH;


                int r_id = 4;
                int xh = 1;
                foreach (var item in reqQuery)
                {
                    var batResult = item;

                    us[r_id, 2].Value = xh.ToString(); //序号
                    us[r_id, 2].CellStyle = styleH;
                    // Turns unit and channel into a running channel number across floors. For
                    // example, unit 2, channel 5 and FloorChlCount 8 give (2-1)*8+5 = 13, shown as
                    // "2_5 / 13".
                    int saveSnChl = (batResult.chlInfo.Unit - 1) * _config.FloorChlCount + batResult.chlInfo.Chl;
                    us[r_id, 3].Value = string.Format("{0}_{1} / {2}", batResult.chlInfo.Unit, batResult.chlInfo.Chl, saveSnChl);//通道
                    us[r_id, 3].CellStyle = styleH;
                    us[r_id, 4].Value = strfinishedItemNumber;//成品料号
                    us[r_id, 4].CellStyle = styleC;
                    us[r_id, 5].Value = batResult.BarCode;//产品条码
                    us[r_id, 5].CellStyle = styleC;
                    us[r_id, 6].Value = batResult.strNgMsg;//不良
                    us[r_id, 6].CellStyle = styleC;
                    us[r_id, 7].Value = "";
                    us[r_id, 7].CellStyle = styleC;
                    xh++;
                    r_id++;

                }
                // Leaves one blank row after the entries. With three NG rows (4–6), r_id ends at 7
                // and the label lands on row 9, across merged columns 6–7.
                r_id += 2;
                us.MergeCells(r_id, r_id, 6, 7);
                us[r_id, 6].Value = Resource.OperatorConfirmation + ":";// 作业员确认   ：
                us[r_id, 6].CellStyle = styleLeft;



                dataConvert.Save();

                // The tip with the file path is sent only after Save returns without throwing.
                SendTip(fix.FixtureID, Leaver.事件, Resource.WriteDefectiveListPath+":" + xlsFilePath);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.WriteDefectiveListException+":" + ex.ToString());
                SendTip(fix.FixtureID, Leaver.错误, Resource.WriteDefectiveListException+":" + ex.Message);
            }
        }

        /// <summary>
        /// Applies the shared bordered look: vertical centring, thin borders on all four sides and
        /// a solid white fill. Callers set horizontal alignment afterwards. A failure part-way is
        /// only logged, leaving the style partly set.
        /// </summary>
        private void InitCellStyle(NPOI.SS.UserModel.ICellStyle style)
        {
            try
            {
                style.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
                style.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
                style.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                style.FillForegroundColor = NPOI.HSSF.Util.HSSFColor.White.Index;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ML InitCellStyle Exception:" + ex.ToString());

            }
        }
        #endregion

    }
}
