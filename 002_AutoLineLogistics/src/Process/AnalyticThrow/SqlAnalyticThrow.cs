/*
 * Uploads one fixture's test results to a SQL Server database, but only when the configured device
 * type is 气柜3 and the configured database type is SqlServer. Run calls SqlAutoLineLogistics, which
 * fills four tables in a fixed order: catalogueTabel, a dated detail table, resultTable and
 * stepTabel. The detail table's name is chosen while catalogueTabel is written and passed on to
 * the detail step. Each table step deletes any existing rows for the testID before inserting, so a
 * repeated upload replaces rows rather than adding to them. Every step rereads its connection
 * settings from ConfigVariable.Instance.ConfigPlus. A failure sets fix.Errorr, sends a tip and
 * returns false, which stops the remaining steps.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.AutoLinePlusConfig;
using Common.Log;

namespace AutoLineLogistics.Process.AnalyticThrow
{
    /// <summary>
    /// Stateless uploader: every call reads configuration and channel data afresh, so one instance
    /// can be reused for any fixture.
    /// </summary>
    public class SqlAnalyticThrow
    {
        /// <summary>
        /// Returns true when the upload succeeds and also when the device or database type does not
        /// match, since nothing is then required. Only a failed upload or an exception returns
        /// false.
        /// </summary>
        public bool Run(AutoLinePlusConfig.FixStatusPlus fix)
        {
            try
            {
                // Both conditions must hold. Any other device type or database type skips the
                // upload and falls through to return true.
                if (Static.ConfigVariable.Instance.ConfigPlus.devPlcType == EnumData.DevPlcNameType.气柜3) //仅供气柜3 的http上报报告
                {
                    if (Static.ConfigVariable.Instance.ConfigPlus.currDatabaseType == MethodOfObta.DatabaseType.SqlServer)//仅供气柜3 的http上报报告 :SQL上抛
                    {
                        if (!SqlAutoLineLogistics(fix))
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // The full exception text goes to the log file, while only the message is shown in
                // the fixture's tip.
                LogFile.LogErr("SqlAnalyticThrow Run Exception:" + ex.ToString());
                Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, "sql上抛参数失败：" + ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Steps run strictly in order and the first failure returns false. Rows already written to
        /// earlier tables stay in place, so a later failure leaves a partial upload.
        /// </summary>
        private bool SqlAutoLineLogistics(AutoLinePlusConfig.FixStatusPlus fix)
        {
           


            // Filled by UpdateCatalogueTabel through ref and then used by UpdateTestTable as the
            // detail table name.
            string strtestTable = "";//记录测试数据表明
            if (!UpdateCatalogueTabel(fix, ref strtestTable))//获取testID 数据库连接信息等
            {
                return false;
            }

            if (!UpdateTestTable(fix, strtestTable))//保存测试详细数据
            {
                return false;
            }

            if (!UpdateResultTable(fix))
            {
                return false;
            }

            if (!UpdateStepTable(fix))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Chooses the detail table name and rewrites the catalogue rows for the fixture's running
        /// channels. Each catalogue row records which detail table holds that channel's data.
        /// </summary>
        private bool UpdateCatalogueTabel(AutoLinePlusConfig.FixStatusPlus fix, ref string strtestTable)//上抛 目录表
        {
            try
            {
                AutoLinePlusConfig.AutoLineConfigPlus config = Static.ConfigVariable.Instance.ConfigPlus;//获取连接信息
                // Defaults to a new name that ends in today's date. The check below may replace it
                // with the newest existing name.
                strtestTable = string.Format("testTable_{0}", DateTime.Now.ToString("yyyyMMdd"));


                #region 查询是否需要重新创建测试详细数据表名 
                //***查询是否需要重新创建测试详细数据表名****//
                string sqlCommand = "select top 1 * from catalogueTabel order by updateTime desc";
                // Reads only the catalogue row with the latest updateTime. Its testTable value
                // tells which detail table is currently in use.
                DataView dv = SqlServerHelper.Execute(config.Database_IP, config.Database_Name, config.Database_LoginUserNam, config.Database_Loginpassword, config.Database_port, sqlCommand);
                if (dv.Count > 0)
                {
                    string testTable = Sql.ParseStr(dv, 0, "testTable");
                    // The date part after the underscore must be exactly yyyyMMdd. If it is not,
                    // ParseExact throws and the outer catch returns false. A name with no
                    // underscore keeps today's name.
                    string[] strarr = testTable.Split('_');
                    if (strarr.Length >= 2)
                    {
                        DateTime old = DateTime.ParseExact(strarr[1], "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                        // The parsed date has no time part, so TotalDays includes today's hours.
                        // For example, with CreateDayInterval 7 and a table dated three days ago
                        // at noon, 3.5 < 7 and the old name is reused. Once the gap reaches 7
                        // days, the new dated name is kept and a new table follows.
                        TimeSpan ts = DateTime.Now - old;
                        if (ts.TotalDays < config.CreateDayInterval)//还为达到间隔时间就使用之前保存的测试详细数据表名
                        {
                            strtestTable = testTable;
                        }
                    }
                }
                #endregion

                // Each tuple holds the channel, its testID and its fixture configuration.
                List<Tuple<Channel, uint, AutoLinePlusConfig.FixtureConfig>> channllist = Offer.GetDevFixID.GetChannel.GetFixAll_Chl_nTestID(fix);//获取正在启动中的通道列表
                // An empty list is not an error. It returns true so the pipeline continues, and
                // strtestTable still carries the chosen name.
                if (channllist.Count < 1)
                {
                    Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.WARN, "没有启动的通道,不更新数据库'catalogueTabel'");
                    return true;
                }

                #region 先查询数据库中是否已有此testID的数据把原来的删除 
                // Only the first tuple's testID is used to clear old catalogue rows before all
                // channels are inserted.
                if (!SelectDeleteTableDate(fix, "catalogueTabel", channllist[0].Item2))
                {
                    return false;
                }
                #endregion


                foreach (var tuple in channllist)
                {
                    Channel Chl = tuple.Item1;
                    uint testID = tuple.Item2;
                    // Barcode is looked up per channel and testID and escaped below because it
                    // sits inside a quoted literal.
                    string strBarcode = Offer.OfferSql.MysqlBts.GetBarcode(Chl, testID);//条码
                    sqlCommand = "insert into catalogueTabel(testID,devID,unitID,chlID,barcode,testTable,updateTime)";
                    sqlCommand += string.Format("values ({0},{1},{2},{3},'{4}','{5}','{6}')", testID, Chl.DevID, Chl.UnitID, Chl.ChlID, SqlEscape(strBarcode), strtestTable, DateTime.Now.ToString());
                    // A result of -1 is treated as failure. Any other count, including 0, counts
                    // as success.
                    if (SqlServerHelper.ExecuteNonQuery(config.Database_IP, config.Database_Name, config.Database_LoginUserNam, config.Database_Loginpassword, config.Database_port, sqlCommand) == -1)
                    {
                        fix.Errorr = string.Format("插入'catalogueTabel'表数据失败");
                        Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, fix.Errorr);
                        return false;
                    }
                }
                Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.NORMAL, "更新数据库'catalogueTabel'的完毕");
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SqlAnalyticThrow UpdateCatalogueTabel Exception:" + ex.ToString());
                Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, "更新数据库'catalogueTabel'时异常：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes every recorded data point of the fixture's channels into the dated detail table
        /// and creates the table first if needed.
        /// </summary>
        private bool UpdateTestTable(AutoLinePlusConfig.FixStatusPlus fix, string strtestTable)//保存测试详细数据
        {
            try
            {
                AutoLinePlusConfig.AutoLineConfigPlus config = Static.ConfigVariable.Instance.ConfigPlus;//获取连接信息

                Export.Customize.GetRecordInfoData recordinfodata = new Export.Customize.GetRecordInfoData();
                // Keyed by channel configuration entry, and each value is that channel's list of
                // record rows. A null result returns false without a tip of its own.
                var listchldata = recordinfodata.GetAllChlListRecordInfoData(fix);
                if (listchldata == null)
                {
                    return false;
                }
                // Unlike the catalogue step, no running channels is an error here. It stops the
                // pipeline, so resultTable and stepTabel are not written.
                if (listchldata.Count < 1)
                {
                    Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, $"没有启动的通道,不更新数据库'{strtestTable}'");
                    return false;
                }
                //根据testTable测试详细数据表名判断是否存在 不存在就创建
                if (!testDateTableExistsCreate(fix, strtestTable))
                {
                    return false;
                }

                #region 查询数据库中是否已有此testID的数据把原来的删除 
                // The loop breaks after the first entry, so only that channel's testID is deleted
                // from the detail table.
                foreach (var item in listchldata)
                {
                    uint ntestID = Offer.GetDevFixID.GetTestIDClass.GetTestID(fix, item.Key);
                    if (!SelectDeleteTableDate(fix, strtestTable, ntestID))
                    {
                        return false;
                    }
                    break;
                }
                #endregion

                // FixtureID is used one-based, so index FixtureID - 1 selects this fixture's
                // channel list. Rows are inserted in that configured channel order. Configured
                // channels without data are skipped.
                foreach (var item in config.GetChlConfig(fix.FixtureID - 1))//遍历所有通道按顺序保存数据进数据库
                {
                    if (listchldata.ContainsKey(item))
                    {
                        foreach (var data in listchldata[item])
                        {
                            // Current, voltage, capacity and energy are multiplied by 1000 and
                            // cast to int, which truncates toward zero. For example, a voltage of
                            // 3.6541 becomes 3654 and -0.5006 becomes -500. stepName receives the
                            // numeric step type derived from STATUS. Values are quoted and SQL
                            // Server converts them to the int and datetime columns created by
                            // testDateTableExistsCreate.
                            string sqlCommand = "insert into " + strtestTable + "(testID,devID,unitID,chlID,seqID,stepName,cyclictime,step,electricity,voltace,capacity,crandTotalCapacity,energy,grandTotalEnergy,sTime,dTime,updateTime)" +
                                string.Format("values ({0},{1},{2},{3},'{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}','{14}','{15}','{16}')",
                                data.testID, data.devID, data.UnitID, data.chlID, data.SeqID, (int)StepType.GetStepType(data.STATUS), data.CYCLICTIME,
                                data.STEP, (int)(data.CURRENT * 1000.0), (int)(data.VOLTAGE * 1000.0), (int)(data.CAPACITY * 1000.0), (int)(data.GrandTotalCAPACITY * 1000.0),
                                (int)(data.ENERGY * 1000.0), (int)(data.GrandTotalENERGY * 1000.0), data.STIME, (int)data.DTIME, DateTime.Now.ToString());

                            if (SqlServerHelper.ExecuteNonQuery(config.Database_IP, config.Database_Name, config.Database_LoginUserNam, config.Database_Loginpassword, config.Database_port, sqlCommand) == -1)
                            {
                                fix.Errorr = string.Format($"插入'{strtestTable}'表数据失败");
                                Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, fix.Errorr);
                                return false;
                            }
                        }
                    }
                }
                Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.NORMAL, $"更新数据库'{strtestTable}'的完毕");
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SqlAnalyticThrow UpdateTestTable Exception:" + ex.ToString());
                Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, "更新数据库testTable测试详细数据表时异常：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes one summary row per channel, using the first custom export entry marked for HTTP
        /// upload.
        /// </summary>
        private bool UpdateResultTable(AutoLinePlusConfig.FixStatusPlus fix)
        {
            try
            {
                AutoLinePlusConfig.AutoLineConfigPlus config = Static.ConfigVariable.Instance.ConfigPlus;//获取连接信息
                foreach (var item in config.listCustomExportData)
                {
                    if (item.ctReportConfig.listreportSetType.Contains(ExportData.CustomReportEnum.reportSetType.HTTPUploadReport))//用途：http上报
                    {
                        // The three IDs select the voltage range 1 export, the capacity range 1
                        // export and the total steps export that feed each channel's
                        // comma-separated result strings.
                        Export.Customize.GetCustomResultsInfoData customResultsInfoData = new Export.Customize.GetCustomResultsInfoData(item.ctReportConfig.VoltageExportID_1, item.ctReportConfig.CapacityExportID_1, item.ctReportConfig.TotalstepsExportID);//电压量测范围 1挡的 'ExportID'、容量量测范围 1挡的 'ExportID'
                        var listCustomDate = customResultsInfoData.GetAllChlListCustomResultsInfoData(fix);
                        // No channels returns true with a warning. Otherwise the first row's
                        // testID is the one cleared from resultTable.
                        if (listCustomDate.Count < 1)
                        {
                            Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.WARN, $"没有启动的通道,不更新数据库'resultTable'");
                            return true;
                        }

                        #region 先查询数据库中是否已有此testID的数据把原来的删除 
                        if (!SelectDeleteTableDate(fix, "resultTable", listCustomDate[0].testID))
                        {
                            return false;
                        }
                        #endregion


                        foreach (var customData in listCustomDate)
                        {
                            #region 
                            // Fields map to voltage, vol_Range, vol_lowerlim, vol_upperlim and
                            // vol_result. The measured value and both limits are scaled by 1000,
                            // while range and result are plain integers. For example,
                            // "3.5,1,3.25,3.75,1" gives 3500,1,3250,3750,1. With fewer than five
                            // fields all stay -1, and extra fields are ignored. Bad numbers throw
                            // into the outer catch.
                            int[] Voltage_1_arr = { -1, -1, -1, -1, -1, };//压档值 lower_upper_result voltgearrange
                            string[] Voltage_1_allstrarr = customData.Voltage_1_allstr.Split(',');
                            if (Voltage_1_allstrarr.Length >= 5)
                            {
                                Voltage_1_arr[0] = (int)(Convert.ToDouble(Voltage_1_allstrarr[0]) * 1000.0);
                                Voltage_1_arr[1] = Convert.ToInt32(Voltage_1_allstrarr[1]);
                                Voltage_1_arr[2] = (int)(Convert.ToDouble(Voltage_1_allstrarr[2]) * 1000.0);
                                Voltage_1_arr[3] = (int)(Convert.ToDouble(Voltage_1_allstrarr[3]) * 1000.0);
                                Voltage_1_arr[4] = Convert.ToInt32(Voltage_1_allstrarr[4]);

                            }

                            // Same five-field layout and scaling as the voltage array, feeding
                            // cap_Range, cap_lowerlim, cap_upperlim and cap_result.
                            int[] Capacity_1_arr = { -1, -1, -1, -1, -1, };//量程档值 lower_upper_result capgearrange
                            string[] Capacity_1_allstrarr = customData.Capacity_1_allstr.Split(',');
                            if (Capacity_1_allstrarr.Length >= 5)
                            {
                                Capacity_1_arr[0] = (int)(Convert.ToDouble(Capacity_1_allstrarr[0]) * 1000.0);
                                Capacity_1_arr[1] = Convert.ToInt32(Capacity_1_allstrarr[1]);
                                Capacity_1_arr[2] = (int)(Convert.ToDouble(Capacity_1_allstrarr[2]) * 1000.0);
                                Capacity_1_arr[3] = (int)(Convert.ToDouble(Capacity_1_allstrarr[3]) * 1000.0);
                                Capacity_1_arr[4] = Convert.ToInt32(Capacity_1_allstrarr[4]);
                            }

                            // The whole split array replaces the defaults, but only its first
                            // three strings are inserted, unquoted, into numberSteps,
                            // numberSteps_set and numberSteps_result. With fewer than three fields
                            // all three stay -1.
                            string[] strTotalstepsarr = { "-1", "-1", "-1" };//工步总数 totalsteps_totalsteps totalsteps_result
                            string[] TotalstepsArr = customData.StepResult_allstr.Split(',');
                            if (TotalstepsArr.Length >= 3)
                            {
                                strTotalstepsarr = TotalstepsArr;
                            }
                            #endregion


                            // barcodeResult is stored as 1 for true and 2 for false.
                            string sqlCommand = "insert into resultTable(testID,devID,unitID,chlID,barcode,voltage,vol_Range,vol_lowerlim,vol_upperlim,vol_result,capacity,cap_Range,cap_lowerlim,cap_upperlim,cap_result,numberSteps,numberSteps_set,numberSteps_result,barcodeResult,updateTime)" +
                                 string.Format("values ({0},{1},{2},{3},'{4}',{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16},{17},{18},'{19}')",
                                 customData.testID, customData.devID, customData.unitID, customData.chlID, SqlEscape(customData.barcode),
                                 Voltage_1_arr[0], Voltage_1_arr[1], Voltage_1_arr[2], Voltage_1_arr[3], Voltage_1_arr[4],
                                 Capacity_1_arr[0], Capacity_1_arr[1], Capacity_1_arr[2], Capacity_1_arr[3], Capacity_1_arr[4],
                                 strTotalstepsarr[0], strTotalstepsarr[1], strTotalstepsarr[2],
                                 (customData.barcodeResult ? 1 : 2), DateTime.Now.ToString());

                            if (SqlServerHelper.ExecuteNonQuery(config.Database_IP, config.Database_Name, config.Database_LoginUserNam, config.Database_Loginpassword, config.Database_port, sqlCommand) == -1)
                            {
                                fix.Errorr = string.Format("插入'resultTable'表数据失败");
                                Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, fix.Errorr);
                                return false;
                            }

                        }
                        Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.NORMAL, $"更新数据库'resultTable'的完毕");

                        // Only the first matching export entry is processed. Later entries marked
                        // for HTTP upload are not reached.
                        return true;//一次就可退出了
                    }
                }

                // Reached when no export entry is marked for HTTP upload, including an empty list.
                // It returns false, which stops the pipeline before stepTabel.
                Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, $"没有配置更新到数据库'resultTable'的数据");
                return false;

            }
            catch (Exception ex)
            {
                LogFile.LogErr("SqlAnalyticThrow UpdateResultTable Exception:" + ex.ToString());
                Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, "更新数据库'resultTable'异常：" + ex.Message);
                return false;
            }

        }

        /// <summary>
        /// For each running channel, clears that channel's testID from stepTabel and inserts one
        /// row per step of the channel's step program.
        /// </summary>
        private bool UpdateStepTable(AutoLinePlusConfig.FixStatusPlus fix)
        {
            try
            {
                AutoLinePlusConfig.AutoLineConfigPlus config = Static.ConfigVariable.Instance.ConfigPlus;//获取连接信息
                List<Tuple<Channel, uint, AutoLinePlusConfig.FixtureConfig>> channllist = Offer.GetDevFixID.GetChannel.GetFixAll_Chl_nTestID(fix);//获取正在启动中的通道列表
                if (channllist.Count < 1)
                {
                    Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.WARN, "没有启动的通道,不更新数据库'stepTabel'");
                    return true;
                }


                foreach (var tuple in channllist)
                {
                    Channel Chl = tuple.Item1;
                    uint testID = tuple.Item2;

                    #region 先查询数据库中是否已有此testID的数据把原来的删除 
                    // The delete runs inside the loop, once per channel, and always before that
                    // channel's inserts.
                    if (!SelectDeleteTableDate(fix, "stepTabel", testID))
                    {
                        return false;
                    }
                    #endregion


                    // A missing step program ends the whole method with false, though the tip is
                    // sent at NORMAL level.
                    Step step = Offer.OfferSql.MysqlBts.GetStep(Chl, false);//step Id和状态 
                    if (null == step)
                    {
                        Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.NORMAL, "从本机数据库获取工步信息为空");
                        return false;
                    }
                    foreach (var stepitem in step.ListStep)
                    {
                        // Time limits are converted to hours and truncated, so 1.5 h is stored as
                        // 1. Voltage and current limits are converted to mV and mA and then
                        // multiplied by 1000, and capacity is converted to mAh and multiplied by
                        // 1000. stepName holds the numeric step type. Only updateTime is quoted.
                        string sqlCommand = "insert into stepTabel(testID,step,stepName,step_time,step_vol,step_cur,step_cutoffvol,step_cutoffcur,step_cutoffcap,recordTime,updateTime)" +
                         string.Format("values ({0},{1},{2},{3},{4},{5},{6},{7},{8},{9},'{10}')",
                         testID, stepitem.StepID, (int)stepitem.StepTypee,
                         (int)SystemUnit.ToDisplayValue(stepitem.Limit.limitTime, UnitIndex.H), (int)(SystemUnit.ToDisplayValue(stepitem.Limit.limitVolt, UnitIndex.mV) * 1000.0), (int)(SystemUnit.ToDisplayValue(stepitem.Limit.limitCurr, UnitIndex.mA) * 1000.0),
                         (int)(SystemUnit.ToDisplayValue(stepitem.Limit.cutoffVolt, UnitIndex.mV) * 1000.0), (int)(SystemUnit.ToDisplayValue(stepitem.Limit.cutoffCurr, UnitIndex.mA) * 1000.0), (int)(SystemUnit.ToDisplayValue(stepitem.Limit.limitCap, UnitIndex.mAh) * 1000.0),
                         (int)SystemUnit.ToDisplayValue(stepitem.Prt.recordTime, UnitIndex.H), DateTime.Now.ToString());

                        if (SqlServerHelper.ExecuteNonQuery(config.Database_IP, config.Database_Name, config.Database_LoginUserNam, config.Database_Loginpassword, config.Database_port, sqlCommand) == -1)
                        {
                            fix.Errorr = string.Format($"插入'stepTabel'表数据失败");
                            Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, fix.Errorr);
                            return false;
                        }
                    }

                }
                Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.NORMAL, $"更新数据库'stepTabel'的完毕");
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SqlAnalyticThrow UpdateStepTable Exception:" + ex.ToString());
                Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, "更新数据库'stepTabel'时异常：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Narrows the delete to one channel by matching testID, devID, unitID and chlID together.
        /// </summary>
        private bool SelectDeleteTableDate(AutoLinePlusConfig.FixStatusPlus fix, string strTablename, UInt32 ntestID, int devID, int unitID, int chlID)
        {
            string strIndexInquire = string.Format(" where testID = {0} and devID = {1} and unitID = {2} and chlID = {3}", ntestID, devID, unitID, chlID);
            return SelectDelete_IndexInquire(fix, strTablename, strIndexInquire);
        }

        /// <summary>
        /// Deletes every row of the table that carries this testID, whatever its channel.
        /// </summary>
        private bool SelectDeleteTableDate(AutoLinePlusConfig.FixStatusPlus fix, string strTablename, UInt32 ntestID)
        {
            string strIndexInquire = string.Format(" where testID = {0}", ntestID);
            return SelectDelete_IndexInquire(fix, strTablename, strIndexInquire);
        }

        /// <summary>
        /// Deletes only when the select finds rows, so an empty match returns true without a
        /// delete. It has no catch, so exceptions reach the caller's handler. The table name and
        /// the where clause are inserted as given.
        /// </summary>
        private bool SelectDelete_IndexInquire(AutoLinePlusConfig.FixStatusPlus fix, string strTablename, string strIndexInquire)
        {
            AutoLinePlusConfig.AutoLineConfigPlus config = Static.ConfigVariable.Instance.ConfigPlus;//获取连接信息
            string sqlCommand = "select * from " + strTablename + " " + strIndexInquire;
            if (SqlServerHelper.Execute(config.Database_IP, config.Database_Name, config.Database_LoginUserNam, config.Database_Loginpassword, config.Database_port, sqlCommand).Count > 0)
            {
                sqlCommand = "delete from " + strTablename + " " + strIndexInquire;

                if (SqlServerHelper.ExecuteNonQuery(config.Database_IP, config.Database_Name, config.Database_LoginUserNam, config.Database_Loginpassword, config.Database_port, sqlCommand) == -1)
                {
                    fix.Errorr = string.Format($"删除'{strTablename}'表数据失败");
                    Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, fix.Errorr);
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// Returns true if a sysobjects entry with this name exists and otherwise creates the
        /// table. The columns match the insert list used by UpdateTestTable, so the two must be
        /// changed together.
        /// </summary>
        private bool testDateTableExistsCreate(AutoLinePlusConfig.FixStatusPlus fix, string strTableName)
        {
            try
            {
                AutoLinePlusConfig.AutoLineConfigPlus config = Static.ConfigVariable.Instance.ConfigPlus;//获取连接信息
                // The lookup matches on name only, so any database object with this name counts as
                // existing.
                string sqlCommand = "select *  from  sysobjects where name = '" + strTableName + "';";
                if (SqlServerHelper.Execute(config.Database_IP, config.Database_Name, config.Database_LoginUserNam, config.Database_Loginpassword, config.Database_port, sqlCommand).Count > 0)
                {
                    return true;
                }
                // testID is bigint because it holds uint values. sTime and updateTime are
                // datetime, and the quoted strings inserted by UpdateTestTable are converted on
                // insert.
                sqlCommand = "BEGIN TRANSACTION CREATE TABLE " + strTableName + @"(
                                        testID bigint NULL,
                                        devID int NULL,
                                        unitID int NULL,
                                        chlID int NULL,
                                        seqID int NULL,
                                        stepName int NULL,
                                        cyclictime int NULL,
                                        step int NULL,
                                        electricity int NULL,
                                        voltace int NULL,
                                        capacity int NULL,
                                        crandTotalCapacity int NULL,
                                        energy int NULL,
                                        grandTotalEnergy int NULL,
                                        sTime datetime NULL,
                                        dTime int NULL,
                                        updateTime datetime NULL
                                        )  ON[PRIMARY]
                                       COMMIT TRANSACTION";

                if (SqlServerHelper.ExecuteNonQuery(config.Database_IP, config.Database_Name, config.Database_LoginUserNam, config.Database_Loginpassword, config.Database_port, sqlCommand) == -1)
                {
                    fix.Errorr = string.Format($"创建'{strTableName}'表数据失败");
                    Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, fix.Errorr);
                    return false;
                }
                return true;

            }
            catch (Exception ex)
            {
                LogFile.LogErr("SqlAnalyticThrow testDateTableExistsCreate Exception:" + ex.ToString());
                Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.ERROR, "详细数据表不存在就创建 异常:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. Null stays null, and string.Format then writes it as an empty
        /// string between the quotes.
        /// </summary>
        private static string SqlEscape(string value)//SQL字符串转义
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
