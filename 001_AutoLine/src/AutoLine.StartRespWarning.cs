using Common;
using CommonCtrl;
using Network;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Interface;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Security.Cryptography;
using System.ServiceModel;
using static Common.WorkType;
using WCFManager;
using System.Data.SqlClient;
using BatMes.Service;
using Keyence.AutoID.SDK;
using System.Media;
using ZwjList;
using static Network.NetEvent;
using Resource = Common.Resource;
using type = Network.NetEvent.type;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region Thread2

        /// <summary>
        /// Checks every started channel of one fixture whose current result is not a pass value and
        /// locks it if its newest stored results hold at least nLockCount failures in a row. One
        /// tip listing all newly locked channels is sent at the end.
        /// </summary>
        private void AllLockChl(int nLockCount, List<int> listOkValue, FixtureStatus fix)
        {
            // Any exception is logged and ends the pass, so channels after the failing one are not
            // checked on this call.
            try
            {
                //20210502 直通率异常抓取
                string strMon = "outputstatistics_" + DateTime.Today.ToString("yyyyMM");
                // Table names are a fixed prefix plus the six-digit year and month, so each
                // month's records live in their own tables.
                string strStepMon = "step_vol_data1_" + DateTime.Today.ToString("yyyyMM");
                string strNgform = string.Empty;
                // CurrMonth is updated before the existence check, so the check runs only once
                // after each month change, and later calls in the same month go on to query even
                // if that check returned false.
                if (strMon != CurrMonth)
                {
                    CurrMonth = strMon;
                    if (!CheckTableExist(strMon))
                        return;
                }
                //20210603 上个月时间表格查询

                string strMonLast = "outputstatistics_" + DateTime.Parse(DateTime.Now.ToString("yyyy-MM-01")).AddMonths(-1).ToString("yyyyMM");
                // The previous month is taken from the first day of the current month minus one
                // month, so a January call reads the December tables of the year before.
                string strStepLast = "step_vol_data1_" + DateTime.Parse(DateTime.Now.ToString("yyyy-MM-01")).AddMonths(-1).ToString("yyyyMM");
                if (strMonLast != LastMonth)
                {
                    LastMonth = strMonLast;
                    if (!CheckTableExist(strMonLast))
                        return;
                }
                //20241105 增加搁置步指定总数量配置
                int nStepCount = fix.ListStepInfo.Count() - 1;

                // nStepCount, one less than the fixture's step list length, is passed to
                // QueryTable as the number of step records a test must have to count as passed in
                // step-count mode.
                foreach (FixtureConfig chlconfig in _config.GetChlConfig(fix.FixtureID - 1))
                {
                    // Channels for which EliminationNoStartChl returns false are skipped entirely.
                    if (EliminationNoStartChl(fix, chlconfig) == false)
                        continue;
                    bool bStatusPass = false;
                    foreach (int nPassValue in listOkValue)
                    {
                        // The index must be strictly below Count - 1, so the last entry of
                        // ListTestResult is never compared: with Count 10, index 8 is checked and
                        // index 9 is not.
                        if (fix.ListTestResult.Count - 1 > chlconfig.Index && fix.ListTestResult[chlconfig.Index].TestResult == nPassValue)
                        {
                            bStatusPass = true;
                            break;
                        }
                    }
                    if (bStatusPass)
                        continue;

                    //20210524 增加锁定通道保存配方名
                    string strNGname = string.Empty;
                    //检查通道是否需要锁
                    using (new FuncTime(string.Format("通过表{3}检查夹具{0}-通道号{1}是否需要自动锁定;", fix.FixtureID, chlconfig.Index + 1, nLockCount, strMon), 2000, true))
                    {
                        // QueryTable returns -1 when the month has no rows for the channel, 0 when
                        // a newest row passed, and otherwise the number of fetched rows, all
                        // failed.
                        int nresult = QueryTable(strMon, fix.FixtureID, chlconfig.Index + 1, nLockCount, listOkValue, ref strNGname, nStepCount, strStepMon);
                        // && binds before ||, so the previous month is added when the current
                        // month has some failures below the threshold or has no rows. Example with
                        // nLockCount 3: current 2 plus previous 2 gives 4, which locks; current -1
                        // becomes 0 through Math.Max, and a previous -1 then leaves -1, which does
                        // not lock.
                        if (nresult > 0 && nresult < nLockCount || nresult == -1)
                            nresult = Math.Max(nresult, 0) + QueryTable(strMonLast, fix.FixtureID, chlconfig.Index + 1, nLockCount, listOkValue, ref strNGname, nStepCount, strStepLast);
                        if (nresult >= nLockCount)
                        {

                            // If LookForChl finds no live channel, the lock flag is not set, but
                            // the CSV record and the summary tip are still produced.
                            ushort sDevID = GetZwjDevID(fix.FixtureID, chlconfig.DevID);
                            Channel chl = _client.LookForChl(DeviceType, sDevID, chlconfig.UnitID, chlconfig.ChlID);
                            // The lock reason is the resource text filled with the channel remark
                            // and the threshold, followed by the comma-separated formation names
                            // collected by QueryTable from both months.
                            string strtemp = string.Format(Resource.Resource2.Thread2Send3, chlconfig.Remark, nLockCount);
                            strtemp += strNGname;

                            if (chl != null)
                            {
                                chl.Locked = true;
                                chl.ChlLockReason = strtemp;
                            }
                            // Remarks are joined with a trailing comma; the comma is trimmed
                            // before the summary tip is formatted.
                            strNgform = strNgform + chlconfig.Remark + ',';
                            //20210502 直通率异常抓取

                            SaveLockCSV(fix.FixtureID - 1, sDevID, chlconfig.UnitID, chlconfig.ChlID, strtemp);

                        }
                    }
                }
                if (!string.IsNullOrWhiteSpace(strNgform))
                {
                    strNgform = strNgform.TrimEnd(',');
                    string s = string.Format(Resource.Resource2.Thread2Send3, strNgform, nLockCount);
                    SendTip(fix.FixtureID, Log.Leaver.Customer, s);
                }
            }
            catch (Exception e1)
            {
                LogFile.LogErr(Resource.Resource.autoNgLockChl + ":" + e1.ToString());
            }
        }

        /// <summary>
        /// Counts failing test records for one channel, newest first, from at most nLockCount rows.
        /// A row passes if its result is in listOkValue or, in step-count mode, if the step table
        /// holds exactly nStepId records with its test_id. Formation names of failing rows are
        /// appended to strNGForm with a trailing comma.
        /// </summary>
        private int QueryTable(string strMon, int fixID, int chlID, int nLockCount, List<int> listOkValue, ref string strNGForm, int nStepId, string strStepMon)
        {
            string sqlCmd = null;
            //失败次数统计
            //查询表
            int nFailtimes = -1;
            //工序步失败情况
            DataView dvStep = new DataView();
            // The LIMIT caps the fetched rows, so the returned count never exceeds nLockCount.
            sqlCmd = string.Format("select * from {0} where fix_id = {1} AND fix_chl_id ={2}  ORDER BY upd_dt DESC LIMIT {3}", strMon, fixID, chlID, nLockCount);

            DataView dv = MySqlHelper.Execute(_client.SvrIP, sqlCmd);
            if (_config.IsStepCountNG)
            {
                // Only the newest nStepId step rows of the channel are fetched, so a test's match
                // count reaches nStepId only when all of those rows carry its test_id.
                sqlCmd = string.Format("select * from {0} where fix_id = {1} AND fix_chl_id ={2} ORDER BY upd_dt DESC limit {3}", strStepMon, fixID, chlID, nStepId);
                dvStep = MySqlHelper.Execute(_client.SvrIP, sqlCmd);
            }
            // With no rows, nFailtimes stays -1 so the caller can tell "no data" from "newest
            // record passed".
            if (dv.Count > 0)
            {
                nFailtimes = 0;
                //统计数量
                for (int j = 0; j < dv.Count; j++)
                {
                    int nresult = Sql.ParseInt32(dv, j, "result");

                    bool issucess = false;
                    foreach (int nPassValue in listOkValue)
                    {
                        if (nresult == nPassValue)
                        {
                            issucess = true;
                            break;
                        }
                    }
                    //搁置步NG次数统计
                    if (_config.IsStepCountNG && !issucess)
                    {
                        uint testid = Sql.ParseUInt32(dv, j, "test_id");
                        int sucessCount = 0;
                        if (dvStep.Count > 0)
                        {
                            for (int m = 0; m < dvStep.Count; m++)
                            {
                                if (testid == Sql.ParseUInt32(dvStep, m, "test_id"))
                                {
                                    sucessCount++;
                                }
                            }
                            // When nStepId is 0 the step query returns nothing and dvStep.Count is
                            // 0, so this rescue never applies.
                            if (sucessCount == nStepId)
                                issucess = true;
                        }
                    }
                    if (!issucess)
                    {
                        nFailtimes++;
                        //20210502 异常直通率提取
                        strNGForm += Sql.ParseStr(dv, j, "formation_name");
                        strNGForm += ',';
                    }
                    else
                    {
                        // The first passing row resets the count to 0 and stops the scan. Rows
                        // newest first F, F, P give 0, not 2, so a nonzero result means every
                        // fetched row failed. Names appended for the earlier failing rows stay in
                        // strNGForm.
                        nFailtimes = 0;
                        break;
                    }
                }
            }
            return nFailtimes;
        }

        //20210601 增加表是否存在判断
        private bool CheckTableExist(string strMon)
        {
            // Returns true when information_schema lists any table with this name; a query
            // exception is logged and treated as "table missing".
            try
            {
                string sqlcmd = "SELECT table_name FROM information_schema.TABLES WHERE table_name ='" + strMon + "';";
                DataView dv1 = MySqlHelper.Execute(_client.SvrIP, sqlcmd);

                if (dv1.Count <= 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception e1)
            {
                LogFile.LogErr("检查表是否存在异常:" + e1.ToString());
                return false;
            }

        }

        /// <summary>
        /// Rewrites the per-device lock file so that it holds this channel's lock first, with count
        /// 1 and the given reason, followed by every other valid channel row already in the file.
        /// </summary>
        private void SaveLockCSV(int fix, ushort sDevID, int unitID, int chiID, string strchlreason)
        {
            // The folder sits under the config directory in a subfolder named after the current
            // Windows user; Create does nothing if the folder already exists.
            string strCsvDir = BTS.ConfigDir() + @"\" + Environment.UserName + @"\ChlLock";
            DirectoryInfo di = new DirectoryInfo(strCsvDir);
            di.Create();
            // One file per server IP, device type and device id, so channels of the same device
            // share a file.
            string file = strCsvDir + @"\" + string.Format("{0}-{1}-{2}.csv", _client.SvrIP, _config.DevType, sDevID);

            List<string[]> NGChannelList = new List<string[]>();
            NGChannelList.Add(new string[] { unitID.ToString(), chiID.ToString(), "1", strchlreason });

            if (File.Exists(file))
            {
                CsvStreamReader csv = new CsvStreamReader(file);
                // Existing rows are read only if the file has at least three columns; reader and
                // writer indices are 1-based.
                if (csv.ColCount >= 3)
                {
                    for (int n = 1; n <= csv.RowCount; n++)
                    {
                        //have data in
                        int row = 0;
                        int.TryParse(csv[n, 1], out row);
                        int col = 0;
                        int.TryParse(csv[n, 2], out col);
                        string strcount = csv[n, 3];
                        // Rows whose unit or channel does not parse to a nonzero number, or whose
                        // count cell is blank, are dropped from the rewritten file.
                        if (row == 0 || col == 0 || string.IsNullOrWhiteSpace(strcount))
                            continue;
                        int count = 0;
                        int.TryParse(strcount, out count);
                        string strLockReason = "";
                        if (csv.ColCount >= 4)
                        {
                            strLockReason = csv[n, 4];
                        }
                        bool bSame = false;
                        // An existing row for the same unit and channel is left out, so the
                        // channel appears only once, as the new first row with its count reset to
                        // 1.
                        if (unitID == row && chiID == col)
                        {
                            bSame = true;
                        }
                        if (!bSame)
                        {
                            NGChannelList.Add(new string[] { row.ToString(), col.ToString(), count.ToString(), strLockReason });
                        }
                    }
                }
            }
            // The whole list is written back in four columns, replacing the previous content of
            // the file.
            CsvStreamWriter csv1 = new CsvStreamWriter(file);
            for (int k = 0; k < NGChannelList.Count; k++)
            {
                csv1[k + 1, 1] = NGChannelList[k][0];
                csv1[k + 1, 2] = NGChannelList[k][1];
                csv1[k + 1, 3] = NGChannelList[k][2];
                csv1[k + 1, 4] = NGChannelList[k][3];
            }
            csv1.Save(false);

        }
        #endregion

        #region thread3
        /// <summary>
        /// Handles the device's reply to a result send and sets SendResultFinished on success; on
        /// failure it stores and reports the error code for that fixture.
        /// </summary>
        private void OnSendResultResp(NetEvent e)
        {
            if (e.DevType != (byte)DeviceType)
                return;

            // Events whose Msg3 is above FTSOutputTraySuccess are ignored.
            if ((int)e.Msg3 > FTSOutputTraySuccess)
                return;

            int nIndex = (int)e.Msg2;
            int fixIdx = 0;
            if (_config.OneZwjSomeFix)
            {
                // Msg2 is the 1-based fixture position on the device. Example: DevID 2,
                // FixCountEachDev 4, Msg2 3 gives (2-1)*4+3-1 = 6, the seventh fixture.
                fixIdx = ((int)e.DevID - 1) * _config.FixCountEachDev + nIndex - 1;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.LEDProcessMode)
            {
                // In LED process mode the first fixture config whose DevID matches the event gives
                // the fixture.
                var fix1 = _config.ListFixtureConfig.Where((f) => { return f.DevID == e.DevID; });
                if (fix1.Count() < 1)
                    return;
                fixIdx = fix1.ToList()[0].FixID - 1;
            }
            else
            {
                fixIdx = _config.GetFixID(e.DevID);
            }
            if (fixIdx >= _config.TotalFixCount)
                return;
            //20210517 判断夹具是否发送确认回复成功
            if (Client.ResultSuccess((byte)e.Msg1))
            {
                _listFistureStatus[fixIdx].SendResultFinished = true;
            }
            else
            {
                _listFistureStatus[fixIdx].Errorr = string.Format(Resource.Resource1.Thread1Send23, (byte)e.Msg1);
                SendTip(_listFistureStatus[fixIdx].FixtureID, Log.Leaver.Manager, _listFistureStatus[fixIdx].Errorr);
            }
        }

        /// <summary>
        /// Handles a failed start on one device of a fixture. Unless that device is already flagged
        /// as started, it builds a reason from the event type, reports it, records the device in
        /// ListStartFailDevID and calls SendStartByDev to continue the start sequence.
        /// </summary>
        private void OnSendStartFailed(NetEvent e)
        {
            Step step = e.Msg3 as Step;
            if (step == null)
                return;

            int devIdx = step.FixID - 1;
            if (devIdx < 0 || devIdx >= _listFistureStatus.Count)
                return;
            FixtureStatus fix = _listFistureStatus[devIdx];
            // Only devices registered in the fixture's DicStartFlag are handled, and a device
            // already marked started is not reported as failed.
            if (!fix.DicStartFlag.ContainsKey(e.DevID))
                return;
            if (fix.DicStartFlag[e.DevID] == true)
                return;
            string strTemp;
            strTemp = Resource.Resource.device + ":" + e.DevID.ToString() + Resource.Resource.StartTestFailed;
            // Each failure type appends its own reason; other event types keep only the generic
            // "start failed" text.
            switch (e.MsgType)
            {
                case type.FTSInform_BC_NG:
                    strTemp = strTemp + ":" + Resource.Resource.IssuedBarcodeFailure;
                    break;
                case type.FTSInform_MAP_NG:
                    strTemp = strTemp + ":" + Resource.Resource.IssuedMappingInformationFailure;
                    break;
                case type.FTSInform_SI_NG:
                    strTemp = strTemp + ":" + Resource.Resource.IssuedSupplementaryInformationFailure;
                    break;
                case type.FTSInform_EP_NG:
                    strTemp = strTemp + ":" + Resource.Resource.IssuedProcessStepFails;
                    break;
                case type.FTSInform_ST_NG:
                    //20230727 修改startbyfix发送启动指令失败信息
                    strTemp = strTemp + ":" + Resource.Resource.IssuedAStartCommandFails;
                    break;
                default:
                    break;
            }

            fix.Errorr = strTemp;
            SendStartResult(fix.FixtureID, false, strTemp, e.DevID);
            List<Channel> listAllChl = e.Msg2 as List<Channel>;
            if (listAllChl != null && listAllChl.Count > 0)
            {
                // The first channel in the list is used to find the fixture, and its LastStartTime
                // is refreshed only while that fixture is in a starting state.
                RefreshLastStartTime(e.DevID, listAllChl[0].UnitID, listAllChl[0].ChlID);
            }
            fix.ListStartFailDevID.Add(e.DevID);

            SendStartByDev(fix);
        }

        /// <summary>
        /// A progress event only refreshes the fixture's LastStartTime through the first reported
        /// channel.
        /// </summary>
        private void OnStartProcress(NetEvent e)
        {
            List<Channel> listAllChl = e.Msg2 as List<Channel>;
            if (listAllChl != null && listAllChl.Count > 0)
            {
                RefreshLastStartTime(e.DevID, listAllChl[0].UnitID, listAllChl[0].ChlID);
            }
        }

        /// <summary>
        /// Marks the reporting device as started for its fixture, clears MailRemind on the reported
        /// channels, refreshes LastStartTime and calls SendStartByDev for the same fixture.
        /// </summary>
        private void OnSendStartSuccess(NetEvent e)
        {
            List<Channel> listAllChl = e.Msg2 as List<Channel>;
            if (listAllChl == null)
                return;
            if (listAllChl.Count <= 0)
                return;

            int nfixid = FindFixNo(e.DevID, listAllChl[0].UnitID, listAllChl[0].ChlID);
            // fixIdx keeps the original 1-based number, because nfixid may be converted below for
            // FTW mode and is then used only in the log line.
            int fixIdx = nfixid;
            // FindFixNo returns 0 or -1 when nothing matches; both are rejected here.
            if (nfixid <= 0 || nfixid > _listFistureStatus.Count)
                return;

            if (_listFistureStatus[nfixid - 1].DicStartFlag.ContainsKey(e.DevID))
            {
                _listFistureStatus[nfixid - 1].DicStartFlag[e.DevID] = true;
            }
            foreach (Channel chl in listAllChl)
            {
                chl.MailRemind = false;
            }
            //无资源区从0开始算的，需转换
            if (StartModee == SystemSet.StartMode.FormationFtwMode)
            {
                nfixid = GetFTWFixID(nfixid);
            }
            LogFile.LogHit(string.Format("收到启动确认指令：设备号{0}，单元号{1},夹具号{2}", e.DevID, listAllChl[0].UnitID, nfixid));

            RefreshLastStartTime(e.DevID, listAllChl[0].UnitID, listAllChl[0].ChlID);

            SendStartByDev(_listFistureStatus[fixIdx - 1]);
        }

        /// <summary>
        /// Stamps LastStartTime only while the fixture is in Starting, StartingDCR, StartingSOC or
        /// PretestStarting; events in any other state leave it unchanged.
        /// </summary>
        private void RefreshLastStartTime(ushort sDevID, byte btUnitID, int nChlID)
        {
            int fixId = FindFixNo(sDevID, btUnitID, nChlID);
            if (fixId <= 0 || fixId > _listFistureStatus.Count)
            {
                return;
            }
            FixtureStatus fix = _listFistureStatus[fixId - 1];
            if (fix.Progres != FixtureStatus.Progress.Starting
                && fix.Progres != FixtureStatus.Progress.StartingDCR
                && fix.Progres != FixtureStatus.Progress.StartingSOC
                && fix.Progres != FixtureStatus.Progress.PretestStarting
                ) return;

            fix.LastStartTime = DateTime.Now;
        }
        /// <summary>
        /// Maps a device, unit and channel to a 1-based fixture number. It returns 0 when a
        /// whole-fixture mode finds no config for the device, and -1 when the shared-device scan
        /// finds no match.
        /// </summary>
        private int FindFixNo(ushort devID, byte unitID, int chlID)
        {
            if (_config.OneZwjSomeFix)
            {
                int fixIdx = 0;
                if (StartModee == SystemSet.StartMode.LEDProcessMode)
                    fixIdx = (_config.StartDevID - 1) * _config.FixCountEachDev;
                for (int i = fixIdx; i < _config.TotalFixCount; i++)
                {
                    if (IsFixOnLine(i))
                    {
                        List<FixtureConfig> chls = _config.GetChlConfig(i);
                        FixtureStatus fix = _listFistureStatus[i];
                        // zwjclc is the 1-based device block of the fixture: FixtureID 5 with
                        // FixCountEachDev 4 gives 4/4+1 = 2, so a channel configured with DevID 0
                        // matches device 2.
                        byte zwjclc = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
                        foreach (FixtureConfig chl in chls)
                        {
                            if (chl.DevID + zwjclc == devID)
                            {
                                // A device id match alone is not enough: the live channel must
                                // also have the same unit and channel number, and the first such
                                // fixture wins.
                                Channel device = LookForChl(i + 1, chl, false);
                                if (device != null && device.ChlID == chlID && device.UnitID == unitID)
                                {
                                    return fix.FixtureID;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                if (SystemSet.IsAutoLineChlConfigWholeFixture(_sysConfig.sysSet.StartModee))
                {
                    IEnumerable<FixtureConfig> fix1 = _config.ListFixtureConfig.Where((f) => { return f.DevID == devID; });
                    if (fix1.Count() > 0)
                        return fix1.ToList()[0].FixID;
                    else
                        return 0;
                }
                // In other modes GetFixID is 0-based, hence the +1.
                return _config.GetFixID(devID) + 1;
            }
            return -1;
        }

        #endregion

        #region thread6

        /// <summary>
        /// Runs once per tick over all online fixtures. It reads mode-specific PLC flags, applies
        /// gates that each send a tip at most once through AllowAction and skip the fixture,
        /// re-arms AllowAction when no gate blocks, and warns once per pretest state when the PLC
        /// pretest signal is missing.
        /// </summary>
        private void OnTimerWarning()
        {
            try
            {
                if (DebugLog)
                {
                    LogFile.LogHit($"OTW start");
                }
                int fixIdx = 0;
                if (StartModee == SystemSet.StartMode.LEDProcessMode)
                    fixIdx = (_config.StartDevID - 1) * _config.FixCountEachDev;
                for (int i = fixIdx; i < _config.TotalFixCount; i++)
                {
                    if (IsFixOnLine(i))
                    {
                        List<FixtureConfig> chls = _config.GetChlConfig(i);
                        FixtureStatus fix = _listFistureStatus[i];
                        // A fixture without channel config gets a tip on every tick, because
                        // AllowAction does not gate this check.
                        if (chls == null || chls.Count < 1)
                        {
                            fix.Errorr = "无当前夹具的通道配置信息，请注意‘通道配置信息’";
                            SendTip(fix.FixtureID, Log.Leaver.Manager, fix.Errorr);
                            continue;
                        }
                        FuncTime ft = new FuncTime("AutoLine.OnTimerWarning Fisture" + fix.FixtureID.ToString(), 5000, true);
                        using (ft)
                        {
                            // Fixtures with an open upgrade window are skipped; leaving inside the
                            // using block still disposes the timer scope.
                            if (fix.UpgradeWnd != null)
                                continue;
                            // The device is found through the first channel config of the fixture,
                            // so all its channels are assumed to be on that device.
                            ushort sDevID = GetZwjDevID(i + 1, chls[0].DevID);
                            Device device = _client.LookForDev(DeviceType, sDevID);
                            if (device == null)
                                continue;
                            //20210607 增加复测放行判断
                            bool bPass = false;
                            bool bStartPass = false;
                            if (SystemSet.Is10PPM(StartModee))
                            {
                                // The fixture's slot within its device is the fixture index modulo
                                // FixCountEachDev: index 5 with 4 fixtures per device gives slot
                                // 1.
                                int nfixID = i % _config.FixCountEachDev;
                                if (nfixID < device.Plc10PPMStatus.ListHotStatus.Count)
                                    bStartPass = Device.Plc10PPM.GetPlcStatus(device.Plc10PPMStatus.ListHotStatus[nfixID], Device.Plc10PPM.type.RecheckMask);
                            }
                            else if (StartModee == SystemSet.StartMode.LackCell1Cell2Mode || StartModee == SystemSet.StartMode.LackCell1Cell2ModeZhgx)
                            {
                                bStartPass = device.PlcStatuss.GetPlcStatus(Device.PlcStatus.type.Plc6, fix.FixtureID - 1);
                            }
                            else if (StartModee == SystemSet.StartMode.CTDMode || StartModee == SystemSet.StartMode.PlcTCMode
                                || StartModee == SystemSet.StartMode.MiniCellMode || StartModee == SystemSet.StartMode.MiniCellMode2
                                || StartModee == SystemSet.StartMode.MTWFormationMode || StartModee == SystemSet.StartMode.MTWFormationMode2
                                || StartModee == SystemSet.StartMode.DeviceFourMTW)
                            {
                                // The slot is the index modulo FixCountEachPlc, forced to 0 in the
                                // MTW-style modes; bStartPass becomes true if any of the six form
                                // statuses is set for that slot.
                                int nfixID = i % _config.FixCountEachPlc;
                                if (StartModee == SystemSet.StartMode.MTWFormationMode || StartModee == SystemSet.StartMode.MTWFormationMode2
                                    || StartModee == SystemSet.StartMode.DeviceFourMTW)
                                    nfixID = 0;

                                Device.PlcMiniCell plc = device.PlcMiniCellStatus;
                                for (int k = 0; k < 6; k++)
                                {
                                    bStartPass = plc.GetPlcStatus(plc.GetFormStatus(k), nfixID);
                                    if (bStartPass) break;
                                }
                                bPass = plc.GetPlcStatus(Device.PlcMiniCell.type.RecheckMask, i); //复测放行PLC信号不需要乘4
                            }
                            else if (StartModee == SystemSet.StartMode.SZMTWMode)
                            {
                                // In SZMTW mode only bPass is read, so bStartPass stays false and
                                // the retest branch below is never taken.
                                bPass = device.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.PretestMask, 0, 0);
                            }


                            //20210611 增加复测放行动作
                            if (bStartPass)
                            {
                                // A set retest signal while the fixture is free, waiting or
                                // fetching steps blocks all further checks for it, with a tip sent
                                // once.
                                if (fix.Progres == FixtureStatus.Progress.Free
                                    || fix.Progres == FixtureStatus.Progress.WaitStart
                                    || fix.Progres == FixtureStatus.Progress.GetStep
                                    || fix.Progres == FixtureStatus.Progress.GetStepDCR
                                    || fix.Progres == FixtureStatus.Progress.GetStepSOC)
                                {
                                    if (fix.AllowAction)
                                    {
                                        fix.Errorr = Resource.Resource.Thread0Send41;
                                        fix.AllowAction = false;
                                        SendTip(fix.FixtureID, Log.Leaver.Manager, fix.Errorr);
                                    }
                                    continue;
                                }
                                if (StartModee == SystemSet.StartMode.CTDMode || StartModee == SystemSet.StartMode.MTWFormationMode || StartModee == SystemSet.StartMode.SZMTWMode)
                                {
                                    // Floor protection info is collected only while the fixture is
                                    // Running in these modes.
                                    if (Config.IsJudgeFloorPrt && fix.Progres == FixtureStatus.Progress.Running)
                                        GetFloorChlPrtInfo(chls, i + 1);              //20210930增加提取

                                }
                            }
                            if (fix.Progres == FixtureStatus.Progress.Export
                                || fix.Progres == FixtureStatus.Progress.ExportDCR
                                || fix.Progres == FixtureStatus.Progress.ExportSOC)
                            {
                                // The skip applies only while AllowAction is true, and it clears
                                // AllowAction, so a tick that follows a skip goes on to the checks
                                // even inside the 10-second window.
                                if ((DateTime.Now - fix.DevStartOnlineTime).TotalSeconds < 10 && fix.AllowAction)
                                {
                                    LogFile.LogHit(string.Format("夹具{0}，离设备刚上线间隔时间{1}秒，因不足10秒，暂不进行‘是否切换导出状态’判断", fix.FixtureID, (int)(DateTime.Now - fix.DevStartOnlineTime).TotalSeconds));
                                    fix.AllowAction = false;
                                    continue;
                                }
                                // The else-if order matters: a missing channel counts as none, and
                                // a locked channel that is in Formation counts as working, not
                                // locked.
                                int nWorkCount = 0;
                                int nUnuseCount = 0;
                                int nNoneCount = 0;
                                int nLockCount = 0;
                                foreach (FixtureConfig chl in chls)
                                {
                                    Channel temp = LookForChl(i + 1, chl, false);
                                    if (temp == null)
                                    {
                                        nNoneCount++;
                                    }
                                    else if (temp.WorkTypee == WorkType.type.Formation || temp.WorkTypee == WorkType.type.Preset_Formation)
                                    {
                                        nWorkCount++;
                                    }
                                    else if (temp.WorkTypee == WorkType.type.UnUseFormation)
                                    {
                                        nUnuseCount++;
                                    }
                                    else if (temp.mesLocked || temp.Locked)
                                    {
                                        nLockCount++;
                                    }
                                }
                                // In WX modes this branch only sends a customer tip, within 1.5 s
                                // of BeginExportTime, and never skips the fixture.
                                if (SystemSet.IsWX(StartModee) && (nWorkCount + nNoneCount + nLockCount) >= _config.TotalChlCountEachFix)
                                {
                                    if ((DateTime.Now - fix.BeginExportTime).TotalSeconds < 1.5)
                                        SendTip(fix.FixtureID, Log.Leaver.Customer, Resource.Resource.Thread0Send42);
                                }
                                else if (nWorkCount + nUnuseCount + nNoneCount + nLockCount >= _config.TotalChlCountEachFix)
                                {
                                    //20231206 夹具无导出状态
                                    if (StartModee == SystemSet.StartMode.CapacityDistribution180Mode)
                                    {
                                        SendTip(fix.FixtureID, Log.Leaver.Manager, Resource.Resource.Thread0Send42);
                                    }
                                    else
                                    {
                                        if (fix.AllowAction)
                                        {
                                            fix.Errorr = Resource.Resource.Thread0Send42;
                                            fix.AllowAction = false;
                                            SendTip(fix.FixtureID, Log.Leaver.Manager, fix.Errorr);
                                        }
                                        continue;
                                    }
                                }
                                if (StartModee == SystemSet.StartMode.CTDMode || StartModee == SystemSet.StartMode.PlcTCMode || StartModee == SystemSet.StartMode.MTWFormationMode
                                    || StartModee == SystemSet.StartMode.SZMTWMode || StartModee == SystemSet.StartMode.MTWFormationMode2)
                                {
                                    // The barcode list is loaded lazily from the NormalBAK barcode
                                    // file only to learn the Retest flag that selects the
                                    // threshold; an empty result leaves Retest unchanged.
                                    if (fix.ListBarcode.Count == 0)
                                    {
                                        List<BarcodeDefine> list = new List<BarcodeDefine>();
                                        string section = "Fixture" + fix.FixtureID.ToString();
                                        string file = DefaultFormPath + fix.FormationName;
                                        list = BarcodeFile.LoadBarcode(SystemSet.BarcodeFileType.NormalBAK, file, section, (int)BarcodeCountEachUnit, false);

                                        if (list.Count != 0)
                                        {
                                            fix.ListBarcode = list;
                                            fix.Retest = list[0].Retest;
                                        }
                                    }
                                    int config_count = 0;
                                    if (fix.Retest)
                                    {
                                        config_count = Config.MaxRetestProtectChlCount;
                                    }
                                    else
                                    {
                                        config_count = Config.MaxProtectChlCount;
                                    }
                                    // A threshold of 0 disables the check. Example:
                                    // MaxProtectChlCount 5 and 6 working channels gives a tip and
                                    // a skip.
                                    if (nWorkCount >= config_count && config_count != 0)
                                    {
                                        if (fix.AllowAction)
                                        {
                                            fix.Errorr = string.Format(Resource.ResourceN.ThreadNSend3, (fix.Retest ? "(复测)" : ""), nWorkCount, config_count);
                                            fix.AllowAction = false;
                                            SendTip(fix.FixtureID, Log.Leaver.Manager, fix.Errorr);
                                        }
                                        continue;
                                    }
                                }
                                else
                                {
                                    // Other modes compare working plus unused channels with
                                    // MaxProtectChlCount; 0 disables the check.
                                    if (nWorkCount + nUnuseCount >= Config.MaxProtectChlCount && Config.MaxProtectChlCount != 0)
                                    {
                                        if (fix.AllowAction)
                                        {
                                            fix.Errorr = string.Format("夹具有{0}个通道进入保护状态，{1}个通道进入停止状态，总数{2}，超过预设值：{3}，不执行导出线程", nWorkCount, nUnuseCount, nWorkCount + nUnuseCount, Config.MaxProtectChlCount);
                                            fix.AllowAction = false;
                                            SendTip(fix.FixtureID, Log.Leaver.Manager, fix.Errorr);
                                        }
                                        continue;
                                    }
                                }

                            }
                            // Once FixErrorCount reaches the configured limit while an error is
                            // set, the fixture is skipped on every tick; the error text is
                            // rewritten around the old error only once, while AllowAction is still
                            // true.
                            if (_config.IsFixErrorNoLoop && !string.IsNullOrWhiteSpace(fix.Errorr)
                                    && fix.FixErrorCount >= _config.nFixErrorNoLoopCount)
                            {
                                if (fix.AllowAction)
                                {
                                    fix.Errorr = string.Format("当前层检查到产线错误:[{0}],已重复执行设置次数：{1}次，不再重复执行；请用户处理完异常后，手动调试模式执行一遍进行恢复", fix.Errorr, fix.FixErrorCount);
                                    //20220124 增加sign_tip信息上传,UI上传里面不再上传信息
                                    SendTip(fix.FixtureID, Log.Leaver.Manager, fix.Errorr);
                                    fix.AllowAction = false;
                                }                             
                                continue;
                            }
                            // Reaching here means no gate blocked. The error and the error counter
                            // are cleared only when AllowAction had been cleared, otherwise they
                            // are kept.
                            if (!fix.AllowAction)
                            {
                                fix.AllowAction = true;
                                fix.Errorr = string.Empty;
                                if (_config.IsFixErrorNoLoop)
                                    fix.FixErrorCount = 0;
                            }
                            //20210611 复测放行PLC读取
                            if (StartModee == SystemSet.StartMode.CTDMode || StartModee == SystemSet.StartMode.MTWFormationMode || StartModee == SystemSet.StartMode.SZMTWMode)
                            {
                                if (fix.Progres == FixtureStatus.Progress.PretestGetBarcode
                                    || fix.Progres == FixtureStatus.Progress.PretestGetStep
                                    || fix.Progres == FixtureStatus.Progress.PretestStarting
                                    || fix.Progres == FixtureStatus.Progress.PretestRuning)
                                {
                                    // The per-state flag is true while a warning may be sent: a
                                    // missing bPass warns once and clears it, and a later set
                                    // bPass re-arms it for that progress state.
                                    if (fix.dicPLCStatusErrorTip == null)
                                        fix.dicPLCStatusErrorTip = new Dictionary<FixtureStatus.Progress, bool>();
                                    if (!fix.dicPLCStatusErrorTip.ContainsKey(fix.Progres))
                                    {
                                        fix.dicPLCStatusErrorTip.Add(fix.Progres, true);
                                    }
                                    if (!bPass && fix.dicPLCStatusErrorTip[fix.Progres])
                                    {
                                        SendTip(fix.FixtureID, Log.Leaver.Manager, string.Format("现状态:{0},PLC预测状态错误", FixtureStatus.Text(fix.Progres)));
                                        fix.dicPLCStatusErrorTip[fix.Progres] = false;
                                    }
                                    if (bPass && !fix.dicPLCStatusErrorTip[fix.Progres])
                                    {
                                        fix.dicPLCStatusErrorTip[fix.Progres] = true;
                                    }
                                }
                            }
                        }

                    }
                }
                if (DebugLog)
                {
                    LogFile.LogHit($"OTW end");
                }
            }
            catch (Exception e)
            {
                // An exception ends the whole tick, so fixtures after the failing one are not
                // checked until the next call.
                LogFile.LogHit("定时检查产线是否异常，程序异常:" + e.ToString());

            }
        }


        #endregion
    }
}
