/*
 * Decides whether every started channel of a fixture has finished and had its data uploaded.
 * CheckAllChlFinish wraps CheckFinishFlag and logs the formation name and the channel-to-test-ID
 * map only when they change. CheckFinishFlag skips channels that EliminationNoStartChl cannot find
 * in the server database. Each remaining channel must pass CheckSingleChlDataUpload, which reads
 * the channel's NDC file through CheckFinish. State carried on the fixture object across calls
 * lets repeated checks skip confirmed channels and limits how often flush requests are sent. That
 * state is the confirmed-channel list ListUploadChl, the test-ID map and LastFlushTime.
 */
using Common;
using Network;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AutoLineLogistics.Process.CheckBarcodeFinish
{
    /// <summary>
    /// 工步完成检查
    /// </summary>
    public static class CheckBarcodeFinish
    {
        public static bool CheckAllChlFinish(AutoLinePlusConfig.FixStatusPlus fix)
        {
            // Temp_ComparedFormationName keeps the last name that was logged, so the log line
            // appears only when the formation name changes.
            if (fix.Temp_ComparedFormationName != fix.FormationName)
            {
                fix.Temp_ComparedFormationName = fix.FormationName;
                LogFile.LogHit($"夹具{fix.FixtureID} 最新化成名:{fix.FormationName}");
            }

            // This must run before the check below, because CheckSingleChlDataUpload sets
            // Temp_ComparedChlTestID_IsVariety during this call.
            bool returnValue= CheckFinishFlag(fix);

            if (fix.Temp_ComparedChlTestID_IsVariety)
            {
                // The flag is cleared after logging, so the map is logged once per change rather
                // than on every call.
                fix.Temp_ComparedChlTestID_IsVariety = false;
                LogFile.LogHit($"夹具{fix.FixtureID} 最新通道_测试ID:{string.Join(",", fix.Temp_ComparedChlTestID.Select(kvp => $"{kvp.Key}_{kvp.Value}")) }");
            }
                

            return returnValue;
        }

        /// <summary>
        /// 检查工步完成标志
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public static bool CheckFinishFlag(AutoLinePlusConfig.FixStatusPlus fix)
        {
            try
            {
                AutoLinePlusConfig.AutoLineConfigPlus config = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus;
                string strFinishChl = "";
                List<AutoLinePlusConfig.FixtureConfig> listChlConfig = config.GetChlConfig(fix.FixtureID - 1);
                // Counts channels skipped as not started, so the method can tell when nothing is
                // left to confirm.
                int Count = 0; //通道被剔除的数量
                foreach (AutoLinePlusConfig.FixtureConfig item in listChlConfig)
                {
                    // A channel with no matching database record is logged and skipped, and it
                    // does not block completion of the fixture.
                    if (!EliminationNoStartChl(fix, item))
                    {
                        ushort nSvrDevID = Offer.GetDevFixID.DFPMore.GetZwjDevID(fix.FixtureID, item.DevID);
                        AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, string.Format(Common.Resource.ResourceN.CheckCompletionFlagCullingChannelDeviceNumberUnitNumberChannelNumber, nSvrDevID, item.UnitID, item.ChlID));
                        Count += 1;
                        continue;
                    }
                    if (!CheckSingleChlDataUpload(fix, item, ref strFinishChl))
                    {
                        // In debug mode a failed channel is logged and ignored, so a debug fixture
                        // can pass with unfinished channels.
                        if (fix.Modee == AutoLinePlusConfig.FixMode.Mode.Mode_Debug)
                        {
                            ushort nSvrDevID = Offer.GetDevFixID.DFPMore.GetZwjDevID(fix.FixtureID, item.DevID);
                            AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, string.Format(Common.Resource.ResourceN.DebugModeSingleChannelDataUploadFailuresInspectionChannelDeviceNumberUnitNumberChannelNumberAlsoDerived, nSvrDevID, item.UnitID, item.ChlID));
                            continue;
                        }
                        // 检查单个通道数据上传不成功
                        return false;
                    }
                }
                // When every channel was skipped there is nothing to confirm, so the result is
                // false. An empty configuration list also gives 0 == 0 and returns false.
                if (Count == listChlConfig.Count)
                {
                    AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, Common.Resource.Resource.ExaminationRevealedThatAllChannelsHadNoCompletionFlagTheServerMayBeExportedUnfinishedWaitingToRetry);
                    return false;
                }
                // strFinishChl only holds channels confirmed during this call; channels already in
                // ListUploadChl add nothing to it.
                if (!string.IsNullOrWhiteSpace(strFinishChl))
                {
                    LogFile.LogHit(string.Format(Common.Resource.Resource2.ExportM2AU2Send1, fix.FixtureID, strFinishChl));
                }
                return true;
            }
            catch (Exception ex)
            {
                // The exception text is stored in fix.Errorr and also sent as a critical tip.
                fix.Errorr = string.Format(Common.Resource.Resource1.Export1Send5, ex.Message);
                AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.CRT, fix.Errorr);
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 检查工步完成
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="nTestID"></param>
        /// <param name="strChl"></param>
        /// <param name="strFix"></param>
        /// <param name="strErrCode"></param>
        /// <returns></returns>
        private static bool CheckFinish(Channel chl, uint nTestID, string strChl, string strFix, ref string strErrCode)
        {
            Common.Ndc.NdcFile file = null;
            try
            {
                // When no channel label is given, chl.ToString() is used in the messages.
                if (string.IsNullOrWhiteSpace(strChl))
                {
                    strChl = chl.ToString();
                }
                //文件
                string outFile;
                // The NDC file path is looked up in the database from the channel and its test ID.
                if (!AutoLineLogistics.Offer.OfferSql.MysqlBts.GetNDCFilePath(chl, nTestID, out outFile))
                {
                    strErrCode = string.Format(Common.Resource.Resource1.CompletionCheckFailedChannelChannel0PathFailedQueryToObtainNdc, strChl);
                    return false;
                }
                file = new Common.Ndc.NdcFile();
                file.FilePathMain = outFile;
                if (!file.OpenFile(true))
                {
                    strErrCode = string.Format(Common.Resource.Resource1.CompletionCheckFailedChannelChannel0FailedOpenData, strChl);
                    return false;
                }
                // rowCout is only used in the final log message.
                uint rowCout = file.DataCount(0, 0, 0, 0);

                bool isFindColumOk = false;
                uint lastLogSeq = 0;
                // haveSeqIDErr stays true while every data record in the backward scan below
                // exists, and turns false at the first missing record.
                bool haveSeqIDErr = true;
                uint errID = 0;
                uint nStarLogSeq = 0;
                FileInfo file2Info = new FileInfo(file.FullFilePathMain);
                // Seek with -1 as the first argument addresses log records, numbered from 1, so
                // the loop visits records 1 to logRows.
                uint logRows = file.DataCount(-1, 0, 0, 0);
                for (uint i = 0; i < logRows; i++)
                {
                    file.Seek(-1, i + 1, 0, 0);
                    if (file.IsOK())
                    {
                        uint logCode = file.LogCode();
                        // Log codes that are not in DevLog's dictionary are ignored.
                        if (DevLog.GetInstance().DicLogs.ContainsKey(logCode))
                        {
                            DevLogItem ditem = DevLog.GetInstance().DicLogs[logCode];
                            // lastLogSeq becomes the highest sequence ID among entries at ERR
                            // level or above, or with code 1, 2 or 298.
                            if (ditem.LogLeaverr >= DevLog.Leaver.ERR || ditem.LogCode == 1 || ditem.LogCode == 298 || ditem.LogCode == 2)
                            {
                                lastLogSeq = lastLogSeq > file.SeqID(true) ? lastLogSeq : file.SeqID(true);
                            }

                            // nStarLogSeq becomes the highest sequence ID among entries with code
                            // 6, 123 or 124.
                            if (ditem.LogCode == 6 || ditem.LogCode == 123 || ditem.LogCode == 124)
                            {
                                nStarLogSeq = nStarLogSeq > file.SeqID(true) ? nStarLogSeq : file.SeqID(true);
                            }
                        }
                    }
                }

                //硬件停机记录由于大于开始记录
                if (lastLogSeq <= nStarLogSeq)
                {
                    // For example, end 40 and start 50 fails, and so does 0 and 0; end 60 with
                    // start 50 goes on. This test also catches every case where lastLogSeq is 0.
                    LogFile.LogHit(string.Format(Common.Resource.ResourceN.ChannelConnectionOccursTheCompletedLogSequenceNumberLogSequenceNumberSucceeding3ThatDataIsNotUploaded, strFix, strChl, lastLogSeq, nStarLogSeq));
                    return false;
                }

                if (lastLogSeq == 0 && !isFindColumOk)
                {
                    LogFile.LogHit(string.Format(Common.Resource.ResourceN.ChannelsOpenQueryLogLogNdcCodeFailsAndTheCurrentTimeNdcFileUpdateTime200SecondsThatDataIsNotUploaded, strFix, strChl, file2Info.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")));
                    return false;
                }

                // Up to 20 data records are checked backwards from lastLogSeq. For lastLogSeq 100
                // that is records 100 down to 81, and for 5 it is 5 down to 1. The first missing
                // record is kept in errID.
                for (uint i = 0; i < Math.Min(lastLogSeq, 20); i++)
                {
                    file.Seek(0, lastLogSeq - i, 0, 0);
                    if (!file.IsOK())
                    {
                        haveSeqIDErr = false;
                        errID = lastLogSeq - i;
                        break;
                    }
                }

                // A gap in the records before the final sequence ID counts as data not yet
                // uploaded.
                if (!haveSeqIDErr && !isFindColumOk)
                {
                    LogFile.LogHit(string.Format(Common.Resource.ResourceN.OpenChannelDataNumberNdcFailedAndTheCurrentTimeNdcFileUpdateTime200SecondsThatDataIsNotUploaded, strFix, strChl, errID, file2Info.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")));
                    return false;
                }
                if (!haveSeqIDErr && isFindColumOk)
                {
                    LogFile.LogHit(string.Format(Common.Resource.ResourceN.OpenChannelDataNumberNdcFailedHoweverTheCurrentTimeNdcFileUpdateTime200Seconds, strFix, strChl, errID, file2Info.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")));
                }

                if (haveSeqIDErr && lastLogSeq > 0)
                {
                    LogFile.LogHit(string.Format(Common.Resource.Resource2.OpenChannelNdcContinuousQueryDataFile20ForwardHaveBeenUploaded, strFix, strChl));
                }
                // The channel passes once the closing log entry follows the start entry and the
                // last records are present.
                LogFile.LogHit(string.Format(Common.Resource.ResourceN.ChannelNumberQueryLogTheNumberOfPiecesOfDataTheDataThatHaveBeenUploaded, strFix, strChl, lastLogSeq, rowCout));
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, and execution falls through to return false at the
                // end.
                LogFile.LogErr(string.Format("CheckFinish {0}", ex.ToString()));
            }
            finally
            {
                // The finally block closes the file on every path, including the early returns
                // after it was opened.
                if (file != null)
                {
                    file.CloseFile();
                }
            }
            return false;
        }

        /// <summary>
        /// 检查单个通道的数据上传情况
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        /// <param name="strLogFinishChl"></param>
        /// <returns></returns>
        private static bool CheckSingleChlDataUpload(AutoLinePlusConfig.FixStatusPlus fix, AutoLinePlusConfig.FixtureConfig item, ref string strLogFinishChl)
        {
            // A channel confirmed in an earlier call returns true at once, with no database or
            // file access.
            if (fix.ListUploadChl.Contains(item.Index))
            {
                return true;
            }
            Channel chl = Offer.GetDevFixID.GetChannel.LookForChl(fix, item, false);
            if (chl == null)
            {
                AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.CRT, string.Format(Common.Resource.Resource1.CheckFailedToUploadSingleChannelDataChannelDoesNotExist, item.Remark));
                return false;
            }

            uint nTestID = Offer.GetDevFixID.GetTestIDClass.GetTestID(fix, item);
            // The test ID is recorded before the zero check, so an ID that drops to 0 is logged as
            // a change too.
            if (!fix.Temp_ComparedChlTestID.ContainsKey(item.Remark))
            {
                fix.Temp_ComparedChlTestID[item.Remark] = nTestID;
                fix.Temp_ComparedChlTestID_IsVariety = true;
            }

            if (fix.Temp_ComparedChlTestID[item.Remark] != nTestID)
            {
                fix.Temp_ComparedChlTestID[item.Remark] = nTestID;
                fix.Temp_ComparedChlTestID_IsVariety = true;
            }

            if (nTestID == 0)
            {
                AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.CRT, string.Format(Common.Resource.Resource1.CheckFailedToUploadSingleChannelDataChannelAcquisitionFaledTestId, item.Remark));
                return false;
            }

            string err = string.Empty;
            // The fixture label is a resource prefix followed by the fixture ID, used only in log
            // text.
            var rtn = CheckFinish(chl, nTestID, item.Remark, Common.Resource.Resource.fixture + fix.FixtureID.ToString(), ref err);
            // err is set only when the NDC path lookup or the file open fails; other failures are
            // logged inside CheckFinish.
            if (!string.IsNullOrWhiteSpace(err))
            {
                AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.CRT, err);
            }
            if (rtn)
            {
                strLogFinishChl += item.Remark.ToString() + " ";
                // Adding the index makes later calls return true at the check at the top of this
                // method.
                fix.ListUploadChl.Add(item.Index);
                return true;
            }
            //通道没有完成工步，发送一个指令给下位机(间隔顺延10秒)
            if ((DateTime.Now - fix.LastFlushTime).TotalSeconds >= 10)
            {
                AutoLineLogistics.Static.ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Common.Log.Leaver.ERR, string.Format(Common.Resource.Resource2.DataIsNotUploaded, fix.FixtureID, item.Remark));
                //发送flush
                AutoLineLogistics.Static.ConfigVariable.Instance.Client.SendFlushDf(AutoLineLogistics.Static.ConfigVariable.Instance.devType, chl.DevID);
                // The timestamp is updated only after a flush is actually sent.
                fix.LastFlushTime = DateTime.Now;
            }
            return false;
        }


        /// <summary>
        /// 排查未开启通道
        /// </summary>
        /// <param name="fix">夹具状态类</param>
        /// <param name="item">夹具配置类FixtureConfig</param>
        /// <returns>true:当前通道存在mes悟空数据库;false:当前通道不在mes悟空数据库</returns>
        public static bool EliminationNoStartChl(AutoLinePlusConfig.FixStatusPlus fix, AutoLinePlusConfig.FixtureConfig item)
        {
            try
            {
                // Backslashes and single quotes in the formation name are doubled before the name
                // is put into the SQL text.
                string formationName = EscapeSqlText(fix.FormationName);
                Client client = AutoLineLogistics.Static.ConfigVariable.Instance.Client;
                byte devType = (byte)AutoLineLogistics.Static.ConfigVariable.Instance.devType;
                ushort nSvrDevID = AutoLineLogistics.Offer.GetDevFixID.DFPMore.GetZwjDevID(fix.FixtureID, item.DevID);
                // Servers reporting version 2048 or higher keep tests in several h_test tables;
                // older servers use test_note.
                if (client.SvrVersion >= 2048)
                {
                    List<string> allTableName = MySql.GetAllTableName(client.SvrIP);
                    // The first table that holds the formation name at all decides the result.
                    // Later tables are not searched, even if the channel query on that table finds
                    // nothing.
                    foreach (var tableName in allTableName)
                    {
                        string query = $"select test_id from h_test{tableName} where test_name ='{formationName}' limit 1";
                        if (Common.MySqlHelper.Execute(client.SvrIP, query).Count > 0)
                        {
                            // dev_uid combines the device type with the server-side device ID
                            // returned by GetZwjDevID.
                            query = $"select test_id from h_test{tableName}" +
                                  " where test_name ='" + formationName +
                                  "' AND dev_uid =" + ValueValidate.MakeDevUid(devType, nSvrDevID) +
                                  " AND unit_id=" + item.UnitID +
                                  " AND chl_id=" + item.ChlID+
                                  " LIMIT 1;";
                            if (Common.MySqlHelper.Execute(client.SvrIP, query).Count > 0)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }

                }
                else
                {
                    string query = "SELECT test_id FROM test_note WHERE test_name='" + formationName +
                         "' AND dev_uid =" + ValueValidate.MakeDevUid(devType, nSvrDevID) +
                         " AND unit_id=" + item.UnitID +
                         " AND chl_id=" + item.ChlID +
                         " LIMIT 1;";

                    if (Common.MySqlHelper.Execute(client.SvrIP, query).Count > 0)
                    {
                        return true;
                    }

                }
                // Reached when no table holds the formation name, or when the older query returns
                // no rows.
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"{Common.Resource.Resource.ExcludingChannelErrorDoesNotStart}：{ex.Message}");
                // A database error makes the channel look not started, so CheckFinishFlag skips
                // it.
                return false;
            }
        }

        /// <summary>
        /// 转义SQL字符串中的特殊字符
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // A null name stays null. Backslashes are doubled before quotes, so O'B\ becomes
            // O''B\\.
            return value?.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
