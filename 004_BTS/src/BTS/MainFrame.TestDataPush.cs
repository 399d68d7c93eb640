/*
 * Builds JSON payloads about tester channels and pushes them out, keeping per-channel progress
 * between passes. RunTimmeSendDataSH walks every online channel and posts '$'-joined status
 * records through PostChlStatus. Channels whose upload interval has passed, or that have just
 * reached READY, go into a dictionary that UpDataChlData consumes. UpDataChlData finds each
 * channel's ndc file through GetNdcPath, replays already-sent records to rebuild running capacity
 * and energy, sends the new records through SendTestData and saves chlStatus1 to
 * BRIROREN_SPathFile. Posts that fail three times are parked in the local SendFailData table,
 * which SendFailData later drains in insertion order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Common;
using Network;
using System.Linq;
using System.IO;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using Curve;
using System.Net;
using System.Net.Sockets;
using AutoLine;
using Upgrade;
using Newtonsoft.Json;

namespace BTS
{
    public partial class MainFrame : CommonCtrl.NotifyIconForm
    {
        /// <summary>
        /// 二次开发，向对方请求的提供数据接口,开始测试
        /// </summary>
        private string GetBeginTest(ushort devid, string strIP)
        {
            // Any exception raised while querying or formatting is logged and gives an empty
            // string, the same result as a missing channel list.
            try
            {
                BeginTest beginTest = new BeginTest();
                beginTest.parameters = new List<chlInfo>();
                string strRemark = string.Empty;
                var allchlList = _currentClient.LookForAllChls();
                if (allchlList == null)
                {
                    return "";
                }
                beginTest.WINCC = strIP;

                // Grouping by DevUid only changes the order channels are visited in. Every channel
                // of every group is still tested against devid below.
                var allchlList1 = (from c in allchlList group c by c.DevUid into newTable select newTable).Select(newTable => newTable);
                foreach (var newitem1 in allchlList1)
                {
                    if (newitem1.Count() >= 1)
                    {
                        foreach (var chl in newitem1)
                        {  
                            // Only online channels on the requested device become entries, and
                            // only when their work type is START, PAUSE, STOP or WAIT (see
                            // IsGetTestID).
                            if (chl.IsOnline && devid == chl.DevID && IsGetTestID(chl.WorkType))
                            {
                                chlInfo info = new chlInfo();
                                // Start time, barcode and step info come from MySQL at
                                // _currentClient.SvrIP. GetStartTime and GetStepChlInfo are passed
                                // 0 as the test id, while GetBarcode gets chl.TestID.
                                string strStartTime = Common.MySql.GetStartTime(_currentClient.SvrIP, Convert.ToByte(chl.DevType), chl.DevID, chl.UnitID, chl.ChlID, 0);
                                string inputA = Common.MySql.GetBarcode(_currentClient.SvrIP, Convert.ToByte(chl.DevType), chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
                                var it1 = Common.MySql.GetStepChlInfo(_currentClient.SvrIP, Convert.ToByte(chl.DevType), chl.DevID, chl.UnitID, chl.ChlID, 0, -1);
                                // The remark is split on '、'. With four or more pieces the third
                                // one is the file name, so "a、b、LotA、d" gives "LotA". With fewer
                                // pieces, non-blank text before "#UP#" (any case) is used trimmed,
                                // so "Cell7 #up#x" gives "Cell7". Otherwise the mismatch is logged
                                // and the whole remark is used.
                                string[] stArray = it1.Remark.Split('、');
                                if (stArray.Count() < 4)
                                {
                                    if (CheckNorreRel(it1.Remark))
                                    {
                                        // CheckNorreRel has just confirmed that "#UP#" occurs with
                                        // non-blank text before it, so nIndex is positive here.
                                        int nIndex = it1.Remark.ToUpper().IndexOf("#UP#");
                                        strRemark = it1.Remark.Substring(0, nIndex).Trim();
                                    }
                                    else
                                    {
                                        Common.LogFile.LogErr(string.Format("设备{0}-{1}备注信息格式不符合标准{2}", chl.DevID, chl.ChlID, it1.Remark));
                                        strRemark = it1.Remark;
                                    }
                                }
                                else
                                {
                                    strRemark = stArray[2];
                                }
                                // USER is overwritten by each matching channel, so the payload
                                // carries the creator of the last channel added.
                                beginTest.USER = it1.Creator;
                                // TESTID is the local time to the second, so channels added in one
                                // call normally share the same value.
                                info.TESTID = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                // DEVICEID joins the host name and DevUid with '_'. This is the
                                // same form RunTimmeSendDataSH sends as NO.
                                info.DEVICEID = Dns.GetHostName() + "_" + chl.DevUid;
                                info.CODE = inputA;
                                info.FILENAME = strRemark;
                                info.UNIT = chl.UnitID.ToString();
                                info.PASSAGE = chl.ChlID.ToString();

                                // REMARK takes strRemark only when the remark carries a "#UP#"
                                // tag; otherwise it gets the full remark. So with four or more '、'
                                // pieces and no tag, FILENAME is the third piece while REMARK is
                                // the whole text.
                                if (CheckNorreRel(it1.Remark))
                                {
                                    info.REMARK = strRemark;
                                }
                                else
                                {
                                    info.REMARK = it1.Remark;
                                }
                                info.STIME = strStartTime;
                                beginTest.parameters.Add(info);
                            }

                        }
                    }
                }

                // When no channel matches, the result is still a JSON object: parameters is an
                // empty list, WINCC is set and USER keeps its default.
                return JsonConvert.SerializeObject(beginTest);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("GetBeginTest()" + ex.ToString());
                return "";
            }
        }

        /// <summary>
        /// Runs one polling pass over all channels and returns the empty string on every path. Its
        /// results leave through PostChlStatus, which gets one status batch per DevUid group, and
        /// UpDataChlData, which gets the data records. Between passes it depends on the fields
        /// chlStatus1, DicWorkType, bTest, nTestID and nUpDataTime, so the order of the steps
        /// inside the channel loop matters.
        /// </summary>
        public string RunTimmeSendDataSH()
        {
            try
            {
                string strSendData = string.Empty;
                string strSendAllData = string.Empty;
                string strWinccIP = string.Empty;
                string strTestID = string.Empty;
                Common.Step info = new Common.Step();
                info.WholePrt = new StepPrtItem();

                // Keys have the form "testID_DevUid_UnitID_ChlID". GetNdcPath must rebuild exactly
                // this form from h_test rows to attach file paths.
                Dictionary<string, UpDateInfo> dicupDateInfo = new Dictionary<string, UpDateInfo>();
                var allchlList = _currentClient.LookForAllChls();
                if (allchlList == null)
                {
                    return "";
                }

                // For WINCC, when the host has more than one address the last IPv4 entry wins, and
                // none at all leaves strWinccIP empty. A host with a single address always reports
                // 127.0.0.1.
                IPAddress[] ipAddr = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                if (ipAddr.Length > 1)
                {
                    for (int i = 0; i < ipAddr.Length; i++)
                    {
                        if (ipAddr[i].AddressFamily == AddressFamily.InterNetwork)
                        {
                            strWinccIP = ipAddr[i].ToString();
                        }
                    }
                }
                else
                {
                    strWinccIP = "127.0.0.1";
                }



                // Here grouping matters, because the status batch is posted once per DevUid group
                // at the end of each group's loop.
                var allchlList1 = (from c in allchlList group c by c.DevUid into newTable select newTable).Select(newTable => newTable);
                foreach (var newitem1 in allchlList1)
                {
                    if (newitem1.Count() >= 1)
                    {
                        foreach (var chl in newitem1)
                        {
                            // Offline channels are skipped entirely. They get no status record and
                            // no upload, and their DicChlCount and DicWorkType entries stay as
                            // they were.
                            if (chl.IsOnline)//设备已启动
                            {
                                SendData sendData = new SendData();
                                DevStatus sendStatus = new DevStatus();
                                uint testID = 0;
                                string inputA = Common.MySql.GetBarcode(_currentClient.SvrIP, Convert.ToByte(chl.DevType), chl.DevID, chl.UnitID, chl.ChlID, chl.TestID);
                                // STATE follows the same remark rules as GetBeginTest, except that
                                // a blank or untagged short remark gives an empty STATE instead of
                                // the full text. For example, "x、y、LotA、z" gives "LotA".
                                info = Common.MySql.GetStepChlInfo(_currentClient.SvrIP, Convert.ToByte(chl.DevType), chl.DevID, chl.UnitID, chl.ChlID, 0, -1);

                                if (!string.IsNullOrWhiteSpace(info.Remark))
                                {
                                    string[] stArray = info.Remark.Split('、');
                                    if (stArray.Count() < 4)
                                    {
                                        if (!CheckNorreRel(info.Remark))
                                        {
                                            sendData.STATE = string.Empty;
                                        }
                                        else
                                        {
                                            if (CheckNorreRel(info.Remark))
                                            {
                                                int nIndex = info.Remark.ToUpper().IndexOf("#UP#");
                                                sendData.STATE = info.Remark.Substring(0, nIndex).Trim();
                                            }
                                            else
                                            {
                                                sendData.STATE = info.Remark;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        sendData.STATE = info.Remark.Split('、')[2];
                                    }
                                }
                                else
                                {
                                    sendData.STATE = string.Empty;
                                }
                                // A task id is requested only when the device has no DicTestID
                                // entry, bTest is set, the work type qualifies and nTestID is 1.
                                // GetTestID runs last in the && chain, so it is called only when
                                // the rest hold. A failed request skips this channel for the whole
                                // pass: no status and no upload.
                                if (Steps.StepEdit.DicTestID.Count == 0 || !Steps.StepEdit.DicTestID.ContainsKey(chl.DevID))
                                {
                                    //获取任务编号
                                    if (bTest && IsGetTestID(chl.WorkType) && nTestID == 1 && !GetTestID(chl.DevID, strWinccIP))
                                    {
                                        Common.LogFile.LogErr(string.Format("设备{0}-{1}获取任务编号失败", chl.DevID, chl.ChlID));
                                        continue;
                                    }
                                }

                                // DicChlCount records, per dev-unit-channel key, whether the
                                // channel was last seen in READY. The entry is created as false on
                                // first sight, so the later indexer reads always find a key.
                                if (!chlStatus1.DicChlCount.ContainsKey(chl.devUnitChl_ID_ToString()))
                                {
                                    chlStatus1.DicChlCount.Add(chl.devUnitChl_ID_ToString(), false);
                                }

                                // START clears the flag, so a new run can trigger the READY upload
                                // again once it finishes.
                                if (Common.WorkType.ToType(chl.WorkType) == WorkType.type.START)//启动
                                {
                                    //通道启动后当前完成次数置为false
                                    chlStatus1.DicChlCount[chl.devUnitChl_ID_ToString()] = false;
                                }

                                //每隔00秒上传一次（主要是开始测试的时候）或者已过nUpDataTime分钟
                                UpDateInfo upinfo = new UpDateInfo();
                                sendData.STEPTYPE = GetStepType(chl.StepType);
                                // DicTestID is keyed by DevID, then by "UnitID-ChlID". A miss at
                                // either level leaves TASKID empty.
                                string strKey = chl.UnitID.ToString() + "-" + chl.ChlID.ToString();
                                if (Steps.StepEdit.DicTestID.Count == 0 || !Steps.StepEdit.DicTestID.ContainsKey(chl.DevID) || !Steps.StepEdit.DicTestID[chl.DevID].ContainsKey(strKey))
                                {
                                    sendData.TASKID = "";
                                }
                                else
                                {
                                    sendData.TASKID = Steps.StepEdit.DicTestID[chl.DevID][strKey];
                                }
                                // A channel is queued when it has no recorded upload time yet. It
                                // is also queued, when allowed, if more than nUpDataTime minutes
                                // have passed or it is READY and not yet flagged. Allowed means
                                // nTestID is 0, or nTestID is 1 with a non-empty TASKID. For
                                // example, with nUpDataTime 5, nTestID 0 and the last upload 6
                                // minutes ago, the channel is queued.
                                if (!chlStatus1.DicChlUpTime.ContainsKey(chl.devUnitChl_ID_ToString()) ||
                                    (chlStatus1.DicChlUpTime.ContainsKey(chl.devUnitChl_ID_ToString()) &&
                                    (
                                        ((nTestID == 0 || (nTestID == 1 && !string.IsNullOrWhiteSpace(sendData.TASKID))) && (DateTime.Now - chlStatus1.DicChlUpTime[chl.devUnitChl_ID_ToString()]).TotalMinutes > nUpDataTime) ||
                                            (Common.WorkType.ToType(chl.WorkType) == WorkType.type.READY && (nTestID == 0 || (nTestID == 1 && !string.IsNullOrWhiteSpace(sendData.TASKID))) && !chlStatus1.DicChlCount[chl.devUnitChl_ID_ToString()])
                                        )))
                                {
                                    // A TestID of 0 is replaced by the current test id from the
                                    // database, so the key and the h_test lookup use a real id.
                                    testID = chl.TestID;
                                    if (testID == 0)
                                    {
                                        testID = Common.MySql.GetCurrTestID(_currentClient.SvrIP, Convert.ToByte(chl.DevType), chl.DevID, chl.UnitID, chl.ChlID);
                                    }
                                    upinfo.strTestID = sendData.TASKID;
                                    upinfo.uTestID = testID;
                                    upinfo.uDevUid = chl.DevUid;
                                    upinfo.uNint = chl.UnitID;
                                    upinfo.nChl = chl.ChlID;
                                    upinfo.dev_uint_chl = chl.devUnitChl_ID_ToString();
                                    upinfo.strBarCode = inputA;
                                    upinfo.strRemark = sendData.STATE;
                                    // A later channel with the same key overwrites the earlier
                                    // entry. Keep this format in step with strKey in GetNdcPath.
                                    string dev_uint_chl_testID = testID + "_" + chl.DevUid + "_" + chl.UnitID + "_" + chl.ChlID;
                                    dicupDateInfo[dev_uint_chl_testID] = upinfo;
                                }

                                sendStatus.NO = Dns.GetHostName() + "_" + chl.DevUid;
                                sendStatus.WINCC = strWinccIP;
                                sendStatus.UNIT = chl.UnitID.ToString();
                                sendStatus.CHANNEL = chl.ChlID.ToString();
                                sendStatus.STATE = GetChlStatusNow(chl.StepType, chl.WorkType);
                                sendStatus.ETIME = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                                // A status record is added only the first time a channel is seen
                                // or when its status text differs from the last one stored in
                                // DicWorkType. A channel going from charging to done therefore
                                // adds one record, and the next unchanged pass adds none.
                                if (!DicWorkType.ContainsKey(chl.devUnitChl_ID_ToString()) || DicWorkType[chl.devUnitChl_ID_ToString()] != sendStatus.STATE)
                                {
                                    strSendAllData += JsonConvert.SerializeObject(sendStatus);
                                    strSendAllData += "$";
                                }

                                // The flag is updated after the upload test above. That way the
                                // READY branch of the test fires on the first pass that sees READY
                                // and not again while the channel stays READY. UpDataChlData also
                                // reads this flag to mark the final record complete.
                                if (Common.WorkType.ToType(chl.WorkType) == WorkType.type.READY)//完成
                                {
                                    chlStatus1.DicChlCount[chl.devUnitChl_ID_ToString()] = true;
                                }
                                else
                                {
                                    chlStatus1.DicChlCount[chl.devUnitChl_ID_ToString()] = false;
                                }

                                // The stored status is updated after the comparison, so the next
                                // pass compares against what was just sent.
                                if (!DicWorkType.ContainsKey(chl.devUnitChl_ID_ToString()))
                                {
                                    DicWorkType.Add(chl.devUnitChl_ID_ToString(), sendStatus.STATE);
                                }
                                else
                                {
                                    DicWorkType[chl.devUnitChl_ID_ToString()] = sendStatus.STATE;
                                }
                            }
                        }



                        // The trailing '$' is removed before logging and posting. The buffer is
                        // then cleared, so each post holds only its own group's channels.
                        if (!string.IsNullOrWhiteSpace(strSendAllData))
                        {
                            strSendAllData = strSendAllData.Substring(0, strSendAllData.Length - 1);
                            LogFile.LogHit(strSendAllData);
                            PostChlStatus(strSendAllData);
                        }
                        strSendAllData = string.Empty;
                        strSendData = string.Empty;
                    }
                }

                // bTest is cleared after one pass, so task-id requests happen only in a pass that
                // starts with bTest true.
                bTest = false;
                // All queued channels are uploaded in one call, after every status batch of this
                // pass has been posted.
                if (dicupDateInfo != null && dicupDateInfo.Count != 0)
                {
                    UpDataChlData(dicupDateInfo);
                }

                return strSendData;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("GetSendData()" + ex.ToString());
                return "";
            }
        }

        //获取界面当前步时间
        private string GetAbsTime(ulong lTime)
        {
            try
            {
                string strReadTime = string.Empty;
                int nHour;
                // The milliseconds are added to DateTime's minimum value, the first day of year 1,
                // so Day minus 1 is the count of whole days. For example, 90061000 gives "1d
                // 01:01: 01.000"; the format keeps the space after the second colon.
                var oneday = new DateTime().AddMilliseconds(lTime);
                nHour = oneday.Day - 1;
                return nHour + "d " + oneday.ToString("HH:mm: ss.fff");
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("GetAbsTime" + ex.ToString());
                return "";
            }
        }


        /// <summary>
        /// Maps step types to one-letter codes: charge variants to "C", discharge variants to "D",
        /// REST and PAUSE to "R" and anything else to "ERROR". These codes feed STEPTYPE and
        /// GetChlStatusNow.
        /// </summary>
        private string GetStepType(StepType.type t)
        {
            string strStepType = string.Empty;
            switch (t)
            {
                case StepType.type.CC_CHARGE:
                case StepType.type.CV_CHARGE:
                case StepType.type.CCV_CHARGE:
                case StepType.type.CP_CHARGE:
                case StepType.type.CCP_CHARGE:
                    strStepType = "C";//充电
                    break;
                case StepType.type.CC_DISCHARGE:
                case StepType.type.CP_DISCHARGE:
                case StepType.type.CD_DISCHARGE:
                case StepType.type.CCP_DISCHARGE:
                case StepType.type.CCD_DISCHARGE:
                    strStepType = "D";//放电
                    break;
                case StepType.type.REST:
                case StepType.type.PAUSE:
                    strStepType = "R";//静置
                    break;
                default:
                    strStepType = "ERROR";
                    break;
            }

            return strStepType;
        }

        /// <summary>
        /// The work type is checked first, and only START looks at the step type. Under START, "C"
        /// and "D" get their own labels, while "R" and even "ERROR" get the rest label. READY gives
        /// the finished label, ERROR and NACK the alarm label, PAUSE and WAIT the pause label, and
        /// STOP or any other type the stop label. These strings are compared with DicWorkType, so
        /// changing them causes one extra status post per channel.
        /// </summary>
        private string GetChlStatusNow(StepType.type t, uint uType)
        {
            string strStepType = string.Empty;
            if (Common.WorkType.ToType(uType) == WorkType.type.START)
            {
                strStepType = GetStepType(t);
                if (strStepType == "C")
                {
                    strStepType = "充电";
                }
                else if (strStepType == "D")
                {
                    strStepType = "放电";
                }
                else if (strStepType == "R")
                {
                    strStepType = "搁置";
                }
                else
                {
                    strStepType = "搁置";
                }
            }
            else if (Common.WorkType.ToType(uType) == WorkType.type.READY)
            {
                strStepType = "完成";
            }
            else if (Common.WorkType.ToType(uType) == WorkType.type.STOP)
            {
                strStepType = "停止";
            }
            else if (Common.WorkType.ToType(uType) == WorkType.type.ERROR || Common.WorkType.ToType(uType) == WorkType.type.NACK)
            {
                strStepType = "报警";
            }
            else if (Common.WorkType.ToType(uType) == WorkType.type.PAUSE || Common.WorkType.ToType(uType) == WorkType.type.WAIT)
            {
                strStepType = "暂停";
            }
            else
            {
                strStepType = "停止";
            }

            return strStepType;
        }

        //保存失败数据
        private void SaveFailData(string strInfo)
        {
            try
            {
                // A null payload is stored as an empty string, which SendFailData deletes without
                // posting. An insert failure is only logged, and the caller is not told.
                string strSql = "insert into SendFailData (test_data) values ('" + global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(strInfo ?? string.Empty) + "')";
                Common.MySqlHelper.ExecuteNonQuery("127.0.0.1", strSql);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("SaveFailData()" + ex.ToString());
            }
        }

        /// <summary>
        /// Creates the local SendFailData table if it is absent. upd_dt is set on insert and
        /// update, and the auto-increment table_id gives the insertion order that SendFailData
        /// sorts by. Exceptions are not caught here.
        /// </summary>
        private void CreateData()
        {
            string strSql = "CREATE TABLE IF NOT EXISTS SendFailData ( `test_data` BLOB(1024) ,`upd_dt` timestamp NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP , `table_id` int(11) NOT NULL auto_increment ,KEY `table_id` (`table_id`)) ENGINE = InnoDB;";
            MySqlHelper.ExecuteNonQuery("127.0.0.1", strSql);
        }

        //发送失败数据
        private void SendFailData()
        {
            try
            {
                // Rows are fetched oldest first, at most 1000 per call.
                string strSql = "select * from SendFailData ORDER BY table_id ASC LIMIT 1000";
                DataView dv = Common.MySqlHelper.Execute("127.0.0.1", strSql);
                if (dv.Count > 0)
                {
                    for (int i = 0; i < dv.Count; i++)
                    {
                        // test_data is read as bytes and decoded as UTF-8. Blank payloads are
                        // deleted without being posted.
                        string strData = Encoding.UTF8.GetString((byte[])(dv[i]["test_data"]));
                        string upd_dt = Common.Sql.ParseStr(dv, i, "upd_dt");
                        int table_id = Common.Sql.ParseInt32(dv, i, "table_id");
                        if (string.IsNullOrWhiteSpace(strData))
                        {
                            strSql = string.Format("delete FROM sendfaildata WHERE upd_dt = '{0} ' and table_id = {1}", upd_dt, table_id);
                            Common.MySqlHelper.ExecuteNonQuery("127.0.0.1", strSql);
                            continue;
                        }

                        // Each row is deleted only after PostData succeeds. The first failure
                        // stops the loop, so the remaining rows keep their order for the next
                        // call. The logged count is the number of rows fetched, not the number
                        // left.
                        if (PostData(strData))
                        {
                            strSql = string.Format("delete FROM sendfaildata WHERE upd_dt = '{0} ' and table_id = {1}", upd_dt, table_id);
                            Common.MySqlHelper.ExecuteNonQuery("127.0.0.1", strSql);
                        }
                        else
                        {
                            Common.LogFile.LogHit(string.Format("导出历史数据失败数据条数{0}", dv.Count));
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("SendFailData()" + ex.ToString());
            }
        }

        //发送数据
        private void SendTestData(string strData)
        {
            // Makes up to three PostData attempts: one plus two retries. The data is parked only
            // when all three fail and ErrConnt reaches 3. For example, fail, fail, success resets
            // ErrConnt to 0 and saves nothing.
            ErrConnt = 0;
            if (PostData(strData) == false)
            {
                ErrConnt++;
                for (int i = 0; i < 2; i++)
                {
                    if (PostData(strData))
                    {
                        ErrConnt = 0;
                        break;
                    }
                    ErrConnt++;
                }

                if (ErrConnt == 3)
                {
                    SaveFailData(strData);
                }
            }
        }

        /// <summary>
        /// Returns true only when "#UP#" is found in any letter case with non-blank text before it.
        /// For example, "Lot1#up#" is true, while "  #UP#x" and "abc" are false.
        /// </summary>
        private bool CheckNorreRel(string str)
        {
            int nIndex = str.ToUpper().IndexOf("#UP#");
            if (nIndex < 0)
            {
                return false;
            }
            string s = str.Substring(0, nIndex).Trim();
            if (string.IsNullOrWhiteSpace(s))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true for START, PAUSE, STOP and WAIT, and false for READY, ERROR, NACK and any
        /// other type. It gates both begin-test entries and task-id requests.
        /// </summary>
        private bool IsGetTestID(uint t)
        {
            if (Common.WorkType.ToType(t) == WorkType.type.START || Common.WorkType.ToType(t) == WorkType.type.PAUSE
               || Common.WorkType.ToType(t) == WorkType.type.STOP || Common.WorkType.ToType(t) == WorkType.type.WAIT)
            {
                return true;
            }
            return false;
        }

        #region 绘图
        /// <summary>
        /// For each queued channel, opens its ndc file and sends the records from the saved
        /// position in chlStatus1.DicSeek onward. Capacity and energy are carried across steps. It
        /// then advances DicSeek, stamps DicChlUpTime and saves chlStatus1 to disk. Failures are
        /// logged, and any channel not yet handled is left for a later pass.
        /// </summary>
        private void UpDataChlData(Dictionary<string, UpDateInfo> dicupDateInfo)
        {
            try
            {
                //获取ndc路径
                GetNdcPath(ref dicupDateInfo);

                // An entry with no matching h_test row keeps its previous strNdcPath. It is
                // skipped when OpenFile fails or the file reports no data.
                foreach (var item in dicupDateInfo)
                {
                    // A channel without a saved position starts at record 1. DicSeek shares the
                    // dictionary key, which includes the test id, so a new test starts over.
                    uint uSeek = 1;
                    if (chlStatus1.DicSeek.ContainsKey(item.Key))
                    {
                        uSeek = chlStatus1.DicSeek[item.Key];
                    }

                    SendData sendData = new SendData();
                    sendData.STATE = item.Value.strRemark;
                    sendData.TASKID = item.Value.strTestID;
                    sendData.CODE = item.Value.strBarCode;
                    Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile();
                    ndc.FilePathMain = item.Value.strNdcPath;
                    if (ndc.OpenFile(true) && ndc.DataCount(0, 0, 0, 0) > 0)
                    {
                        string strPathData = string.Empty;
                        uint stepidOld = 0;
                        AutoLine.AutoLine.ChargeType lastCapChargeType = 0; //充放电状态  
                        AutoLine.AutoLine.ChargeType lastEngChargeType = 0; //充放电状态
                        double lastEnergyValue = 0.0;// 存储每一步能量值
                        double lastStepEnergyValue = 0.0; //存储每一步能量的值
                        double lastCapValue = 0.0;//存储每一步容量值
                        double lastStepCapValue = 0.0; //存储每一步容量的值
                        bool bComplete = false;
                        // Records before the saved position are read again without being sent, so
                        // the running capacity and energy carry on from the earlier passes.
                        for (uint j = 1; j < uSeek; j++)
                        {
                            ndc.Seek(0, j, 0, 0);
                            if (ndc.IsOK())
                            {
                                int nCurrRange = ndc.CurStepRange();
                                // On a step change the previous step's last value is added to the
                                // base, and GetAddCap then zeroes the base if the direction flips.
                                // For example, charge step 1 ending at 2.0, then charge step 2
                                // reading 0.5, gives 2.5. A following discharge reading 0.3 gives
                                // 0.3.
                                if (stepidOld != ndc.StepID())
                                {
                                    lastStepCapValue = lastStepCapValue + lastCapValue;
                                    lastStepEnergyValue = lastStepEnergyValue + lastEnergyValue;
                                }

                                stepidOld = ndc.StepID();
                                StepType.type stepType = (StepType.type)ndc.StepType();
                                GetAddCap(ndc, stepType, ref lastCapChargeType, ref lastStepCapValue, ref lastCapValue, nCurrRange);
                                GetAddEng(ndc, stepType, ref lastEngChargeType, ref lastStepEnergyValue, ref lastEnergyValue, nCurrRange);
                            }
                        }
                        // The loop runs DataCount times from position uSeek. Positions where IsOK
                        // is false produce no record.
                        for (uint i = 0; i < ndc.DataCount(0, 0, 0, 0); i++)
                        {
                            ndc.Seek(0, i + uSeek, 0, 0);
                            if (ndc.IsOK())
                            {
                                int nCurrRange = ndc.CurStepRange();
                                if (stepidOld != ndc.StepID())
                                {
                                    lastStepCapValue = lastStepCapValue + lastCapValue;
                                    lastStepEnergyValue = lastStepEnergyValue + lastEnergyValue;
                                }

                                stepidOld = ndc.StepID();
                                StepType.type stepType = (StepType.type)ndc.StepType();
                                // CAPACITY and ENERGY use the running totals with two decimals.
                                // CURRENT and VOLTAGE go through ToDisplayValue.
                                sendData.CYCLE = ndc.CycleID().ToString();
                                sendData.STEP = ndc.StepID().ToString();
                                sendData.CAPACITY = GetAddCap(ndc, stepType, ref lastCapChargeType, ref lastStepCapValue, ref lastCapValue, nCurrRange).ToString("0.00");
                                sendData.ENERGY = GetAddEng(ndc, stepType, ref lastEngChargeType, ref lastStepEnergyValue, ref lastEnergyValue, nCurrRange).ToString("0.00");
                                sendData.CURRENT = ToDisplayValue(ndc.Curr(), Common.Unit.type.CURRENT, nCurrRange);
                                sendData.VOLTAGE = ToDisplayValue(ndc.Volt(), Common.Unit.type.VOLTAGE, nCurrRange);
                                sendData.STEPTYPE = GetStepType((StepType.type)ndc.StepType());
                                // The record at position DataCount is marked complete, with
                                // STEPTYPE "Y", only when the channel is flagged READY.
                                // RunTimmeSendDataSH creates the DicChlCount key before queuing,
                                // so the indexer finds it.
                                if (chlStatus1.DicChlCount[item.Value.dev_uint_chl] && i + uSeek == ndc.DataCount(0, 0, 0, 0))
                                {
                                    bComplete = true;
                                    sendData.STEPTYPE = "Y";
                                    sendData.COMPLETE = "Y";
                                }
                                else
                                {
                                    sendData.COMPLETE = "N";
                                }
                                // SUMSTEPTIME and SUMTIME are formatted by GetAbsTime from
                                // TestTime and TotalTime respectively.
                                sendData.SUMSTEPTIME = GetAbsTime(ndc.TestTime());
                                sendData.SUMTIME = GetAbsTime(ndc.TotalTime());
                                strPathData += JsonConvert.SerializeObject(sendData);
                                strPathData += "$";
                                // The saved position is set to SeqID(true) minus 1 for each record
                                // and becomes uSeek on the next call. The upload time stamp drives
                                // the nUpDataTime check in RunTimmeSendDataSH.
                                chlStatus1.DicSeek[item.Key] = ndc.SeqID(true) - 1;

                                chlStatus1.DicChlUpTime[item.Value.dev_uint_chl] = DateTime.Now;
                            }
                        }

                        //如果已完成则将此通道从处理系列表中删除
                        if (bComplete)
                        {
                            // Once complete, the channel's position is dropped, so a later queuing
                            // of the same key would replay from record 1.
                            chlStatus1.DicSeek.Remove(item.Key);
                        }

                        // The state is saved before sending, so the positions advance even if the
                        // post fails. A failed post ends up in SendFailData instead of being
                        // re-read from the file.
                        Serializer.SerializeBinary(chlStatus1, BRIROREN_SPathFile, Encoding.UTF8);

                        if (!string.IsNullOrWhiteSpace(strPathData))
                        {
                            strPathData = strPathData.Substring(0, strPathData.Length - 1);
                            SendTestData(strPathData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("UpDataChlData()" + ex.ToString());
            }
        }

        /// <summary>
        /// Builds one OR-joined query on h_test in the local MySQL and fills strNdcPath on matching
        /// entries through the ref dictionary. The returned list is never filled. UpDataChlData
        /// calls this only with a non-empty dictionary.
        /// </summary>
        private List<string> GetNdcPath(ref Dictionary<string, UpDateInfo> dicupDateInfo)
        {
            List<string> path = new List<string>();
            try
            {
                string strSql = string.Empty;
                bool nFirst = true;
                strSql = "select test_id,dev_uid,unit_id,chl_id,ndc_path from h_test where ";
                foreach (var item in dicupDateInfo)
                {
                    if (nFirst == false)
                    {
                        strSql += " or ";
                    }
                    strSql += string.Format("(test_id = {0} and dev_uid = {1} and unit_id = {2} and chl_id = {3})", item.Value.uTestID, item.Value.uDevUid, item.Value.uNint, item.Value.nChl);
                    nFirst = false;
                }

                DataView dv = MySqlHelper.Execute("127.0.0.1", strSql);
                if (dv.Count > 0)
                {
                    for (int i = 0; i < dv.Count; i++)
                    {
                        UpDateInfo info = new UpDateInfo();
                        string ndc_path = Common.Sql.ParseStr(dv, i, "ndc_path");
                        string test_id = Common.Sql.ParseStr(dv, i, "test_id");
                        string dev_uid = Common.Sql.ParseStr(dv, i, "dev_uid");
                        string unit_id = Common.Sql.ParseStr(dv, i, "unit_id");
                        string chl_id = Common.Sql.ParseStr(dv, i, "chl_id");
                        // The key is rebuilt from the column text and must match the form used
                        // when RunTimmeSendDataSH built dicupDateInfo.
                        string strKey = test_id + "_" + dev_uid + "_" + unit_id + "_" + chl_id;
                        if (dicupDateInfo.ContainsKey(strKey))
                        {
                            // The entry is read, changed and stored back, so the update lands in
                            // the dictionary whether UpDateInfo is a value or a reference type.
                            info = dicupDateInfo[strKey];
                            info.strNdcPath = ndc_path;
                            dicupDateInfo[strKey] = info;
                        }

                    }
                }
                return path;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetNdcPath()" + ex.ToString());
                return path;
            }
        }
        #endregion

        /// <summary>
        /// Restores chlStatus1 from BRIROREN_SPathFile when the file exists and is non-empty. If
        /// deserializing throws, chlStatus1 has already been replaced by a new empty ChlHisStatus.
        /// </summary>
        private void EVMETO_fnLoadConfigInfo()
        {
            try
            {
                FileInfo file = new FileInfo(BRIROREN_SPathFile);
                if (file.Exists && file.Length != 0)
                {
                    chlStatus1 = new ChlHisStatus();
                    chlStatus1 = Serializer.DeserializeBinary<ChlHisStatus>(BRIROREN_SPathFile, Encoding.UTF8, "EVMETO_fnLoadConfigInfo");
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("EVMETO_fnLoadConfigInfo()" + ex.ToString());
            }
        }

        //获取累加的容量
        public double GetAddCap(Common.Ndc.NdcFile ndc, StepType.type stepType, ref AutoLine.AutoLine.ChargeType lastCapChargeType, ref double lastStepCapValue, ref double lastCapValue, int nCurrRange, bool bAdd = true)
        {
            double dCapValue = 0.0;
            try
            {
                // With bAdd (the default), the result is a running total: lastStepCapValue plus
                // the current step's value, using CCap for charge and DCap for discharge.
                // lastCapValue keeps that step value for the caller's step-change sum.
                if (bAdd == true)
                {
                    if (Common.StepType.IsCharge(stepType))
                    {
                        //第一步或者是进行了放电，然后继续进行了充电，容量单位要累积需要重新置为0②
                        if (AutoLine.AutoLine.ChargeType.FORWARD != lastCapChargeType)
                        {
                            lastCapChargeType = AutoLine.AutoLine.ChargeType.FORWARD;
                            lastStepCapValue = 0;
                        }
                        lastCapValue = ToDisplayValueF(ndc.CCap(), Common.Unit.type.CAPACITY, nCurrRange);
                        dCapValue = lastStepCapValue +
                            ToDisplayValueF(ndc.CCap(), Common.Unit.type.CAPACITY, nCurrRange);
                    }
                    else if (Common.StepType.IsDisCharge(stepType))
                    {
                        //第一步或者是进行了充电，然后继续进行了放电，容量单位要累积需要重新置为0②
                        if (AutoLine.AutoLine.ChargeType.BACK != lastCapChargeType)
                        {
                            lastCapChargeType = AutoLine.AutoLine.ChargeType.BACK;
                            lastStepCapValue = 0;
                        }
                        lastCapValue = ToDisplayValueF(ndc.DCap(), Common.Unit.type.CAPACITY, nCurrRange);
                        dCapValue = lastStepCapValue +
                            ToDisplayValueF(ndc.DCap(), Common.Unit.type.CAPACITY, nCurrRange);
                    }
                    else
                    {
                        // A step that is neither charge nor discharge, such as a rest step,
                        // returns the base unchanged. It zeroes lastCapValue so the next step
                        // change adds nothing for it.
                        lastCapValue = 0;
                        dCapValue = lastStepCapValue;
                    }
                }
                else
                {
                    // Without bAdd, the step's own value is returned, parsed back from the display
                    // string.
                    if (Common.StepType.IsCharge(stepType))
                    {
                        dCapValue = Convert.ToDouble(ToDisplayValue(ndc.CCap(), Common.Unit.type.CAPACITY, nCurrRange));
                    }
                    else
                    {
                        dCapValue = Convert.ToDouble(ToDisplayValue(ndc.DCap(), Common.Unit.type.CAPACITY, nCurrRange));
                    }
                }
                return dCapValue;
            }
            catch (Exception ex)
            {
                // On an exception, whatever dCapValue holds is returned, which is 0 if the failure
                // came before it was set.
                Common.LogFile.LogErr(string.Format("GetAddCap()异常：{0}", ex.ToString()));
                return dCapValue;
            }
        }

        //获取累加的能量
        public double GetAddEng(Common.Ndc.NdcFile ndc, StepType.type stepType, ref AutoLine.AutoLine.ChargeType lastEngChargeType, ref double lastStepEnergyValue, ref double lastEnergyValue, int nCurrRange, bool bAdd = true)
        {
            // Mirrors GetAddCap, using CEng, DEng and ENERGY. It keeps its own direction and base
            // through separate ref variables, so energy and capacity reset independently.
            double dEngValue = 0.0;
            try
            {
                if (bAdd == true)
                {
                    if (Common.StepType.IsCharge(stepType))
                    {
                        //第一步或者是进行了放电，然后继续进行了充电，能量单位要累积需要重新置为0②
                        if (AutoLine.AutoLine.ChargeType.FORWARD != lastEngChargeType)
                        {
                            lastEngChargeType = AutoLine.AutoLine.ChargeType.FORWARD;
                            lastStepEnergyValue = 0;
                        }
                        lastEnergyValue = ToDisplayValueF(ndc.CEng(), Common.Unit.type.ENERGY, nCurrRange);
                        dEngValue = lastStepEnergyValue +
                            ToDisplayValueF(ndc.CEng(), Common.Unit.type.ENERGY, nCurrRange);
                    }
                    else if (Common.StepType.IsDisCharge(stepType))
                    {
                        //第一步或者是进行了充电，然后继续进行了放电，能量单位要累积需要重新置为0②
                        if (AutoLine.AutoLine.ChargeType.BACK != lastEngChargeType)
                        {
                            lastEngChargeType = AutoLine.AutoLine.ChargeType.BACK;
                            lastStepEnergyValue = 0;
                        }
                        lastEnergyValue = ToDisplayValueF(ndc.DEng(), Common.Unit.type.ENERGY, nCurrRange);
                        dEngValue = lastStepEnergyValue +
                            ToDisplayValueF(ndc.DEng(), Common.Unit.type.ENERGY, nCurrRange);
                    }
                    else
                    {
                        lastEnergyValue = 0;
                        dEngValue = lastStepEnergyValue;
                    }
                }
                else
                {
                    if (Common.StepType.IsCharge(stepType))
                    {
                        dEngValue = Convert.ToDouble(ToDisplayValue(ndc.CEng(), Common.Unit.type.ENERGY, nCurrRange));
                    }
                    else
                    {
                        dEngValue = Convert.ToDouble(ToDisplayValue(ndc.DEng(), Common.Unit.type.ENERGY, nCurrRange));
                    }
                }
                return dEngValue;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("GetAddEng()异常：{0}", ex.ToString()));
                return dEngValue;
            }
        }

        /// <summary>
        /// Current, capacity, energy and power are divided by the current-range scale for
        /// nCurrRange and DeviceType. Voltage, resistance and temperature are not scaled. The value
        /// is then converted to display units, and any unlisted type returns 0.
        /// </summary>
        private double ToDisplayValueF(double dValue, Common.Unit.type t, int nCurrRange)
        {
            switch (t)
            {
                case Common.Unit.type.CURRENT:
                case Common.Unit.type.CAPACITY:
                case Common.Unit.type.ENERGY:
                case Common.Unit.type.POWER:
                    dValue /= Common.Unit.GetCurrScale(nCurrRange, (Common.DevType.type)DeviceType);
                    break;
            }

            Common.Unit.UnitIndex u = 0;
            switch (t)
            {
                case Common.Unit.type.CURRENT:
                    u = Common.Unit.UnitIndex.AMPERE;
                    break;
                case Common.Unit.type.VOLTAGE:
                    u = Common.Unit.UnitIndex.VOLT;
                    break;
                case Common.Unit.type.CAPACITY:
                    u = Common.Unit.UnitIndex.AMPERE_SECOND;
                    break;
                case Common.Unit.type.ENERGY:
                    u = Common.Unit.UnitIndex.WATT_SECOND;
                    break;
                case Common.Unit.type.POWER:
                    u = Common.Unit.UnitIndex.WATT;
                    break;
                case Common.Unit.type.RESISTANCE:
                    u = Common.Unit.UnitIndex.OHM;
                    break;
                case Common.Unit.type.TEMPERATURE:
                    u = Common.Unit.UnitIndex.CELSIUS;
                    break;
                default:
                    return 0;
            }

            return Common.SystemUnit.ToDisplayValue(dValue, u);
        }

        private string ToDisplayValue(double dValue, Common.Unit.type t, int nCurrRange)
        {
            switch (t)
            {
                case Common.Unit.type.CURRENT:
                case Common.Unit.type.CAPACITY:
                case Common.Unit.type.ENERGY:
                case Common.Unit.type.POWER:
                    dValue /= Common.Unit.GetCurrScale(nCurrRange, (Common.DevType.type)DeviceType);
                    break;
            }

            string s = "0";
            Common.Unit.UnitIndex u = 0;
            switch (t)
            {
                case Common.Unit.type.CURRENT:
                    u = Common.Unit.UnitIndex.AMPERE;
                    break;
                case Common.Unit.type.VOLTAGE:
                    u = Common.Unit.UnitIndex.VOLT;
                    break;
                case Common.Unit.type.CAPACITY:
                    u = Common.Unit.UnitIndex.AMPERE_SECOND;
                    break;
                case Common.Unit.type.ENERGY:
                    u = Common.Unit.UnitIndex.WATT_SECOND;
                    break;
                case Common.Unit.type.POWER:
                    u = Common.Unit.UnitIndex.WATT;
                    break;
                case Common.Unit.type.RESISTANCE:
                    u = Common.Unit.UnitIndex.OHM;
                    break;
                case Common.Unit.type.TEMPERATURE:
                    u = Common.Unit.UnitIndex.CELSIUS;
                    break;
                default:
                    return s;
            }


            return Common.SystemUnit.ToDisplayValueStr(dValue.ToString(), u, nCurrRange, true);
        }
    }
}
