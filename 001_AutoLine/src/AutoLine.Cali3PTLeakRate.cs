/*
 * Handles the calibration, leak-rate reporting and data export steps for a single fixture, each
 * called with a FixtureStatus. Calibration starts in one of two ways: by placing a pipe-separated
 * command on caliPipe and launching the external calibration program, or by creating and starting
 * a task in _nwCaliUIWnd. Both read the left or right PowerCaliList configuration and flag a
 * timeout after six minutes per channel. caliPipe.CaliingFixId links a started calibration,
 * including negative-pressure calibration, to SetCaliStatus3PT, which finds the fixture by that ID
 * when the end status arrives and then resets it. Leak-rate results are gathered from the
 * fixture's LeakRateWnd and posted to a MES web service, while ExportAHLSData writes reports
 * through a mode-dependent chain of checks before marking the fixture exported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.IO;
using Common;
using Common.Cail;
using Network;
using Interface;
using Interface.LeakRate;
using ZwjList;
using static Common.SystemSet;
using Resource = Common.Resource;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 清空托盘信息
        /// <summary>
        /// 清空托盘信息
        /// </summary>
        /// <param name="status"></param>
        private void ClearFixTrayInfo(FixtureStatus status)
        {
            // Both tray codes are logged before they are cleared, since after this method the
            // fixture no longer records them.
            Common.LogFile.LogHit(string.Format("左托盘号:{0},右托盘号：{1} 已出盘，清空数据", status.TrayCode, status.TrayCodeRight));
            status.TrayCode = "";
            // Each field is cleared in memory and then written to the ini under a key suffixed
            // with the fixture ID (fixture 3 gives TrayCode3), so the stored value matches the
            // cleared one.
            WriteIni(string.Format("TrayCode{0}", status.FixtureID), status.TrayCode); //把Trayid信息清空记录再
            status.TrayCodeRight = "";
            WriteIni(string.Format("TrayCodeRight{0}", status.FixtureID), status.TrayCodeRight); //把RightTrayid信息清空记录再
            // ProcessType is reset the same way under ProcType plus the fixture ID.
            status.ProcessType = "";
            WriteIni(string.Format("ProcType{0}", status.FixtureID), status.ProcessType); //清空Ini文件记录的SxJType
        }
        #endregion

        #region 日志函数
        /// <summary>
        /// Forwards a message to subscribers of DplTip, tagged with the fixture ID and level, and
        /// carries bCommonLog on the EventTip; with no subscriber the message is dropped.
        /// </summary>
        private void LogDpl(int nFixID, Common.Log.Leaver leaver, string strMsg, bool bCommonLog)
        {
            if (DplTip != null)
            {                
                EventTip tip = new EventTip(nFixID, leaver, strMsg);
                tip.CommonLog = bCommonLog;
                DplTip(this, tip);
            }
        }
        #endregion

        #region 自动校准 
        /// <summary>
        /// Meant to be called repeatedly for one fixture: while fix.CaliRunning is true it only
        /// checks for timeout, otherwise it builds the start command, puts it on caliPipe and
        /// launches Config.CaliPath with -auto. Nothing here clears CaliRunning or sets
        /// BeginCaliingTime.
        /// </summary>
        private void RunProCaliRunning3PT(FixtureStatus fix)
        {
            try
            {
                // CaliingFixId is set on every call, before any check, so SetCaliStatus3PT reports
                // against this fixture even when the start below is skipped.
                caliPipe.CaliingFixId = fix.FixtureID;
                if (fix.CaliRunning)
                {
                    //看看是否超时没有返回
                    if ((DateTime.Now - fix.BeginCaliingTime).TotalMinutes > 6 * fix.ListCaliChls.Count)
                    {
                        // The allowed time is six minutes per channel in ListCaliChls, so with 4
                        // channels the error is set after 24 minutes. Only Errorr is set;
                        // CaliRunning stays true.
                        fix.Errorr = "校准超时";
                    }
                }
                else
                {
                    {
                        //将校准写入管道
                        {
                            {
                                {
                                    // The executable must exist before anything else is prepared;
                                    // otherwise a tip is sent and the next call tries again.
                                    if (!File.Exists(Config.CaliPath))
                                    {
                                        SendTip(fix.FixtureID, Log.Leaver.UUT, string.Format(Common.Resource.Resource1.AutoLineN21Send10, Config.CaliPath));
                                        return;
                                    }
                                    // Maps fixture to device number by integer division: with
                                    // FixCountEachDev = 4, fixtures 1-4 give device 1, and fixture
                                    // 6 gives (5 / 4) + 1 = 2.
                                    int nDevNo = ((fix.FixtureID - 1) / Config.FixCountEachDev) + 1;
                                    // A device that cannot be found sends a tip and ends this
                                    // attempt without setting CaliRunning.
                                    Device dev = Client.LookForDev(DeviceType, (byte)nDevNo);
                                    if (dev == null)
                                    {
                                        SendTip(fix.FixtureID, Log.Leaver.UUT, string.Format(Common.Resource.Resource1.AutoLineN21Send11, nDevNo));
                                        return;
                                    }

                                    //从配置文件校准配置中读取当前设备对应的层校准配置
                                    PowerCaliInfo caliConfigFinally;
                                    // The left configuration wins when it has at least one
                                    // channel; the right one is used only when the left is missing
                                    // or empty. If neither has channels the method returns without
                                    // a tip.
                                    PowerCaliList storc = PowerCaliList.LoadCaliInfo();
                                    if (storc.PowerCaliLeft != null && storc.PowerCaliLeft.ChlList.Count > 0)
                                    {
                                        caliConfigFinally = storc.PowerCaliLeft;
                                    }
                                    else if (storc.PowerCaliRight != null && storc.PowerCaliRight.ChlList.Count > 0) //上下层左右位置互换变成右层先校准方法
                                    {
                                        caliConfigFinally = storc.PowerCaliRight;
                                    }
                                    else
                                    {
                                        // 两层都没有选择任何层需要校准
                                        return;
                                    }
                                    if (caliConfigFinally == null || caliConfigFinally.ChlList.Count < 1)
                                    {
                                        SendTip(fix.FixtureID, Log.Leaver.UUT, Resource.Resource.NotSetCaliConfigYet);
                                        return;
                                    }
                                    // The comma-separated list keeps a trailing comma and is used
                                    // only in the tip, e.g. channels 1, 2 and 5 give "1,2,5,".
                                    string strCaliChl = string.Empty;
                                    foreach (int chlID in caliConfigFinally.ChlList)
                                    {
                                        strCaliChl += chlID.ToString() + ",";
                                    }
                                    if (caliConfigFinally.ChlList.Count <= 0)
                                    {
                                        SendTip(fix.FixtureID, Log.Leaver.Exception, string.Format(Common.Resource.Resource.ChannelToCaliCountIs0));
                                        return;
                                    }
                                    // ListCaliChls takes the list from the loaded configuration
                                    // and supplies the channel count that the timeout check above
                                    // uses.
                                    fix.ListCaliChls = caliConfigFinally.ChlList;
                                    SendTip(fix.FixtureID, Log.Leaver.UUT, string.Format(Common.Resource.ResourceN.AutoLineN2NSend2, strCaliChl, caliConfigFinally.calToolIP, caliConfigFinally.meterIP));
                                    // The command has the form @start|StartData|device IP|device
                                    // ID|floorID|channel groups|tool IP|tool number|meter IP|meter
                                    // number|end@, with the channel groups built by GetCaliChl3PT.
                                    string msg = "@start";
                                    msg += "|StartData";
                                    msg += "|" + dev.IP;
                                    msg += "|" + dev.DevID.ToString();
                                    msg += "|" + caliConfigFinally.floorID.ToString();
                                    msg += "|" + GetCaliChl3PT(caliConfigFinally.ChlList, dev, fix);
                                    msg += "|" + caliConfigFinally.calToolIP;
                                    msg += "|" + caliConfigFinally.calToolXWJNo.ToString();
                                    msg += "|" + caliConfigFinally.meterIP;
                                    msg += "|" + caliConfigFinally.calMeterXWJNo.ToString();
                                    msg += "|end@";

                                    // The command is stored on caliPipe before the program is
                                    // launched, so it is already in place when that program
                                    // starts.
                                    caliPipe.CaliCmd = msg;

                                    //启动校准
                                    if (System.Diagnostics.Process.Start(Config.CaliPath, "-auto") == null)
                                    {                                        
                                        // Process.Start returned null, so CaliRunning stays false
                                        // and the next call rebuilds the command and tries again;
                                        // DtLastCaliRt records when this happened.
                                        caliPipe.DtLastCaliRt = DateTime.Now;
                                        SendTip(fix.FixtureID, Log.Leaver.UUT, string.Format(Common.Resource.Resource1.AutoLineN21Send12, Config.CaliPath));
                                    }
                                    else
                                    {
                                        //开始校准
                                        fix.CaliRunning = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged; CaliRunning keeps its value, so the next call
                // resumes in whichever branch applies.
                LogFile.LogErr(ex.Message);
            }
        }

        //New 新做法：调用UI的接口
        private void RunProCaliRunning3PT_New(FixtureStatus fix)
        {
            // Follows the same flow as RunProCaliRunning3PT but hands the work to _nwCaliUIWnd. An
            // existing task for the fixture means a run is in progress and only the timeout is
            // checked; otherwise a task is created and started. CaliingFixId is not touched here.
            try
            {
                if (_nwCaliUIWnd.QueryExistenceTask(fix.FixtureID))
                {
                    //看看是否超时没有返回
                    if ((DateTime.Now - fix.BeginCaliingTime).TotalMinutes > 6 * fix.CaliChlCount)
                    {
                        // Uses CaliChlCount, the number of channels actually resolved when the
                        // task was created, at six minutes each, so 3 channels allow 18 minutes.
                        fix.Errorr = "校准超时";
                    }
                }
                else
                {
                    int nDevNo = ((fix.FixtureID - 1) / Config.FixCountEachDev) + 1;
                    Device dev = Client.LookForDev(DeviceType, (byte)nDevNo);
                    if (dev == null)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.UUT, string.Format(Common.Resource.Resource1.AutoLineN21Send11, nDevNo));
                        return;
                    }

                    //从配置文件校准配置中读取当前设备对应的层校准配置
                    PowerCaliInfo caliConfigFinally;
                    // Uses the same left-then-right selection as the pipe-based method, including
                    // the silent return when neither side has channels.
                    PowerCaliList storc = PowerCaliList.LoadCaliInfo();
                    if (storc.PowerCaliLeft != null && storc.PowerCaliLeft.ChlList.Count > 0)
                    {
                        caliConfigFinally = storc.PowerCaliLeft;
                    }
                    else if (storc.PowerCaliRight != null && storc.PowerCaliRight.ChlList.Count > 0) //上下层左右位置互换变成右层先校准方法
                    {
                        caliConfigFinally = storc.PowerCaliRight;
                    }
                    else
                    {
                        // 两层都没有选择任何层需要校准
                        return;
                    }
                    if (caliConfigFinally == null || caliConfigFinally.ChlList.Count < 1)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.UUT, Resource.Resource.NotSetCaliConfigYet);
                        return;
                    }

                    // Config entries are fetched with the 0-based fixture index and matched to the
                    // 1-based channel numbers in ChlList through Index + 1, so the entry with
                    // Index 0 is channel 1.
                    List<FixtureConfig> listChlConfig = _config.GetChlConfig(fix.FixtureID - 1);
                    List<Channel> listChlCali = new List<Channel>();
                    foreach (FixtureConfig c in listChlConfig)
                    {
                        if (caliConfigFinally.ChlList.Contains(c.Index + 1))
                        {
                            // Each matched entry is resolved through GetZwjDevID and LookForChl. A
                            // channel that cannot be found is logged and skipped, so the task may
                            // cover fewer channels than configured.
                            ushort zwjDevID = GetZwjDevID(fix.FixtureID, c.DevID);
                            Channel chl = _client.LookForChl(DeviceType, zwjDevID, c.UnitID, c.ChlID);
                            if (chl == null)
                            {
                                LogFile.LogErr(string.Format("夹具{0}保存产线统计信息失败，通道{1}获取通道信息失败", fix.FixtureID, c.Remark));
                                continue;
                            }
                            else 
                            {
                                listChlCali.Add(chl);
                            }
                        }
                    }
                    // If no configured channel could be resolved, no task is created and the next
                    // call tries again.
                    if (listChlCali.Count <= 0)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Exception, string.Format(Common.Resource.Resource.AutoLineN20Send35 + " 2"));
                        return;  
                    }

                    // Recorded before the task is created, so the timeout branch on later calls
                    // scales with the channels actually sent.
                    fix.CaliChlCount = listChlCali.Count;
                    // Unlike the pipe method, this list has no trailing comma: 1, 2 and 5 give
                    // "1,2,5".
                    string strCaliChl = string.Join(",", caliConfigFinally.ChlList);
                    if (caliConfigFinally.ChlList.Count <= 0)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Exception, string.Format(Common.Resource.Resource.ChannelToCaliCountIs0));
                        return;
                    }
                    SendTip(fix.FixtureID, Log.Leaver.UUT, string.Format(Common.Resource.ResourceN.AutoLineN2NSend2, strCaliChl, caliConfigFinally.calToolIP, caliConfigFinally.meterIP));
                    // AutoLineInfo carries everything the UI task needs; only one tool number is
                    // passed, wrapped in a list.
                    AutoLineInfo info = new AutoLineInfo();
                    info.FixID = fix.FixtureID;
                    info.strDevIP = dev.IP;
                    info.listChannel = new List<Channel>();
                    info.listChannel.AddRange(listChlCali);
                    info.strToolIP = caliConfigFinally.calToolIP;
                    info.ListToolwjID = new List<int>() { caliConfigFinally.calToolXWJNo };
                    info.multimIP = caliConfigFinally.meterIP;
                    //通知夹具号对应的任务进行继续校准

                    _nwCaliUIWnd.CreateFixTask(info);
                    // The task is created before it is started; the next call then finds it
                    // through QueryExistenceTask and takes the timeout branch.
                    _nwCaliUIWnd.StartFixTask(fix.FixtureID);
                    // ShowCaliUIWnd is invoked asynchronously and only when it has a subscriber.
                    this.ShowCaliUIWnd?.BeginInvoke(null, null);
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged with the full stack trace, and the next call starts over
                // from the task check.
                LogFile.LogErr(ex.ToString());
            }
        }

        //三折匹配的校准方式
        private string GetCaliChl3PT(List<int> listChl, Device dev, FixtureStatus fix)
        {
            // Encodes the channels into groups for the calibration command. Each channel becomes a
            // tuple of block number RealChl / 8 + 1 and 1-based position RealChl % 8 + 1 for the
            // main channel, followed by the same pair for its first auxiliary channel.
            List<System.Tuple<int, int, int, int>> ListChl1CaliFormatValList = new List<System.Tuple<int, int, int, int>>();
            string strChlValues = string.Empty;
            foreach (int chlID in listChl)
            {
                // The unit number is the fixture's position within its device: with
                // FixCountEachDev = 4, fixture 6 gives ((6 - 1) % 4) + 1 = 2. Channels that are
                // not found are reported and left out of the string.
                Channel chl = Client.LookForChl(DeviceType, dev.DevID, ((fix.FixtureID - 1) % _config.FixCountEachDev) + 1, (byte)chlID);
                if (chl == null)
                {
                    SendTip(fix.FixtureID, Log.Leaver.AutoLine, string.Format(Common.Resource.Resource1.AutoLineN21Send13, chlID));
                    continue;
                }
                int RealChl = chl.RealChlID;
                // When the channel has no auxiliary channel, AuxRealChl stays 0 and encodes as
                // block 1, position 1.
                int AuxRealChl = 0;
                if (chl.ListAuxChl.Count > 0)
                {
                    AuxRealChl = chl.ListAuxChl[0].RealChlID;
                }
                else
                {
                    SendTip(fix.FixtureID, Log.Leaver.AutoLine, string.Format(Common.Resource.Resource1.AutoLineN21Send14, chlID));
                }
                // Example: RealChl 10 gives (2, 3) and auxiliary RealChl 17 gives (3, 2), so the
                // tuple is (2, 3, 3, 2).
                ListChl1CaliFormatValList.Add(new System.Tuple<int, int, int, int>(RealChl / 8 + 1, RealChl % 8 + 1, AuxRealChl / 8 + 1, AuxRealChl % 8 + 1));
            }
            // Groups by main block and auxiliary block together; the key Item1 * 100 + Item3 is
            // 203 for the example. Groups keep the order in which their first member appeared.
            IEnumerable<IGrouping<int, System.Tuple<int, int, int, int>>> listGroupChl1Vals = from c in ListChl1CaliFormatValList
                                                                                              group c by c.Item1 * 100 + c.Item3
                                                                                              into g
                                                                                              select g;
            int nIndex = 0;
            foreach (var groupChlValue in listGroupChl1Vals)
            {
                List<Tuple<int, int, int, int>> listChl1CaliFormatValList = groupChlValue.ToList();
                // Each group writes, in order, the main block, the auxiliary block, a bit mask of
                // main positions and a bit mask of auxiliary positions.
                strChlValues += listChl1CaliFormatValList[0].Item1 + ",";
                strChlValues += listChl1CaliFormatValList[0].Item3 + ",";
                int val1 = 0;
                foreach (Tuple<int, int, int, int> table in listChl1CaliFormatValList)
                {
                    // Position p sets bit p - 1. Main positions 3 and 5 give 4 | 16 = 20, and
                    // auxiliary positions 2 and 3 give 2 | 4 = 6, so that group is written as
                    // "2,3,20,6;".
                    val1 = val1 | (1 << (table.Item2 - 1));
                }
                strChlValues += val1 + ",";
                val1 = 0;
                foreach (Tuple<int, int, int, int> table in listChl1CaliFormatValList)
                {
                    val1 = val1 | (1 << (table.Item4 - 1));
                }
                strChlValues += val1 + ";";
                nIndex++;
            }
            // Pads with "0,0,0,0;" up to three groups; with more than three groups nothing is
            // added and all groups are kept.
            for (; nIndex < 3; nIndex++)
            {
                strChlValues += "0,0,0,0;";
            }
            return strChlValues;
        }
        #endregion

        #region 负压校准
        /// <summary>
        /// Starts the negative-pressure calibration only when its window is idle (STEP_NONE) or
        /// finished (STEP_END), so calling this repeatedly while a run is in progress does not
        /// restart it.
        /// </summary>
        public void RunNegaPressCali3PT(FixtureStatus fix)
        {
            if (fix.NegaPressCaliWnd.currentState == NegaPressCali.STEP_NO.STEP_NONE
            || fix.NegaPressCaliWnd.currentState == NegaPressCali.STEP_NO.STEP_END)
            {
                if (caliPipe != null)
                {
                    // Marks this fixture as the one calibrating, so SetCaliStatus3PT can find it
                    // when the end status arrives.
                    caliPipe.CaliingFixId = fix.FixtureID;
                }
                fix.NegaPressCaliWnd.Start(string.Empty);
            }
        }
        #endregion


        #region 曲线校准
        private void WaitCailStatusEvent3PT(Interface.LeakRate.N2Define.DPL_CALI_ERR_CODE errCode)
        {
            // Reports an error code as a MODULED status with the code's text and an empty path, so
            // it ends the calibration through SetCaliStatus3PT.
            SetCaliStatus3PT(Interface.LeakRate.N2Define.N2CaliStatus.MODULED, (int)errCode, string.Empty, Interface.LeakRate.N2Define.Text(errCode));
        }

        /// <summary>
        /// 上报校准结束状态
        /// </summary>
        public void SetCaliStatus3PT(Interface.LeakRate.N2Define.N2CaliStatus status, int nResult, string strCaliPath, string strErrCode)
        {
            // CaliingFixId must be a 1-based fixture number within _listFistureStatus; a value of
            // -1 after a previous end, 0, or one that is too large makes this call do nothing.
            if (caliPipe == null || caliPipe.CaliingFixId <= 0 || caliPipe.CaliingFixId > _listFistureStatus.Count)
            {
                return;
            }
            FixtureStatus fix = _listFistureStatus[caliPipe.CaliingFixId - 1];
            // Only MODULED is acted on; any other status falls through with no effect.
            if (status == Interface.LeakRate.N2Define.N2CaliStatus.MODULED)
            {
                int nDevNo = ((fix.FixtureID - 1) / _config.FixCountEachDev) + 1;
                SendTip(fix.FixtureID, Log.Leaver.UUT, Resource.Resource.AutoLineN20Send36);
                if (StartModee == SystemSet.StartMode.单机格纳层先校准后测试 || StartModee == SystemSet.StartMode.单机格纳层后校准先测试)
                {
                    // In the two single-machine modes, sends an open/close command with true to
                    // the bed of this fixture's device and unit, using the same device and unit
                    // mapping as the start path.
                    _client.SendBedOpenClose(DeviceType, (byte)nDevNo, (byte)((fix.FixtureID - 1) % Config.FixCountEachDev + 1), true);
                }
                // Reset to -1 so that a repeated end status fails the range check above until a
                // new calibration sets a fixture.
                caliPipe.CaliingFixId = -1;
            }
        }
        #endregion

        #region 上抛漏率信息
        private void PostLeakRateInfoToMES(FixtureStatus fix)
        {
            try
            {
                // GetResource_ToFixID fills Resource and nDevId; on failure, nDevId is used in the
                // error text and the post is abandoned.
                string Resource = string.Empty;
                int nDevId = 0;
                if (!GetResource_ToFixID(fix.FixtureID, ref Resource, ref nDevId))
                {
                    fix.Errorr = string.Format("上抛漏率信息时，设备：{0}对应资源号的参数为空，请配置", nDevId);
                    SendTip(fix.FixtureID, Log.Leaver.Exception, fix.Errorr);
                    return;
                }

                MesRequestInfo requestInfo = new MesRequestInfo();
                requestInfo.Resource = Resource;

                // Site, user name, password and URL must all be non-blank; if any is blank nothing
                // is posted. A blank DcGroup is sent as "*".
                if ((!string.IsNullOrWhiteSpace(_config.MesSite)) && (!string.IsNullOrWhiteSpace(_config.MesUserName))
                    && (!string.IsNullOrWhiteSpace(_config.MesPasswd)) && (!string.IsNullOrWhiteSpace(_config.MesURL)))
                {
                    requestInfo.MesUserName = _config.MesUserName;
                    requestInfo.MesPasswd = _config.MesPasswd;
                    requestInfo.Site = _config.MesSite;
                    requestInfo.DcGroup = string.IsNullOrWhiteSpace(_config.MesDcGroup) ? "*" : _config.MesDcGroup;
                    requestInfo.DcGroupVerison = _config.MesDcGroupVers;
                    requestInfo.User = _config.MesUser;

                    string strMesURL = "";
                    // The MES address is resolved per fixture and start mode for the
                    // MachineIntegration service, rather than taken straight from MesURL.
                    if (!GetMesUrl(fix, _config, this.StartModee, MesUrlType.MachineIntegration, out strMesURL))
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Exception, string.Format("上抛漏率信息,Mes网址url获取失败，请核查配置"));
                        return;
                    }

                    requestInfo.URL = strMesURL;
                    requestInfo.MesTimeOut = _config.MesTimeout;
                }
                else
                {
                    SendTip(fix.FixtureID, Log.Leaver.Exception, string.Format("上抛漏率信息,Mes配置为空，请核查配置"));
                    return;
                }

                // The password appears in the log only in the form returned by
                // MesPasswdEncryptedString.
                string strLogHit = string.Format("开始调用MES接口 dataCollectForResource 入参[INFO] data:【" +
                    "Site:{0},UserName:{1}, Passwd:{2}, Resource:{3}, User:{4}, DcGroup:{5}, DcGroupVerison:{6}, URL:{7}】",
                    requestInfo.Site, requestInfo.MesUserName, MesPasswdEncryptedString(requestInfo.MesPasswd), requestInfo.Resource,
                    requestInfo.User, requestInfo.DcGroup, requestInfo.DcGroupVerison, requestInfo.URL);
                LogMESHit(fix.FixtureID, Log.Leaver.UUT, SystemSet.InterfaceType.漏率信息上抛MES系统, strLogHit);


                // postResponse starts as a new instance, so the null check below still has an
                // object if PostLeakRateInfo fails before assigning it; that method's bool result
                // is not used here.
                WebReference_postCoolData.dataCollectForResourceResponse postResponse = new WebReference_postCoolData.dataCollectForResourceResponse();
                DateTime beginPostInfoMESTime = DateTime.Now;
                PostLeakRateInfo(fix, requestInfo, ref postResponse);
                // The elapsed time covers building the parameters, logging them and the service
                // call.
                double dRetTimeMSec = (DateTime.Now - beginPostInfoMESTime).TotalMilliseconds;
                // A null @return is logged at exception level, without the timing.
                if (postResponse.@return != null)
                {
                    strLogHit = string.Format("调用MES接口 dataCollectForResource 返回：【耗时: {0}ms, 返回代码 code:{1}, 返回信息 Message:{2}】", dRetTimeMSec, postResponse.@return.code, postResponse.@return.message);
                    LogMESHit(fix.FixtureID, Log.Leaver.UUT, SystemSet.InterfaceType.漏率信息上抛MES系统, strLogHit);
                }
                else
                {
                    strLogHit = string.Format("调用MES接口 dataCollectForResource 响应消息实例对象为NULL");
                    LogMESHit(fix.FixtureID, Log.Leaver.Exception, SystemSet.InterfaceType.漏率信息上抛MES系统, strLogHit);
                }
            }
            catch (Exception ex) { LogMESHit(fix.FixtureID, Log.Leaver.Exception, SystemSet.InterfaceType.漏率信息上抛MES系统, "上抛漏率信息 Exception:" + ex.Message); }
        }

        // 添加上抛漏率信息MES相关方法 
        private bool PostLeakRateInfo(FixtureStatus fix, MesRequestInfo requestInfo, ref WebReference_postCoolData.dataCollectForResourceResponse postResponse)
        {
            // Builds the proxy and request from requestInfo, sends the leak-rate parameters, and
            // returns true only when the returned code is 0. Any exception is logged and gives
            // false, including one from int.Parse on a non-numeric MesTimeOut or from reading a
            // null @return.
            try
            {
                //构造服务端
                WebReference_postCoolData.MachineIntegrationServiceService srv = new WebReference_postCoolData.MachineIntegrationServiceService();
                // URL, timeout and credentials come from requestInfo, which the caller fills only
                // when all MES settings are present.
                srv.Url = requestInfo.URL;
                srv.Timeout = int.Parse(requestInfo.MesTimeOut);
                srv.Credentials = new System.Net.NetworkCredential(requestInfo.MesUserName, requestInfo.MesPasswd);
                srv.PreAuthenticate = true;
                WebReference_postCoolData.machineIntegrationResourceDcRequest resourceDcRequest = new WebReference_postCoolData.machineIntegrationResourceDcRequest();
                resourceDcRequest.site = requestInfo.Site;
                resourceDcRequest.resource = requestInfo.Resource;
                resourceDcRequest.user = requestInfo.User;
                resourceDcRequest.dcGroup = requestInfo.DcGroup;
                resourceDcRequest.dcGroupRevision = requestInfo.DcGroupVerison;
                string strLogHit = "";

                //构造参数
                resourceDcRequest.parametricDataArray = GetLeakRateInformationlistAnalyData(fix).ToArray();
                // Every parameter is logged as name:value, so the log shows exactly what was sent.
                strLogHit = "漏率信息上抛到MES的参数为:";
                foreach (WebReference_postCoolData.machineIntegrationParametricData data in resourceDcRequest.parametricDataArray)
                {
                    strLogHit += string.Format("{0}:{1},", data.name, data.value);
                }
                LogMESHit(fix.FixtureID, Log.Leaver.UUT, SystemSet.InterfaceType.漏率信息上抛MES系统, strLogHit);

                //生成请求
                WebReference_postCoolData.dataCollectForResource getCoolResource = new WebReference_postCoolData.dataCollectForResource();
                getCoolResource.resourceRequest = resourceDcRequest;


                //开始调用返回值更新调用返回值
                if (_config.DebugMode)
                {
                    // In DebugMode no request is sent; the empty response's code is left at 0, so
                    // the simulated call takes the success branch.
                    LogMESHit(fix.FixtureID, Log.Leaver.AutoLine, SystemSet.InterfaceType.漏率信息上抛MES系统, string.Format("模拟漏率信息上抛到MES dataCollectForResource"));
                    postResponse = new WebReference_postCoolData.dataCollectForResourceResponse();
                    postResponse.@return = new WebReference_postCoolData.machineIntegrationResourceDcResponse();
                }
                else
                {
                    // The real call blocks until the service answers or the timeout expires.
                    postResponse = srv.dataCollectForResource(getCoolResource);
                }

                int nRetCode = postResponse.@return.code;
                string strRetDesc = postResponse.@return.message;
                if (0 == nRetCode)
                {
                    strLogHit = string.Format("调用上抛漏率信息的MES接口:dataCollectForResource 成功，code: {0}", nRetCode);
                    LogMESHit(fix.FixtureID, Log.Leaver.UUT, SystemSet.InterfaceType.漏率信息上抛MES系统, strLogHit);
                }
                else
                {
                    // A failure is written both to the MES log and to the general hit log.
                    strLogHit = string.Format("夹具{0} 调用上抛漏率信息的MES接口: dataCollectForResource 失败，错误码 code: {1}, 错误原因 Message: {2}", fix.FixtureID, nRetCode, strRetDesc);
                    LogMESHit(fix.FixtureID, Log.Leaver.Exception, SystemSet.InterfaceType.漏率信息上抛MES系统, strLogHit);
                    LogFile.LogHit(strLogHit);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogMESHit(fix.FixtureID, Log.Leaver.Exception, SystemSet.InterfaceType.漏率信息上抛MES系统, string.Format("调用上抛漏率信息的MES接口 dataCollectForResource 异常:{0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// 获取漏率信息上抛MES的参数
        /// </summary>
        private List<WebReference_postCoolData.machineIntegrationParametricData> GetLeakRateInformationlistAnalyData(FixtureStatus fix)
        {
            // Builds the parameters posted to MES: layer, start time, hold time, start delay,
            // result code, start and end pressure, leak rate and tray code. All of them are read
            // from fix.LeakRateWnd, fix and _config at call time.
            List<WebReference_postCoolData.machineIntegrationParametricData> list = new List<WebReference_postCoolData.machineIntegrationParametricData>();

            //线体设备号
            int nLineNumber = ((fix.FixtureID - 1) % (_config.FixCountEachDev * 2) + 1);
            // LAYER is the fixture's position within two devices' worth of fixtures: with
            // FixCountEachDev = 4, fixture 11 gives ((11 - 1) % 8) + 1 = 3, and fixture 9 gives 1.
            list.Add(new WebReference_postCoolData.machineIntegrationParametricData()
            {
                name = "LAYER",
                value = string.Format("{0}", nLineNumber),
                dataType = WebReference_postCoolData.ParameterDataType.NUMBER
            });

            //保持开始时间,记录的是相对于工步，漏率测试触发的时间
            list.Add(new WebReference_postCoolData.machineIntegrationParametricData()
            {
                name = "LEAKST",
                value = string.Format("{0}", fix.LeakRateWnd.beginProgressTime),
                dataType = WebReference_postCoolData.ParameterDataType.TEXT
            });

            //保持时间
            list.Add(new WebReference_postCoolData.machineIntegrationParametricData()
            {
                name = "LEAKTime",
                value = string.Format("{0}", SystemUnit.ToDisplayValue(_config.LeakRateMaintainTime, Common.Unit.UnitIndex.Unit_Minute)),
                dataType = WebReference_postCoolData.ParameterDataType.TEXT
            });

            //开始延时
            list.Add(new WebReference_postCoolData.machineIntegrationParametricData()
            {
                name = "STATIME",
                value = string.Format("{0}", SystemUnit.ToDisplayValue(_config.LeakRateDelayTime, Common.Unit.UnitIndex.Unit_Minute)),
                dataType = WebReference_postCoolData.ParameterDataType.TEXT
            });


            //漏率测试结果
            LeakRateProgress.Progress eprogress = fix.LeakRateWnd.currProgress;
            // Result mapping: Finish sends 3, OvertimeExit sends 4, Fail sends 1, and any other
            // progress sends 2.
            int nRetResult_lou = 2;
            if (eprogress == LeakRateProgress.Progress.Finish)
            {
                nRetResult_lou = 3;
            }
            else if (eprogress == LeakRateProgress.Progress.OvertimeExit)
            {
                nRetResult_lou = 4;
            }
            else if (eprogress == LeakRateProgress.Progress.Fail)
            {
                nRetResult_lou = 1;
            }
            list.Add(new WebReference_postCoolData.machineIntegrationParametricData()
            {
                name = "TESTR",
                value = nRetResult_lou.ToString(),
                dataType = WebReference_postCoolData.ParameterDataType.TEXT
            });

            //开始压力 kPa 相对压强
            list.Add(new WebReference_postCoolData.machineIntegrationParametricData()
            {
                name = "STARTA",
                value = SystemUnit.ToDisplayValueStr(fix.LeakRateWnd.dStartMaintainingPress, Common.Unit.UnitIndex.Unit_WT141WA, 1000, true), 
                dataType = WebReference_postCoolData.ParameterDataType.NUMBER
            });

            //结束压力 kPa 相对压强
            list.Add(new WebReference_postCoolData.machineIntegrationParametricData()
            {
                name = "ENDA",
                value = SystemUnit.ToDisplayValueStr(fix.LeakRateWnd.dEndMaintainingPress, Common.Unit.UnitIndex.Unit_WT141WA, 1000, true), 
                dataType = WebReference_postCoolData.ParameterDataType.NUMBER
            });

            // TryParse sets result to 0 when it fails, so 9999 is assigned again; an unparsable
            // strLeakRate is posted as 9999 rather than 0.
            double result = 9999;
            if (!double.TryParse(fix.LeakRateWnd.strLeakRate, out result))
            {
                result = 9999;
            }

            //漏率值 
            //该工序计算所得的测试漏率结果数值
            list.Add(new WebReference_postCoolData.machineIntegrationParametricData()
            {
                name = "LEAKR",
                value = result.ToString(),
                dataType = WebReference_postCoolData.ParameterDataType.NUMBER
            });

            //托盘码
            //实地验证 需要将条码信息发送到该字段 托盘码即条码
            list.Add(new WebReference_postCoolData.machineIntegrationParametricData()
            {
                name = "TRAYID",
                value = fix.TrayCode,
                dataType = WebReference_postCoolData.ParameterDataType.TEXT
            });

            // The list order is the order in which the parameters appear in the request array and
            // in the log line.
            return list;
        }
        #endregion
        
        #region 导出测试数据 根据较新的PPM项目（RPT导出AHLS）需要的方法
        //用于曲线+测试的数据，输出符合所需格式的DBF报表
        private void ExportAHLSData(FixtureStatus fix)
        {
            // Runs the export as a chain of checks and writers; each failing step returns early
            // without setting Exported, so the fixture stays unexported. Exported is set, and
            // ExportErrCnt reset, only at the end and only when the fixture's progress is Export,
            // ExportDCR or ExportSOC.
            try
            {
                // The config list is looked up with the 0-based fixture index and is shared by all
                // later steps.
                List<FixtureConfig> listFixConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                if (!CheckFormationName(fix))
                {
                    return;
                }
                // With OneZwjSomeFix set, every channel must have its test note written; Compel
                // mode skips only this check and logs that it did.
                if (_config.OneZwjSomeFix && !CheckSingleFixAllChlWriteTestNote(fix, listFixConfig))
                {
                    //强制导出
                    if (fix.Modee == FixtureStatus.Mode.Compel)
                    {
                        Common.LogFile.LogErr(string.Format("夹具{0} 强制导出数据，不判断完成标志数量", fix.FixtureID));
                    }
                    else return;
                }
                if (!CheckFinsh(fix, listFixConfig))
                {
                    return;
                }
                CreateTestNameDir(fix);
                #region 导出通道单独报表
                // TJ_Space modes write per-channel reports only when IsExportdetailedData is on;
                // other modes write them unless the mode is 10PPM or LY3Pt.
                if (SystemSet.IsTJ_Space(StartModee))
                {
                    //导出开关打开时才导出通道单独报表，关闭还是导出一个文件
                    if (_config.IsExportdetailedData)
                    {
                        if (!ExportEachChlDBFData(listFixConfig, fix))
                        {
                            return;
                        }
                    }

                }
                else
                {
                    if (!(SystemSet.Is10PPM(StartModee) || SystemSet.IsLY3PtProj(StartModee)))
                    {
                        if (!ExportEachChlDBFData(listFixConfig, fix))
                        {
                            return;
                        }
                    }
                }
                #endregion
                // The backup must succeed before any result export.
                if (!BackUpToCDisc(listFixConfig, fix))
                {
                    return;
                }
                // The TMH and TJ_Space modes export results only when bIsBTSjudgeBar is set, and
                // otherwise just send a tip and continue; all other modes always call
                // ExportResultData.
                if (StartModee == SystemSet.StartMode.TMH_LinkTest || StartModee == SystemSet.StartMode.TMH_曲线_OCVIR_HPPC_放电) //测厚项目LinkTest、曲线及测试   InitialResult数据和TestResult数据
                {
                    if (!_config.bIsBTSjudgeBar)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.AutoLine, "未勾选BTS电池判断，测试结果不导出");
                    }
                    else
                    {
                        if (!ExportTMHResultData(fix))
                        {
                            return;
                        }
                    }
                }
                else if (SystemSet.IsTJ_Space(StartModee))
                {
                    if (!_config.bIsBTSjudgeBar)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.AutoLine, "未勾选BTS电池判断，测试结果不导出");
                    }
                    else
                    {
                        if (!ExportKXResultData(fix))
                        {
                            return;
                        }
                    }
                    if (StartModee == SystemSet.StartMode.TJ_Space_HPPC)
                    {
                        // The DCIR export's result is not checked, so it cannot stop the export.
                        ExportTJ_SpaceDcirData(fix);
                    }
                }
                else
                {
                    if (!ExportResultData(fix))
                    {
                        return;
                    }
                }
                if (StartModee == SystemSet.StartMode.TMH_曲线_OCVIR_HPPC_放电)
                {
                    // Only in the TMH curve mode, and only after CheckFormOrCap passes, is the WTT
                    // data exported.
                    if (!CheckFormOrCap(fix))
                    {
                        return;
                    }
                    ExportWTTFromData(fix, listFixConfig);
                }
                // Outside the TMH curve and TJ_Space modes, and with bIsBTSjudgeBar set, results
                // must also be fetched from BTS800 before the export can finish.
                if ((StartModee != SystemSet.StartMode.TMH_曲线_OCVIR_HPPC_放电)  //TMH输出是曲线报表 TL输出压降报表
                    && (!SystemSet.IsTJ_Space(StartModee))
                    && _config.bIsBTSjudgeBar
                    && !GetTestResultFromBTS800(fix))
                {
                    return;
                }
                if (fix.Progres != FixtureStatus.Progress.Export && fix.Progres != FixtureStatus.Progress.ExportDCR && fix.Progres != FixtureStatus.Progress.ExportSOC)
                {
                    // Files have been written by this point, but a wrong progress state leaves
                    // Exported false and only sends a tip with the progress text.
                    SendTip(fix.FixtureID, Log.Leaver.Exception, string.Format(Common.Resource.Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                }
                else
                {
                    SendTip(fix.FixtureID, Log.Leaver.UUT, Common.Resource.Resource.Export0Send2);
                    fix.ExportErrCnt = 0;
                    fix.Exported = true;
                }
            }
            catch (Exception ex)
            {
                fix.Errorr = string.Format(Common.Resource.Resource1.Export1Send4, ex.Message);
                SendTip(fix.FixtureID, Log.Leaver.Exception, fix.Errorr);
                LogFile.LogErr(ex.ToString());
                // Each exception counts towards ExportErrCnt, which a successful export resets to
                // 0.
                fix.ExportErrCnt++;
            }
        }

        #endregion
    }
}
