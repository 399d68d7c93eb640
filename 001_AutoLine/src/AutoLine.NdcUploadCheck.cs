/*
 * Decides, for each channel of a fixture, whether a test was started under the fixture's formation
 * name and whether its NDC data file has been fully uploaded. It also backs up cell barcodes to a
 * DBF file. Test records live in MySQL. Servers at version 0x0800 or above split them across
 * h_test tables whose suffixes come from Common.MySql. Older servers use test_note,
 * barcode_history and an unsuffixed h_test. GetTestID resolves a channel's test_id and caches it
 * in fix.DicTestID; CheckSingleChlDataUpload and BackUpBarcodeToDBF both need it before their
 * other queries. CheckSingleChlDataUpload loads step info once per fixture, then asks CheckFinish,
 * and caches finished channels in fix.ListUploadChl so later calls return at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Common;
using Network;
using Proto;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Returns true when the channel has a test row under fix.FormationName for this device,
        /// unit and channel. It returns false when no row is found, when the search gives up, or
        /// when any exception occurs (which is logged), so callers treat an error as a channel that
        /// never started.
        /// </summary>
        public bool EliminationNoStartChl(FixtureStatus fix, FixtureConfig item)
        {
            try
            {
                // The device ID normally comes from GetZwjDevID for this fixture; in NewBoardCheck
                // start mode the configured item.DevID is used as is.
                ushort DevID = GetZwjDevID(fix.FixtureID, item.DevID);
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.NewBoardCheck)
                {
                    DevID = item.DevID;
                }
                if (_client.SvrVersion >= 0x0800U)
                {
                    List<string> tableNames = Common.MySql.GetAllTableName(_client.SvrIP);
                    int queryOldCount = 0;
                    int queryCurrentCount = 0;
                    // Tables are scanned in the order GetAllTableName returns them. A table with
                    // no row for the formation name counts as a miss only while QueryFormationName
                    // is blank, because the && stops before ++queryOldCount otherwise. Two misses
                    // end the search with false. Example: tables A, B, C, where A and B lack the
                    // name and QueryFormationName is blank: A gives count 1, B gives 2, the error
                    // is logged and C is never queried.
                    foreach (string var in tableNames)
                    {
                        // The check on test_name alone comes first, so the per-channel query runs
                        // only against tables that hold this formation.
                        string strSql = "select test_id from h_test" + var + " where test_name ='" + EscapeSqlText(fix.FormationName) + "' limit 1";
                        if (Common.MySqlHelper.Execute(_client.SvrIP, strSql).Count > 0)
                        {
                            strSql = "select test_id from h_test" + var + " where test_name ='" + EscapeSqlText(fix.FormationName) + "' AND dev_uid =" + Common.ValueValidate.MakeDevUid((byte)DeviceType, DevID) + " AND unit_id=" + item.UnitID + " AND chl_id=" + item.ChlID + " LIMIT 1;";
                            if (Common.MySqlHelper.Execute(_client.SvrIP, strSql).Count > 0)
                            {
                                return true;
                            }
                            // A table that holds the formation but not this channel always counts
                            // here. The prefix increment makes the first such table count 1 and
                            // the second count 2, which ends the search with false.
                            if (++queryCurrentCount == 2)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrWhiteSpace(fix.QueryFormationName) && ++queryOldCount >= 2)
                            {
                                Common.LogFile.LogErr(string.Format("夹具{0}通道{1}-{2},h_test表为:{3}, 当前查询语句为{4}", fix.FixtureID, item.UnitID, item.ChlID, string.Join(",", tableNames), strSql));
                                Common.LogFile.LogHit(string.Format("夹具{0}通道{1}-{2},最后2张h_test表查询不到测试记录", fix.FixtureID, item.UnitID, item.ChlID));
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    // Servers below 0x0800 keep a single test_note table, so one per-channel query
                    // decides the answer.
                    string strSql = "SELECT test_id FROM test_note WHERE test_name='" + EscapeSqlText(fix.FormationName) + "' AND dev_uid =" + Common.ValueValidate.MakeDevUid((byte)DeviceType, DevID) + " AND unit_id=" + item.UnitID + " AND chl_id=" + item.ChlID + " LIMIT 1;";
                    DataView dv = Common.MySqlHelper.Execute(_client.SvrIP, strSql);
                    if (dv.Count > 0)
                    {
                        return true;
                    }
                    // In TestCaseHT mode a miss triggers diagnostic logging only: the channel's
                    // newest test row, its barcode from the fixture list, its barcode_current row
                    // and, for device types below CEPCore, its bts613_step row. None of this
                    // changes the false result.
                    if (StartModee == Common.SystemSet.StartMode.TestCaseHT)
                    {
                        Common.LogFile.LogHit(strSql);
                        strSql = "SELECT * FROM test WHERE dev_uid =" + Common.ValueValidate.MakeDevUid((byte)DeviceType, DevID) + " AND unit_id=" + item.UnitID + " AND chl_id=" + item.ChlID + " order by test_id desc limit 1";
                        dv = Common.MySqlHelper.Execute(_client.SvrIP, strSql);
                        Common.LogFile.LogHit(strSql);
                        if (dv.Count > 0)
                        {
                            Common.LogFile.LogHit(string.Format("test_id:{0},pair_id:{1},start_time:{2},main_first_table:{3},ndc_path:{4}.", Common.Sql.ParseStr(dv, 0, "test_id"), Common.Sql.ParseStr(dv, 0, "pair_id"), Common.Sql.ParseDateTime(dv, 0, "start_time").ToString("yyyy-MM-dd HH:mm:ss"), Common.Sql.ParseStr(dv, 0, "main_first_table"), Common.Sql.ParseStr(dv, 0, "ndc_path")));
                        }
                        // ListBarcode may be shorter than the configured channel list, so the
                        // index is checked before the barcode is read.
                        if (fix.ListBarcode.Count > item.Index)
                        {
                            Common.LogFile.LogHit(string.Format("夹具{0}通道{1}-{2}条码：{3}", fix.FixtureID, item.UnitID, item.ChlID, fix.ListBarcode[item.Index].Barcode));
                        }
                        strSql = "SELECT * FROM barcode_current WHERE dev_uid =" + Common.ValueValidate.MakeDevUid((byte)DeviceType, DevID) + " AND unit_id=" + item.UnitID + " AND chl_id=" + item.ChlID + " LIMIT 1;";
                        dv = Common.MySqlHelper.Execute(_client.SvrIP, strSql);
                        Common.LogFile.LogHit(strSql);
                        if (dv.Count > 0)
                        {
                            Common.LogFile.LogHit(string.Format("test_id:{0},battery_code:{1},time_insert:{2}.", Common.Sql.ParseStr(dv, 0, "test_id"), Common.Sql.ParseStr(dv, 0, "battery_code"), Common.Sql.ParseDateTime(dv, 0, "time_insert").ToString("yyyy-MM-dd HH:mm:ss")));
                        }
                        if (DeviceType < Common.DevType.type.CEPCore)
                        {
                            strSql = "SELECT * FROM bts613_step WHERE dev_uid =" + Common.ValueValidate.MakeDevUid((byte)DeviceType, DevID) + " AND unit_id=" + item.UnitID + " AND chl_id=" + item.ChlID + " LIMIT 1;";
                            dv = Common.MySqlHelper.Execute(_client.SvrIP, strSql);
                            Common.LogFile.LogHit(strSql);
                            if (dv.Count > 0)
                            {
                                Common.LogFile.LogHit(string.Format("test_id:{0}", Common.Sql.ParseStr(dv, 0, "test_id")));
                            }
                        }
                    }
                }
                // Reached when a table scan runs out of tables without deciding, or after the
                // diagnostic path.
                return false;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("剔除没有启动的通道错误：{0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Returns true once the channel's data is known to be fully uploaded. Channels already in
        /// fix.ListUploadChl return at once. Otherwise the method resolves the channel and test ID,
        /// makes sure the fixture's step list is loaded, and asks CheckFinish. IsLogPrint silences
        /// only the tips for a missing channel or test ID; the step-list tip and the CheckFinish
        /// tip are always sent.
        /// </summary>
        private bool CheckSingleChlDataUpload(FixtureStatus fix, FixtureConfig item, ref string strLogFinishChl, bool IsLogPrint = true)
        {
            // FixtureIndex is used only in displayed and logged text. In BTSFTWCheck mode it shows
            // the number from GetFTWFixID instead of the internal fixture ID.
            int FixtureIndex = fix.FixtureID;
            if (StartModee == Common.SystemSet.StartMode.BTSFTWCheck)
            {
                FixtureIndex = GetFTWFixID(fix.FixtureID);
            }
            if (fix.ListUploadChl.Contains(item.Index))
            {
                return true;
            }
            Common.Channel chl = LookForChl(fix.FixtureID, item, false);
            if (chl == null)
            {
                if (IsLogPrint)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Erro, string.Format(Common.Resource.Resource1.Export1Send6, item.Remark));
                }
                return false;
            }
            uint nTestID = GetTestID(fix, item);
            if (nTestID == 0)
            {
                if (IsLogPrint)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Erro, string.Format(Common.Resource.Resource1.Export1Send7, item.Remark));
                }
                return false;
            }
            // ListStepInfo belongs to the fixture, so the first channel that reaches here fills it
            // and the other channels reuse it. A list that is still empty after loading fails the
            // check.
            if (fix.ListStepInfo.Count <= 0)
            {
                GetStepInfo(fix, chl, nTestID);
                Common.LogFile.LogHit(string.Format("导出数据时获取工步数为{0}", fix.ListStepInfo.Count));
                if (fix.ListStepInfo.Count <= 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Erro, string.Format(Common.Resource.Resource.Export0Send24));
                    return false;
                }
            }

            string strCheckResult = string.Empty;
            string strMainNdcPath = string.Empty;
            bool isFinished = false;

            // Any fixture mode other than the default is passed as bExtract = true, which lets
            // CheckFinish extract a compressed NDC file. In the default mode, an open failure on a
            // compressed file produces the message asking for a forced export.
            bool bFinish = (fix.Modee != default(FixtureStatus.Mode));

            bool bRet = CheckFinish(chl, nTestID, item.Remark, "夹具" + FixtureIndex, ref strCheckResult, ref strMainNdcPath, ref isFinished, bFinish);
            if (!string.IsNullOrWhiteSpace(strCheckResult))
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Erro, strCheckResult);
            }
            // The NDC path is stored whenever CheckFinish resolved it, even if the check failed
            // afterwards.
            if (!string.IsNullOrWhiteSpace(strMainNdcPath))
            {
                fix.DicMainNdcPath[item.Index] = strMainNdcPath;
            }
            // Finished channels are appended to the caller's space-separated list and cached in
            // ListUploadChl, which is what makes the early return above work on the next call.
            if (isFinished)
            {
                strLogFinishChl += item.Remark.ToString() + " ";
                fix.ListUploadChl.Add(item.Index);
            }
            if (bRet)
            {
                return true;
            }
            // While data is not yet uploaded, a tip and a SendFlushDf request to the channel's
            // device go out at most once every 10 seconds per fixture, because LastFlushTime is
            // shared by all its channels. Example: after a flush at t = 0, a failing check at 4 s
            // sends nothing, and one at 10 s sends and moves LastFlushTime to 10 s.
            if ((System.DateTime.Now - fix.LastFlushTime).TotalSeconds >= 10)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Record, string.Format(Common.Resource.Resource2.DataIsNotUploaded, FixtureIndex, item.Remark));
                _client.SendFlushDf(DeviceType, chl.DevID);
                fix.LastFlushTime = System.DateTime.Now;
            }
            return false;
        }

        /// <summary>
        /// Checks that a channel's NDC file can be located and opened, without reading its
        /// contents. It resolves the h_test suffix on servers at 0x0800 or above; on older servers
        /// the suffix stays empty, so plain h_test is queried. It then reads ndc_path for the test
        /// and opens the file with extraction allowed; the file object is disposed before
        /// returning.
        /// </summary>
        public static bool GetNDCFilePath(Common.Channel chl, uint nTestID, ref string strMainNdcPath, ref string strErrCode)
        {
            string tableName = string.Empty;
            if (Common.MySql.GetSvrVersion(chl.SvrIP, false) >= 0x0800U)
            {
                tableName = Common.MySql.LookForTableName(chl.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                if (string.IsNullOrWhiteSpace(tableName))
                {
                    Common.LogFile.LogHit(string.Format("<=CheckSingleChlDataUpload() strTableName null "));
                    strErrCode = string.Format(Common.Resource.Resource1.Export1Send8, chl);
                    return false;
                }
            }
            string strSql = "select ndc_path from h_test" + tableName + " where dev_uid = " + Common.ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID) + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID + " limit 1";
            DataView dv = Common.MySqlHelper.Execute(chl.SvrIP, strSql);
            if (dv.Count <= 0)
            {
                Common.LogFile.LogHit(string.Format("<=CheckSingleChlDataUpload() strSql:{0} ", strSql));
                strErrCode = string.Format(Common.Resource.Resource1.Export1Send8, chl);
                return false;
            }
            using (Common.Ndc.NdcFile ndcFile = new Common.Ndc.NdcFile())
            {
                ndcFile.FilePathMain = Common.Sql.ParseStr(dv, 0, "ndc_path");
                // The path is handed back before the open attempt, so the caller has it even when
                // opening fails.
                strMainNdcPath = ndcFile.FilePathMain;
                if (!ndcFile.OpenFile(true))
                {
                    strErrCode = string.Format("打开NDC文件失败:{0}，通道{1}打开数据失败", strMainNdcPath, chl);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Decides whether a channel's test data has been fully uploaded by reading its NDC file.
        /// The path comes from the test's h_test row, as in GetNDCFilePath. The file's log records
        /// are then scanned, and up to 20 data records before the last qualifying log are read
        /// back. On success bFinished is set and true is returned. On failure strErrCode may carry
        /// an operator message; exceptions are logged and give false. bExtract goes to OpenFile.
        /// </summary>
        public static bool CheckFinish(Common.Channel chl, uint nTestID, string strChl, string strFix, ref string strErrCode, ref string strMainNdcPath, ref bool bFinished, bool bExtract = true)
        {
            using (Common.Ndc.NdcFile ndcFile = new Common.Ndc.NdcFile())
            {
                try
                {
                    // strChl appears only in messages, so a blank label falls back to the
                    // channel's own text.
                    if (string.IsNullOrWhiteSpace(strChl)) {
                        strChl = chl.ToString();
                    }
                    string strSql = string.Empty;
                    DataView dv;
                    string tableName = string.Empty;
                    if (Common.MySql.GetSvrVersion(chl.SvrIP, false) >= 0x0800U)
                    {
                        tableName = Common.MySql.LookForTableName(chl.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                        if (string.IsNullOrWhiteSpace(tableName))
                        {
                            Common.LogFile.LogHit(string.Format("<=CheckSingleChlDataUpload() strTableName null "));
                            strErrCode = string.Format(Common.Resource.Resource1.Export1Send8, strChl);
                            return false;
                        }
                    }
                    strSql = "select ndc_path from h_test" + tableName + " where dev_uid = " + Common.ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID) + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID + " limit 1";
                    dv = Common.MySqlHelper.Execute(chl.SvrIP, strSql);
                    if (dv.Count <= 0)
                    {
                        Common.LogFile.LogHit(string.Format("<=CheckSingleChlDataUpload() strSql:{0} ", strSql));
                        strErrCode = string.Format(Common.Resource.Resource1.Export1Send8, strChl);
                        return false;
                    }
                    ndcFile.FilePathMain = Common.Sql.ParseStr(dv, 0, "ndc_path");
                    strMainNdcPath = ndcFile.FilePathMain;
                    if (!ndcFile.OpenFile(bExtract))
                    {
                        // A compressed file that may not be extracted gets its own message asking
                        // for a forced export; every other open failure uses the generic resource
                        // text.
                        if (ndcFile.IsCompressed && !bExtract)
                        {
                            strErrCode = string.Format("导出数据失败，通道{0}数据已压缩打开失败,请手动强制导出数据", strChl);
                        }
                        else
                        {
                            strErrCode = string.Format(Common.Resource.Resource1.Export1Send9, strChl);
                        }
                        return false;
                    }
                    // logCount feeds only the final log line.
                    uint logCount = ndcFile.DataCount(0, 0, 0, 0);
                    bool bFinish = false;
                    uint nLastFinishedSeqID = 0;
                    uint nLastPreCheckOKSeqID = 0;
                    bool bPreCheckRet = true;
                    uint badSeqId = 0;
                    FileInfo ndcFileInfo = new FileInfo(ndcFile.FullFilePathMain);
                    // bFinish becomes true once the file has not been written for at least 200
                    // seconds; further down it lets an unreadable data record be tolerated.
                    bFinish = (DateTime.Now - ndcFileInfo.LastWriteTime).TotalSeconds >= 200;
                    uint logTotalCount = ndcFile.DataCount(-1, 0, 0, 0);
                    // Log records are addressed by Seek(-1, n, 0, 0) with n starting at 1, so the
                    // loop visits records 1 through logTotalCount. Each readable record's LogCode
                    // is looked up in the DevLog dictionary, and codes missing from it are
                    // ignored.
                    for (uint logIndex = 0; logIndex < logTotalCount; logIndex++) {
                        ndcFile.Seek(-1, logIndex + 1, 0, 0);
                        if (ndcFile.IsOK()) {
                            uint seqId = ndcFile.LogCode();
                            if (Common.DevLog.GetInstance().DicLogs.ContainsKey(seqId)) {
                                Common.DevLogItem log = Common.DevLog.GetInstance().DicLogs[seqId];
                                // Entries at level Record or above, or with code 1, 2 or 298,
                                // raise nLastFinishedSeqID; codes 6, 123 and 124 raise
                                // nLastPreCheckOKSeqID. Each keeps the highest SeqID(true) seen,
                                // so the order of records in the file does not matter.
                                if ((Common.Log.Leaver)log.LogLeaverr >= Common.Log.Leaver.Record
                                    || log.LogCode == 1
                                    || log.LogCode == 298
                                    || log.LogCode == 2) {
                                    nLastFinishedSeqID = nLastFinishedSeqID > ndcFile.SeqID(true) ? nLastFinishedSeqID : ndcFile.SeqID(true);
                                }
                                if (log.LogCode == 6
                                    || log.LogCode == 123
                                    || log.LogCode == 124
                                    ) {
                                    nLastPreCheckOKSeqID = nLastPreCheckOKSeqID > ndcFile.SeqID(true) ? nLastPreCheckOKSeqID : ndcFile.SeqID(true);
                                }
                            }
                        }
                    }

                    // The highest qualifying finished sequence must come after the highest code 6,
                    // 123 or 124 entry. Both start at 0, so a file with no qualifying log also
                    // fails here. Example: 40 against 55 gives false, while 70 against 55 goes on.
                    if (nLastFinishedSeqID <= nLastPreCheckOKSeqID)
                    {
                        Common.LogFile.LogHit(string.Format("{0}通道{1}出现接续,完成的日志序号{2}<=接续的日志序号{3},认为数据未上传完成", strFix, strChl, nLastFinishedSeqID, nLastPreCheckOKSeqID));
                        return false;
                    }
                    if (nLastFinishedSeqID == 0 && !bFinish)
                    {
                        Common.LogFile.LogHit(string.Format("{0}通道{1}打开NDC查询日志日志码失败,且当前时间<NDC文件更新时间{2} 200秒,认为数据未上传完成", strFix, strChl, ndcFileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")));
                        return false;
                    }

                    // Reads data records backwards from nLastFinishedSeqID, at most 20 of them.
                    // For 100 it seeks 100 down to 81; for 5 it seeks 5 down to 1. The first
                    // unreadable record is remembered in badSeqId and stops the loop.
                    for (uint m = 0; m < Math.Min(nLastFinishedSeqID, 20); m++)
                    {
                        ndcFile.Seek(0, nLastFinishedSeqID - m, 0, 0);
                        if (!ndcFile.IsOK())
                        {
                            bPreCheckRet = false;
                            badSeqId = nLastFinishedSeqID - m;
                            break;
                        }
                    }
                    // An unreadable record fails the check only while the file was written within
                    // the last 200 seconds. Once the file is older, the failure is logged and the
                    // channel still counts as finished.
                    if (!bPreCheckRet && !bFinish)
                    {
                        Common.LogFile.LogHit(string.Format("{0}通道{1}打开NDC数据序号{2}失败!, 且当前时间<NDC文件更新时间{3} 200秒,认为数据未上传完成", strFix, strChl, badSeqId, ndcFileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")));
                        return false;
                    }
                    if (!bPreCheckRet && bFinish)
                    {
                        Common.LogFile.LogHit(string.Format("{0}通道{1}打开NDC数据序号{2}失败!但当前时间>=NDC文件更新时间{3} 200秒", strFix, strChl, badSeqId, ndcFileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")));
                    }
                    if (bPreCheckRet && nLastFinishedSeqID > 0)
                    {
                        Common.LogFile.LogHit(string.Format("{0}通道{1}打开NDC文件连续向前查询数据20条均已上传", strFix, strChl));
                    }
                    Common.LogFile.LogHit(string.Format("{0}通道{1}查询日志序号{2},数据条数{3},认为数据已全部上传", strFix, strChl, nLastFinishedSeqID, logCount));
                    bFinished = true;
                    return true;
                }
                catch (Exception ex)
                {
                    Common.LogFile.LogErr(string.Format("CheckFinish {0}", ex.ToString()));
                }
            }
            return false;
        }

        /// <summary>
        /// Fills fix.ListStepInfo with one (step ID, step type, stage) tuple per step of the
        /// channel's test. Stage counts the non-Goto steps seen so far, so a Goto shares the stage
        /// of the step before it: types CC, CV, Goto, Rest give stages 1, 2, 2, 3, and a leading
        /// Goto gets 0. A missing table suffix or missing BTS rows leave the list unchanged, and an
        /// empty result is logged.
        /// </summary>
        private void GetStepInfo(FixtureStatus fix, Common.Channel chl, uint nTestID)
        {
            string tableName = string.Empty;

            // On servers at 0x0800 or above the suffix must exist. It is used in the BTS query,
            // while the CEP branch only needs it to be found.
            if (Client.SvrVersion >= 0x0800U)
            {                
                tableName = Common.MySql.LookForTableName(Client.SvrIP, DeviceType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);

                if (string.IsNullOrWhiteSpace(tableName))
                {
                    return;
                }
            }
            
            // Device types from CEPCore up read their steps through Common.MySql.GetStepInfo and
            // decode them with ProtoStep.StepFromProto, passing the charge current range and the
            // HideCtrlStepID setting.
            if (DeviceType >= Common.DevType.type.CEPCore) //CEP
            {                
                var r = Common.MySql.GetStepInfo(Client.SvrIP, (byte)DeviceType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);

                var stepObj = new Common.Step();
                Proto.ProtoStep.StepFromProto(r, chl.ChgCurrRange, DeviceType, stepObj, _sysConfig.sysSet.HideCtrlStepID); 

                Common.StepType.type type = Common.StepType.type.Null;
                int stage = 0;
                for (int j = 0; j < stepObj.ListStep.Count; j++) 
                {
                    type = stepObj.ListStep[j].StepTypee;
                    if (type != Common.StepType.type.Goto)
                    {
                        stage++;
                    }
                    
                    fix.ListStepInfo.Add(new Tuple<int, Common.StepType.type, int>(stepObj.ListStep[j].StepID, type, stage));
                }
            }
            else
            {   //BTS
                // Device types below CEPCore read step_type and step_id from the suffixed
                // h_bts613_step table in ascending step order; the list is cleared only after rows
                // were found.
                string strSql = "select step_type, step_id from h_bts613_step" + tableName + " where dev_uid = " + Common.ValueValidate.MakeDevUid((byte)DeviceType, chl.DevID) + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID + " order by step_id asc";
                DataView dv = Common.MySqlHelper.Execute(Client.SvrIP, strSql);
                if (dv == null || dv.Count <= 0)
                {
                    return;
                }
                fix.ListStepInfo.Clear();
                Common.StepType.type type = Common.StepType.type.Null;
                int stage = 0;
                for (int j = 0; j < dv.Count; j++)
                {
                    type = (Common.StepType.type)Common.Sql.ParseInt32(dv, j, "step_type");
                    if (type != Common.StepType.type.Goto)
                    {
                        stage++;
                    }

                    fix.ListStepInfo.Add(new Tuple<int, Common.StepType.type, int>(Common.Sql.ParseInt32(dv, j, "step_id"), type, stage));
                }
            }

            if (fix.ListStepInfo.Count == 0)
            {
                Common.LogFile.LogErr(string.Format("夹具{0}通道{1}获取工步失败,数据未上传完成!", fix.FixtureID, chl.ToString()));
            }
        }

        /// <summary>
        /// Returns the channel's test_id for the fixture's formation, or 0 when the channel or its
        /// test is not found. A non-zero ID is cached in fix.DicTestID by channel index and reused,
        /// except when IsExportHistoryData(fix) is true, which forces a fresh lookup on every call.
        /// A failed fresh lookup returns 0 but leaves any earlier cached value in place.
        /// </summary>
        public uint GetTestID(FixtureStatus fix, FixtureConfig item)
        {
            Common.Channel chl = LookForChl(fix.FixtureID, item, false);
            if (chl == null)
            {
                return 0;
            }
            uint nTestID = 0;
            string strSql = string.Empty;

            if (!fix.DicTestID.ContainsKey(item.Index) || fix.DicTestID[item.Index] == 0 || IsExportHistoryData(fix))
            {
                if (_client.SvrVersion >= 0x0800U)
                {
                    List<string> tableNames = Common.MySql.GetAllTableName(_client.SvrIP);
                    int currentQueryCount = 0;
                    // Tables are scanned in GetAllTableName order, and only tables holding the
                    // formation name are queried per channel. The first non-zero result, that
                    // table's highest test_id for the channel, is cached and ends the scan. A
                    // second formation table without this channel returns 0, and running out of
                    // tables also returns 0.
                    foreach (string var in tableNames)
                    {
                        strSql = "select test_id from h_test" + var + " where test_name = '" + EscapeSqlText(fix.FormationName) + "' ORDER BY test_id DESC limit 1";
                        if (Common.MySqlHelper.Execute(_client.SvrIP, strSql).Count > 0)
                        {
                            strSql = "select test_id from h_test" + var + " where dev_uid = " + Common.ValueValidate.MakeDevUid((byte)DeviceType, chl.DevID) + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_name = '" + EscapeSqlText(fix.FormationName) + "' ORDER BY test_id DESC";
                            nTestID = Common.Sql.ParseUInt32(Common.MySqlHelper.Execute(_client.SvrIP, strSql), 0, "test_id");
                            if (nTestID == 0)
                            {
                                Common.LogFile.LogHit(string.Format("<=GetTestID() strSql:{0}", strSql));
                                if (++currentQueryCount == 2)
                                {
                                    return 0;
                                }
                            }
                            else
                            {
                                fix.DicTestID[item.Index] = nTestID;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Servers below 0x0800 query test_note and add the test_name filter only when
                    // a formation name is set, so a blank name takes the channel's newest test of
                    // any name.
                    strSql = "select test_id from test_note where dev_uid = " + Common.ValueValidate.MakeDevUid((byte)DeviceType, chl.DevID) 
                        + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID 
                        + (string.IsNullOrWhiteSpace(fix.FormationName) ? "" : (" and test_name = '" + EscapeSqlText(fix.FormationName) + "'"))
                        + " ORDER BY test_id DESC";
                    nTestID = Common.Sql.ParseUInt32(Common.MySqlHelper.Execute(_client.SvrIP, strSql), 0, "test_id");
                    if (nTestID == 0)
                    {
                        Common.LogFile.LogHit(string.Format("<=GetTestID() strSql:{0}", strSql));
                        return 0;
                    }
                    fix.DicTestID[item.Index] = nTestID;
                }
            }
            else
            {
                nTestID = fix.DicTestID[item.Index];
            }
            return nTestID;
        }

        /// <summary>
        /// Writes CellNameTable.DBF in the formation's folder under DefaultFormPath, one record per
        /// started channel. FileMode.Create replaces any earlier file. Channels that
        /// EliminationNoStartChl rejects are skipped, but a missing channel, test ID or barcode on
        /// a started channel aborts the whole backup with false. The file is closed in every case,
        /// and records already written stay in it.
        /// </summary>
        private bool BackUpBarcodeToDBF(FixtureStatus fix, List<FixtureConfig> ListFixtureConfig)
        {
            string strPath = this.DefaultFormPath + fix.FormationName + "\\CellNameTable.DBF";
            var fileWriter = new Common.DBF.DbfFile(Encoding.Default);
            try
            {
                fileWriter.Open(strPath, System.IO.FileMode.Create);
                fileWriter.Header.AddColumn(new Common.DBF.DbfColumn("DEVICENO", Common.DBF.DbfColumn.DbfColumnType.Number, 6, 0));
                fileWriter.Header.AddColumn(new Common.DBF.DbfColumn("CELLNO", Common.DBF.DbfColumn.DbfColumnType.Number, 6, 0));
                fileWriter.Header.AddColumn(new Common.DBF.DbfColumn("CELLNAME", Common.DBF.DbfColumn.DbfColumnType.Character, 40, 0));
                fileWriter.Header.AddColumn(new Common.DBF.DbfColumn("BACKUPNO", Common.DBF.DbfColumn.DbfColumnType.Number, 11, 0));
                fileWriter.Header.AddColumn(new Common.DBF.DbfColumn("FAILSTATUS", Common.DBF.DbfColumn.DbfColumnType.Number, 11, 0));
                fileWriter.Header.AddColumn(new Common.DBF.DbfColumn("FAILSTEP", Common.DBF.DbfColumn.DbfColumnType.Number, 11, 0));
                fileWriter.Header.AddColumn(new Common.DBF.DbfColumn("FAILCODE", Common.DBF.DbfColumn.DbfColumnType.Number, SendSingleStartCmdTimeOut, 0));
                // One record object built on the header is refilled and written for every channel.
                var writeRecord = new Common.DBF.DbfRecord(fileWriter.Header);
                writeRecord.AllowDecimalTruncate = true;

                foreach (var item in ListFixtureConfig)
                {
                    if (!EliminationNoStartChl(fix, item))
                    {
                        continue;
                    }
                    Common.Channel chl = LookForChl(fix.FixtureID, item, false);
                    if (chl == null)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Erro, string.Format(Common.Resource.Resource1.Export1Send11, item.Remark));
                        return false;
                    }
                    uint nTestID = GetTestID(fix, item);
                    if (nTestID == 0)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Erro, string.Format(Common.Resource.Resource1.Export1Send12, item.Remark));
                        Common.LogFile.LogErr(string.Format("备份电芯条码失败，通道{0}获取测试ID失败", item.Remark));
                        return false;
                    }
                    string strBarcode = GetBarcode(chl, nTestID);
                    if (string.IsNullOrWhiteSpace(strBarcode))
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Erro, string.Format(Common.Resource.Resource1.Export1Send13, item.Remark));
                        Common.LogFile.LogErr(string.Format("查询电芯条码记录数为0，通道{0}查询barcode_history表失败", item.Remark));
                        return false;
                    }
                    // Values are set by position, so their order must match the AddColumn order
                    // above: DEVICENO, CELLNO, CELLNAME, BACKUPNO, FAILSTATUS, FAILSTEP, FAILCODE.
                    // CELLNO is item.Index plus one, so index 0 becomes cell 1. BACKUPNO is always
                    // 1, both FAIL numbers are -1 and FAILCODE is left empty.
                    int nIndex = 0;
                    writeRecord[nIndex++] = chl.DevID.ToString();
                    writeRecord[nIndex++] = (item.Index + 1).ToString();
                    writeRecord[nIndex++] = strBarcode;
                    writeRecord[nIndex++] = "1";
                    writeRecord[nIndex++] = "-1";
                    writeRecord[nIndex++] = "-1";
                    writeRecord[nIndex++] = "";
                    fileWriter.Write(writeRecord, true);
                }

            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.Erro, string.Format(Common.Resource.Resource1.Export1Send14, e.Message));
                return false;
            }
            finally
            {
                fileWriter.Close();
            }
            // The success tip is sent only after the finally block has closed the file.
            SendTip(fix.FixtureID, Common.Log.Leaver.Info, string.Format(Common.Resource.Resource1.BackupBarcodeTo, strPath));
            return true;
        }

        /// <summary>
        /// Returns the channel's barcode for the test, passed through StrChg.ChangeBarcode, or an
        /// empty string when the table suffix or the row cannot be found. Servers below 0x0800 read
        /// barcode_history; newer servers read battery_code from the test's own h_test table.
        /// </summary>
        private string GetBarcode(Common.Channel chl, uint nTestID)
        {
            string tableName = "barcode_history";
            if (_client.SvrVersion >= 0x0800U)
            {
                string tableSuffix = Common.MySql.LookForTableName(_client.SvrIP, DeviceType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                if (string.IsNullOrWhiteSpace(tableSuffix))
                {
                    return string.Empty;
                }
                tableName = "h_test" + tableSuffix;
            }

            string strSql = "SELECT battery_code FROM " + tableName + " WHERE dev_uid = " + Common.ValueValidate.MakeDevUid((byte)DeviceType, chl.DevID) + " AND unit_id = " + chl.UnitID + " AND chl_id = " + chl.ChlID + " AND test_id = " + nTestID;
            DataView dv = Common.MySqlHelper.Execute(_client.SvrIP, strSql);
            if (dv.Count <= 0)
            {
                return string.Empty;
            }
            return Common.StrChg.ChangeBarcode(Common.Sql.ParseStr(dv, 0, "battery_code"));
        }

        /// <summary>
        /// Prepares text for a single-quoted MySQL literal by doubling each backslash and each
        /// single quote, so a'b\c becomes a''b\\c. Null is returned unchanged, and C# string
        /// concatenation in the callers then inserts nothing in its place.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
