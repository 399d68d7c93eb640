/*
 * Turns a fixture's finished test results into the outputs each start mode expects, and raises
 * alarms or locks for channels that fail again and again. SendResult drives the flow.
 * RestResultTransition recodes FTW results, and OutPutResultLog builds fix.Result. Depending on
 * StartModee, the results then go to a scheduler, an external system or the PLC through
 * SendResultToPlc, are exported to CellResult.txt by ExportLocalResult, and are written back to
 * the dispatch database by WriteBackRsultToDB. GetFormationResult parses the same colon, barcode
 * and result line layout that ExportLocalResult writes. Shared state lives on the FixtureStatus
 * object (ListTestResult, Result, Errorr, SendResultFinished) and in the CurrMonth and LastMonth
 * fields used by AutoJudgeAlarm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Data;
using System.Data.OleDb;
using WCFManager;
using System.Net.NetworkInformation;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 建议的外部接口
        /// <summary>
        /// Counts consecutive NG results per channel in the monthly outputstatistics tables and
        /// raises one combined alarm for the fixture. It covers every channel whose count reaches
        /// NgCountAlarm.
        /// </summary>
        public void AutoJudgeAlarm(FixtureStatus fix)
        {
            try
            {
                // Alarming runs only when AutoAlarm is on, NgCountAlarm is non-zero, the
                // judge-result map is loaded and bIsBTSjudgeBar is set. Otherwise the method
                // returns without querying anything.
                if (!this._config.AutoAlarm) return;    //如果没启用自动报警
                if (this._config.NgCountAlarm == 0) return; //如果NG次数为0
                if (this._config.DicJudgResults == null || !this._config.bIsBTSjudgeBar) return;    //未获取Ng值 or BTS自定义OKNg值
                // The BTS-defined OK code. A channel whose current result equals it is skipped,
                // and it is the code passed to QueryTable.
                int OkCode = this._config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.OK];    //自定义OK值 

                // The alarm threshold. For example, with 3, a channel alarms once its queried
                // count reaches 3.
                int NgCount = this._config.NgCountAlarm;//通道连续NG次数
                // BTS9.0.8与9.0.9的本月输出存储方式不同
                // 1、检查本月月表（9.0.8是outputstatistics，9.0.9是outputstatistics_YYYYmm）
                // 1.1、如果查询本月分布式输出表返回-1，说明本月的数据已经迁移到了测试记录本月全，需要查询测试记录本月全
                // 2、如果是每月一号，让程序查询至少上月表（需要检查表或置是否存在？）
                string strTableName = $"outputstatistics_{DateTime.Today.ToString("yyyyMM")}";
                // 本月数据表是否变化了
                if (strTableName != this.CurrMonth)
                {
                    // CurrMonth is updated before the existence check. The table check therefore
                    // runs only on the first call after the month name changes, and later calls in
                    // the same month go straight to the queries.
                    this.CurrMonth = strTableName;
                    if (!this.CheckTableExist(strTableName)) return;
                }
                // 每月第一天，上个月的数据表也要检查
                string strLastTableName = $"outputstatistics_{DateTime.Parse(DateTime.Now.ToString("yyyy-MM-01")).AddMonths(-1).ToString("yyyyMM")}";
                // The previous month is found by taking the first day of the current month and
                // subtracting one month. A March day gives February of the same year, and a
                // January day rolls back to December of the year before. As with CurrMonth, the
                // check runs only when the name changes.
                if (strLastTableName != this.LastMonth)
                {
                    this.LastMonth = strLastTableName;
                    if (!this.CheckTableExist(strLastTableName)) return;
                }

                // Fixture IDs are 1-based, while GetChlConfig takes a 0-based fixture index, hence
                // the minus one.
                List<FixtureConfig> Chls = this._config.GetChlConfig(fix.FixtureID - 1);
                // 所属夹具失败通道统计用
                List<int> lsNotOK = new List<int>();
                foreach (FixtureConfig Chl in Chls)
                {
                    // Channels rejected by EliminationNoStartChl are skipped. Channels whose
                    // current result already equals OkCode are also skipped, which spares a
                    // database query. The OK check only runs when Chl.Index is inside
                    // ListTestResult.
                    if (!EliminationNoStartChl(fix, Chl)) continue;
                    // 8.0.10 优化，当前OK的通道不检查数据库了
                    if (Chl.Index < fix.ListTestResult.Count && fix.ListTestResult[Chl.Index].TestResult == OkCode) continue;
                    string strReason = string.Empty;
                    List<int> listCode = new List<int>() { OkCode };    
                    // The FuncTime scope is labelled with the table, fixture and 1-based channel
                    // number. QueryTable receives the same 1-based channel number.
                    using (Common.FuncTime timetest = new Common.FuncTime($"通过表{strTableName}检查夹具{fix.FixtureID}-通道号{Chl.Index + 1}是否需要自动报警;", 2000))
                    {
                        //8.0.7 本月分布式输出表返回 -1，查询本月数据表，查询结果累加
                        int code = this.QueryTable(strTableName, fix.FixtureID, Chl.Index + 1, NgCount, listCode, ref strReason);
                        // Last month's table is added only when this month gave a partial count or
                        // returned -1. For example, with NgCount 3, a count of 2 plus 1 from last
                        // month gives 3 and the channel alarms. A result of -1 plus 4 gives 3. A
                        // count of 0, or one already at or above NgCount, skips the second query.
                        if ((code > 0 && code < NgCount) || code == -1)
                        {
                            code += this.QueryTable(strLastTableName, fix.FixtureID, Chl.Index + 1, NgCount, listCode, ref strReason);
                        }
                        if (code >= NgCount)
                        {
                            // Channel numbers are stored 1-based, so the alarm text lists channels
                            // as operators number them.
                            lsNotOK.Add(Chl.Index + 1);
                        }
                    }
                }

                if (lsNotOK.Count > 0)
                {
                    // Only one alarm is sent per fixture per call, with code Z0. Its text carries
                    // the threshold, the number of failing channels and their comma-separated
                    // numbers, for example "3,7".
                    _WxInterfaceCall.fnAlarmValue(fix.FixtureID, "Z0",
                        string.Format("单通连续多次NG,NG次数为{0},NG通道({1}个):{2}", NgCount, lsNotOK.Count, string.Join(",", lsNotOK)), -1);
                }
            }
            catch (Exception exp)
            {
                // Any exception in the method, including a failed table query or a missing
                // dictionary key, is logged and swallowed. No alarm goes out for that call.
                Common.LogFile.LogErr(exp.ToString());
            }
        }


        #endregion
        /// <summary>
        /// 自动锁定通道
        /// </summary>
        /// <param name="fix"></param>
        private void autoJudLock(FixtureStatus fix)
        {
            // Holds the configured consecutive-NG threshold once it is read from _config.NgCount.
            int count = 0;//记录报警数量

            List<int> listCode = new List<int>();
            // The codes passed to AllLockChl always include NormalProductNumbel. The listed start
            // modes also add NormalProductNumbel2 as a second accepted code.
            listCode.Add(_config.NormalProductNumbel);
            if (StartModee == Common.SystemSet.StartMode.Start_JQ ||
                StartModee == Common.SystemSet.StartMode.Start_WX_FDXWD112 || 
                StartModee == Common.SystemSet.StartMode.Start_FTW_XWD112 || 
                StartModee == Common.SystemSet.StartMode.Start_IV_M2_L31FT_BUG12 || 
                StartModee == Common.SystemSet.StartMode.Start_Mini20PPM_Dynamic || 
                StartModee == Common.SystemSet.StartMode.Start_WX
                || StartModee == Common.SystemSet.StartMode.Start_IV_JQGC
                ) 
            {
                listCode.Add(_config.NormalProductNumbel2);
            }

            count = _config.NgCount;

            // Locking runs only when AutoLock is enabled and the threshold is positive. A
            // threshold of 0 or below disables it even when AutoLock is on.
            if (!_config.AutoLock)
            {
                return;
            }
            if (count <= 0)//设定NG连续最低次数
            {
                return;
            }
            using (Common.FuncTime timetest = new Common.FuncTime(string.Format("夹具{0}执行AllAllLockChl函数", fix.FixtureID), 1000))
            {
                // AllLockChl receives the threshold, the accepted codes and the fixture. The call
                // is timed under a FuncTime label that names the fixture.
                AllLockChl(count, listCode, fix);
            }
        }
        #region 内部接口
        /// <summary>
        /// Resolves the formation result folder name for a fixture into strFile. It returns false,
        /// with fix.Errorr set and a tip sent, when no name comes back. On an exception it returns
        /// false and only logs.
        /// </summary>
        public bool GetFormationFile(FixtureStatus fix, out string strFile)
        {
            strFile = string.Empty;
            try
            {
                // 此处为特殊处理
                if (StartModee == Common.SystemSet.StartMode.Start_IV_M2_L31FT_BUG12 || StartModee == Common.SystemSet.StartMode.Start_FTW_XWD112 || StartModee == Common.SystemSet.StartMode.Start_FTW_YWD || StartModee == Common.SystemSet.StartMode.Start_FTW)
                {
                    int reserve = 0;
                    // For these four modes the name comes from GetFormNameFromBarIndex. The
                    // reserve value it may return is not used here.
                    GetFormNameFromBarIndex(fix, ref strFile, ref reserve);
                }
                else
                {
                    string bar = string.Empty;
                    // The first barcode that is not blank is used. If every barcode is blank, an
                    // empty string is passed on.
                    foreach (var code in fix.ListBarcode)
                    {
                        if (string.IsNullOrWhiteSpace(code.Barcode)) continue;
                        bar = code.Barcode;
                        break;
                    }
                    // In the other modes the name is asked from _iFactory, using the connected
                    // server's version and IP together with the chosen barcode.
                    this._iFactory.GetFormatResultFileName(this._client.SvrVersion, this._client.SvrIP, bar, ref strFile);
                }

                if (string.IsNullOrWhiteSpace(strFile))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send21);
                    SendTip(fix.FixtureID, Common.Log.Leaver.System, fix.Errorr);
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr("GetFormationName() Exception:" + e.ToString());
                return false;
            }
        }
        /// <summary>
        /// Reads CellResult.txt in the fixture's formation folder into a map from channel number to
        /// result text. It returns false when the folder name, the file or any parsed line is
        /// missing.
        /// </summary>
        public bool GetFormationResult(FixtureStatus fix, out Dictionary<int, string> dicFormResult)
        {
            // The dictionary is created before any check, so callers get an empty map, not null,
            // on every failure path.
            dicFormResult = new Dictionary<int, string>();
            try
            {
                string fileDir = DefaultFormPath;
                string strFile = string.Empty;
                if (!GetFormationFile(fix, out strFile)) return false;
                // The path is built by plain concatenation, so DefaultFormPath must end with a
                // path separator for the folder name to join correctly.
                fileDir += strFile;
                fileDir += "\\CellResult.txt";
                if (!File.Exists(fileDir))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.System, string.Format(Common.Resource.Resource1.fileDonotExist, fileDir));
                    return false;
                }
                // Encoding.Default matches the encoding ExportLocalResult uses when it writes this
                // file.
                StreamReader fileReaderFailState = new StreamReader(fileDir, Encoding.Default);
                string readLineTmp = "";
                string temp2 = string.Empty;
                while ((readLineTmp = fileReaderFailState.ReadLine()) != null)
                {
                    // Each line is split on runs of whitespace. A line "5:\tABC\t0" gives the
                    // tokens "5:", "ABC" and "0".
                    string[] FormResult = System.Text.RegularExpressions.Regex.Split(readLineTmp, @"\s+", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    int chlID = 0;

                    // The channel number is the first token without its trailing colon. Lines that
                    // start with whitespace have an empty first token, fail to parse and are
                    // skipped.
                    if (int.TryParse(FormResult[0].TrimEnd(':'), out chlID))
                    {
                        // The third token becomes the stored result, so "5:\tABC\t0" stores "0"
                        // under key 5. A repeated channel keeps the last line's value. A parsed
                        // line with fewer than three tokens throws and ends the method with false.
                        dicFormResult[chlID] = FormResult[2];
                        temp2 += FormResult[2];
                        temp2 += ",";
                    }
                }
                fileReaderFailState.Close();

                Common.LogFile.LogHit(string.Format("从{0}的CellResult.txt获取结果为{1}",fix.FormationName, temp2));
                // A file with no parsable lines counts as a failure, with fix.Errorr set.
                if (0 == dicFormResult.Count)
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send22);
                    SendTip(fix.FixtureID, Common.Log.Leaver.System, fix.Errorr);
                    return false;
                }

                return true;
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr("GetFormationName() Exception:" + exp.ToString());
                return false;
            }

        }

        /// <summary>
        /// Writes the fixture's current results to CellResult.txt in its formation folder and backs
        /// the file up. It returns true on success or when skipped, and false on an exception.
        /// </summary>
        private bool ExportLocalResult(FixtureStatus fix)
        {
            try
            {
                // 8.0.7 新增，为叠片物流Mini10PPM做特殊处理
                if (Common.SystemSet.Is10PPMLogistics(StartModee))
                {
                    // Mini10PPM logistics modes skip the export entirely but still report success,
                    // so SendResult logs the export as done.
                    return true;
                }

                string strFile = "CellResult.txt";
                // The folder comes from fix.FormationName, not from GetFormationFile, so
                // FormationName must already be set.
                string combinPath = DefaultFormPath + fix.FormationName + "\\" + strFile;

                // The file is overwritten on each call, so it only ever holds the latest result
                // set.
                StreamWriter fileWriterResult = new StreamWriter(combinPath, false, Encoding.Default); //注意，false不会在原文上复加

                foreach (var test in fix.ListTestResult)
                {
                    if (string.IsNullOrWhiteSpace(test.strBarcode)) continue;
                    // Each line is "channel:" then a tab, the barcode, a tab and the numeric
                    // result. Channels with blank barcodes are left out. This is the layout
                    // GetFormationResult parses.
                    fileWriterResult.WriteLine($"{test.ChlNo}:" + "\t" + test.strBarcode + "\t" + test.TestResult.ToString());
                }
                fileWriterResult.Flush();
                fileWriterResult.Close();
                // The backup runs only after the writer is flushed and closed, so BackupResult_E
                // sees the complete file.
                BackupResult_E(fix, strFile);
                return true;
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                return false;
            }
        }


        /// <summary>
        /// 7.3.1 根据工厂设定，回写条码工站对应夹具结果数据库
        /// </summary>
        /// <param name="fix">夹具信息</param>
        private void WriteBackRsultToDB(FixtureStatus fix)
        {
            // Accumulates fix.Result as a comma-separated string. Most branches pass it on with
            // its trailing comma.
            string result = "";

            /*2017/02/07修改：增加自动线直接写入缓存表记录，该接口调用在温度读取那里调用写入数据库*/
            if (StartModee == Common.SystemSet.StartMode.Start_FTW_JSJ_L31) return;

            // An empty Result array sets the error and returns before taking the fixture lock.
            if (fix.Result.Length == 0)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send26);
                SendTip(fix.FixtureID, Common.Log.Leaver.System, fix.Errorr);
                return;
            }

            // For example, Result {0,1,0} becomes "0,1,0," here.
            foreach (var res in fix.Result)
            {
                result += res.ToString();
                result += ",";
            }

            // All dispatch writes for the fixture run under fix.m_locker, so they are serialized
            // with any other code that locks the same object.
            lock (fix.m_locker)
            {
                if (fix.FormOrCap < 0)
                {
                    // A negative FormOrCap means the table type is not yet known. It is fetched
                    // from dispatch first, and nothing is written if that fails.
                    if (!this.GetDispatchFormOrCap(ref fix)) return;
                }

                if (StartModee == Common.SystemSet.StartMode.Start_W2 || StartModee == Common.SystemSet.StartMode.Start_IV_SC_1200)
                {
                    if (this._config.IsMesReform) return;
                    // The fixture ID is mapped through GetFixtureID before the TSC result and
                    // times are updated. The result string keeps its trailing comma.
                    int res20 = GetFixtureID(fix.FixtureID);
                    this._iFactory.UpdateTSCTestResult(res20, result);
                    if (fix.ListScheduleData.Count > 0)
                    {
                        this._iFactory.UpdateTSCStartEndTime(res20, fix.ListScheduleData[0].StartTime, fix.ListScheduleData[0].EndTime);
                    }
                    else
                    {
                        // Without schedule data the start and end times cannot be written, so the
                        // fixture is marked as not finished and a tip is sent.
                        fix.SendResultFinished = false;
                        SendTip(fix.FixtureID, Common.Log.Leaver.System, Common.Resource.Resource.Thread0Send27);
                    }
                }
                else if (Common.SystemSet.IsFTW(StartModee) || StartModee == Common.SystemSet.StartMode.Start_WX)
                {
                    if (this._config.IsMesReform) return;
                    // The tray code is fetched from dispatch only when it is blank. Failure aborts
                    // the write-back.
                    if (string.IsNullOrWhiteSpace(fix.TrayCode) && !_iFactory.GetTrayBarcodeFromDispatch(fix, false, false))
                    {
                        fix.Errorr = string.Format($"回写化成结果,到调度数据库失败，原因：从调度通过夹具号得到托盘号失败");
                        SendTip(fix.FixtureID, Common.Log.Leaver.System, fix.Errorr);
                        return;
                    }
                    else
                    {
                        // Here the trailing comma is removed, turning "0,1,0," into "0,1,0" before
                        // the tray result and test time are updated.
                        result = result.Substring(0, result.Length - 1);
                    }
                    UpdteStfResult(fix.TrayCode, result, fix);
                    UpdteStfTestTime(fix.TrayCode, fix);
                }
                else if (StartModee == Common.SystemSet.StartMode.Start_L31XB04)
                {
                    UploadDatasql(fix);
                }
                else if (StartModee == Common.SystemSet.StartMode.Start_FDXWD112)
                {
                    XWD112SendResultToSQL(fix);    //XwdAutoLine
                }
                else if (StartModee == Common.SystemSet.StartMode.Start_Mini1200)
                {
                    if (this._config.IsMesReform) return;
                    STFSendResultToSQL(fix);
                }
                else if (StartModee == Common.SystemSet.StartMode.Start_Mini20PPM_Dynamic)
                {
                    if (this._config.IsMesReform) return;
                    List<string> listTray = new List<string>();
                    // When the fixture has no tray codes, they are requested from dispatch, and a
                    // failure aborts the write. The loop below reads fix.listTrayCode.
                    if (fix.listTrayCode == null || fix.listTrayCode.Count == 0)
                    {
                        if (!_iFactory.Mini1200GetTrayBarcodeFromDispatch(fix, ref listTray, false))
                        {
                            fix.Errorr = string.Format($"回写化成结果,到调度数据库失败，原因：从调度通过夹具号得到托盘号失败");
                            SendTip(fix.FixtureID, Common.Log.Leaver.System, fix.Errorr);
                            return;
                        }
                    }
                    // 8.0.7 Mini1200 1200个通道，有2个三层报告结果，需要写两个托盘箱
                    for (int index = 0; index < fix.listTrayCode.Count; index++)
                    {
                        // Each tray owns a FloorChlCount-sized slice of Result at offset index
                        // times FloorChlCount. Blank tray codes are skipped, but they still
                        // consume their slice position.
                        if (!string.IsNullOrWhiteSpace(fix.listTrayCode[index]))
                        {
                            string res_single = string.Empty;
                            int kt = 0;
                            // With FloorChlCount 4 and an 8-entry Result, tray 1 takes entries 4
                            // to 7. A short tail gives a shorter slice.
                            for(int i = index * _config.FloorChlCount; i < fix.Result.Length; i ++)
                            {
                                kt++;
                                res_single += fix.Result[i].ToString();
                                res_single += ",";
                                if(kt == _config.FloorChlCount) { break; }
                            }
                            // The slice string's trailing comma is removed. If a tray's offset is
                            // at or past the end of Result, the slice stays empty and Substring
                            // throws.
                            res_single = res_single.Substring(0,res_single.Length - 1);
                            UpdteStfResult(fix.listTrayCode[index], res_single, fix);
                            UpdteStfTestTime(fix.listTrayCode[index], fix);
                        }
                    }

                }
                else if (StartModee == Common.SystemSet.StartMode.Start_Mini20PPM ||
                        StartModee == Common.SystemSet.StartMode.Start_JQ ||
                        StartModee == Common.SystemSet.StartMode.Start_Mini20PPM_69J ||
                        StartModee == Common.SystemSet.StartMode.Start_FTW_YWD ||
                        StartModee == Common.SystemSet.StartMode.Start_FTW ||
                        StartModee == Common.SystemSet.StartMode.Start_FTW_XWD112 ||
                        StartModee == Common.SystemSet.StartMode.Start_Mini20PPM_Static ||
                        ((Common.SystemSet.IsFTW(StartModee) || StartModee == Common.SystemSet.StartMode.Start_Mini1200) && _config.IsMesReform))
                {
                    // These modes write nothing back here, including FTW and Mini1200 when
                    // IsMesReform is set.
                    return;
                }
                else if (1 == fix.FormOrCap)// 8.0.7 写回化成表，考虑可扩展性，必须为 else if
                {
                    // FormOrCap 1 writes to the formation table and 2 to the capacity table. Any
                    // other value writes nothing. The fixture ID is cast to byte and the string
                    // keeps its trailing comma.
                    this._iFactory.UpdateFormationResult((byte)fix.FixtureID, result);
                }
                else if (2 == fix.FormOrCap)// 8.0.7 写回产能表
                {
                    this._iFactory.UpdateCapResult((byte)fix.FixtureID, result);
                }
            }
        }

        /// <summary>
        /// Runs the full result hand-off for one fixture. It recodes, builds and sends results per
        /// StartModee, exports them locally, writes them back to dispatch, saves output, raises
        /// TestResult and finally marks the fixture as finished.
        /// </summary>
        public void SendResult(FixtureStatus fix)//发送电压值到上位机
        {
            try
            {
                // Nothing happens, not even the counter increment, while the client is missing or
                // disconnected.
                if (this._client == null || !this._client.Connected) return;
                // FixErrorCount is incremented on every attempt that reaches this point, whether
                // or not the send succeeds.
                fix.FixErrorCount++;
                // The FTW recoding must run before OutPutResultLog copies ListTestResult into
                // fix.Result.
                RestResultTransition(fix);
                // 兼容KBAuto2.0 处理
                if (StartModee == Common.SystemSet.StartMode.Start_KBAuto)
                {
                    // KBAuto uses its own sender and returns here. None of the steps below run,
                    // and SendResultFinished is not set by this method.
                    Sendtestresult(fix);
                    return;
                }

                // 6.3.6 4.电压值到达上位机，准备发电压值到上位机
                OutPutResultLog(fix);

                // When GetM2AuCapTrayReq returns false, the whole hand-off stops before any result
                // is sent.
                if (!GetM2AuCapTrayReq(fix)) return;

                if (
                    StartModee == Common.SystemSet.StartMode.Start_N2 ||
                    Common.SystemSet.IsQHAutoProject(StartModee) ||
                    Common.SystemSet.IsL52AutoProject(StartModee) ||
                    Common.SystemSet.IsC2AutoProject(StartModee)
                    )
                {
                    // Scheduler-based modes send results through UpdateN2Result instead of the
                    // PLC. On failure a default error is set only when no specific one exists.
                    if (!UpdateN2Result(fix))
                    {
                        if (string.IsNullOrWhiteSpace(fix.Errorr)) fix.Errorr = $"更新测试结果到调度失败";
                        return;
                    }
                }
                else if (!Common.SystemSet.IsLY3PtProj(StartModee) &&       // 8.0.7 IV调度类，上传结果到自己的Web
                    StartModee != Common.SystemSet.StartMode.Start_BTS_IV_JSJ && 
                    StartModee != Common.SystemSet.StartMode.Start_IV_UNG_WJJ &&
                    StartModee != Common.SystemSet.StartMode.Start_IV_Dynamic_BYQC &&
                    StartModee != Common.SystemSet.StartMode.Start_IV_Dynamic_BYQC_JSJ &&
                    StartModee != Common.SystemSet.StartMode.Start_IV_Dynamic_BYQC_WJJ &&
                    StartModee != Common.SystemSet.StartMode.Start_IV_JQDCIR &&
                    !Common.SystemSet.IsTJ_Space(StartModee) &&
                    StartModee != Common.SystemSet.StartMode.Start_IV_JQDCIR_JSJ)
                {
                    // The listed IV, LY3Pt and TJ_Space modes skip this whole block. Every other
                    // mode goes to ML, Keyence or the generic PLC sender.
                    if (StartModee == Common.SystemSet.StartMode.Start_ML)
                    {
                        //ML系统上传电压值
                        if (!UpdateMLResult(fix))
                        {
                            if (string.IsNullOrWhiteSpace(fix.Errorr)) fix.Errorr = $"更新测试结果失败";
                            return;
                        }
                    }
                    else if (StartModee == Common.SystemSet.StartMode.Start_Keyence_VTC6300_LB)
                    {//"流程段垛堆叠形式自动上下料工装,发送PLC结果
                        if (!SendKeyenceNetPlcResult(fix))
                        {
                            fix.Errorr = string.Format("发送PLC结果失败!");
                            SendTip(fix.FixtureID, Common.Log.Leaver.System, fix.Errorr);
                            return;
                        }
                    }
                    else
                    {
                        // The generic path for all remaining modes goes to the PLC through
                        // SendResultToPlc.
                        SendResultToPlc(fix);
                    }
                }

                SendTip(fix.FixtureID, Common.Log.Leaver.Debug, string.Format(Common.Resource.Resource.Thread0Send28));

                if (StartModee == Common.SystemSet.StartMode.Start_L31XB04)
                {
                    // The extra exports here are mode-specific and do not replace the local
                    // CellResult.txt export that follows.
                    JNExportResult(fix);
                }
                else if (StartModee == Common.SystemSet.StartMode.Start_JQDCIR)
                {
                    JQDCIR_fnSendResultToSQL(fix);//发送电压数据到数据库

                    JQDCIR_fnExportDataToExcel(fix);
                }

                // A false return only suppresses the success tip. The hand-off continues.
                if (ExportLocalResult(fix))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Debug, string.Format(Common.Resource.Resource.Thread0Send29));
                }

                if (StartModee == Common.SystemSet.StartMode.Start_W2 || 
                    StartModee == Common.SystemSet.StartMode.Start_IV_SC_1200)     
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Debug, string.Format(Common.Resource.Resource.Thread0Send30));
                    // W2 and SC_1200 always write back to the database.
                    WriteBackRsultToDB(fix);
                    SendTip(fix.FixtureID, Common.Log.Leaver.Debug, string.Format(Common.Resource.Resource.Thread0Send31));
                }
                else if (StartModee != Common.SystemSet.StartMode.Start_KWProject &&
                    (StartModee != Common.SystemSet.StartMode.Start_Mini20PPM_Dynamic || !this._config.IsMesReform))
                {
                    // Other modes, apart from KWProject and Mini20PPM_Dynamic under IsMesReform,
                    // write back only when barcodes come from dispatch and are not custom.
                    if (!this._config.IsBarcodeCustom && this._config.IsBarcodesDispatch)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Debug, string.Format(Common.Resource.Resource.Thread0Send32));
                        WriteBackRsultToDB(fix);
                    }
                }

                if (StartModee != Common.SystemSet.StartMode.Start_MES)
                {
                    // Every mode except Start_MES saves to output.
                    SaveToOutput(fix);
                }

                if (TestResult != null)
                {
                    AutoLine.EventTestResult ev = new EventTestResult();
                    ev.FixID = fix.FixtureID;
                    ev.AllNG = false;
                    // Subscribers get a copy of fix.Result with AllNG false, raised only when a
                    // handler is attached.
                    ev.ListResult.AddRange(fix.Result);
                    TestResult.Invoke(this, ev);
                }

                // The fixture is marked finished only after every step above ran without an
                // exception or early return.
                fix.SendResultFinished = true;
                SendTip(fix.FixtureID, Common.Log.Leaver.Debug, string.Format(Common.Resource.Resource.KBAuto0Send2));
            }
            catch (System.Exception exp)
            {
                // Any exception skips the remaining steps. It sets fix.Errorr from the exception
                // message, logs the full exception and sends a system tip.
                fix.Errorr = string.Format(Common.Resource.Resource1.Thread1Send21, exp.Message);
                Common.LogFile.LogErr(exp.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.System, fix.Errorr);
            }
        }

        /// <summary>
        /// Sends each barcoded channel's result to the ML system through the Merry_BurninIn DLL and
        /// logs a summary. It returns false when there are no results or when an exception occurs.
        /// </summary>
        private bool UpdateMLResult(FixtureStatus fix)
        {
            try
            {
                if (fix.ListTestResult.Count == 0)
                {
                    fix.Errorr = Common.Resource.Resource.AutoLineN20Send11;
                    SendTip(fix.FixtureID, Common.Log.Leaver.System, fix.Errorr);
                    return false;
                }

                string empNO = "";
                // Backslashes and single quotes in the formation name are doubled before it is
                // placed inside the MySQL string literal.
                string formationName = (fix.FormationName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
                string sql = "SELECT info FROM test_note WHERE test_name='" + formationName + "';";
                DataView noteCode = Common.MySqlHelper.Execute(_client.SvrIP, sql);
                if (noteCode.Count > 0)
                {
                    // The employee number is the info column of the first matching test_note row,
                    // converted by Utf8ToUnicode. When no row matches, it stays empty and is still
                    // sent.
                    empNO = Common.Sql.ParseStr(noteCode, 0, "info");
                    empNO = Common.MySql.Utf8ToUnicode(empNO, _client.SvrVersion);
                }

                // In debug mode the DLL call is skipped, but results are still formatted and
                // logged.
                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.SpectialDebug, "模拟模式下,不更新测试结果到ML系统");
                }

                string strLog = Common.Resource.Resource.MLResultsInfo + ",网络地址："+ _config.strMLNetworkAddr+";";
                foreach (var res in fix.ListTestResult)
                {
                    try
                    {
                        if (string.IsNullOrWhiteSpace(res.strBarcode)) continue;
                        Merry_BurninIn.BurninIn res1 = new Merry_BurninIn.BurninIn();
                        // A result of 0 is sent as "OK;". Any other value is sent as "NG;"
                        // followed by the MES conversion of the value cast to MLNgCode.
                        string result = res.TestResult == 0 ? "OK;" : "NG;" + GetNGCodeConversionMes((MLNgCode)res.TestResult);
                        if (!Config.DebugMode)
                        {
                            string rtnInfo = res1.GetTestResults(_config.strMLNetworkAddr, empNO, res.strBarcode, result);
                            // Only a reply starting with "OK" counts as success. A failed reply
                            // just produces a tip and the loop continues, so the method can still
                            // return true.
                            if (rtnInfo.Length < 2 || rtnInfo.Substring(0, 2) != "OK")
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.System, "调用下发结果DLL,返回错误信息:" + rtnInfo);
                            }
                            else
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.Debug, "调用下发结果DLL,成功:" + rtnInfo);
                            }
                        }
                        // Each channel adds one line to the summary log with the channel, employee
                        // number, barcode, sent result and the text for its NG code.
                        strLog += string.Format("\r\nID:{0} (empNo={1},sn={2},result={3}) {4}:{5}",
                            res.ChlNo, empNO, res.strBarcode, result,Common.Resource.Resource.remark, 
                            MLNgCodeText((MLNgCode)res.TestResult));
                    }
                    catch (System.Exception ex)
                    {
                        // An exception on any channel returns false at once. Later channels are
                        // not sent and the summary log is not written.
                        fix.Errorr = "更新测试结果异常" + ex.Message;
                        SendTip(fix.FixtureID, Common.Log.Leaver.System, fix.Errorr);
                        return false;
                    }
                }
                Common.LogFile.LogHit(string.Format("夹具{0} {1}", fix.FixtureID, strLog));
                return true;
            }
            catch (Exception exp)
            {
                fix.Errorr = "UpdateMLResult更新测试结果异常";
                SendTip(fix.FixtureID, Common.Log.Leaver.System, fix.Errorr);
                Common.LogFile.LogErr("UpdateMLResult更新测试结果异常：" + exp.ToString());
                return false;
            }
        }




        /// <summary>
        /// For FTW modes, replaces every ListTestResult entry with a recoded copy. Other modes
        /// leave the list unchanged.
        /// </summary>
        private void RestResultTransition(FixtureStatus fix)
        {
            if (Common.SystemSet.IsFTW(StartModee))
            {
                if(_config.IsMesReform)
                {
                    // The tip text depends on IsMesReform, but the recoding below is the same in
                    // both cases.
                    SendTip(fix.FixtureID, Common.Log.Leaver.Debug, "测试结果转换，1表示ok品，2表示Ng品");
                }
                else
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Debug, "测试结果转换，0表示ok品，1表示Ng品");
                }
                List<FormationResult> list = new List<FormationResult>();
                foreach (FormationResult tmp in fix.ListTestResult)
                {
                    FormationResult temp = new FormationResult();
                    temp.ChlNo = tmp.ChlNo;
                    temp.strBarcode = tmp.strBarcode;
                    // 0 stays 0, -1 becomes 2, and every other value becomes 1. For example,
                    // [0,-1,3] becomes [0,2,1]. Running it twice would change 2 into 1, so it must
                    // run once per result set.
                    temp.TestResult = (tmp.TestResult == 0) ? 0 : ((tmp.TestResult == -1) ? 2 : 1);
                    list.Add(temp);
                }
                // The list is refilled in place, so any other holder of the same list object sees
                // the new values. Only ChlNo, strBarcode and TestResult are copied.
                fix.ListTestResult.Clear();
                fix.ListTestResult.AddRange(list);
            }
        }

        /// <summary>
        /// Rebuilds fix.Result as a fresh array for the fixture's channel count and fills it per
        /// mode. A space-separated copy of the values is sent as a debug tip.
        /// </summary>
        private void OutPutResultLog(FixtureStatus fix)
        {
            string sendStr = string.Empty;
            int _totalChlCountEachFix = _config.TotalChlCountEachFix;
            // For example, with TotalChlCountEachFix 20, FloorChlCount 10 and FixCountEachPlc 4,
            // fixture 8 in Mini20PPM_Dynamic gets 30 slots, provided LastFixZwjCountInPlc is
            // non-zero.
            if (StartModee == Common.SystemSet.StartMode.Start_Mini20PPM_Dynamic && fix.FixtureID % _config.FixCountEachPlc == 0 && _config.LastFixZwjCountInPlc != 0)
            {
                _totalChlCountEachFix = _config.TotalChlCountEachFix + _config.FloorChlCount;
            }
            // Because the array is new, every slot starts at 0. Branches that fill nothing leave
            // all zeros.
            fix.Result = new int[_totalChlCountEachFix];

            // 通过叠片物流Mini10PPM的测试结果统一化标记
            if (Common.SystemSet.Is10PPMLogistics(StartModee))
            {
                bool toAllNg = false;
                // 线体前Mini10PPMBefor，线体后为Mini10PPMAfter
                if (StartModee == Common.SystemSet.StartMode.Start_10PPM_DRY_CELL_6LAY ||
                    StartModee == Common.SystemSet.StartMode.Start_10PPM_DRY_CELL_6LAY_AFT)
                {
                    int loct = 0;
                    this.GetFixLocation(fix, ref loct);
                    // Location 0 is the front of the line and 1 is the back. A fixture at a
                    // location not marked to start is treated as all NG.
                    if (loct == 0 && !fix.isBefShouldStart)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Debug,
                            string.Format(Common.Resource.Resource.Thread0Send33));
                        toAllNg = true;
                    }
                    else if (1 == loct && !fix.isAftShouldStart)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Debug,
                            string.Format(Common.Resource.Resource.Thread0Send34));
                        toAllNg = true;
                    }
                }
                // A fixture with no channel to start is also treated as all NG.
                if (!fix.IsHaveChlToStart)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Debug,
                        string.Format(Common.Resource.Resource.Thread0Send35));
                    toAllNg = true;
                }
                // 20171201, 叠片物流Mini10PPM优化， PLC交互时：对于该条码不做通道的烧录动作：报NG
                if (toAllNg)
                {
                    // The slots are already 0, so this loop mainly builds the log string. When
                    // toAllNg stays false, Result remains all zeros and the logged string is
                    // empty.
                    for (var count = 0; count < fix.Result.Count(); count++)
                    {
                        fix.Result[count] = 0;
                        sendStr = sendStr + fix.Result[count].ToString() + " ";
                    }
                }
            }
            else if (StartModee == Common.SystemSet.StartMode.Start_L31XB04 || StartModee == Common.SystemSet.StartMode.Start_KWProject)
            {
                // These modes log only the placeholder text and keep an all-zero Result.
                sendStr += "空";
            }
            // 8.0.7 快充竞品拉取本公司原BIS记录
            else if (StartModee == Common.SystemSet.StartMode.Start_JQDCIR)
            {
                JQDCIR_fnSetFixResults(fix, ref sendStr);
            }
            else if (Common.SystemSet.IsLY3PtProj(StartModee))
            {
                // LY3Pt modes replace the whole array with StepTestResult when it exists, so its
                // length can differ from the computed count.
                if (fix.StepTestResult != null) { fix.Result = fix.StepTestResult; }
            }
            else if (StartModee == Common.SystemSet.StartMode.Start_Follow)
            {
                for (int count = 0; count < fix.Result.Count(); count++)
                {
                    // Slot index count plus 1 is looked up in DicRealChlMap to get the real
                    // channel ID matched in Allchlinfor.
                    int cell = _config.DicRealChlMap[count + 1];

                    // When several entries match, the last one wins. When none match, the slot
                    // keeps 0.
                    for (int cout = 0; cout < Allchlinfor.Count(); cout++)
                    {
                        if (cell == Allchlinfor[cout].RealChlID)
                        {
                            if (Allchlinfor[cout].Result == "OK")
                            {
                                // "OK" maps to the OK code and "NG" to NG_JudgResultBad. Any other
                                // text maps to NG_IRRange.
                                fix.Result[count] = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.OK];
                            }
                            else if (Allchlinfor[cout].Result == "NG")
                            {
                                fix.Result[count] = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_JudgResultBad];
                            }
                            else
                            {
                                fix.Result[count] = _config.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_IRRange];
                            }

                        }
                    }
                    sendStr += fix.Result[count].ToString() + " ";
                }
            }
            else
            {
                // Empty results give a project-specific error and tip, but the method continues
                // and leaves Result all zeros.
                if (fix.ListTestResult.Count == 0)
                {
                    if (Common.SystemSet.IsBisProj(this.StartModee))
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send36);
                    }
                    else if (Common.SystemSet.IsIfactoryProj(this.StartModee))
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send37);
                    }
                    else if (this._config.bIsBTSjudgeBar)
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send38);
                    }
                    else
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send39);
                    }
                    SendTip(fix.FixtureID, Common.Log.Leaver.System, fix.Errorr);
                }

                // Only the shorter of the two lengths is copied. With 24 slots and 20 results,
                // slots 20 to 23 stay 0, and results past the array are dropped.
                for (int count = 0; count < Math.Min(fix.Result.Count(), fix.ListTestResult.Count); count++)
                {
                    fix.Result[count] = fix.ListTestResult[count].TestResult;
                    sendStr = sendStr + fix.ListTestResult[count].TestResult.ToString() + " ";
                }
            }
            SendTip(fix.FixtureID, Common.Log.Leaver.Debug, string.Format(Common.Resource.Resource1.Thread1Send22, sendStr));
        }

        /// <summary>
        /// Picks the PLC station number and result array, then calls SendFormationResult with a
        /// mode-specific number. The first matching branch wins, so a mode listed in two conditions
        /// only reaches the earlier one.
        /// </summary>
        private void SendResultToPlc(FixtureStatus fix)
        {
            byte PlcID = 1;
            int _totalChlCountEachFix = _config.TotalChlCountEachFix;
            // 20S的异型夹具，有时一台设备站位有2套夹具，使用FixCountEachPlc无法满足要求了
            if (_config.OneZwjSomeFix)
            {
                // With FixCountEachDev 2, fixtures 1, 2, 3 and 4 map to PLC stations 1, 2, 1 and
                // 2. Otherwise the station is always 1.
                PlcID = (byte)((fix.FixtureID - 1) % _config.FixCountEachDev + 1);
            }
            // This uses the same enlarged slot count as OutPutResultLog, so Mini20PPM_Dynamic
            // fixtures have matching array sizes.
            if (StartModee == Common.SystemSet.StartMode.Start_Mini20PPM_Dynamic && fix.FixtureID % _config.FixCountEachPlc == 0 && _config.LastFixZwjCountInPlc != 0)
            {
                _totalChlCountEachFix = _config.TotalChlCountEachFix + _config.FloorChlCount;
            }

            int[] Result = null;
            // && binds tighter than ||, so this reads as the listed modes without IsMesReform, or
            // Mini1200 without IsMesLYH.
            if ((StartModee == Common.SystemSet.StartMode.Start_FTW ||
                StartModee == Common.SystemSet.StartMode.Start_FTW_XWD112 ||
                StartModee == Common.SystemSet.StartMode.Start_FTW_YWD ||
                StartModee == Common.SystemSet.StartMode.Start_IV_M2_L31FT_BUG12 ||
                StartModee == Common.SystemSet.StartMode.Start_WX_FDXWD112 ||
                StartModee == Common.SystemSet.StartMode.Start_JQ ||
                StartModee == Common.SystemSet.StartMode.Start_Mini20PPM_Dynamic ||
                StartModee == Common.SystemSet.StartMode.Start_WX ||
                StartModee == Common.SystemSet.StartMode.Start_Mini20PPM ||
                StartModee == Common.SystemSet.StartMode.Start_Mini20PPM_Static ||
                StartModee == Common.SystemSet.StartMode.Start_IV_JQGC)
                && !this._config.IsMesReform
                || (StartModee == Common.SystemSet.StartMode.Start_Mini1200 && !this._config.IsMesLYH))
            {
                string sendStr = string.Empty;
                Result = new int[_totalChlCountEachFix];
                for (int count = 0; count < Math.Min(fix.Result.Count(), fix.ListTestResult.Count); count++)
                {
                    // Each result is shifted up by one, for example 0 to 1 and 1 to 2. Slots past
                    // the end of ListTestResult stay 0.
                    Result[count] = fix.ListTestResult[count].TestResult + 1;

                    sendStr += Result[count].ToString() + " ";
                }

                SendTip(fix.FixtureID, Common.Log.Leaver.Debug,
                    string.Format(Common.Resource.Resource1.SendResultToPLC, sendStr));
            }
            else
            {
                // In all other cases Result is the same array as fix.Result. Only branches that
                // pass Result send the shifted copy, while the rest send fix.Result as
                // OutPutResultLog filled it.
                Result = fix.Result;
            }

            if (Common.SystemSet.Is10PPM(StartModee))
            {
                // ListDevID[0] is cast to byte before widening to ushort, so device IDs keep only
                // their low 8 bits.
                _client.SendFormationResult(DeviceType, (ushort)(byte)fix.ListDevID[0], PlcID, 12, fix.SendAllNGFlag, fix.Result);
            }
            else if (StartModee == Common.SystemSet.StartMode.Start_JG || StartModee == Common.SystemSet.StartMode.Start_JG_LC)
            {
                _client.SendFormationResult(DeviceType, (ushort)(byte)fix.ListDevID[0], PlcID, 3, fix.SendAllNGFlag, fix.Result);
            }
            else if (Common.SystemSet.IsM2(StartModee) ||
                StartModee == Common.SystemSet.StartMode.Start_M2_LS || 
                Common.SystemSet.IsFTW(StartModee) ||
                StartModee == Common.SystemSet.StartMode.Start_M3_LYH_AUTO || 
                StartModee == Common.SystemSet.StartMode.Start_IV_M2_L31 || 
                StartModee == Common.SystemSet.StartMode.Start_IV_BYQC || 
                StartModee == Common.SystemSet.StartMode.Start_IV_BYQC_JSJ || 
                StartModee == Common.SystemSet.StartMode.Start_IV_M2_DynamicQC || 
                StartModee == Common.SystemSet.StartMode.Start_CBAuto || 
                StartModee == Common.SystemSet.StartMode.Start_L52_BEV_Single || 
                StartModee == Common.SystemSet.StartMode.Start_M2_LS_TWOCCD)
            {
                _client.SendFormationResult(DeviceType, (ushort)(byte)fix.ListDevID[0], PlcID, 13, fix.SendAllNGFlag, fix.Result);
            }
            else if (Common.SystemSet.IsWX(StartModee))
            {
                _client.SendFormationResult(DeviceType, (ushort)(byte)fix.ListDevID[0], PlcID, 13, fix.SendAllNGFlag, fix.Result);
            }
            else if (StartModee == Common.SystemSet.StartMode.Start_W2 ||
                StartModee == Common.SystemSet.StartMode.Start_L31_BUG12 ||
                StartModee == Common.SystemSet.StartMode.Start_Mini1200 ||
                StartModee == Common.SystemSet.StartMode.Start_FTW ||
                StartModee == Common.SystemSet.StartMode.Start_FTW_XWD112 ||
                StartModee == Common.SystemSet.StartMode.Start_IV_M2_L31FT_BUG12 ||
                StartModee == Common.SystemSet.StartMode.Start_IV_UNG_WDL20PPK)
            {
                // These modes send the local Result variable, which is the shifted copy when the
                // condition above chose it.
                _client.SendFormationResult(DeviceType, (ushort)(byte)fix.ListDevID[0], PlcID, 8, fix.SendAllNGFlag, Result);
            }
            else if (StartModee == Common.SystemSet.StartMode.Start_IV_SC_1200)
            {
                _client.SendFormationResult(DeviceType, (ushort)(byte)fix.ListDevID[0], PlcID, 14, fix.SendAllNGFlag, fix.Result);
            }
            else if (StartModee == Common.SystemSet.StartMode.Start_C2)
            {
                _client.SendFormationResult(DeviceType, (ushort)(byte)fix.ListDevID[0], PlcID, 8, fix.SendAllNGFlag, fix.Result);
            }
            else if (StartModee == Common.SystemSet.StartMode.Start_L31XB04 || StartModee == Common.SystemSet.StartMode.Start_KWProject)
            {
                // Each fixture goes to its own PLC here: fixture 1 to device 1 and every other
                // fixture to device 2.
                byte PLCID = 0;
                // 该工厂PLC读写IP分开，按夹具区分PLC
                if (fix.FixtureID == 1)
                {
                    PLCID = 0x01;
                }
                else
                {
                    PLCID = 0x02;
                }
                _client.SendFormationResult(DeviceType, (ushort)PLCID, PlcID, 13, fix.SendAllNGFlag, fix.Result);
            }
            else if (StartModee == Common.SystemSet.StartMode.Start_FTW_YWD || StartModee == Common.SystemSet.StartMode.Start_Mini20PPM_69J)
            {
                // These modes always send the all-NG flag as false, whatever fix.SendAllNGFlag
                // holds.
                _client.SendFormationResult(DeviceType, (ushort)(byte)fix.ListDevID[0], PlcID, 3, false, Result);
            }
            else if (StartModee == Common.SystemSet.StartMode.Start_Mini20PPM || StartModee == Common.SystemSet.StartMode.Start_Mini20PPM_Static)
            {
                _client.SendFormationResult(DeviceType, (ushort)(byte)fix.ListDevID[0], PlcID, 13, fix.SendAllNGFlag, Result);
            }
            else
            {
                // Any mode not matched above uses 10 and the local Result.
                _client.SendFormationResult(DeviceType, (ushort)(byte)fix.ListDevID[0], PlcID, 10, fix.SendAllNGFlag, Result);
            }

            SendTip(fix.FixtureID, Common.Log.Leaver.Debug, string.Format(Common.Resource.Resource.Thread0Send40));
        }
        #endregion
    }
}
