/*
 * Writes each fixture channel's test result into a cell_result table in a dispatch database, and
 * answers the tray get/put requests that database raises in form_status_table. The StartModee
 * values Manjusaka_ZM and Manjusaka_QH_YunXP route every query through SqlServerHelper. All other
 * modes use MySqlHelper, and that same choice sets how SqlText escapes values. Writing results
 * follows a fixed order: get the tray ID, check that the table exists, write one row per channel,
 * then re-read one row to confirm. The get/put poll reads get_put_req for each fixture, checks the
 * press bed state and the fixture progress, and writes get_put_ans through UpdateGetPutAnswer. The
 * remaining helpers turn a 1-based FixtureID into a device number, floor, MAC and resource string
 * using FixCountEachDev and DictDevResource.
 */
using System;
using System.Linq;
using System.Data;
using System.ServiceModel;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using Network;
using Common;
using Interface;
using Interface.LeakRate;
using CommonCtrl;
using WCFManager;
using Resource = Common.Resource;
using Leaver = Common.Log.Leaver;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 转义SQL字符串值中的特殊字符
        /// </summary>
        /// <param name="value"></param>
        /// <param name="bMySql"></param>
        /// <returns></returns>
        static string SqlText(string value, bool bMySql)
        {
            // A null value is returned as null, so string.Format or concatenation puts nothing
            // between the quotes rather than throwing here.
            if (value == null) return value;
            // Backslashes are doubled only for MySQL, whose string literals treat a backslash as
            // an escape by default; SQL Server takes it literally. Quotes are then doubled for
            // both, so a\b'c becomes a\\b''c on MySQL and a\b''c on SQL Server.
            if (bMySql) value = value.Replace("\\", "\\\\");
            return value.Replace("'", "''");
        }

        /// <summary>
        /// 把结果插入cell_result表里面，使用MySql来插入
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        bool mysqlInsertDataResult(FixtureStatus fix)
        {
            // This variant always talks to MySQL, whatever StartModee is, and keys rows by barcode
            // alone, not by tray and channel.
            string trayID = "";
            string flowType = "";
            // GetTrayIdAndFlowType fills both ref strings; a false return ends the method without
            // setting an error here.
            if (!GetTrayIdAndFlowType(fix, ref trayID, ref flowType)) return false;
            //插入到数据库中
            if (string.IsNullOrWhiteSpace(trayID))
            {
                fix.Errorr = Resource.Resource.AutoLineN20Send12;
                SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                return false;
            }
            // The tray code is stored on the fixture so that later SQL text and tips use it.
            fix.TrayCode = trayID;

            // "show tables like" returns one row per matching table, so zero rows means
            // cell_result is missing and nothing is written.
            string strSql = "show tables like 'cell_result'";
            if (MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql).Count == 0)
            {
                fix.Errorr = string.Format(Resource.Resource.AutoLineN20Send13);
                SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                return false;
            }

            // nID counts channels with a barcode that reached the write step; it is only reported
            // in the success tip.
            int nID = 0;
            foreach (FormationResult ctn in fix.ListTestResult)
            {
                // Channels without a barcode get a warning and are neither written nor counted.
                if (string.IsNullOrWhiteSpace(ctn.strBarcode))
                {
                    SendTip(fix.FixtureID, Leaver.W, string.Format("托盘号:{0},通道序号:{1},条码为空,不将结果写到调度数据库中", fix.TrayCode, ctn.ChlNo));
                    continue;
                }
                nID++;

                // Any existing rows for this barcode, from any tray, are deleted before the
                // insert. After each channel the barcode is left with only the row just inserted.
                strSql = string.Format("select result from cell_result where battery_code ='{0}';", SqlText(ctn.strBarcode, true));
                DataView dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                string strTestResult = string.Empty;
                if (dv.Count > 0)
                {
                    strTestResult = string.Format("delete from cell_result where battery_code ='{0}';", SqlText(ctn.strBarcode, true));
                    // The helpers signal failure with -1, and every write in this document is
                    // checked against that value.
                    if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strTestResult) == -1)
                    {
                        fix.Errorr = string.Format(Resource.Resource.AutoLineN20Send14);
                        SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                        return false;
                    }
                }

                // Channel and result are written as unquoted numbers, and uploadTime is the local
                // time in yyyy-MM-dd HH:mm:ss format. Tray T1, barcode B1, channel 3 and result 1
                // give values ('T1','B1',3,1,'<now>').
                strTestResult = "insert into cell_result(tray_code,battery_code,channel,result,uploadTime) values ('" + SqlText(fix.TrayCode, true) + "','" +
                                SqlText(ctn.strBarcode, true) + "'," + ctn.ChlNo.ToString() + "," + ctn.TestResult.ToString() + ",'" +
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')";

                if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strTestResult) == -1)
                {
                    fix.Errorr = string.Format(Resource.ResourceN.AutoLineN2NSend1,ctn.ChlNo, ctn.strBarcode, ctn.TestResult);
                    SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                    return false;
                }                
            }
            // The check uses the first channel with a barcode. If no channel had one, nothing was
            // written, so the method reports that there is nothing to insert and returns true.
            string barcode1 = "";
            var listTmp = fix.ListTestResult.Where(f => !string.IsNullOrWhiteSpace(f.strBarcode));
            if (listTmp.Count() > 0)
            {
                barcode1 = listTmp.ToList()[0].strBarcode;
            }
            else
            {
                SendTip(fix.FixtureID, Leaver.Y, "没有需要插入的条码");
                return true;
            }

            // Exactly one row is required; given the delete-then-insert above, zero or several
            // rows mean the write did not take effect as expected.
            string strSql1 = string.Format("select result from cell_result where battery_code = '{0}'", SqlText(barcode1, true));
            if (MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql1).Count == 1)
            {
                SendTip(fix.FixtureID, Leaver.Y, string.Format(Resource.Resource1.AutoLineN21Send6,nID)); 
            }
            else
            {
                fix.Errorr = string.Format(Resource.Resource1.AutoLineN21Send7, strSql1);
                SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 把结果插入到调度中
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        bool SyInsertDataResult(FixtureStatus fix)
        {
            // Unlike mysqlInsertDataResult, this method keys rows by tray, barcode and channel,
            // and it can use either database depending on StartModee.
            string trayID = "";
            string flowType = "";
            if (!GetTrayIdAndFlowType(fix, ref trayID, ref flowType)) return false;
            //插入到数据库中
            if (string.IsNullOrWhiteSpace(trayID))
            {
                fix.Errorr = Resource.Resource.AutoLineN20Send12;
                SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                return false;
            }
            fix.TrayCode = trayID;
            // bMySql is false for exactly the two modes that use SqlServerHelper, so SqlText
            // doubles backslashes only when MySQL is the target.
            bool bMySql = !(_sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_ZM || _sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_QH_YunXP);

            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_ZM || _sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_QH_YunXP)
            {
                // The flow type is compared in upper case: "NO", "no" or "0" mean a normal run,
                // and any other value, including an empty string, marks the fixture as a retest.
                // The retest flag later becomes NormalRetest 2, or 1 when false.
                if (flowType.ToUpper() == "NO" || flowType.ToUpper() == "0")//指定复测线NO,0正常 2复测
                {
                    fix.Retest = false;
                }
                else
                {
                    fix.Retest = true;
                }
                // The step-file entry must be loaded first, because the SQL Server modes read
                // fix.DictStepFile[FixtureID - 1] after writing each row.
                if (!LoadDictStepFile(fix)) return false;
            }
            DataView dv = null;
            #region Ins result table
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_ZM || _sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_QH_YunXP)
            {
                // On SQL Server the table's existence is checked by name in sysobjects, and on
                // MySQL by show tables. Both return zero rows when the table is absent.
                string strSql = "select *  from  sysobjects where name = 'cell_result';";
                dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
            }
            else
            {
                string strSql = "show tables like 'cell_result'";
                dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
            }
            if (dv.Count == 0)
            {
                fix.Errorr = string.Format(Resource.Resource.AutoLineN20Send13);
                SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                return false;
            }
            // For IsQHAutoProject modes, every row of this tray is removed before the loop. The
            // per-channel lookup below then normally finds nothing and inserts.
            if (Common.SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee))
            {
                if (!DeleteExistTrayData(fix))
                    return false;
            }
            int nID = 0;
            foreach (FormationResult ctn in fix.ListTestResult)
            {
                // IsQHAutoProject_SY modes keep channels with a blank barcode and write them with
                // an empty battery_code; other modes skip those channels with a warning.
                if (!Common.SystemSet.IsQHAutoProject_SY(_sysConfig.sysSet.StartModee))
                {
                    if (string.IsNullOrWhiteSpace(ctn.strBarcode))
                    {
                        SendTip(fix.FixtureID, Leaver.W, string.Format("托盘号:{0},通道序号:{1},条码为空,不将结果写到调度数据库中", fix.TrayCode, ctn.ChlNo));
                        continue;
                    }
                }
                nID++;
                // Tray and barcode are escaped once per channel and reused in every statement for
                // that channel.
                string strTrayCode = SqlText(fix.TrayCode, bMySql);
                string strBarcode = SqlText(ctn.strBarcode, bMySql);

                // The row key is tray, barcode and channel; channel is quoted in WHERE clauses but
                // unquoted in the INSERT.
                string strSql = string.Format("select result from cell_result where tray_code ='{0}' and battery_code ='{1}' and channel='{2}';", strTrayCode, strBarcode, ctn.ChlNo);
                
                DataView dv1 = null;
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_ZM || _sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_QH_YunXP)
                {
                    dv1 = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                }
                else
                {
                    dv1 = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                }

                // The action depends on how many rows match. With more than one, all matches are
                // deleted and one row is inserted. With exactly one, result and uploadTime are
                // updated in place. With zero, a row is inserted. For example, two duplicate rows
                // for (T1,B1,3) end as a single fresh row.
                int nCalone = dv1.Count;
                string strTestResult = string.Empty;
                if (nCalone > 1)
                {
                    strTestResult = string.Format("delete from cell_result where  tray_code ='{0}' and battery_code ='{1}' and channel='{2}';", strTrayCode, strBarcode, ctn.ChlNo);
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_ZM || _sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_QH_YunXP)
                    {
                        if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strTestResult) == -1)
                        {
                            fix.Errorr = string.Format(Resource.Resource.AutoLineN20Send14);
                            SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                            return false;
                        }
                    }
                    else
                    {
                        if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strTestResult) == -1)
                        {
                            fix.Errorr = string.Format(Resource.Resource.AutoLineN20Send14);
                            SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                            return false;
                        }
                    }

                    strTestResult = "insert into cell_result(tray_code,battery_code,channel,result,uploadTime) values ('" + strTrayCode + "','" +
                        strBarcode + "'," + ctn.ChlNo.ToString() + "," + ctn.TestResult.ToString() + ",'" +
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')";

                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_ZM || _sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_QH_YunXP)
                    {
                        if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strTestResult) == -1)
                        {
                            fix.Errorr = string.Format(Resource.ResourceN.AutoLineN2NSend1,ctn.ChlNo, ctn.strBarcode, ctn.TestResult);
                            SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                            return false;
                        }
                    }
                    else
                    {
                        if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strTestResult) == -1)
                        {
                            fix.Errorr = string.Format(Resource.ResourceN.AutoLineN2NSend1, ctn.ChlNo, ctn.strBarcode, ctn.TestResult);
                            SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                            return false;
                        }
                    }
                }
                else if (nCalone == 1)
                {
                    strTestResult = string.Format("UPDATE cell_result SET result = {0},uploadTime = '{1}' WHERE  tray_code ='{2}' and battery_code = '{3}' and channel='{4}' ", ctn.TestResult.ToString(),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), strTrayCode, strBarcode, ctn.ChlNo.ToString());
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_ZM || _sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_QH_YunXP)
                    {
                        if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strTestResult) == -1)
                        {
                            fix.Errorr = string.Format(Resource.ResourceN.AutoLineN2NSend1, ctn.ChlNo, ctn.strBarcode, ctn.TestResult);
                            SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                            return false;
                        }
                    }
                    else
                    {
                        if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strTestResult) == -1)
                        {
                            fix.Errorr = string.Format(Resource.ResourceN.AutoLineN2NSend1, ctn.ChlNo, ctn.strBarcode, ctn.TestResult);
                            SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                            return false;
                        }                        
                    }
                }
                else if (nCalone == 0)
                {
                    strTestResult = "insert into cell_result(tray_code,battery_code,channel,result,uploadTime) values ('" + strTrayCode + "','" +
                                    strBarcode + "'," + ctn.ChlNo.ToString() + "," + ctn.TestResult.ToString() + ",'" +
                                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')";
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_ZM || _sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_QH_YunXP)
                    {
                        if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strTestResult) == -1)
                        {
                            fix.Errorr = string.Format(Resource.ResourceN.AutoLineN2NSend1, ctn.ChlNo, ctn.strBarcode, ctn.TestResult);
                            SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                            return false;
                        }
                    }
                    else
                    {
                        if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strTestResult) == -1)
                        {
                            fix.Errorr = string.Format(Resource.ResourceN.AutoLineN2NSend1, ctn.ChlNo, ctn.strBarcode, ctn.TestResult);
                            SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                            return false;
                        }
                    }
                }
                else
                {
                    fix.Errorr = string.Format(Resource.ResourceN.AutoLineN2NSend1, ctn.ChlNo, ctn.strBarcode, ctn.TestResult);
                    SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                    LogFile.LogErr("执行SQL语句：" + strSql + ";查询的结果个数不大于1，不等于1，不等于0");
                    return false;
                }

                // In the two SQL Server modes, each written row is then tagged with the formation
                // step name, the retest flag (2 for a retest, 1 otherwise) and the resource string
                // that GetResource_ToFixID finds for the fixture's device.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_ZM || _sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_QH_YunXP)
                {
                    string resource = string.Empty;
                    int nDevID = 0;
                    if (!GetResource_ToFixID(fix.FixtureID, ref resource, ref nDevID))
                    {
                        fix.Errorr = string.Format("更新测试结果 时 到调度数据库错误，获取资源号失败");
                        SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                        return false;
                    }

                    // DictStepFile is keyed by the zero-based fixture index, the same key that
                    // LoadDictStepFile checks.
                    string strFormationByStepName = Step.GetFormationByStepName(fix.DictStepFile[fix.FixtureID - 1]);
                    strTestResult = string.Format("UPDATE cell_result SET BatTestType = '{0}',NormalRetest = {1},zyh = '{2}' WHERE  tray_code ='{3}' and  battery_code = '{4}' and channel='{5}'",
                                                                                   SqlText(strFormationByStepName, bMySql), fix.Retest ? 2 : 1, SqlText(resource, bMySql), strTrayCode, strBarcode, ctn.ChlNo.ToString());
                    if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strTestResult) == -1)
                    {
                        fix.Errorr = string.Format("资源号:{0},通道:{1},条码:{2},更新测试结果 是否复测，测试类型 到调度数据库失败", resource, ctn.ChlNo, ctn.strBarcode);
                        SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                        return false;
                    }
                }
            }

            string barcode1 = "";
            int chl = 0;
            // For IsQHAutoProject_SY modes the last channel in ListTestResult is checked, even if
            // its barcode is blank, so the list must not be empty here. Other modes check the
            // first channel with a barcode.
            if (Common.SystemSet.IsQHAutoProject_SY(_sysConfig.sysSet.StartModee))
            {
                FormationResult ctn1 = fix.ListTestResult[fix.ListTestResult.Count - 1];
                barcode1 = ctn1.strBarcode;
                chl = ctn1.ChlNo;
            }
            else
            {
                var listTmp = fix.ListTestResult.Where(f => !string.IsNullOrWhiteSpace(f.strBarcode));
                if (listTmp.Count() > 0)
                {
                    FormationResult ctn1 = listTmp.ToList()[0];
                    barcode1 = ctn1.strBarcode;
                    chl = ctn1.ChlNo;
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.Y, "没有需要插入的条码");
                    return true;
                }
            }

            // The confirming query uses the same escaping and key as the writes, so a row written
            // above is found again by the same text.
            string strSql1 = string.Format("select result from cell_result where  tray_code ='{0}' and  battery_code = '{1}' and channel='{2}' ", SqlText(fix.TrayCode, bMySql), SqlText(barcode1, bMySql), chl);
            DataView dv2 = null;
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_ZM || _sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_QH_YunXP)
            {
                dv2 = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql1);
            }
            else
            {
                dv2 = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql1);
            }                        
            // Success requires exactly one row for that tray, barcode and channel; nID, the number
            // of channels processed, goes into the success tip.
            if (dv2.Count == 1)
            {
                SendTip(fix.FixtureID, Leaver.Y, string.Format(Resource.Resource1.AutoLineN21Send6, nID)); 
            }
            else
            {
                fix.Errorr = string.Format(Resource.Resource1.AutoLineN21Send7, strSql1);
                SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                return false;
            }
            #endregion
            return true;
        }
        /// <summary>
        /// 查询cell_result表，已存在托盘条码，删除托盘相关数据
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        bool DeleteExistTrayData(FixtureStatus fix)
        {
            // The tray's rows are counted first and deleted only if some exist. Any exception
            // becomes an error tip, a full log entry and false.
            try
            {               
                bool bMySql = !(_sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_ZM || _sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_QH_YunXP);
                string strSql11 = "select * from cell_result where tray_code = '" + SqlText(fix.TrayCode, bMySql) + "'";
                DataView dv11 = null;
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_ZM || _sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_QH_YunXP)
                {
                    dv11 = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql11);
                }
                else
                {
                    dv11 = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql11);
                }
                
                // When the tray has no rows, nothing is deleted and the method returns true.
                if (dv11.Count > 0)
                {
                    strSql11 = "delete from cell_result where tray_code = '" + SqlText(fix.TrayCode, bMySql) + "'";
                    int nResult = -1;
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_ZM || _sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_QH_YunXP)
                    {
                        nResult = SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql11);
                    }
                    else
                    {
                        nResult = MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql11);
                    }                        

                    if (nResult == -1)
                    {
                        fix.Errorr = string.Format("检查到托盘号:{0};在'cell_result'表中存在，删除相关数据失败", fix.TrayCode);
                        SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                        return false;
                    }
                    else
                    {
                        // nResult is the value the helper returns for the delete, reported as the
                        // number of rows removed.
                        SendTip(fix.FixtureID, Leaver.Y, string.Format("检查到托盘号:{0};在'cell_result'表中存在，删除相关数据,删除条数{1}", fix.TrayCode, nResult));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                fix.Errorr = string.Format("检查到托盘号:{0};在'cell_result'表中是否存在时异常:{1}", fix.TrayCode, ex.Message);
                SendTip(fix.FixtureID, Leaver.B, fix.Errorr);
                LogFile.LogErr("DeleteExistTrayData Exception" +ex.ToString());
                return false;
            }            
        }
        /// <summary>
        /// 加载工步文件信息
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        bool LoadDictStepFile(FixtureStatus fix)
        {
            // These strings are passed by ref and overwritten for each channel; only
            // fix.DictStepFile is checked after the loop.
            string strStepName = "";
            string strTestName = "";
            string strFormationName = "";
            // Channels come from the config for the zero-based fixture index. Channels rejected by
            // EliminationNoStartChl are skipped, and each remaining channel must resolve through
            // LookForChl, or loading fails.
            foreach (FixtureConfig ctn in Config.GetChlConfig(fix.FixtureID - 1))
            {
                if (!EliminationNoStartChl(fix,ctn))
                    continue;
                uint nTestID = GetTestID(fix, ctn);
                if (LookForChl(fix.FixtureID, ctn, false) == null)
                {
                    SendTip(fix.FixtureID, Leaver.B,string.Format("加载工步文件信息失败，通道{0}不存在",ctn.Remark));
                    return false;
                }
                GetStepNameAndTestName(fix, ctn, nTestID, ref strStepName, ref strTestName, ref strFormationName);
            }
            // The result depends only on whether DictStepFile holds the fixture's key, which also
            // decides the outcome when every channel was skipped.
            if (!fix.DictStepFile.ContainsKey(fix.FixtureID - 1))
            {
                SendTip(fix.FixtureID, Leaver.B, string.Format("加载工步文件信息失败，工步文件名不存在"));
                return false;
            }
            return true;
        }
        /// <summary>
        /// The index is zero-based. With FixCountEachDev 10, index 13 gives DevNo 2 and nFloorID 4.
        /// resource stays "--" when DictDevResource is null or has no entry for the device.
        /// </summary>
        public void GetN2ResourceDevIDFloorBynFixIndex(int nFixIndex, out string resource, out byte DevNo, out int nFloorID)
        {
            DevNo = (byte)(nFixIndex / _config.FixCountEachDev + 1);
            resource = "--";
            if (_config.DictDevResource != null && _config.DictDevResource.ContainsKey(DevNo))
            {
                resource = _config.DictDevResource[DevNo];
            }
            nFloorID = nFixIndex % _config.FixCountEachDev + 1;
        }
        /// <summary>
        /// 遍历请求放盘 取盘指令
        /// </summary>
        void OnTimerGetPutReq()
        {
            // Fixtures are polled in list order, and each call catches its own exceptions, so one
            // failing fixture does not stop the rest.
            foreach (FixtureStatus fix in _listFistureStatus)
            {
                OnTimerGetPutReq(fix);
            }
        }
        void OnTimerGetPutReq(FixtureStatus fix)
        {
            try
            {
                // Debug-mode and offline fixtures are skipped without writing any answer.
                if (fix.Modee == FixtureStatus.Mode.debug)
                    return;
                if (!IsFixOnLine(fix.FixtureID - 1))
                    return;
                // The status row is found by the device's MAC ID and the fixture's floor number
                // within that device.
                string strSql = "select get_put_req from form_status_table where mac_no = '" + GetN2MacID(fix) + "' and floor_no = " + GetN2FloorID(fix).ToString();
                DataView dv = null;

                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_ZM || _sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_QH_YunXP)
                {
                    dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                }
                else
                {
                    dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                }                
                // A missing status row is logged and reported, and no answer is written.
                if (dv == null || dv.Count <= 0)
                {
                    LogFile.LogErr(string.Format("{0} 查询结果为空", strSql));
                    SendTip(fix.FixtureID, Leaver.B, string.Format(Resource.Resource.AutoLineN20Send15));
                    return;
                }
                // The integer get_put_req column is cast to N2Define.GetPutReq and recorded per
                // FixtureID.
                N2Define.GetPutReq nGetPutReq = (N2Define.GetPutReq)Sql.ParseInt32(dv, 0, "get_put_req");
                _dicGetPutReq[fix.FixtureID] = nGetPutReq;
                // Without bed conditions from GetProgressCnd, the poll ends here and sends no
                // answer.
                ProgressCnd c = GetProgressCnd(fix, 1);
                if (c == null)
                    return;
                // A get request is refused while the fixture is Running, Caliing or NegaPressCali.
                // Otherwise the bed state decides: closed gives a busy answer plus an open
                // command, open gives CanGetPut only when a tray is present, and neither open nor
                // closed gives busy.
                if (nGetPutReq == N2Define.GetPutReq.Get)
                {
                    if (fix.Progres != FixtureStatus.Progress.Running && fix.Progres != FixtureStatus.Progress.Caliing && fix.Progres != FixtureStatus.Progress.NegaPressCali)
                    {
                        if (c.bClose)
                        {
                            fix.GetPutTip = "收到到取盘请求，检测到压床未打开，禁止取盘，先下发打开压床指令";
                            UpdateGetPutAnswer(fix, N2Define.GetPutAnswer.IsBusy);
                            // The device number is 1-based; with FixCountEachDev 10, FixtureID 13
                            // is device 2.
                            ushort nDevNo = (ushort)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
                            LogDplHit(fix.FixtureID, Leaver.W, Resource.Resource.AutoLineN20Send16);
                            // These two modes address the bed by Get3PTTrayIndexInDev, and the
                            // listed project modes address it by floor number. Other modes answer
                            // busy but send no open command.
                            if (StartModee == SystemSet.StartMode.Merry_QH_Caifen_MBA1100 || StartModee == SystemSet.StartMode.Merry_QH_DCIR)
                            {
                                _client.SendBedOpenClose(DeviceType, nDevNo, (byte)Get3PTTrayIndexInDev(fix.FixtureID, nDevNo), true);
                            }
                            else if (StartModee == SystemSet.StartMode.Merry_QH_Laohua_YD 
                                || Common.SystemSet.IsQHAutoProject(StartModee)
                                || Common.SystemSet.IsL52AutoProject(StartModee)
                                || Common.SystemSet.IsC2AutoProject(StartModee))
                            {
                                _client.SendBedOpenClose(DeviceType, nDevNo, (byte)GetN2FloorID(fix), true);
                            }
                        }
                        else if (c.bOpen)
                        {
                            if (!c.bHaveMaterial)
                            {
                                fix.GetPutTip = "收到到取盘请求，检测到压床中无托盘，禁止取盘";
                                UpdateGetPutAnswer(fix, N2Define.GetPutAnswer.IsBusy);
                            }
                            else
                            {
                                fix.GetPutTip = "";
                                UpdateGetPutAnswer(fix, N2Define.GetPutAnswer.CanGetPut);
                            }
                        }
                        else
                        {
                            fix.GetPutTip = "收到到取盘请求，检测到压床运行中,禁止取盘";
                            UpdateGetPutAnswer(fix, N2Define.GetPutAnswer.IsBusy);
                        }
                    }
                    else
                    {
                        fix.GetPutTip = string.Format("收到到取盘请求，当前产线状态{0}处于运行中不允许取盘,禁止取盘", FixtureStatus.Text(fix.Progres));
                        UpdateGetPutAnswer(fix, N2Define.GetPutAnswer.IsBusy);
                    }
                }
                else if (nGetPutReq == N2Define.GetPutReq.Put)
                {
                    // A put request is accepted only when the fixture is Free; in every other
                    // state the answer is CanPutPutNot.
                    if (fix.Progres == FixtureStatus.Progress.Free)
                    {
                        fix.GetPutTip = "";
                        UpdateGetPutAnswer(fix, N2Define.GetPutAnswer.CanPutPut);
                    }
                    else
                    {
                        fix.GetPutTip = "收到放盘请求，非空闲状态，禁止放盘";
                        UpdateGetPutAnswer(fix, N2Define.GetPutAnswer.CanPutPutNot);
                    }
                }
                else
                {
                    if (!_dicGetPutReq.ContainsKey(fix.FixtureID) || _dicGetPutReq[fix.FixtureID] != nGetPutReq)
                    {
                        fix.GetPutTip = "无取放请求,将状态改为禁止放盘";
                        LogDplHit(fix.FixtureID, Leaver.W, string.Format(Resource.Resource2.AutoLineN22LogDPT2, (int)N2Define.GetPutAnswer.CanPutPutNot, N2Define.Text(N2Define.GetPutAnswer.CanPutPutNot)));
                    }
                    UpdateGetPutAnswer(fix, N2Define.GetPutAnswer.CanPutPutNot);
                }
                // The request is recorded again at the end, after the answer has been handled.
                _dicGetPutReq[fix.FixtureID] = nGetPutReq;
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// The last answer written for each FixtureID is cached, and an equal answer is not written
        /// again.
        /// </summary>
        void UpdateGetPutAnswer(FixtureStatus fix, N2Define.GetPutAnswer answer)
        {
            if (_dicGetPutStatus.ContainsKey(fix.FixtureID) && _dicGetPutStatus[fix.FixtureID] == answer)
                return;

            LogDplHit(fix.FixtureID, Leaver.Y, string.Format(Resource.Resource2.AutoLineN22LogDPT3,(int)answer, N2Define.Text(answer)));
            // The answer enum is written as its integer value to the same mac_no and floor_no row
            // the request came from.
            string strSql = "update form_status_table set get_put_ans = " + ((int)answer).ToString() + " where mac_no = '" + GetN2MacID(fix) + "' and floor_no = " + GetN2FloorID(fix).ToString();
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_ZM || _sysConfig.sysSet.StartModee == SystemSet.StartMode.Manjusaka_QH_YunXP)
            {
                if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql) == -1)
                {
                    LogDplHit(fix.FixtureID, Leaver.B, string.Format(Resource.Resource1.AutoLineN21LogDPT1, strSql));
                    return;
                }
                // The cache is updated only after a successful write, so a failed write is retried
                // on the next poll.
                _dicGetPutStatus[fix.FixtureID] = answer;
            }
            else
            {
                if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql) == -1)
                {
                    LogDplHit(fix.FixtureID, Leaver.B, string.Format(Resource.Resource1.AutoLineN21LogDPT1, strSql));
                    return;
                }
                _dicGetPutStatus[fix.FixtureID] = answer;
            } 
        }
        private string GetN2MacID( FixtureStatus fix)
        {
            // The 1-based device number is passed to ComputerName.GetMacID to get the mac_no used
            // in form_status_table.
            return ComputerName.GetMacID((fix.FixtureID - 1) / _config.FixCountEachDev + 1, true);
        }
        int GetN2DevID(FixtureStatus fix)
        {
            // FixtureID 1 to FixCountEachDev maps to device 1, the next block to device 2, and so
            // on.
            return (fix.FixtureID - 1) / _config.FixCountEachDev + 1;
        }
        /// <summary>
        /// 钢印含义：取层位号
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        int GetN2FloorID(FixtureStatus fix)
        {
            // The floor is 1-based within the device. With FixCountEachDev 10, FixtureID 10 gives
            // floor 10 and FixtureID 13 gives floor 3.
            return (fix.FixtureID - 1) % _config.FixCountEachDev + 1;
        }
        /// <summary>
        /// 钢印含义：计算正确的层位
        /// 钢印中的层位实际上是串联柜的子柜号（1-10），串联的两台机子是一样的，所以，存在A,B两个电脑扫同一个子柜号，这个值要根据设备号来自己计算
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public int GetMesWantLayerNumber(FixtureStatus fix)
        {
            // For Merry_QH_Laohua_YD, even-numbered devices have FixCountEachDev added to the
            // floor. With 10 per device, FixtureID 13 (device 2, floor 3) gives 13, while odd
            // devices keep 1 to 10.
            int nLayerID = GetN2FloorID(fix);
            int nDevId = GetN2DevID(fix);
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Merry_QH_Laohua_YD && nDevId % 2 == 0)
            {
                nLayerID += _config.FixCountEachDev;//层位从11开始~20
            }
            return nLayerID;
        }
        /// <summary>
        /// 根据设备ID获取资源号
        /// </summary>
        /// <param name="nDevID">设备ID</param>
        /// <param name="strResource">资源号</param>
        /// <returns></returns>
        public bool GetResource_ToDevID(int nDevID, ref string strResource)
        {
            try
            {
                // With no resource dictionary, the device number itself is used as the resource
                // and the lookup succeeds.
                if (_config.DictDevResource == null)
                {
                    strResource = nDevID.ToString();
                    return true;
                }

                if (_config.DictDevResource.ContainsKey(nDevID))
                {
                    strResource = _config.DictDevResource[nDevID];
                    return true;
                }
                else
                {
                    // An unknown device returns false and leaves strResource as the caller passed
                    // it.
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("根据设备ID获取资源号时异常：" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 根据夹具号FixID获取设备ID，和资源号
        /// </summary>
        /// <param name="FixID">夹具号</param>
        /// <param name="strResource">资源号</param>
        /// <returns></returns>
        public bool GetResource_ToFixID(int FixID, ref string strResource, ref int nDevID)
        {
            try
            {
                // nDevID is set before the lookup, so the caller receives it even when no resource
                // is found.
                nDevID = ((FixID - 1) / _config.FixCountEachDev + 1);
                return GetResource_ToDevID(nDevID, ref strResource);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("根据夹具号获取资源号时异常：" + ex.Message);
                return false;
            }
        }
        //17Calone-AB
        /// <summary>
        /// 根据设备ID获取资源号_AB
        /// </summary>
        /// <param name="nDevID">设备ID</param>
        /// <param name="strResource">资源号</param>
        /// <returns></returns>
        public bool GetResource_ABToDevID(int nDevID, ref string strResource)
        {
            try
            {
                if (_config.DictDevResource == null)
                {
                    strResource = nDevID.ToString();
                    return true;
                }

                if (_config.DictDevResource.ContainsKey(nDevID))
                {
                    // Only in Merry_QH_Laohua_YD is a suffix added: -A for odd devices and -B for
                    // even ones. Resource R on device 3 becomes "R-A". With a null dictionary, no
                    // suffix is added.
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Merry_QH_Laohua_YD)
                    {
                        strResource = _config.DictDevResource[nDevID] + "-" + ((nDevID % 2 == 1) ? "A" : "B");
                        return true;
                    }
                    else
                    {
                        strResource = _config.DictDevResource[nDevID];
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("根据设备ID获取资源号_AB时异常：" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 根据夹具号FixID获取设备ID，和资源号_AB
        /// </summary>
        /// <param name="FixID">夹具号</param>
        /// <param name="strResource">资源号</param>
        /// <returns></returns>
        public bool GetResource_ABToFixID(int FixID, ref string strResource, ref int nDevID)
        {
            try
            {
                // This follows the same device mapping as GetResource_ToFixID but returns the
                // resource with the A/B suffix.
                nDevID = ((FixID - 1) / _config.FixCountEachDev + 1);
                return GetResource_ABToDevID(nDevID, ref strResource);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("根据夹具号获取资源号_AB时异常：" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 根据设备ID获取资源号，设备号（MAC）
        /// </summary>
        /// <param name="nDevID"></param>
        /// <param name="strResource">资源号，设备号（MAC）</param>
        /// <returns></returns>
        public bool GetResource_AB_DevIdToDevID(int nDevID, ref string strResource)
        {
            if (GetResource_ABToDevID(nDevID, ref strResource))
            {
                // The L52, QH and C2 project modes append the device's MAC ID in parentheses;
                // other modes append the device number, so resource R-B on device 4 becomes
                // "R-B(4)".
                if (Common.SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee)
                    || Common.SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee)
                    || Common.SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee))
                {
                    strResource = string.Format("{0}({1})", strResource, ComputerName.GetMacID(nDevID, true));
                }
                else
                {
                    strResource = string.Format("{0}({1})", strResource,nDevID);
                }
                return true;
            }
            else
            {
                // On failure strResource is left as GetResource_ABToDevID left it.
                return false;
            }
        }
    }
}
