/*
 * Runs the calibration stage for N2 fixtures, and the press-down and leak-rate stages that several
 * line modes share. It also builds the parameters for control steps and sets up a UDP listener for
 * negative-pressure calibration. Calibration reads the fixture's row from cali_status_newtable,
 * from SQL Server for SY projects and from MySQL otherwise. It then either launches the program at
 * Config.CaliPath with a command string left on caliPipe, or hands a task to _nwCaliUIWnd.
 * SetCaliStatus and SetCaliStatus_New write status back to the same row and open the bed on
 * Finish. The Check* methods are polled per fixture: each returns false when the fixture is in
 * another stage, and otherwise moves the fixture on through SaveProgress once its condition is
 * met. The RunProgress* methods choose the fixture's channels by StartModee and start the matching
 * window only while it is at Progress0.
 */
using Common;
using Common.Log;
using Common.Merge;
using Common.CommonRecData;
using System;
using System.IO;
using Network;
using Interface.LeakRate;
using Common.Resource;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using static Common.SystemSet;
using System.Data.SqlTypes;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region RunPro

        /// <summary>
        /// Starts or supervises the external calibration run for one fixture, and is meant to be
        /// called repeatedly while the fixture is in its calibration stage. The first call, with
        /// CaliRunning false, loads the channel list, builds the command and launches
        /// Config.CaliPath. Later calls only check the time limit. Any exception is logged and
        /// swallowed, so a failed call leaves the fixture as it was at the point of the throw.
        /// </summary>
        public void RunProCaliRunningN2(FixtureStatus fix)
        {
            try
            {
                // This must run before SetCaliStatus, which finds the fixture to update through
                // caliPipe.CaliingFixId and does nothing when that ID is outside 1..fixture count.
                caliPipe.CaliingFixId = fix.FixtureID;

                // Running is written on every call. The update's where clause skips rows already
                // at that status, so repeated calls do not rewrite the row.
                SetCaliStatus(N2Define.N2CaliStatus.Running, 0, string.Empty, "");

                if (fix.CaliRunning)
                {
                    // The limit is 6 minutes per calibrated channel: with 4 channels in
                    // ListCaliChls, the run times out 24 minutes after BeginCaliingTime. Only
                    // Errorr is set; the run itself is not stopped here.
                    if ((DateTime.Now - fix.BeginCaliingTime).TotalMinutes > (6 * fix.ListCaliChls.Count))
                    {
                        fix.Errorr = "校准超时";
                    }
                }
                else
                {
                    // The executable is checked before any database work, so a missing program is
                    // reported without touching the scheduling table.
                    if (!File.Exists(Config.CaliPath))
                    {
                        SendTip(fix.FixtureID, Leaver.clewLevel_2, string.Format(Common.Resource.Resource1.AutoLineN21Send10, Config.CaliPath));
                        return;
                    }
                    // Fixtures are numbered from 1 and packed FixCountEachDev to a device: with 4
                    // per device, fixture 6 gives (5/4)+1 = 2.
                    int nDevID = ((fix.FixtureID - 1) / Config.FixCountEachDev) + 1;
                    Device dev = Client.LookForDev(DeviceType, (byte)nDevID);
                    if (null == dev)
                    {
                        SendTip(fix.FixtureID, Leaver.clewLevel_2, string.Format(Common.Resource.Resource1.AutoLineN21Send11, nDevID));
                        return;
                    }
                    // The mac number and floor identify this fixture's row. SqlQuote doubles any
                    // quotes in the mac number before it is placed inside the string literal.
                    string strFloor = "select * from cali_status_newtable where mac_no = '" + SqlQuote(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString();
                    DataView dvTmp = null;

                    // SY projects keep the scheduling table in SQL Server and all others in MySQL;
                    // both helpers take the same connection settings.
                    if (SystemSet.IsQHAutoProject_SY(_sysConfig.sysSet.StartModee))
                    {
                        dvTmp = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strFloor);
                    }
                    else
                    {
                        dvTmp = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strFloor);
                    }

                    // Only row 0 of the result is read below; any further rows are ignored.
                    if (null == dvTmp || dvTmp.Count <= 0)
                    {
                        LogFile.LogErr(string.Format("{0} 查询结果为空", strFloor));
                        SendTip(fix.FixtureID, Leaver.clewLevel_4, string.Format(Common.Resource.Resource.AutoLineN20Send34));
                        return;
                    }

                    string sChlNoList = Sql.ParseStr(dvTmp, 0, "channel_no_from");
                    if (string.IsNullOrWhiteSpace(sChlNoList))
                    {
                        SendTip(fix.FixtureID, Leaver.clewLevel_4, string.Format(Common.Resource.Resource.AutoLineN20Send35));
                        return;
                    }

                    // Entries that fail to parse or parse to 0 are dropped, while duplicates and
                    // negatives are kept: "1,,x,3,3" gives [1,3,3].
                    List<int> listNoFrom = new List<int>();
                    string[] arr = sChlNoList.Split(',');
                    foreach (var item in arr)
                    {
                        int nCaliChl = 0;
                        int.TryParse(item, out nCaliChl);
                        if (0 == nCaliChl)
                        {
                            continue;
                        }
                        listNoFrom.Add(nCaliChl);
                    }

                    if (listNoFrom.Count <= 0)
                    {
                        SendTip(fix.FixtureID, Leaver.clewLevel_4, string.Format(Common.Resource.Resource.AutoLineN20Send35));
                        return;
                    }

                    // The list is stored so the timeout check on later calls can scale with the
                    // channel count.
                    fix.ListCaliChls = listNoFrom;

                    SendTip(fix.FixtureID, Leaver.clewLevel_2, string.Format(Common.Resource.ResourceN.AutoLineN2NSend2, sChlNoList, Sql.ParseStr(dvTmp, 0, "cali_tool_ip"), Sql.ParseStr(dvTmp, 0, "multimeter_ip")));

                    // The command is pipe-separated between "@start" and "end@". It holds the
                    // StartData tag, the device IP, device ID and floor, the channel map from
                    // GetCaliChlStr, then the tool IP, tool ID, multimeter IP and multimeter ID,
                    // all taken from row 0.
                    string strParam = "@start";
                    strParam += "|StartData";
                    strParam += "|" + dev.IP;
                    strParam += "|" + dev.DevID.ToString();
                    strParam += "|" + GetN2FloorID(fix).ToString();
                    strParam += "|" + GetCaliChlStr(listNoFrom, dev, fix);
                    strParam += "|" + Sql.ParseStr(dvTmp, 0, "cali_tool_ip");
                    strParam += "|" + Sql.ParseStr(dvTmp, 0, "cali_tool_id");
                    strParam += "|" + Sql.ParseStr(dvTmp, 0, "multimeter_ip");
                    strParam += "|" + Sql.ParseStr(dvTmp, 0, "multimeter_id");
                    strParam += "|end@";

                    // The command is placed on caliPipe before the program is launched; the
                    // process itself receives only the -auto argument.
                    caliPipe.CaliCmd = strParam;
                    // Process.Start returns null when no new process was started. In that case
                    // CaliRunning stays false, so the next call repeats the whole setup, and
                    // DtLastCaliRt records the time of this attempt.
                    if (Process.Start(Config.CaliPath, "-auto") == null)
                    {
                        caliPipe.DtLastCaliRt = DateTime.Now;
                        SendTip(fix.FixtureID, Leaver.clewLevel_2, string.Format(Common.Resource.Resource1.AutoLineN21Send12, Config.CaliPath));
                    }
                    else
                    {
                        fix.CaliRunning = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

            }
        }

        /// <summary>
        /// Covers the same stage as RunProCaliRunningN2, but runs calibration as a task in
        /// _nwCaliUIWnd instead of an external program. If a task already exists for the fixture,
        /// the run counts as in progress. Otherwise channels are resolved from the fixture's
        /// channel configuration, the task is created and started, and the calibration window is
        /// shown. Exceptions are logged and swallowed.
        /// </summary>
        private void RunProCaliRunningN2_New(FixtureStatus fix)
        {
            try
            {

                // Unlike SetCaliStatus, this does not rely on caliPipe; the fixture is passed by
                // its ID.
                SetCaliStatus_New(fix.FixtureID, N2Define.N2CaliStatus.Running, Cail.CailEnum.autolineCaliCode.NO_ERROR, string.Empty);

                if (_nwCaliUIWnd.QueryExistenceTask(fix.FixtureID))
                {
                    // The same 6-minutes-per-channel rule applies, using the CaliChlCount set when
                    // the task was created: 5 channels allow 30 minutes.
                    if ((DateTime.Now - fix.BeginCaliingTime).TotalMinutes > (6 * fix.CaliChlCount))
                    {
                        fix.Errorr = "校准超时";
                    }


                }
                else
                {

                    // Unlike the external-program path, the device ID comes from GetN2DevID rather
                    // than the inline FixCountEachDev division.
                    int nDevID = GetN2DevID(fix);

                    Device dev = Client.LookForDev(DeviceType, (byte)nDevID);
                    if (null == dev)
                    {
                        SendTip(fix.FixtureID, Leaver.clewLevel_2, string.Format(Common.Resource.Resource1.AutoLineN21Send11, nDevID));
                        return;
                    }

                    string strFloor = "select * from cali_status_newtable where mac_no = '" + SqlQuote(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString();

                    DataView dvTmp = null;

                    if (SystemSet.IsQHAutoProject_SY(_sysConfig.sysSet.StartModee))
                    {
                        dvTmp = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strFloor);
                    }
                    else
                    {
                        dvTmp = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strFloor);
                    }

                    if (null == dvTmp || dvTmp.Count <= 0)
                    {
                        LogFile.LogErr(string.Format("{0} 查询结果为空", strFloor));
                        SendTip(fix.FixtureID, Leaver.clewLevel_4, string.Format(Common.Resource.Resource.AutoLineN20Send34));
                        return;
                    }

                    string sChlNoList = Sql.ParseStr(dvTmp, 0, "channel_no_from");
                    if (string.IsNullOrWhiteSpace(sChlNoList))
                    {
                        SendTip(fix.FixtureID, Leaver.clewLevel_4, string.Format(Common.Resource.Resource.AutoLineN20Send35));
                        return;
                    }

                    //调度给的NumForm通道号
                    List<int> listNoFrom = new List<int>();

                    string[] arr = sChlNoList.Split(',');
                    foreach (var item in arr)
                    {
                        int nCaliChl = 0;
                        int.TryParse(item, out nCaliChl);
                        if (0 == nCaliChl)
                        {
                            continue;
                        }
                        listNoFrom.Add(nCaliChl);
                    }

                    if (listNoFrom.Count <= 0)
                    {
                        SendTip(fix.FixtureID, Leaver.clewLevel_4, string.Format(Common.Resource.Resource.AutoLineN20Send35));
                        return;
                    }

                    // Channel numbers from the table are 1-based positions in the fixture's
                    // channel configuration: "1,3" selects the entries whose Index is 0 and 2.
                    // Numbers with no matching entry are ignored.
                    List<FixtureConfig> listFixCfg = Config.GetChlConfig(fix.FixtureID - 1);

                    //实际要校准的通道.
                    List<Channel> listChannel = new List<Channel>();

                    foreach (var item in listFixCfg)
                    {
                        if (listNoFrom.Contains(item.Index + 1))
                        {
                            //夹具所属Dev的第UnitID块板子上ChlID这个通道.
                            ushort devid = GetZwjDevID(fix.FixtureID, item.DevID);
                            // Channels that cannot be found are logged and skipped, so the task
                            // may cover fewer channels than the table lists.
                            Channel chl = _client.LookForChl(DeviceType, devid, item.UnitID, item.ChlID);
                            if (null == chl)
                            {
                                LogFile.LogErr(string.Format("夹具{0}保存产线统计信息失败，通道{1}获取通道信息失败", fix.FixtureID, item.Remark));
                                continue;
                            }
                            listChannel.Add(chl);
                        }
                    }

                    // This is reached when no listed number matched a configured channel or every
                    // lookup failed. The " 2" suffix tells this case apart from the empty-list tip
                    // above.
                    if (listChannel.Count <= 0)
                    {
                        SendTip(fix.FixtureID, Leaver.clewLevel_4, string.Format(Common.Resource.Resource.AutoLineN20Send35 + " 2"));
                        return;
                    }

                    // This counts the resolved channels rather than the listed numbers, so the
                    // timeout follows what is actually calibrated.
                    fix.CaliChlCount = listChannel.Count;

                    string strToolIP = Sql.ParseStr(dvTmp, 0, "cali_tool_ip");
                    string strMultimeterIP = Sql.ParseStr(dvTmp, 0, "multimeter_ip");
                    SendTip(fix.FixtureID, Leaver.clewLevel_2, string.Format(Common.Resource.ResourceN.AutoLineN2NSend2, sChlNoList, strToolIP, strMultimeterIP));

                    //给上层的参数.
                    Common.Cail.AutoLineInfo info = new Common.Cail.AutoLineInfo();

                    info.FixID = fix.FixtureID;

                    info.strDevIP = dev.IP;

                    info.listChannel = new List<Channel>();
                    info.listChannel.AddRange(listChannel);

                    info.strToolIP = strToolIP;

                    // Only the single tool ID from row 0 is passed on.
                    info.ListToolwjID = new List<int> { Sql.ParseInt32(dvTmp, 0, "cali_tool_id") };

                    info.multimIP = strMultimeterIP;

                    //产生UI任务.
                    _nwCaliUIWnd.CreateFixTask(info);
                    //启动任务.
                    _nwCaliUIWnd.StartFixTask(fix.FixtureID);
                    ShowCaliUIWnd?.BeginInvoke(null, null);    //显示校准工具.    可以显示多次 不影响进程.
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Builds the channel-map field of the calibration command. Each listed channel is looked
        /// up on the fixture's floor of dev. Its RealChlID, and that of its first auxiliary
        /// channel, are each split into a 1-based board (id/8+1) and a 1-based position on the
        /// board (id%8+1). Channels are grouped by their pair of calibration board and multimeter
        /// board, and each group becomes "calBoard,meterBoard,calMask,meterMask;". Fewer than three
        /// groups are padded with "0,0,0,0;" entries; more than three are all written.
        /// </summary>
        private string GetCaliChlStr(List<int> listChl, Device dev, FixtureStatus fix)
        {
            List<Tuple<int, int, int, int>> listMaps = new List<Tuple<int, int, int, int>>();

            string strCaliChlStr = string.Empty;

            foreach (var item in listChl)
            {
                Channel chl = Client.LookForChl(DeviceType, dev.DevID, (byte)GetN2FloorID(fix), (byte)item);
                if (null == chl)
                {
                    SendTip(fix.FixtureID, Leaver.clewLevel_3, string.Format(Common.Resource.Resource1.AutoLineN21Send13, item));
                    continue;
                }
                int nCaliChlID = chl.RealChlID;
                // A channel with no auxiliary channel still gets an entry, after a level-3 tip:
                // its multimeter id stays 0, which means board 1, position 1.
                int nMultimeterChlID = 0;
                if (chl.ListAuxChl.Count > 0)
                {
                    nMultimeterChlID = chl.ListAuxChl[0].RealChlID;
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.clewLevel_3, string.Format(Common.Resource.Resource1.AutoLineN21Send14, item));
                }
                // For example, RealChlID 9 gives board 9/8+1 = 2 and position 9%8+1 = 2, while
                // RealChlID 0 gives board 1, position 1.
                listMaps.Add(new Tuple<int, int, int, int>(nCaliChlID / 8 + 1, nCaliChlID % 8 + 1, nMultimeterChlID / 8 + 1, nMultimeterChlID % 8 + 1));
            };

            // The key board*100+meterBoard joins the two board numbers into one int. GroupBy keeps
            // the groups in the order their first channel appeared.
            IEnumerable<IGrouping<int, Tuple<int, int, int, int>>> listGrp = from table in listMaps
                                                                             group table by table.Item1 * 100 + table.Item3 into newTable
                                                                             select newTable;
            int i = 0;
            foreach (var item in listGrp)
            {
                List<Tuple<int, int, int, int>> listTmp = item.ToList();
                strCaliChlStr += listTmp[0].Item1 + ",";
                strCaliChlStr += listTmp[0].Item3 + ",";

                int nCali = 0;
                foreach (var sub in listTmp)
                {
                    // Each position p sets bit p-1, so positions 2 and 3 give 2|4 = 6. Worked
                    // group: channels 9 and 10 with auxiliary channels 0 and 1 yield "2,1,6,3;".
                    nCali = nCali | (1 << (sub.Item2 - 1));
                }
                strCaliChlStr += nCali + ",";

                nCali = 0;
                foreach (var sub in listTmp)
                {
                    nCali = nCali | (1 << (sub.Item4 - 1));
                }
                strCaliChlStr += nCali + ";";
                ++i;
            }

            // i counts the groups already written. With one group the result ends with two
            // "0,0,0,0;" entries; with no groups it is three of them.
            for (; i < 3; ++i)
            {
                strCaliChlStr += "0,0,0,0;";
            }

            return strCaliChlStr;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal: "a'b" becomes
        /// "a''b". Null stays null.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Writes a calibration status for the fixture in caliPipe.CaliingFixId to its
        /// cali_status_newtable row, and copies strErrCode into the fixture's Errorr. nResult goes
        /// to start_result, and on Finish also to err_code along with the result path. After a
        /// successful Finish update it opens the bed for the modes handled below and sets
        /// CaliingFixId to -1, so later calls do nothing until a new run sets it again.
        /// </summary>
        public void SetCaliStatus(N2Define.N2CaliStatus status, int nResult, string strCaliPath, string strErrCode)
        {
            // LY3PT returns here. SY projects update through SQL Server with GETDATE(), and the
            // others update through MySQL with now().
            if (_sysConfig.sysSet.StartModee == StartMode.LY3PT)
            {
                return;
            }

            // There is no fixture being calibrated, or the ID falls outside the fixture list, so
            // there is no row to update.
            if (null == caliPipe || caliPipe.CaliingFixId <= 0 || caliPipe.CaliingFixId > _listFistureStatus.Count)
            {
                return;
            }
            FixtureStatus fix = _listFistureStatus[caliPipe.CaliingFixId - 1];

            // A result that is not a DPL_CALI_ERR_CODE value and has no text of its own gets a
            // generated message containing the number.
            if (!Enum.IsDefined(typeof(N2Define.DPL_CALI_ERR_CODE), nResult) && string.IsNullOrWhiteSpace(strErrCode))
            {
                strErrCode = string.Format("电源校准软件返回的调度数据库校准状态未定义：{0}", nResult);
            }
            // This is assigned even when empty, so a defined result with no text clears any
            // earlier error on the fixture.
            fix.Errorr = strErrCode;

            string strSql = "";

            if (SystemSet.IsQHAutoProject_SY(_sysConfig.sysSet.StartModee))
            {
                strSql = "update cali_status_newtable set cali_status = " + ((int)status).ToString() + ",start_result = " + nResult.ToString() + ",mac_modify_time= GETDATE()";
            }
            else
            {
                strSql = "update cali_status_newtable set cali_status = " + ((int)status).ToString() + ",start_result = " + nResult.ToString() + ",mac_modify_time=now()";
            }

            if (status == N2Define.N2CaliStatus.Finish)
            {
                // For MySQL, backslashes are doubled so that the path survives its string escaping.
                // strCaliPath must not be null on Finish.
                strSql += ",cali_path = '" + SqlQuote(SystemSet.IsQHAutoProject_SY(_sysConfig.sysSet.StartModee) ? strCaliPath : strCaliPath.Replace("\\", "\\\\")) + "',err_code = " + nResult.ToString();
            }
            else
            {
                // Any status other than Finish resets the start time, end time and path.
                strSql += ",cali_start_time=null,cali_end_time=null,cali_path=null";
            }
            // The status filter leaves rows that already hold this status untouched. The check
            // below treats only a return of -1 as a failure.
            strSql += " where mac_no = '" + SqlQuote(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString() + " and cali_status != " + ((int)status).ToString();

            int updateRet = -1;
            if (SystemSet.IsQHAutoProject_SY(_sysConfig.sysSet.StartModee))
            {
                updateRet = SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
            }
            else
            {
                updateRet = MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
            }

            if (updateRet == -1)
            {
                SendTip(fix.FixtureID, Leaver.clewLevel_4, string.Format(Common.Resource.Resource1.AutoLineN21Send15, strSql));
                return;
            }

            if (status == N2Define.N2CaliStatus.Finish)
            {
                // This uses the same device arithmetic as RunProCaliRunningN2: fixture 6 with 4
                // fixtures per device is on device 2.
                int nDevID = (((fix.FixtureID - 1) / _config.FixCountEachDev) + 1);
                SendTip(fix.FixtureID, Leaver.clewLevel_2, Common.Resource.Resource.AutoLineN20Send36);

                // PowerAndCap modes address the bed by its tray index within the device, and
                // N2Normal and N2_6310_YK address it by floor. Other modes send no open command.
                if (StartModee == StartMode.PowerAndCap || StartModee == StartMode.PowerAndCap_ONLY)
                {
                    _client.SendBedOpenClose(DeviceType, (byte)nDevID, (byte)Get3PTTrayIndexInDev(fix.FixtureID, nDevID), true);
                }
                else if (StartModee == StartMode.N2Normal || StartModee == StartMode.N2_6310_YK)//不到6310N2机型指0.2的机型
                {
                    _client.SendBedOpenClose(DeviceType, (byte)nDevID, (byte)GetN2FloorID(fix), true);
                }

                // The ID is cleared only after a successful Finish update; a failed update returns
                // early and keeps it.
                caliPipe.CaliingFixId = -1;
            }
        }

        /// <summary>
        /// Variant of SetCaliStatus for the task-based path. The fixture comes from fixID, which
        /// must be 1..fixture count because it indexes _listFistureStatus directly. caliCode fills
        /// start_result and, on Finish, err_code. caliPipe is left unchanged.
        /// </summary>
        public void SetCaliStatus_New(int fixID, N2Define.N2CaliStatus status, Cail.CailEnum.autolineCaliCode caliCode, string strCaliPath)
        {
            if (_sysConfig.sysSet.StartModee == StartMode.LY3PT)
            {
                return;
            }

            FixtureStatus fix = _listFistureStatus[fixID - 1];

            // Errorr is overwritten only for an actual error code. NO_ERROR leaves an earlier
            // message in place, unlike SetCaliStatus.
            if (caliCode != Cail.CailEnum.autolineCaliCode.NO_ERROR)
            {

                fix.Errorr = Cail.CailEnum.Text(caliCode);
            }


            string strSql = "";

            if (SystemSet.IsQHAutoProject_SY(_sysConfig.sysSet.StartModee))
            {
                strSql = "update cali_status_newtable set cali_status = " + ((int)status).ToString() + ",start_result = " + ((int)caliCode).ToString() + ",mac_modify_time= GETDATE()";
            }
            else
            {
                strSql = "update cali_status_newtable set cali_status = " + ((int)status).ToString() + ",start_result = " + ((int)caliCode).ToString() + ",mac_modify_time=now()";
            }

            if (status == N2Define.N2CaliStatus.Finish)
            {
                // Path handling matches SetCaliStatus: backslashes are doubled for MySQL and
                // quotes for both databases. strCaliPath must be non-null here.
                strSql += ",cali_path = '" + SqlQuote(SystemSet.IsQHAutoProject_SY(_sysConfig.sysSet.StartModee) ? strCaliPath : strCaliPath.Replace("\\", "\\\\")) + "',err_code = " + ((int)caliCode).ToString();
            }
            else
            {
                strSql += ",cali_start_time=null,cali_end_time=null,cali_path=null";
            }
            strSql += " where mac_no = '" + SqlQuote(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString() + " and cali_status != " + ((int)status).ToString();

            int updateRet = -1;
            if (SystemSet.IsQHAutoProject_SY(_sysConfig.sysSet.StartModee))
            {
                updateRet = SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
            }
            else
            {
                updateRet = MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
            }

            if (updateRet == -1)
            {
                SendTip(fix.FixtureID, Leaver.clewLevel_4, string.Format(Common.Resource.Resource1.AutoLineN21Send15, strSql));
                return;
            }

            if (status == N2Define.N2CaliStatus.Finish)
            {
                int nDevID = (((fix.FixtureID - 1) / _config.FixCountEachDev) + 1);
                SendTip(fix.FixtureID, Leaver.clewLevel_2, Common.Resource.Resource.AutoLineN20Send36);

                if (StartModee == StartMode.PowerAndCap || StartModee == StartMode.PowerAndCap_ONLY)
                {
                    _client.SendBedOpenClose(DeviceType, (byte)nDevID, (byte)Get3PTTrayIndexInDev(fix.FixtureID, nDevID), true);
                    return;
                }
                else if (StartModee == StartMode.N2Normal || StartModee == StartMode.N2_6310_YK)//不到6310N2机型指0.2的机型
                {
                    _client.SendBedOpenClose(DeviceType, (byte)nDevID, (byte)GetN2FloorID(fix), true);
                }
            }
        }

        /// <summary>
        /// Creates the calibration pipe for the current StartModee and routes its tips to
        /// SendOutPutTips. Its connect loop runs on a background thread, so it does not keep the
        /// process alive at exit. If any step throws, the error is logged, a message box is shown
        /// and false is returned; the pipe may then be only partly set up.
        /// </summary>
        private bool StartMutexPipe()
        {
            try
            {
                caliPipe = PowerCalibration.CalibrationPipe.CreatePipe(StartModee);
                caliPipe.TipLog += SendOutPutTips;
                caliPipe.aL = this;

                _threadPipeListenPipe = new Thread(caliPipe.RunMutexConnectThread);
                _threadPipeListenPipe.IsBackground = true;
                _threadPipeListenPipe.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(string.Format(Common.Resource.Resource1.LAutoLineN21Show1, ex.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Polled handler for the BlockUp stage. It returns false when the fixture is in another
        /// stage, so the caller can try the next handler, and true otherwise. When the press window
        /// reports Progress100, the fixture moves on and bChanged is set.
        /// </summary>
        private bool CheckProBlockUp(FixtureStatus fix, ref bool bChanged, bool bSolenoidClose)
        {
            if (fix.Progres == FixtureStatus.Progress.BlockUp)
            {
                // LY3Pt projects require the solenoid to be closed. Until it is, the error is set
                // and the stage is held without checking the window.
                if (SystemSet.IsLY3PtProj(StartModee))
                {
                    if (!bSolenoidClose)
                    {
                        fix.Errorr = "压床上升电磁阀未处于关闭状态";
                        return true;
                    }
                    fix.Errorr = string.Empty;
                }

                // A window error is copied to the fixture but does not stop the progress check
                // below.
                if (!string.IsNullOrWhiteSpace(fix.BlockUpWnd.errCode))
                {
                    fix.Errorr = fix.BlockUpWnd.errCode;
                }

                if (fix.BlockUpWnd.currProgress == LeakRateProgress.Progress.Progress100)
                {
                    // LY3Pt always goes to LeakRate. Other modes go there only when
                    // _config.UseLeak is set, and otherwise go straight to CheckCanStart.
                    if (SystemSet.IsLY3PtProj(StartModee))
                    {
                        SaveProgress(fix, FixtureStatus.Progress.LeakRate, false);
                    }
                    else if (_config.UseLeak)
                    {
                        SaveProgress(fix, FixtureStatus.Progress.LeakRate, false);
                    }
                    else
                    {
                        SaveProgress(fix, FixtureStatus.Progress.CheckCanStart, false);
                    }
                    bChanged = true;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Starts the press window for a fixture, with the channel list chosen by StartModee. Modes
        /// not listed here, and ATM_H or ATM_H2 fixtures with a FormOrCap other than 1, return
        /// without starting anything.
        /// </summary>
        public void RunProgressBlockUp(FixtureStatus fix)
        {
                if (StartMode.N2Normal == StartModee || SystemSet.IsQHAutoProject(StartModee) || SystemSet.IsL52AutoProject(StartModee) || SystemSet.IsC2AutoProject(StartModee))
                {
                    // In production mode, a set bN2ProgressErrorr blocks the start and puts the
                    // message on the window, where CheckProBlockUp copies it to the fixture.
                    // Otherwise the flag is cleared so the next start is not blocked.
                    if (fix.Modee == FixtureStatus.Mode.production && fix.bN2ProgressErrorr)
                    {
                        fix.BlockUpWnd.errCode = "重启客户端或者修改设置调度参数，请手动恢复";
                        return;
                    }
                    //只有自动模式才会判断，双击改为手动进入，一直处于手动模式，可以再做判断控制是否当前启动。
                    fix.bN2ProgressErrorr = false;
                }
                else if (StartMode.PowerAndCap == StartModee)
                {
                     // A PowerAndCap fixture with a pending error passes it to the window instead
                     // of starting.
                     if (!string.IsNullOrWhiteSpace(fix.Errorr))
                     {
                         fix.BlockUpWnd.errCode = fix.Errorr;
                         return;
                     }
                }

            List<Channel> listChl;
            if (StartMode.N2Normal == StartModee || SystemSet.IsQHAutoProject(StartModee) || SystemSet.IsL52AutoProject(StartModee) || SystemSet.IsC2AutoProject(StartModee))
            {
                listChl = GetN2FixToChls(fix);
            }
            else if (StartMode.PowerAndCap == StartModee)
            {
                listChl = Get3PTFixToChls(fix);
            }
            else if (StartModee == StartMode.AH_LS)
            {
                listChl = GetAHLSFixToChls(fix);
            }
            else if (StartModee == StartMode.ATM_H || StartModee == StartMode.ATM_H2)
            {
                if (fix.FormOrCap == 1)
                {
                    listChl = GetATMHFixToChls(fix);
                }
                else
                {
                    return;
                }
            }
            else if (StartModee == StartMode.KX)
            {
                listChl = GetKXFixToChls(fix);
            }
            else
            {
                return;
            }
            // The window is started only from Progress0, so repeated calls while it runs do not
            // restart it. FixErrorCount rises once per start.
            if (fix.BlockUpWnd.currProgress == LeakRateProgress.Progress.Progress0)
            {
                fix.FixErrorCount++;

                fix.BlockUpWnd.FormationName = fix.FormationName;
                fix.BlockUpWnd.listChl = listChl;
                fix.BlockUpWnd.curClient = _client;
                fix.BlockUpWnd.Start();
            }
        }

        /// <summary>
        /// Returns every channel of one unit on the fixture's device, with unit =
        /// ((FixtureID-1)%4)+1. Fixtures 1..4 use units 1..4, and fixture 6 uses unit 2.
        /// </summary>
        private List<Channel> GetN2FixToChls(FixtureStatus fix)
        {
            #region 加载同正极机台整机压床控制步骤

            ushort devid = GetZwjDevID(fix.FixtureID, 0);

            byte nUnitID = (byte)(((fix.FixtureID - 1) % 4) + 1);

            return _client.LookForChls(DeviceType, devid, (byte)nUnitID);
            #endregion
        }

        #region 漏液检测中()

        /// <summary>
        /// Polled handler for the LeakRate stage, with the same return rules as CheckProBlockUp. On
        /// Progress100, LY3Pt goes to WaitLocationControl, and AH_LS, ATM_H, ATM_H2, KX and
        /// PRIRALOR_LS go to GetBarcode. All other modes go to CheckCanStart.
        /// </summary>
        private bool CheckProLeakRate(FixtureStatus fix, ref bool bChanged)
        {
            if (fix.Progres == FixtureStatus.Progress.LeakRate)
            {
                if (!string.IsNullOrWhiteSpace(fix.LeakRateWnd.errCode))
                {
                    fix.Errorr = fix.LeakRateWnd.errCode;
                }

                if (fix.LeakRateWnd.currProgress == LeakRateProgress.Progress.Progress100)
                {
                    if (SystemSet.IsLY3PtProj(StartModee))
                    {
                        SaveProgress(fix, FixtureStatus.Progress.WaitLocationControl, false);
                    }
                    else if (StartMode.AH_LS == StartModee || StartMode.ATM_H == StartModee || StartMode.KX == StartModee || StartMode.ATM_H2 == StartModee || StartMode.PRIRALOR_LS == StartModee)//启停机型需要读取条码信息
                    {
                        SaveProgress(fix, FixtureStatus.Progress.GetBarcode, false);
                    }
                    else
                    {
                        SaveProgress(fix, FixtureStatus.Progress.CheckCanStart, false);
                    }
                    bChanged = true;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///  启动压床漏液检测进度线程
        /// </summary>
        public void RunProgressLeakRate(FixtureStatus fix)
        {
            // This guard covers N2Normal, QH projects and both N2_6310 modes, which is a different
            // set from RunProgressBlockUp. L52 and C2 are not blocked here, and PowerAndCap has no
            // pending-error check.
            if (StartMode.N2Normal == StartModee || SystemSet.IsQHAutoProject(StartModee) || StartMode.N2_6310_YK == StartModee || StartMode.N2_6310 == StartModee)
            {
                if (fix.Modee == FixtureStatus.Mode.production && fix.bN2ProgressErrorr)
                {
                    fix.LeakRateWnd.errCode = "重启客户端或者修改设置调度参数，请手动恢复";
                    return;
                }
                //只有自动模式才会判断，双击改为手动进入，一直处于手动模式，可以再做判断控制是否当前启动。
                fix.bN2ProgressErrorr = false;
            }

            // Modes not matched below, and ATM fixtures with a FormOrCap other than 1, return
            // without starting the leak window.
            List<Channel> listChl;
            if (StartModee == StartMode.N2Normal || SystemSet.IsQHAutoProject(StartModee) || StartModee == StartMode.N2_6310_YK || StartModee == StartMode.N2_6310)
            {
                listChl = GetN2FixToChls(fix);
            }
            else if (StartModee == StartMode.PowerAndCap)
            {
                listChl = Get3PTFixToChls(fix);
            }
            else if (StartModee == StartMode.AH_LS)
            {
                listChl = GetAHLSFixToChls(fix);
            }
            else if (StartModee == StartMode.ATM_H || StartModee == StartMode.ATM_H2)
            {
                if (fix.FormOrCap == 1)
                {
                    listChl = GetATMHFixToChls(fix);
                }
                else
                {
                    return;
                }
            }
            else if (StartModee == StartMode.PRIRALOR_LS)
            {
                listChl = GetPRIRALORFixToChls(fix);
            }
            else if (StartModee == StartMode.KX)
            {
                listChl = GetKXFixToChls(fix);
            }
            else
            {
                return;
            }
            // As with the press window, the leak window starts only from Progress0, and each start
            // is counted in FixErrorCount.
            if (fix.LeakRateWnd.currProgress == LeakRateProgress.Progress.Progress0)
            {
                fix.FixErrorCount++;

                fix.LeakRateWnd.FormationName = fix.FormationName;
                fix.LeakRateWnd.listChl = listChl;
                fix.LeakRateWnd.curClient = _client;
                fix.LeakRateWnd.Start();
            }
        }

        #endregion

        #region 方法(CarryInCarryOut)

        /// <summary>
        /// Fills a MergeCtrlParameter from configuration and passes it, with step, to
        /// MergeCtrl.MergeCtrlStep. It returns an error text, which is empty when every setting was
        /// present. The step is merged even when err is set, with missing values left at 0.
        /// </summary>
        public string MergeCtrlStep(Step step)
        {
            string err = string.Empty;
            double dPressDRelease = 0;
            double dPressDHigh = 0;
            double dPressDLow = 0;
            double dTimeOut = 0;
            double dPressPrtDelayTime = 0;
            double dPreDeviation = 0;
            uint nCtrlWaitTime = 0;

            //从制程中分析控制步骤信息
            if (StartMode.N2Nor_Pressure_Deviation == StartModee || StartMode.ElraVex == StartModee || StartMode.PRIRALOR == StartModee || StartMode.Charge == StartModee
                || StartMode.EnergyStorage == StartModee)
            {
                // For these modes, the three values passed by ref come from
                // CheckPressCtrlStepConfig. The release, high, low and timeout differences stay 0.
                err = CheckPressCtrlStepConfig(ref nCtrlWaitTime, ref dPreDeviation, ref dPressPrtDelayTime);
            }
            else
            {
                // Each blank setting sets err and leaves its value at 0. Because each assignment
                // overwrites err, only the message for the last missing setting is returned. A
                // value that is not blank but not numeric makes Parse throw out of this method.
                if (!string.IsNullOrWhiteSpace(_config.ReleaseDiff))
                {
                    dPressDRelease = double.Parse(_config.ReleaseDiff);
                }
                else
                {
                    err = Common.Resource.Resource.IFactory0Send28;
                }

                if (!string.IsNullOrWhiteSpace(_config.HighVacummDiff))
                {
                    dPressDHigh = double.Parse(_config.HighVacummDiff);
                }
                else
                {
                    err = Common.Resource.Resource.IFactory0Send29;
                }

                if (!string.IsNullOrWhiteSpace(_config.LowVacummDiff))
                {
                    dPressDLow = double.Parse(_config.LowVacummDiff);
                }
                else
                {
                    err = Common.Resource.Resource.IFactory0Send30;
                }

                if (!string.IsNullOrWhiteSpace(_config.CtrlTimeOut))
                {
                    dTimeOut = double.Parse(_config.CtrlTimeOut);
                }
                else
                {
                    err = Common.Resource.Resource.IFactory0Send31;
                }

                if (!string.IsNullOrWhiteSpace(_config.CtrlWaitTime))
                {
                    nCtrlWaitTime = uint.Parse(_config.CtrlWaitTime);
                }
                else
                {
                    err = Common.Resource.Resource.IFactory0Send100;
                }
            }
            MergeCtrlParameter mcp = new MergeCtrlParameter();
            mcp.dPressDRelease = dPressDRelease;
            mcp.dPressDHigh = dPressDHigh;
            mcp.dPressDLow = dPressDLow;
            mcp.dTimeOut = dTimeOut;
            mcp.dPressPrtDelayTime = dPressPrtDelayTime;
            mcp.dPreDeviation = dPreDeviation;
            mcp.nCtrlWaitTime = nCtrlWaitTime;
            mcp.IsSetCtrlWait = IsSetCtrlWait();
            mcp.IsSetCtrlPress = IsSetCtrlPress();
            mcp.SlightH = _config.SlightH;

            mcp.LowVacummL = _config.LowVacummL;
            mcp.LowVacummH = _config.LowVacummH;
            mcp.HighVacummL = _config.HighVacummL;
            mcp.HighVacummH = _config.HighVacummH;

            MergeCtrl.MergeCtrlStep(step, mcp);
            return err;
        }

        /// <summary>
        /// 是否设置控制等待时间
        /// </summary>
        /// <returns></returns>
        public bool IsSetCtrlWait()
        {
            // Returns false only when synchronous wait delay is off and the mode is
            // N2Nor_Pressure_Deviation, ElraVex or PRIRALOR. Every other mode, including Charge
            // and EnergyStorage, gets true.
            if (!_config.IsSynchronousWaitDelay)
            {
                if (StartMode.N2Nor_Pressure_Deviation == StartModee || StartMode.ElraVex == StartModee || StartMode.PRIRALOR == StartModee)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 是否设置控制同步压力
        /// </summary>
        /// <returns></returns>
        public bool IsSetCtrlPress()
        {
            // Returns true only when pre-deviation is enabled and the mode is one of the same
            // three; every other case returns false.
            if (_config.IsPreDeviationSet)
            {
                if (StartMode.N2Nor_Pressure_Deviation == StartModee || StartMode.ElraVex == StartModee || StartMode.PRIRALOR == StartModee)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        /// <summary>
        /// 9016n的主动监听，解决中位机主动上发数据
        /// </summary>
        private void StartNegaPressMonitorUdpThread()
        {
            try
            {
                // The thread's work is only to build the UDP listener and attach the handler, so
                // the thread ends right after that.
                Thread thread = new Thread(NegaPressMonitorUdp);
                thread.IsBackground = true;
                thread.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 负压校准自动化监听中位机UDP数据
        /// </summary>
        private void NegaPressMonitorUdp()
        {
            try
            {
                NegaPressCaliUdp = new ZwjList.Udp(8545);//自动化端的UDP端口
                NegaPressCaliUdp.ClientAppEvent += NegaPressUDPMonitorUdp;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("负压校准监听UDP异常：" + ex.ToString());
            }
        }

        /// <summary>
        /// 工协定下发指令
        /// </summary>
        /// <param name="msg">校准报文</param>
        /// <param name="strIp">目标IP</param>
        private void NegaPressCaliUdpSend(byte[] msg, string strIp)
        {
            // Sends through the object that NegaPressMonitorUdp creates, so that method must have
            // run first.
            NegaPressCaliUdp.Send(msg, strIp);
        }

        /// <summary>
        /// 解析中位机返回数据(工协)
        /// </summary>
        /// <param name="msg">相应报文</param>
        /// <param name="strZwjIP">中位机IP</param>
        private void NegaPressUDPMonitorUdp(byte[] msg, string strZwjIP)
        {
            // The reply bytes are logged as hex pairs separated by dashes, for example "01-0A-FF".
            Common.LogFile.LogHit(string.Format("负压校准给电/去电,中位机Ip：{0}，返回码：{1}", strZwjIP, BitConverter.ToString(msg)));
            // A reply is routed only if its sender IP maps to a fixture. The mapping is removed
            // after one reply, so further replies from that IP are logged as unmatched until it is
            // mapped again.
            if (ZWJIPToFix.ContainsKey(strZwjIP))
            {
                // The mapped fixture ID is 1-based, hence iFixID - 1 as the list index.
                int iFixID = ZWJIPToFix[strZwjIP];
                ListFixStatus[iFixID - 1].NegaPressCaliWnd.UDPrecvData(msg);
                ZWJIPToFix.Remove(strZwjIP);
            }
            else
            {
                Common.LogFile.LogErr(string.Format("负压校准给电/去电,中位机IP：{0}没有对应的的FixID", strZwjIP));
            }
        }

        /// <summary>
        /// 请求负压校准数据(工协定需要)
        /// </summary>
        /// <param name="fix">夹具信息</param>
        /// <param name="bClose"></param>
        /// <param name="bChanged"></param>
        /// <returns></returns>
        private bool CheckProWaitNegaPressCali(FixtureStatus fix, bool bClose, ref bool bChanged)
        {
            // Returns false when the fixture is in another stage. In this stage it returns true,
            // and it advances to NegaPressCali and sets bChanged only once bClose is true.
            if (fix.Progres == FixtureStatus.Progress.WaitNegaPressCali)
            {
                if (bClose)
                {
                    SaveProgress(fix, FixtureStatus.Progress.NegaPressCali, true);
                    bChanged = true;
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
