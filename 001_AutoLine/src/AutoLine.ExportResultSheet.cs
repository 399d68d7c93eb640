/*
 * Builds a results spreadsheet for one fixture with NPOI and saves it under a backup folder named
 * after the fixture ID and its last export time. The sheet has one header row, then one row per
 * started channel: barcode, cut-off voltage check, capacity and grade, step-count check and an
 * overall OK/NG. ExportResultData drives the export and calls JudgeCapGradeResult for the capacity
 * columns, while SetExportDataDirName builds the same folder path on its own. RunOpenPress signals
 * a PLC-equipped device about a fixture's close state, and the last helpers map a fixture to its
 * channel list for three layouts. Config.BackUpPath, _config's judgement tables and _client are
 * the shared state; a blank BackUpPath is replaced and written back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Model;
using Common;
using Common.Log;
using Common.BTSJudgOKNG;
using Network;
using WCFManager;
using Interface;
using static Common.SystemSet;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region public method

        #region 导出

        /// <summary>
        /// 导出结果数据
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool ExportResultData(FixtureStatus fix)
        {
            // Any exception raised during the build or save is logged and turned into a false
            // return.
            try
            {
                SendTip(fix.FixtureID, Leaver.BTS, "开始导出结果数据");
                // The workbook lives only in memory until SaveExcel is called near the end, so
                // every early false return leaves no file.
                IWorkbook book = new XSSFWorkbook();
                var stylesTable = (book as XSSFWorkbook).GetStylesSource();

                XSSFCellStyle titleStyle = stylesTable.CreateCellStyle() as XSSFCellStyle;
                titleStyle.Alignment = HorizontalAlignment.Center;
                titleStyle.FillForegroundColor = (short)22;
                titleStyle.FillPattern = FillPattern.SolidForeground;
                //标题字体
                IFont titleFont = book.CreateFont();
                titleFont.FontHeightInPoints = 12;
                titleFont.Boldweight = (short)FontBoldWeight.Bold;
                titleFont.FontName = "宋体";
                titleStyle.SetFont(titleFont);
                titleStyle.BorderBottom = BorderStyle.None;
                titleStyle.BorderLeft = BorderStyle.None;
                titleStyle.BorderRight = BorderStyle.None;
                titleStyle.BorderTop = BorderStyle.None;

                // Every cell written below uses this style, header cells included, so all text is
                // right-aligned in the same 12-point font.
                XSSFCellStyle contentStyle = stylesTable.CreateCellStyle() as XSSFCellStyle;
                //内容字体
                IFont contentFont = book.CreateFont();
                contentFont.FontHeightInPoints = 12;
                contentFont.FontName = "宋体";
                contentStyle.Alignment = HorizontalAlignment.Right;
                contentStyle.SetFont(contentFont);
                contentStyle.BorderBottom = BorderStyle.None;
                contentStyle.BorderLeft = BorderStyle.None;
                contentStyle.BorderRight = BorderStyle.None;
                contentStyle.BorderTop = BorderStyle.None;

                XSSFSheet sheet = book.CreateSheet() as XSSFSheet;

                // Index 0 is the sheet just created, because the workbook is new and holds no
                // other sheet.
                book.SetSheetName(0, "结果数据");
                if (sheet == null)
                {
                    SendTip(fix.FixtureID, Leaver.Error, "创建结果数据表格失败");
                    return false;
                }

                int width = 0;
                // Widths are in 1/256 of a character, so 5120 is 20 characters and 4096 is 16. The
                // nine calls set columns 0 to 8 in the same order as the header cells below.
                sheet.SetColumnWidth(width++, 5120);
                sheet.SetColumnWidth(width++, 4096);
                sheet.SetColumnWidth(width++, 3840);
                sheet.SetColumnWidth(width++, 3840);
                sheet.SetColumnWidth(width++, 4608);
                sheet.SetColumnWidth(width++, 4608);
                sheet.SetColumnWidth(width++, 3072);
                sheet.SetColumnWidth(width++, 3840);
                sheet.SetColumnWidth(width++, 3072);

                //表头
                XSSFCell cell = new XSSFCell();
                IRow row;
                int rowIndex = 0;
                int flIndex = 0;
                // The header is row 0, and the post-increment leaves rowIndex at 1 for the first
                // channel row. Data cells below use fixed column numbers 0 to 8 that must match
                // this header order.
                row = sheet.CreateRow(rowIndex++);
                XSSFCell cell1 = row.CreateCell(flIndex++) as XSSFCell;
                cell1.CellStyle = contentStyle;
                cell1.SetCellValue(string.Format("{0}", "设备号单元号通道号"));

                XSSFCell cell2 = row.CreateCell(flIndex++) as XSSFCell;
                cell2.CellStyle = contentStyle;
                cell2.SetCellValue(string.Format("{0}", "电芯条码"));

                XSSFCell cell3 = row.CreateCell(flIndex++) as XSSFCell;
                cell3.CellStyle = contentStyle;
                cell3.SetCellValue(string.Format("{0}", "截止电压(mV)"));

                XSSFCell cell4 = row.CreateCell(flIndex++) as XSSFCell;
                cell4.CellStyle = contentStyle;
                cell4.SetCellValue(string.Format("{0}", "截止电压OK/NG"));

                XSSFCell cell5 = row.CreateCell(flIndex++) as XSSFCell;
                cell5.CellStyle = contentStyle;
                cell5.SetCellValue(string.Format("{0}", "截止容量(mAh)"));

                XSSFCell cell6 = row.CreateCell(flIndex++) as XSSFCell;
                cell6.CellStyle = contentStyle;
                cell6.SetCellValue(string.Format("{0}", "容量等级"));
                XSSFCell cell7 = row.CreateCell(flIndex++) as XSSFCell;
                cell7.CellStyle = contentStyle;
                cell7.SetCellValue(string.Format("{0}", "工步总数"));

                XSSFCell cell8 = row.CreateCell(flIndex++) as XSSFCell;
                cell8.CellStyle = contentStyle;
                cell8.SetCellValue(string.Format("{0}", "工步总数OK/NG"));

                XSSFCell cell9 = row.CreateCell(flIndex++) as XSSFCell;
                cell9.CellStyle = contentStyle;
                cell9.SetCellValue(string.Format("{0}", "电池OK/NG"));

                // FixtureID is passed minus one here, while LookForChl and GetBatteryCellFinish
                // receive it unchanged. A null list ends the export with false, with no tip and no
                // file.
                List<FixtureConfig> fixtureConfigs = GetlistFixtureConfig(fix.FixtureID - 1);
                if (fixtureConfigs == null)
                {
                    return false;
                }

                foreach (FixtureConfig item in fixtureConfigs)
                {
                    // A channel that is filtered out or has no Channel object gets no row, and
                    // rowIndex is not advanced for it.
                    if (!EliminationNoStartChl(fix, item))
                    {
                        continue;
                    }
                    Channel chl = LookForChl(fix.FixtureID, item, false);
                    if (chl == null)
                    {
                        continue;
                    }
                    var devID = chl.DevID;
                    flIndex = 0;
                    // The row is created before the cell data is looked up, so a channel whose
                    // data is missing keeps a row holding only its device_unit_channel label in
                    // column 0.
                    row = sheet.CreateRow(rowIndex++);
                    XSSFCell _cell = row.CreateCell(0) as XSSFCell;
                    _cell.CellStyle = contentStyle;
                    _cell.SetCellValue(string.Format("{0}_{1}_{2}", chl.DevID, chl.UnitID, chl.ChlID));

                    string strBarCode = string.Empty;
                    uint nTestID = GetTestID(fix, item); //获取testID
                    // The barcode arrives through the ref parameter. On failure the message is
                    // stored in fix.Errorr, so after the loop it holds the last failing channel's
                    // message.
                    if (!GetBatteryCellFinish(fix.FixtureID, item, nTestID, ref strBarCode))
                    {
                        fix.Errorr = string.Format("通道{0}数据不存在", item.Remark);
                        LogFile.LogErr(fix.Errorr);
                        continue;
                    }
                    double dCap = 0;
                    int nCapGrade = 99;

                    XSSFCell _cell1 = row.CreateCell(1) as XSSFCell;
                    _cell1.CellStyle = contentStyle;
                    _cell1.SetCellValue(strBarCode);

                    Dictionary<string, string> dicBarStepData = new Dictionary<string, string>();
                    // Unlike missing cell data, which skips only one channel, a failure here
                    // abandons the whole export with false and nothing is saved.
                    if (!GetBarStepData(fix, item, out dicBarStepData))
                    {
                        LogFile.LogErr("BTS自动判断结果，获取电池工步数据时，失败！");
                        return false;
                    }
                    // Removing control steps happens before every check, so it also lowers the
                    // Count that the total-step check compares against.
                    if (_sysConfig.sysSet.HideCtrlStepID)
                    {
                        EliminationControlStep(ref dicBarStepData);
                    }
                    //	截止电压是否满足 OK正常，NG不满足
                    string strJudg = string.Empty;
                    bool isOk = true;
                    // Columns 2 and 3 are filled only when both the voltage rule and the
                    // Capacity_Low result entry exist. Otherwise they stay empty and the voltage
                    // check cannot turn the battery NG.
                    if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.Voltage) &&
                       _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.Capacity_Low))
                    {
                        // The rule array holds the lower bound at [0], the upper bound at [1] and
                        // the key of the step to read at [2]. Voltage is field 1 of that step's
                        // data.
                        string[] lsJudg = _config.BTSjudg[BTSJudgOKNG.type.Voltage];
                        string strbot = lsJudg[0];
                        string strtop = lsJudg[1];
                        string strWindStep = lsJudg[2];
                        // A missing step gives 0, and the branch below logs it and marks NG. Both
                        // bounds are inclusive: with bounds "3000" and "3650", a value of 3650 is
                        // OK, 3650.1 is NG, and 3600.5 is written as "3600.50".
                        double dvol = dicBarStepData.ContainsKey(strWindStep) ? Convert.ToDouble(GetStepDataValue(dicBarStepData[strWindStep], 1)) : 0;
                        if (!dicBarStepData.ContainsKey(strWindStep))
                        {
                            LogFile.LogErr(string.Format("截止电压-指定工步:{0}，不存在", strWindStep));
                            strJudg = "NG";
                        }
                        else if (dvol >= Convert.ToDouble(strbot) &&
                            dvol <= Convert.ToDouble(strtop))
                        {
                            strJudg = "OK";
                        }
                        else
                        {
                            strJudg = "NG";
                        }
                        if ("NG" == strJudg)
                        {
                            isOk = false;
                        }

                        XSSFCell _cell2 = row.CreateCell(2) as XSSFCell;
                        _cell2.CellStyle = contentStyle;
                        _cell2.SetCellValue(dvol.ToString("0.00"));

                        XSSFCell _cell3 = row.CreateCell(3) as XSSFCell;
                        _cell3.CellStyle = contentStyle;
                        _cell3.SetCellValue(strJudg);
                    }
                    // Capacity and grade are reset to 0 for each channel before the capacity
                    // check, so no value carries over from the previous channel.
                    dCap = 0;
                    nCapGrade = 0;
                    bool isCapGrad = false;
                    // The capacity columns are enabled when any grade listed in AllCapGrade has a
                    // rule, even if only one does.
                    foreach (BTSJudgOKNG.type capType in BTSJudgOKNG.AllCapGrade)
                    {
                        if (_config.BTSjudg.ContainsKey(capType))
                        {
                            isCapGrad = true;
                            break;
                        }
                    }
                    if (isCapGrad && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.CapacityTop))
                    {
                        // A false result marks the battery NG, but the capacity and grade are
                        // still written. The grade then holds the CapacityTop result value.
                        if (!JudgeCapGradeResult(dicBarStepData, ref nCapGrade, ref dCap))
                        {
                            isOk = false;
                        }
                        XSSFCell _cell4 = row.CreateCell(4) as XSSFCell;
                        _cell4.CellStyle = contentStyle;
                        _cell4.SetCellValue(dCap.ToString("0.00"));

                        XSSFCell _cell5 = row.CreateCell(5) as XSSFCell;
                        _cell5.CellStyle = contentStyle;
                        _cell5.SetCellValue(nCapGrade.ToString());
                    }

                    if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.TotalEndStep) &&
                        _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.TotalEndStepLess))
                    {
                        // Only element [0] is used: the expected step count as text. It is
                        // compared as a string with Count, so "12" matches 12 steps but "012" does
                        // not.
                        string[] lsJudg = _config.BTSjudg[BTSJudgOKNG.type.TotalEndStep];
                        string strTotalSteps = lsJudg[0];

                        if (dicBarStepData.Count.ToString() != strTotalSteps)
                        {
                            strJudg = "NG";
                        }
                        else
                        {
                            strJudg = "OK";
                        }
                        if ("NG" == strJudg)
                        {
                            isOk = false;
                        }
                        XSSFCell _cell6 = row.CreateCell(6) as XSSFCell;
                        _cell6.CellStyle = contentStyle;
                        _cell6.SetCellValue(dicBarStepData.Count.ToString());

                        XSSFCell _cell7 = row.CreateCell(7) as XSSFCell;
                        _cell7.CellStyle = contentStyle;
                        _cell7.SetCellValue(strJudg);
                    }


                    // The battery is OK only if no enabled check cleared isOk. With no checks
                    // configured, every written row shows OK in column 8.
                    if (isOk)
                    {
                        strJudg = "OK";
                    }
                    else
                    {
                        strJudg = "NG";
                    }
                    XSSFCell _cell8 = row.CreateCell(8) as XSSFCell;
                    _cell8.CellStyle = contentStyle;
                    _cell8.SetCellValue(strJudg);
                }

                // A blank path is replaced by a fixed default and stored back into Config, so
                // later exports and SetExportDataDirName see the new value.
                if (string.IsNullOrWhiteSpace(this.Config.BackUpPath))
                {
                    this.Config.BackUpPath = @"D:\backupdata";
                }
                // The folder is BackUpPath\Fixture<id>\<time formatted
                // year-month-day-hour-minute-second>. This is the same path that
                // SetExportDataDirName builds, so both write into one folder per export time.
                string filePath = this.Config.BackUpPath + string.Format(@"\Fixture{0}\{1}", fix.FixtureID, fix.LastExportTime.ToString("yyyy-MM-dd-HH-mm-ss"));

                DirectoryInfo dir = new DirectoryInfo(filePath);
                // DirectoryInfo.Create also creates any missing parent folders, such as the
                // Fixture<id> level.
                if (!dir.Exists)
                {
                    dir.Create();
                }
                //总数据
                string excelName = filePath + string.Format(@"\ResultsSummary.xls");
                SaveExcel(book, excelName);

                SendTip(fix.FixtureID, Leaver.BTS, "导出结果数据完成");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断获取容量等级
        /// </summary>
        /// <param name="dicBarStepData"></param>
        /// <param name="nCapGrade"></param>
        /// <param name="dCap"></param>
        /// <returns></returns>
        private bool JudgeCapGradeResult(Dictionary<string, string> dicBarStepData, ref int nCapGrade, ref double dCap)
        {
            // This becomes true only when a grade's range matches and that grade's result mapping
            // exists.
            bool isJudgeBySetting = false;//是否根据设置判断
            // Grades are tried in DicCapGrade enumeration order and the first matching range wins.
            // Ranges exclude the lower bound and include the upper one: with "1000" and "1100", a
            // capacity of 1100 matches and 1000 does not.
            foreach (KeyValuePair<BTSJudgOKNG.type, int> capGrade in BTSJudgOKNG.DicCapGrade)
            {
                if (_config.BTSjudg.ContainsKey(capGrade.Key))
                {
                    string[] lsJudg = _config.BTSjudg[capGrade.Key];
                    string strBot = lsJudg[0];
                    string strTop = lsJudg[1];
                    string strWStep = lsJudg[2];
                    // A missing step for any configured grade stops the search at once, sets the
                    // CapacityTop result as the grade and returns false. dCap keeps whatever value
                    // it had before.
                    if (!dicBarStepData.ContainsKey(strWStep))
                    {
                        LogFile.LogErr(string.Format("{0}--指定工步:{1}，不存在", BTSJudgOKNG.Text(capGrade.Key), strWStep));
                        nCapGrade = _config.DicJudgResults[BTSJudgOKNGResult.type.CapacityTop];
                        return false;
                    }
                    // Capacity is field 2 of the step data. dCap is overwritten for every
                    // configured grade examined, so when nothing matches it holds the last
                    // capacity read.
                    double dcap = Convert.ToDouble(GetStepDataValue(dicBarStepData[strWStep], 2));
                    dCap = dcap;
                    if (dcap > Convert.ToDouble(strBot) && dcap <= Convert.ToDouble(strTop)
                        && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.DicCapGrade[capGrade.Value]))
                    {
                        nCapGrade = _config.DicJudgResults[BTSJudgOKNGResult.DicCapGrade[capGrade.Value]];
                        isJudgeBySetting = true;
                        break;
                    }
                }
            }
            if (!isJudgeBySetting)
            {
                // The fallback grade is the CapacityTop result. ExportResultData calls this only
                // after checking that this key exists.
                nCapGrade = _config.DicJudgResults[BTSJudgOKNGResult.type.CapacityTop];
                return false;
            }
            return true;
        }

        /// <summary>
        /// 创建数据路径
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="fixChl"></param>
        /// <param name="strDir"></param>
        private void SetExportDataDirName(FixtureStatus fix, FixtureConfig fixChl, ref string strDir)
        {
            try
            {
                // If the channel is not found, the method returns without touching strDir, so the
                // caller keeps its previous value.
                if (LookForChl(fix.FixtureID, fixChl, false) == null)
                    return;
                if (string.IsNullOrWhiteSpace(this.Config.BackUpPath))
                {
                    this.Config.BackUpPath = @"D:\backupdata";
                }
                // This builds the same path format and applies the same default as
                // ExportResultData, so the channel data and the summary land in one folder.
                strDir = this.Config.BackUpPath + string.Format(@"\Fixture{0}\{1}", fix.FixtureID, fix.LastExportTime.ToString("yyyy-MM-dd-HH-mm-ss"));
                DirectoryInfo dir = new DirectoryInfo(strDir);
                if (!dir.Exists)
                {
                    dir.Create();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, with no return value. strDir may already be set even
                // when creating the folder failed.
                LogFile.LogErr(ex.ToString());
            }
        }


        #endregion




        #endregion

        #region 开压差下开始按键使能
        public void RunOpenPress(FixtureStatus fix)
        {
            // Only the listed start modes and the IsTJ_Space modes act; any other mode makes this
            // call do nothing.
            if (StartModee == StartMode.AHLS ||
                StartModee == StartMode.ATMH ||
                StartModee == StartMode.ASKY1 ||
                StartModee == StartMode.ASKY2 ||
                StartModee == StartMode.ASKY3 ||
                StartModee == StartMode.ABYD ||
                SystemSet.IsTJ_Space(StartModee) || StartModee == StartMode.ALY3 ||
                StartModee == StartMode.ATMB || StartModee == StartMode.AZX
                )
            {
                // Device IDs are 1-based and each device holds FixCountEachDev fixtures. With 4
                // per device, fixture 6 gives device 2 and index 1.
                int devID = (fix.FixtureID - 1) / Config.FixCountEachDev + 1;
                // The byte cast keeps only the low 8 bits of the device number before it is
                // widened to ushort.
                Common.Device dev = _client.LookForDev(this.DeviceType, (ushort)(byte)devID);
                // Only devices whose PLC type is LY3PT expose the status list read below; for any
                // other device the call returns.
                if (dev == null || dev.PlcTypee != Common.Device.PlcType.LY3PT)
                    return;
                Common.Device.PlcLY3PT LY3 = dev.Plc3PT;
                int index = (fix.FixtureID - 1) % Config.FixCountEachDev;
                // The signal is sent only when the close action is OK and the pressure-difference
                // flag is not. The position is passed 1-based as index + 1, and every call made in
                // this state sends it again.
                if (LY3.ListStatus[index].Enable(Common.Device.PlcLY3PTItem.type.合盖动作OK) && !LY3.ListStatus[index].Enable(Common.Device.PlcLY3PTItem.type.合盖压差OK))
                {
                    // 发送表示压差合格
                    this._client.SendBedOpenClose(this.DeviceType, (ushort)(byte)devID, (byte)(index + 1), true);
                    SendTip(fix.FixtureID, Leaver.BTS, Common.Resource.Resource.SendPressBedOpen);
                }
            }
        }
        #endregion


        #region 开启BTS取麦代码
        /// <summary>
        /// Two fixtures are counted per device: odd IDs give 1 and even IDs give 2, so fixture 3
        /// gives 1 and fixture 4 gives 2.
        /// </summary>
        public int GetAHLSFixNoInDev(int fixID)
        {
            return ((fixID - 1) % 2) + 1;
        }

        private List<Common.Channel> GetAHLSFixToChls(FixtureStatus fix)
        {
            List<Common.Channel> chls = new List<Common.Channel>();

            ushort devID = GetZwjDevID(fix.FixtureID, 0);
            // The fixture's slot in the device picks a pair of consecutive numbers: slot 1 gives 1
            // and 2, slot 2 gives 3 and 4.
            byte fixID = (byte)((GetAHLSFixNoInDev(fix.FixtureID) - 1) * 2 + 1);//工装号

            // Channels are appended in fixture-number order, the first number's channels before
            // the second's.
            chls.AddRange(_client.LookForChls(DeviceType, devID, fixID));
            chls.AddRange(_client.LookForChls(DeviceType, devID, (byte)(fixID + 1)));
            return chls;
        }

        //探针工位取麦
        private List<Common.Channel> GetBYDFixToChls(FixtureStatus fix)
        {
            List<Common.Channel> chls = new List<Common.Channel>();

            ushort devID = GetZwjDevID(fix.FixtureID, 0);
            // Like the AHLS mapping, but three consecutive numbers are gathered. Fixture 1 gives
            // 1–3 and fixture 2 gives 4–6.
            byte fixID = (byte)((GetAHLSFixNoInDev(fix.FixtureID) - 1) * 3 + 1);//工装号

            chls.AddRange(_client.LookForChls(DeviceType, devID, fixID));
            chls.AddRange(_client.LookForChls(DeviceType, devID, (byte)(fixID + 1)));
            chls.AddRange(_client.LookForChls(DeviceType, devID, (byte)(fixID + 2)));

            return chls;

        }

        private List<Common.Channel> GetATMHFixToChls(FixtureStatus fix)
        {
            List<Common.Channel> chls = new List<Common.Channel>();
            ushort devID = GetZwjDevID(fix.FixtureID, 0);

            // ATMH always gathers numbers 1 and 2; only the device ID depends on the fixture.
            byte fixID = 1;
            chls.AddRange(_client.LookForChls(DeviceType, devID, fixID));
            chls.AddRange(_client.LookForChls(DeviceType, devID, (byte)(fixID + 1)));

            return chls;

        }
        #endregion
    }
}
