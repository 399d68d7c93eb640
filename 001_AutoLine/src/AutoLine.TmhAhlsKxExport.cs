/*
 * Turns a fixture's finished channel tests into three kinds of output: an Excel result sheet with
 * OK/NG judgments for each channel, capacity summary rows written to SQL Server, and a gated
 * export routine. All of these are members of the partial AutoLine class and share its `_config`,
 * `_sysConfig`, `SendTip` tips and `LogFile` logging. Each pass walks the fixture's channel
 * configuration, skips channels that were not started or cannot be resolved, and reads each
 * remaining channel's test ID and step or data-file contents. `ExportKXData` runs its checks in a
 * fixed order: formation name, test-note count, finish check, N2 base data, mode-specific export,
 * BTS result fetch. Only after all of them pass does it mark the fixture as exported.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.IO.Ports;
using System.Timers;
using System.Web.Script.Serialization;

using Common;
using ZwjList;
using CommonMySql;
using CommonCtrl;
using Upgrade;
using Keyence.AutoID.SDK;
using Bramedor.BTS.Service;
using System.Collections.Concurrent;
using Common.Resource;
using Common.BTSJudgOKNG;
using NPOI.SS.UserModel;
using NPOI.XSSF.Model;
using NPOI.XSSF.UserModel;
using StepType = Common.StepType;

#endregion Using Directives

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Builds a workbook with one sheet holding a header row and one row per started channel,
        /// then saves it under the backup path. Returns true only after the save. It returns false
        /// if the sheet cannot be created, the fixture config or a channel's step data is missing,
        /// or any exception is thrown.
        /// </summary>
        private bool ExportTMHResultData(FixtureStatus fix)
        {

            try
            {
                SendTip(fix.FixtureID, Resource.Log.LeaverTip, "开始导出结果数据");
                IWorkbook workbook = new XSSFWorkbook();

                // All styles come from this workbook's StylesTable, so they belong to this
                // workbook and can be applied to its cells.
                StylesTable stylesSource = ((XSSFWorkbook)workbook).GetStylesSource();

                XSSFCellStyle headStyle = (XSSFCellStyle)stylesSource.CreateCellStyle();
                headStyle.Alignment = HorizontalAlignment.Center;
                headStyle.FillForegroundColor = 22;
                headStyle.FillPattern = FillPattern.SolidForeground;

                IFont font = workbook.CreateFont();
                font.FontHeightInPoints = 12;
                font.Boldweight = 700;
                font.FontName = "宋体";

                headStyle.SetFont(font);
                headStyle.BorderBottom = BorderStyle.None;
                headStyle.BorderLeft = BorderStyle.None;
                headStyle.BorderRight = BorderStyle.None;
                headStyle.BorderTop = BorderStyle.None;

                // This style is given only to cells holding "NG", so failing judgments stand out
                // by font colour; every other cell uses cellstyle.
                XSSFCellStyle cellStyleStr = (XSSFCellStyle)stylesSource.CreateCellStyle();

                IFont fontStr = workbook.CreateFont();
                fontStr.FontHeightInPoints = 12;
                fontStr.FontName = "宋体";
                fontStr.Color = 10;
                cellStyleStr.Alignment = HorizontalAlignment.Right;
                cellStyleStr.SetFont(fontStr);
                cellStyleStr.BorderBottom = BorderStyle.None;
                cellStyleStr.BorderLeft = BorderStyle.None;
                cellStyleStr.BorderRight = BorderStyle.None;
                cellStyleStr.BorderTop = BorderStyle.None;


                XSSFCellStyle cellstyle = (XSSFCellStyle)stylesSource.CreateCellStyle();

                IFont fontcell = workbook.CreateFont();
                fontcell.FontHeightInPoints = 12;
                fontcell.FontName = "宋体";

                cellstyle.Alignment = HorizontalAlignment.Right;
                cellstyle.SetFont(fontcell);
                cellstyle.BorderBottom = BorderStyle.None;
                cellstyle.BorderLeft = BorderStyle.None;
                cellstyle.BorderRight = BorderStyle.None;
                cellstyle.BorderTop = BorderStyle.None;


                XSSFSheet sheet = workbook.CreateSheet() as XSSFSheet;
                workbook.SetSheetName(0, "结果数据");

                if (sheet == null)
                {
                    SendTip(fix.FixtureID, Common.Resource.Resource.Log.LeaverError, "创建结果数据表格失败");
                    return false;
                }


                // Widths are in 1/256 of a character: 20*256 = 5120 is 20 characters, 4096 is 16,
                // 3840 is 15, 4608 is 18 and 3072 is 12. Eleven widths cover the widest layout: 2
                // fixed columns, plus up to 4 optional pairs, plus the final verdict column.
                int WidthIndex = 0;
                sheet.SetColumnWidth(WidthIndex++, 20 * 256);
                sheet.SetColumnWidth(WidthIndex++, 4096);
                sheet.SetColumnWidth(WidthIndex++, 3840);
                sheet.SetColumnWidth(WidthIndex++, 3840);
                sheet.SetColumnWidth(WidthIndex++, 4608);
                sheet.SetColumnWidth(WidthIndex++, 4608);
                sheet.SetColumnWidth(WidthIndex++, 4608);
                sheet.SetColumnWidth(WidthIndex++, 4608);
                sheet.SetColumnWidth(WidthIndex++, 3072);
                sheet.SetColumnWidth(WidthIndex++, 3840);

                sheet.SetColumnWidth(WidthIndex++, 3072);






                XSSFCell xssfcell = new XSSFCell();

                IRow row;

                // rowIndex moves on once per written row. colIndex is reset for every data row, so
                // each row's cells line up under the header cells.
                int rowIndex = 0, colIndex = 0;

                row = sheet.CreateRow(rowIndex++);
                xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                xssfcell.CellStyle = cellstyle;

                xssfcell.SetCellValue(string.Format("{0}","设备号单元号通道号" ));

                xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                xssfcell.CellStyle = cellstyle;
                xssfcell.SetCellValue(string.Format("{0}", "电芯条码"));


                // Each optional column pair appears only when both the limit entry in BTSjudg and
                // the matching switch in DicJudgResults exist. The data loop tests exactly the
                // same pairs in the same order, which keeps values under their headers, so
                // changing one condition without the other shifts every later column.
                if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.SetOffShowVoltage) && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.VolIsCellOKNG))
                {
                    xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                    xssfcell.CellStyle = cellstyle;
                    xssfcell.SetCellValue(string.Format("{0}", "截止电压(mV)"));

                    xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                    xssfcell.CellStyle = cellstyle;
                    xssfcell.SetCellValue(string.Format("{0}", "截止电压OK/NG"));
                }

                if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.ChargeCapacity) && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.CapIsCellOKNG))
                {
                    xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                    xssfcell.CellStyle = cellstyle;
                    xssfcell.SetCellValue(string.Format("{0}", "截止充电容量(mAh)"));

                    xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                    xssfcell.CellStyle = cellstyle;
                    xssfcell.SetCellValue(string.Format("{0}", "截止充电容量OK/NG"));
                }

                // The discharge pair is gated by the same CapIsCellOKNG switch as the charge pair.
                if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.DischargeLast) && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.CapIsCellOKNG))
                {
                    xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                    xssfcell.CellStyle = cellstyle;
                    xssfcell.SetCellValue(string.Format("{0}", "截止放电容量(mAh)"));

                    xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                    xssfcell.CellStyle = cellstyle;
                    xssfcell.SetCellValue(string.Format("{0}", "截止放电容量OK/NG"));
                }

                if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.TotalWorkNum) && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.StepIsCellOKNG))
                {
                    xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                    xssfcell.CellStyle = cellstyle;
                    xssfcell.SetCellValue(string.Format("{0}", "工步总数" ));

                    xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                    xssfcell.CellStyle = cellstyle;
                    xssfcell.SetCellValue(string.Format("{0}", "工步总数OK/NG"));
                }


                // The overall verdict column is always present and always last.
                xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                xssfcell.CellStyle = cellstyle;
                xssfcell.SetCellValue(string.Format("{0}", "电池OK/NG"));


                // The configuration list is indexed from zero, so the fixture ID is shifted down
                // by one.
                List<FixtureConfig> lisfix = GetlistFixtureConfig(fix.FixtureID-1);

                if (lisfix == null)
                {
                    return false;
                }

                foreach (FixtureConfig AutoChls in lisfix)
                {
                    // Channels that were not started or cannot be found get no row at all.
                    if (!EliminationNoStartChl(fix, AutoChls))
                        continue;

                    Channel chs = LookForChl(fix.FixtureID, AutoChls, false);
                    if (chs == null) continue;
                    ushort devid = chs.DevID;
                    colIndex = 0;
                    // The row is created before the channel's data is checked.
                    row = sheet.CreateRow(rowIndex++);

                    xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                    xssfcell.CellStyle = cellstyle;
                    xssfcell.SetCellValue(String.Format("{0}_{1}_{2}", chs.DevID, chs.UnitID, chs.ChlID));

                    string Bresult = string.Empty;
                    uint testid = GetTestID(fix, AutoChls);
                    // If the finish data is missing, the error is stored in fix.Errorr and logged,
                    // and the loop moves on. The row created above then keeps only its channel
                    // cell.
                    if (!GetBatteryCellFinish(fix.FixtureID, AutoChls, testid, ref Bresult))
                    {
                        fix.Errorr = string.Format("通道{0}数据不存在", AutoChls.Remark);
                        LogFile.LogErr(fix.Errorr);
                        continue;
                    }

                    xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                    xssfcell.CellStyle = cellstyle;
                    // The string GetBatteryCellFinish returned through Bresult fills the second
                    // column. After that, the variable is reused for each judgment.
                    xssfcell.SetCellValue(Bresult);



                    Dictionary<string, string> dicData = new Dictionary<string, string>();

                    // A failure here aborts the whole export with false, before any file is
                    // written.
                    if (!GetBarStepData(fix, AutoChls, out dicData))
                    {
                        LogFile.LogErr("BTS自动判断结果，获取电池工步数据时，失败！");
                        return false;
                    }

                    // Removing control steps here also lowers dicData.Count, which the total-step
                    // check below compares against.
                    if (_sysConfig.sysSet.HideCtrlStepID)
                    {
                        EliminationControlStep(ref dicData);
                    }

                    string sSID = string.Empty;

                    bool IsOk = true;


                    if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.SetOffShowVoltage) && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.VolIsCellOKNG))
                    {

                        double dGetValue = 0;

                        // The configured entry holds the lower limit at [0], the upper limit at
                        // [1] and, at [2], the step ID used as the key into dicData. Field 1 of
                        // that step's data is taken as the voltage.
                        string sMinValue = _config.BTSjudg[BTSJudgOKNG.type.SetOffShowVoltage][0];
                        string sMaxValue = _config.BTSjudg[BTSJudgOKNG.type.SetOffShowVoltage][1];
                        sSID = _config.BTSjudg[BTSJudgOKNG.type.SetOffShowVoltage][2];

                        if (dicData.ContainsKey(sSID))
                        {
                            if (!string.IsNullOrWhiteSpace(GetStepDataValue(dicData[sSID], 1)))
                            {
                                dGetValue = Convert.ToDouble(GetStepDataValue(dicData[sSID], 1));
                            }
                            else
                            {
                                dGetValue = 0;
                            }
                        }
                        else
                        {
                            dGetValue = 0;
                        }

                        // A missing step is logged and judged NG. A present step with a blank
                        // value is judged as 0 against the limits. Example: with limits 2800 and
                        // 3650, a value of 3600.5 gives OK and the cell "3600.50", while 3700
                        // gives NG.
                        if (dicData.ContainsKey(sSID))
                        {
                            if (dGetValue < Convert.ToDouble(sMinValue) || dGetValue > Convert.ToDouble(sMaxValue))
                            {

                                Bresult = "NG";
                            }
                            else
                            {

                                Bresult = "OK";
                            }
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("截止电压-指定工步:{0}，不存在", sSID));
                            Bresult = "NG";
                        }

                        // Any NG clears IsOk, and nothing sets it back to true within the same
                        // row.
                        if ("NG" == Bresult)
                        {
                            IsOk = false;
                        }

                        xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                        xssfcell.CellStyle = cellstyle;
                        xssfcell.SetCellValue(dGetValue.ToString("0.00"));

                        xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                        if (Bresult.Equals("NG"))
                        {
                            xssfcell.CellStyle = cellStyleStr;
                        }
                        else
                        {
                            xssfcell.CellStyle = cellstyle;
                        }
                        xssfcell.SetCellValue(Bresult);

                    }


                    double dValue = 0;

                    foreach (BTSJudgOKNG.type NextType in BTSJudgOKNG.AllCapGrade)
                    {
                        if (_config.BTSjudg.ContainsKey(NextType))
                        {
                            break;
                        }
                    }


                    if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.ChargeCapacity) && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.CapIsCellOKNG))
                    {
                        // The verdict and value are reset so each capacity column starts from
                        // empty and zero; JudgeCapResult then fills both through ref.
                        Bresult = string.Empty;
                        dValue = 0;
                        JudgeCapResult(BTSJudgOKNG.type.ChargeCapacity, dicData, ref Bresult, ref dValue);

                        if ("NG" == Bresult)
                        {
                            IsOk = false;
                        }


                        xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                        xssfcell.CellStyle = cellstyle;
                        xssfcell.SetCellValue(dValue.ToString("0.00"));

                        xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                        if (Bresult.Equals("NG"))
                        {
                            xssfcell.CellStyle = cellStyleStr;
                        }
                        else
                        {
                            xssfcell.CellStyle = cellstyle;
                        }
                        xssfcell.SetCellValue(Bresult);
                    }

                    if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.DischargeLast) && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.CapIsCellOKNG))
                    {
                        Bresult = string.Empty;
                        dValue = 0;
                        JudgeCapResult(BTSJudgOKNG.type.DischargeLast, dicData, ref Bresult, ref dValue);

                        if ("NG" == Bresult)
                        {
                            IsOk = false;
                        }

                        xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                        xssfcell.CellStyle = cellstyle;
                        xssfcell.SetCellValue(dValue.ToString("0.00"));

                        xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                        if (Bresult.Equals("NG"))
                        {
                            xssfcell.CellStyle = cellStyleStr;
                        }
                        else
                        {
                            xssfcell.CellStyle = cellstyle;
                        }
                        xssfcell.SetCellValue(Bresult);
                    }


                    if (_config.BTSjudg.ContainsKey(BTSJudgOKNG.type.TotalWorkNum) && _config.DicJudgResults.ContainsKey(BTSJudgOKNGResult.type.StepIsCellOKNG))
                    {
                        // Only element [0] of the entry is used. The check compares the step count
                        // as text with the configured string, so "12" matches 12 steps but "012"
                        // does not.
                        string sStepNum = _config.BTSjudg[BTSJudgOKNG.type.TotalWorkNum][0];

                        if ((dicData.Count).ToString() != sStepNum)
                        {
                            Bresult = "NG";
                        }
                        else
                        {
                            Bresult = "OK";
                        }

                        if ("NG" == Bresult)
                        {
                            IsOk = false;
                        }

                        xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                        xssfcell.CellStyle = cellstyle;
                        xssfcell.SetCellValue((dicData.Count).ToString());

                        xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                        if (Bresult.Equals("NG"))
                        {
                            xssfcell.CellStyle = cellStyleStr;
                        }
                        else
                        {
                            xssfcell.CellStyle = cellstyle;
                        }
                        xssfcell.SetCellValue(Bresult);
                    }

                    // The final verdict is OK only when every enabled check passed. With no
                    // optional checks enabled, it is always OK.
                    if (IsOk)
                    {
                        Bresult = "OK";
                    }
                    else
                    {
                        Bresult = "NG";
                    }

                    xssfcell = row.CreateCell(colIndex++) as XSSFCell;
                    if (Bresult.Equals("NG"))
                    {
                        xssfcell.CellStyle = cellStyleStr;
                    }
                    else
                    {
                        xssfcell.CellStyle = cellstyle;
                    }
                    xssfcell.SetCellValue(Bresult);





                }



                // An empty backup path is replaced by a fixed default and written back to Config,
                // so later calls see that default too.
                if (string.IsNullOrWhiteSpace(Config.BackUpPath))
                {
                    Config.BackUpPath = "D:\\backupdata";
                }

                // Files are grouped per fixture, for example a Fixture3 subfolder for fixture 3.
                string filedir = Config.BackUpPath + string.Format("\\Fixture{0}", fix.FixtureID);

               

                DirectoryInfo TheFolder = new DirectoryInfo(filedir);
                if (!TheFolder.Exists)
                {
                    // DirectoryInfo.Create also creates any missing parent directories.
                    TheFolder.Create();
                }


                DateTime dt;
                // The file name is the channel test start time in the yyyy-MM-dd-HH-mm-ss form,
                // which avoids colons in Windows file names. Two exports with the same start time
                // produce the same name.
                GetStartTime(fix, out dt);

                string filename = filedir + string.Format("\\{0}.xls", dt.ToString("yyyy-MM-dd-HH-mm-ss"));
                

                SaveExcel(workbook, filename);


                SendTip(fix.FixtureID, Common.Resource.Resource.Log.LeaverTip, "导出结果数据完成");
                return true;

            }
            catch (Exception e)
            {
                // Any exception, including a failed number conversion or a failed save, is logged
                // and turned into false.
                LogFile.LogErr(e.ToString());
                return false;

            }

        }


        /// <summary>
        /// Sends one capacity summary record per channel to SQL Server, replacing any earlier rows
        /// with the same test ID and channel number. Returns true without sending anything when the
        /// upload switch is off, and false on the first failure.
        /// </summary>
        private bool AHLSAnalyticThrowSqlserver(FixtureStatus fix)
        {
            try
            {
                // Treating a disabled upload as success lets the caller carry on as if the upload
                // had completed.
                if (!_config.SQLHasMysql)
                {
                    SendTip(fix.FixtureID, Resource.Log.LeaverWarn, "上抛数据到数据库功能未开启，暂不上传");
                    return true;
                }

                // Null means a channel had no test ID, or its data file failed to open in
                // production mode; in either case nothing is sent.
                List<AHLSDataSqlserver> lisAHLSDataSqls = GetlistAHLSDataSqlserver(fix);

                if (lisAHLSDataSqls == null)
                {
                    return false;
                }


                string TableName = "AHLS_Soft_data";


                // The two named start modes write to a second table; every other mode uses the
                // default table.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.普蕊斯老化分选一体机循序 ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.普蕊斯老化分选一体机转序)
                {
                    TableName = "AHLS_Shell_data";
                }



                foreach (AHLSDataSqlserver NextAHLSData in lisAHLSDataSqls)
                {
                    //1 删除之前老的，获取检查测试ID，通道号，匹配的记录，如果有则删除

                    string SSQL = string.Format( "select * from {0} where testID = '{1}' and chlID = '{2}'",
                        TableName, NextAHLSData.testID, NextAHLSData.chlID);

                 

                    // The select only decides whether a delete is needed before the insert.
                    System.Data.DataView listSRSel = SqlServerHelper.Execute(_config.SQLDplIP,
                        _config.SQLDplDbName, _config.SQLDplUserName, _config.SQLDplPwd,_config.nSQLDplPort, SSQL);

                    if (listSRSel.Count > 0)
                    {
                        SSQL = string.Format("delete from {0} where testID = '{1}' and chlID = '{2}'",
                          TableName, NextAHLSData.testID, NextAHLSData.chlID);

                        // A return of -1 is treated as failure. The method stops at once, and
                        // records handled earlier in the loop stay in the table.
                        if (-1 == SqlServerHelper.ExecuteNonQuery(_config.SQLDplIP, _config.SQLDplDbName,
                            _config.SQLDplUserName, _config.SQLDplPwd, _config.nSQLDplPort, SSQL))
                        {
                            fix.Errorr = string.Format("检查到测试ID:{0}，通道{1}，在{2}表中存在，删除相关数据失败",
                                NextAHLSData.testID, NextAHLSData.chlID, TableName);


                            SendTip(fix.FixtureID, Common.Resource.Resource.Log.LeaverError, fix.Errorr);
                            return false;

                        }

                        LogFile.LogHit(string.Format("夹具{0} 检查到测试ID:{1}，通道{2}，在{3}表中存在，删除相关数据",
                            fix.FixtureID ,NextAHLSData.testID, NextAHLSData.chlID, TableName));

                    }





                    // Single quotes in the barcode are doubled, so an apostrophe does not end the
                    // SQL string literal early.
                    SSQL = "insert into " + TableName + "(testID,product_code,completion_time,devID,fixID,chlID,Capdata_2,Capdata_4,Capdata_8,Capdata_12,TotalCCap,Into_Cap,normal_retest)" +
                    string.Format(
                     " values ('{0}','{1}','{2}','{3}','{4}','{5}',",
                    NextAHLSData.testID, (NextAHLSData.product_code ?? string.Empty).Replace("'", "''"), NextAHLSData.completion_time, NextAHLSData.devID, NextAHLSData.fixID, NextAHLSData.chlID) +
              string.Format(
                    " '{0}','{1}','{2}','{3}','{4}','{5}','{6}')",
                    NextAHLSData.Capdata_2, NextAHLSData.Capdata_4, NextAHLSData.Capdata_8, NextAHLSData.Capdata_12, NextAHLSData.TotalCCap, NextAHLSData.Into_Cap, NextAHLSData.normal_retest);

                   
                    if (-1 == SqlServerHelper.ExecuteNonQuery(_config.SQLDplIP, _config.SQLDplDbName,
                        _config.SQLDplUserName, _config.SQLDplPwd,_config.nSQLDplPort, SSQL))
                    {
                        fix.Errorr = string.Format("通道:{0},条码:{1},更新测试数据到调度数据库失败", NextAHLSData.chlID, NextAHLSData.product_code);

                        SendTip(fix.FixtureID, Common.Resource.Resource.Log.LeaverError, fix.Errorr);
                        return false;
                       
                    }

                }


                // The reported count is the size of the whole list, which is only reached when
                // every record was inserted.
                SendTip(fix.FixtureID, Common.Resource.Resource.Log.LeaverTip, string.Format("上抛数据到调度完毕，上抛个数:{0}", lisAHLSDataSqls.Count));
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("AHLSAnalyticThrowSqlserver Exception:" + ex.ToString());

                SendTip(fix.FixtureID, Common.Resource.Resource.Log.LeaverError, "上抛数据到调度异常:" + ex.Message);
                return false;
            }

        }


        /// <summary>
        /// Builds one upload record per started and resolved channel from its test ID, barcode and
        /// NDC data file. Returns null to make the caller abort the whole upload.
        /// </summary>
        private List<AHLSDataSqlserver> GetlistAHLSDataSqlserver(FixtureStatus fix)
        {

            List<AHLSDataSqlserver> lisAHLSDataSql = new List<AHLSDataSqlserver>();

            // The channel config is looked up with the zero-based fixture index.
            List<FixtureConfig> listFixCfg = _config.GetChlConfig(fix.FixtureID-1);

            foreach (FixtureConfig nextFixCfg in listFixCfg)
            {
                if (!EliminationNoStartChl(fix, nextFixCfg))
                    continue;
                Channel NextChl = LookForChl(fix.FixtureID, nextFixCfg, false);
                if (NextChl == null) continue;

                uint testID = GetTestID(fix, nextFixCfg);


                // A test ID of 0 is treated as a failed lookup and stops the whole list, not just
                // this channel.
                if (testID == 0)
                {
                    SendTip(fix.FixtureID, Resource.Log.LeaverError,
                        string.Format("上抛数据失败，通道{0}获取测试ID失败", nextFixCfg.Remark));

                    return null;
                }

                AHLSDataSqlserver NextAHLSData = new AHLSDataSqlserver();
                NextAHLSData.testID = testID;
                NextAHLSData.product_code = GetBarcode(NextChl, testID);
                                                                                            
                NextAHLSData.devID = NextChl.DevID;
                NextAHLSData.fixID = fix.FixtureID;
                // The zero-based config index becomes a one-based channel number; for example,
                // Index 0 is stored as chlID 1. The delete and insert statements match on this
                // value.
                NextAHLSData.chlID = nextFixCfg.Index + 1;

                bool IsJG = false;
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.普蕊斯老化分选一体机循序 ||
                   _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.ralbevia_老化容量扫描检测_8225CM)
                {
                    IsJG = true;
                }

                // Into_Cap is 1 for the two listed start modes and 2 for all others. normal_retest
                // is 2 for a retest run and 1 otherwise.
                NextAHLSData.Into_Cap = IsJG ? 1 : 2;

                NextAHLSData.normal_retest = fix.Retest ? 2 : 1;

                // The using block disposes the data file even when the continue below skips the
                // channel.
                using (Common.Ndc.NdcFile ndcFile = new Common.Ndc.NdcFile())
                {
                    // In production mode, a file that cannot be opened aborts the whole list. In
                    // other modes, only this channel is left out.
                    if (!NdcOpen(fix, nextFixCfg, ndcFile))
                    {
                        if (fix.Modee == FixtureStatus.Mode.production)
                        {
                            return null;

                        }
                        continue;
                    }
                    // 开始时间
                    ndcFile.Seek(0, 1, 0, 0);

                    // The start time is read after the Seek call positions the file.
                    DateTime StartTime = ndcFile.ATime();

                    Common.Ndc.NdcFile.CycleStatisticsCnd cndEx = new Common.Ndc.NdcFile.CycleStatisticsCnd();

                    cndEx.ctrlStep = false;

                    List<Common.Nda.Curve.CycleParam> lisNdae = ndcFile.CycleStatisticsEx(cndEx); // 循环统计列表

                    double dbCCap = 0;
                    // UIndex numbers steps from 1 across all cycles, not per cycle. Example: with
                    // two cycles of three steps, the second step of cycle one fills Capdata_2 and
                    // the first step of cycle two (UIndex 4) fills Capdata_4. With fewer than 8 or
                    // 12 steps, Capdata_8 or Capdata_12 is never assigned.
                    int UIndex = 0;



                    foreach (Common.Nda.Curve.CycleParam param in lisNdae) // 循环
                    {
                        foreach (Common.Nda.Curve.StepParam step in param.ListStep) // 工步
                        {


                            UIndex++;
                            // This is overwritten on every step, so the final value is StartTime
                            // plus the last step's TotalTime minus 1 ms. For example, a TotalTime
                            // of 7200000 gives 1 h 59 min 59.999 s after the start.
                            NextAHLSData.completion_time = StartTime.AddMilliseconds(step.TotalTime - 1);

                            // Only steps that StepType.IsCharge accepts add their charge capacity
                            // to the total.
                            if (StepType.IsCharge(step.StepTypee))
                            {
                                // 充电容量累计
                                dbCCap += step.CCap;
                            }

                            if (UIndex == 2)
                            {
                                // The raw Cap value is converted to a display value with the Uah
                                // unit index and rounded to 8 decimal places; Capdata_4, 8 and 12
                                // use the same conversion.
                                NextAHLSData.Capdata_2 = Math.Round(Common.SystemUnit.ToDisplayValue(step.Cap, Unit.UnitIndex.Uah),8);
                            }
                            else if (UIndex == 4)
                            {
                                NextAHLSData.Capdata_4 = Math.Round(Common.SystemUnit.ToDisplayValue(step.Cap, Unit.UnitIndex.Uah), 8);
                            }
                            else if (UIndex == 8)
                            {
                                NextAHLSData.Capdata_8 = Math.Round(Common.SystemUnit.ToDisplayValue(step.Cap, Unit.UnitIndex.Uah), 8);
                            }
                            else if (UIndex == 12)
                            {
                                NextAHLSData.Capdata_12 = Math.Round(Common.SystemUnit.ToDisplayValue(step.Cap, Unit.UnitIndex.Uah), 8);
                            }




                        }

                    }

                    // The accumulated charge capacity uses the same unit conversion and rounding
                    // as the Capdata fields.
                    NextAHLSData.TotalCCap = Math.Round(Common.SystemUnit.ToDisplayValue(dbCCap, Unit.UnitIndex.Uah), 8);


                }

                lisAHLSDataSql.Add(NextAHLSData);


            }
            return lisAHLSDataSql;

        }

        #region 成员方法




        /// <summary>
        /// Collects the channels of units 1 to 6 on the device that GetZwjDevID returns for this
        /// fixture, appending them in unit order.
        /// </summary>
        private List<Channel> GetKXFixToChls(FixtureStatus fix)
        {
            List<Channel> chls = new List<Channel>();

            ushort FixZwjDevID = GetZwjDevID(fix.FixtureID, 0)  ;



            byte ClineIndex = 1;

            // Unit indexes start at 1, so ClineIndex + 5 reaches unit 6.
            chls.AddRange(_client.LookForChls(DeviceType, FixZwjDevID, ClineIndex));
            chls.AddRange(_client.LookForChls(DeviceType, FixZwjDevID, (byte)(ClineIndex + 1)));
            chls.AddRange(_client.LookForChls(DeviceType, FixZwjDevID, (byte)(ClineIndex + 2)));
            chls.AddRange(_client.LookForChls(DeviceType, FixZwjDevID, (byte)(ClineIndex + 3)));
            chls.AddRange(_client.LookForChls(DeviceType, FixZwjDevID, (byte)(ClineIndex + 4)));
            chls.AddRange(_client.LookForChls(DeviceType, FixZwjDevID, (byte)(ClineIndex + 5)));

            return chls;

        }




        /// <summary>
        /// Entry point for a fixture's export. At each failed gate it returns without marking the
        /// fixture, and any exception increments ExportErrCnt.
        /// </summary>
        private void ExportKXData(FixtureStatus fix)
        {
            try
            {
                
                // lisCfg is shared by the test-note and finish checks below.
                List<FixtureConfig> lisCfg = GetlistFixtureConfig(fix.FixtureID - 1);


                // 14. 检查化成名称配置项是否设置(准确的说是检查数据文件是否存在)






                if (!CheckFormationName(fix))
                    return;


                //检查相应的通道号完成测试标志，Active == false，是否对应得上请求的writeTestNote的数量，SXFZ = "SX"的情况下
                if ((_config.OneZwjSomeFix) &&
                    !CheckSingleFixAllChlWriteTestNote(fix, lisCfg))
                {
                    // In production mode, a mismatched test-note count stops the export. In other
                    // modes, the export is forced and a log line records that.
                    if (fix.Modee == FixtureStatus.Mode.production)
                    {
                        return;
                    }

                    LogFile.LogErr(string.Format("夹具{0} 强制导出数据，不判断完成标志数量", fix.FixtureID));
                   
                }


                //检查是否结束
                if (!CheckFinsh(fix, lisCfg))
                {
                    
                    return ;
                }
                // The N2 base data must export successfully before any mode-specific output is
                // written.
                if (!ExportN2BaseData(fix))
                {
                    return  ;
                }

                // These two start modes write the result sheet only when BTS battery judgment is
                // enabled; otherwise they just warn. BMS-output mode writes DCIR data instead.
                if (((StartModee == Common.SystemSet.StartMode.科学_BMS_一体机老化容量扫描检测_DCIR) ||
                    (StartModee == Common.SystemSet.StartMode.科学_BMS_一体机老化容量扫描检测_8225CM)))
                {
                    if (!_config.bIsBTSjudgeBar)
                    {
                        SendTip(fix.FixtureID, Resource.Log.LeaverWarn, "未勾选BTS电池判断，测试结果不导出");
                    }
                    else
                    {
                        ExportKXResultData(fix);
                    }
                 

                   
                }
                else if ((StartModee == Common.SystemSet.StartMode.科学_BMS_一体机BMS输出)
                    )
                {
                    ExportKXDcirData(fix);



                }



                // When judgment is on, the BTS800 results are fetched for every mode except BMS
                // output. A failure returns before the fixture is marked exported.
                if (_config.bIsBTSjudgeBar && 
                    StartModee != Common.SystemSet.StartMode.科学_BMS_一体机BMS输出)
                {
                    if (!GetTestResultFromBTS800(fix))
                        return;

                }




                // The fixture is marked exported only if its progress is still one of the three
                // export states. Otherwise an error tip names the current state and Exported is
                // left unchanged.
                if (fix.Progres != FixtureStatus.Progress.Export &&
                      fix.Progres != FixtureStatus.Progress.ExportDCR &&
                      fix.Progres != FixtureStatus.Progress.ExportSOC
                    )
                {
                    SendTip(fix.FixtureID, Resource.Log.LeaverError, string.Format(Resource1.Export1Send3,FixtureStatus.Text(fix.Progres)));
                }
                else
                {
                    SendTip(fix.FixtureID, Resource.Log.LeaverTip, Common.Resource.Resource.Export0Send2);
                    // A successful export resets the error counter.
                    fix.ExportErrCnt = 0;
                    fix.Exported = true;
                }

            }
            catch (Exception e)
            {
                fix.Errorr = string.Format(Resource1.Export1Send4, e.Message);
                SendTip(fix.FixtureID, Resource.Log.LeaverError, fix.Errorr);
                LogFile.LogErr(e.ToString());
                // Each run that throws adds one to the error counter.
                fix.ExportErrCnt++;
            }
        }
        #endregion
    }



 
}
