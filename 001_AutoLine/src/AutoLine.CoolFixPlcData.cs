/*
 * Checks whether each channel of a fixture has shown the configured sort result in its last N
 * records, reading the monthly MySQL statistics tables and stepping back one month if needed, and
 * warns through a message box and a tip. Polls the cool-press PLC on alternate ticks, picking the
 * PLC type from StartModee. While a cool fixture is open it buffers pressure and per-floor
 * temperature samples in _listPlcMiniCellCoolData; once it closes, the samples are exported to a
 * DBF file in the formation directory of the source fixture. Also copies formation data to a
 * backup root, builds a hot-tray temperature DBF from NDC files and writes a channel lock-state
 * CSV. _dicChlAlarmThread allows at most one live alarm thread per fixture ID.
 */
using Common;
using Common.DBF;
using Common.Log;
using Common.Ndc;
using Common.Resource;
using Network;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using static Common.Device;
using static Common.SystemSet;
using PlcStatus = Common.Device.PlcStatus;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 分选参数相关
        /// <summary>
        /// Fixture IDs are 1-based, so FixtureID - 1 selects the channel config list. The remark of
        /// each matching channel is appended with a trailing comma, giving for example "A1,B2,".
        /// When at least one channel matched, a warning message is built, an alarm box may be shown
        /// and a tip is sent.
        /// </summary>
        public void JudgeBisReslut(FixtureStatus fix)
        {
            string strMsg;
            try
            {
                string strRemark = string.Empty;
                List<FixtureConfig> listChlConfig = _config.GetChlConfig(fix.FixtureID - 1);
                foreach (FixtureConfig item in listChlConfig)
                {
                    if (JudgeChannelBisReslut(fix, item))
                    {
                        strRemark += item.Remark + ",";
                    }
                }
                if (!string.IsNullOrWhiteSpace(strRemark))
                {
                    // The message quotes index 0 of dicJudgeNumber and dicBisReslut, which are the
                    // same count and result value that JudgeChannelBisReslut compares against.
                    strMsg = string.Format("{0}:{1}连续{2}次结果为{3}", Common.Resource.Resource.chl, strRemark, _config.dicJudgeNumber[0], _config.dicBisReslut[0]);
                    // The per-fixture thread map is created on first use and keyed by the 1-based
                    // fixture ID.
                    if (_dicChlAlarmThread == null)
                    {
                        _dicChlAlarmThread = new Dictionary<int, Thread>();
                    }
                    if (!_dicChlAlarmThread.ContainsKey(fix.FixtureID))
                    {
                        _dicChlAlarmThread.Add(fix.FixtureID, null);
                    }
                    // A new alarm thread starts only when the fixture has none yet or its last one
                    // has ended. While a box is still open, repeated matches only send the tip
                    // below.
                    if (_dicChlAlarmThread[fix.FixtureID] == null || !_dicChlAlarmThread[fix.FixtureID].IsAlive)
                    {
                        _dicChlAlarmThread[fix.FixtureID] = new Thread(() => { RunAlarm(strMsg); });
                        // A background thread does not keep the process alive if the box is still
                        // open at exit.
                        _dicChlAlarmThread[fix.FixtureID].IsBackground = true;
                        _dicChlAlarmThread[fix.FixtureID].Start();
                    }

                    // The warning tip is sent on every matching call, whether or not a new box was
                    // shown.
                    SendTip(fix.FixtureID, Common.Log.Leaver.Warning, strMsg);
                }
            }
            catch (Exception ex)
            {

                // Exceptions are logged and swallowed, so a failed check raises no alarm.
                Common.LogFile.LogErr(string.Format("函数JudgeBisReslut异常消息：{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Runs on the fixture's alarm thread. Show blocks until the user closes the box, and while
        /// it blocks IsAlive stays true, which stops JudgeBisReslut from opening a second box for
        /// the same fixture.
        /// </summary>
        private void RunAlarm(string strMessage)
        {
            CommonCtrl.frmMessageBox.Show(strMessage, Common.Resource.Resource.warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Returns true only when exactly iHistoryCount results were gathered and every one equals
        /// iCompare. Results come first from the current month's table and, if too few, from the
        /// previous month's table. For example, with iHistoryCount 3 and one row this month, the
        /// previous month is queried for 2 more. An unknown channel, too few rows or any exception
        /// gives false.
        /// </summary>
        public bool JudgeChannelBisReslut(FixtureStatus fix, FixtureConfig item)
        {
            try
            {
                bool bAlarm = false;
                Dictionary<int, int> dicQueryRes = new Dictionary<int, int>();
                int iCompare = _config.dicBisReslut[0];
                int iHistoryCount = _config.dicJudgeNumber[0];
                // A count of zero or below turns the check off for every channel.
                if (iHistoryCount <= 0) return bAlarm;
                Channel ctrl = LookForChl(fix.FixtureID, item, false);
                if (ctrl == null)
                {
                    return bAlarm;
                }

                // Monthly table names end in the year and month as yyyyMM. Tables that do not
                // exist are skipped, not queried.
                string strMon = "outputstatistics_" + DateTime.Today.ToString("yyyyMM");
                string strMonth2 = string.Empty;
                if (CheckTableExist(strMon))
                {
                    QueryOutputstatistics(strMon, fix.FixtureID, ((ChlBase)ctrl).ChlID, _config.dicBisReslut[0], iHistoryCount, dicQueryRes);
                }

                if (dicQueryRes.Count < iHistoryCount)
                {
                    // Starts from the first day of the current month and subtracts one month. In
                    // January this rolls back to December of the previous year.
                    strMonth2 = "outputstatistics_" + DateTime.Parse(DateTime.Now.ToString("yyyy-MM-01")).AddMonths(-1).ToString("yyyyMM");
                    if (CheckTableExist(strMonth2))
                    {
                        QueryOutputstatistics(strMonth2, fix.FixtureID, ((ChlBase)ctrl).ChlID, _config.dicBisReslut[0], iHistoryCount, dicQueryRes);
                    }
                }

                // Too few records across both months is logged and treated as no alarm, so a new
                // channel never alarms.
                if (dicQueryRes.Count < iHistoryCount)
                {
                    Common.LogFile.LogErr(string.Format("查询数据库表{0} {1}结果个数为{2}小于判断次数{3}", strMon, strMonth2, dicQueryRes.Count, iHistoryCount));
                    return bAlarm;
                }
                // A single differing result in the window clears the alarm.
                foreach (int value in dicQueryRes.Values)
                {
                    if (value != iCompare)
                    {
                        return bAlarm;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("函数JudgeChannelBisReslut异常消息：{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Appends up to iHistoryCount minus the current count of results to dicQueryRes, newest
        /// first by upd_dt. Keys continue from the existing count, so results from two monthly
        /// tables form one sequence in the dictionary.
        /// </summary>
        public void QueryOutputstatistics(string strMon, int fixID, int chlID, int iCompare, int iHistoryCount, Dictionary<int, int> dicQueryRes)
        {
            try
            {
                // The count is captured before adding. Example: with 1 existing entry and
                // iHistoryCount 3, the limit is 2 and the new keys are 1 and 2.
                int iResCount = dicQueryRes.Count;
                string strQuery = string.Format("select result from {0} where fix_id = {1} AND fix_chl_id ={2}  ORDER BY upd_dt DESC limit {3}",
                          strMon, fixID, chlID, iHistoryCount - dicQueryRes.Count);
                DataView ret_tmp = MySqlHelper.Execute(((OnLine)_client).SvrIP, strQuery);
                if (ret_tmp.Count > 0)
                {
                    // Math.Min caps the number added at the remaining need even if more rows come
                    // back.
                    for (int i = 0; i < Math.Min(ret_tmp.Count, iHistoryCount - iResCount); i++)
                    {
                        int iRes = Common.Sql.ParseInt32(ret_tmp, i, "result");
                        dicQueryRes.Add(iResCount + i, iRes);
                    }
                }
            }
            catch (Exception ex)
            {

                // On error, whatever was already added stays in the dictionary, and the caller
                // then sees too few results.
                Common.LogFile.LogErr(string.Format("函数QueryOutputstatistics异常消息：{0}", ex.ToString()));
            }
        }

        #endregion

        #region 冷压数据相关

        /// <summary>
        /// Acts only on odd values of _threadRunIndex, so it samples at half the tick rate. For
        /// cool fixtures 1 to CoolFixCount it appends one sample per tick while the fixture reports
        /// open. On the first tick it reports closed with samples buffered, it exports them and
        /// clears the buffer.
        /// </summary>
        private void OnTimerCoolDataMiniCell()
        {
            if (_threadRunIndex % 2 == 0)
            {
                return;
            }

            PlcType plcType = GetPlcType();
            for (int nIndex = 0; nIndex < _config.CoolFixCount; ++nIndex)
            {
                object objPLC = LookForPlc(plcType);
                // This is return, not continue, so a failed check for one cool fixture also skips
                // every later cool fixture on this tick.
                if (!CheckCoolPlcStatus(plcType, nIndex + 1, objPLC))
                {
                    return;
                }

                // The loop visits indexes in order, so buffers are added one per index and stay
                // aligned with nIndex. FixID is 1-based.
                if (_listPlcMiniCellCoolData.Count <= nIndex)
                {
                    PlcMiniCellFixCoolData data = new PlcMiniCellFixCoolData();
                    data.FixID = nIndex + 1;
                    _listPlcMiniCellCoolData.Add(data);
                }

                // While open, each tick adds a timestamped sample. The continue skips the export
                // branch.
                if (GetCoolFixPlcOpenOrClose(plcType, nIndex + 1, objPLC))
                {
                    MiniCellCoolData cool = new MiniCellCoolData();
                    cool.Time = DateTime.Now;
                    cool.Press = GetCoolFixPress(nIndex + 1, objPLC);
                    cool.ListFloorTemp = GetCoolFixTemp(nIndex + 1, objPLC);
                    _listPlcMiniCellCoolData[nIndex].ListCoolData.Add(cool);
                    continue;
                }

                // A closed fixture with an empty buffer does nothing, so the export runs once per
                // open period.
                if (_listPlcMiniCellCoolData[nIndex].ListCoolData.Count > 0)
                {
                    int nCoolFrom = GetPlcCoolSource(plcType, nIndex + 1, objPLC);
                    SendTip(0, Leaver.PassOn, string.Format(Resource2.CAtlMes2Send5, _listPlcMiniCellCoolData[nIndex].FixID, nCoolFrom));
                    string path = GetCoolDataPath(nCoolFrom, nIndex + 1);
                    // After a failed export the samples stay buffered, so the next closed tick
                    // tries again with a newly computed path.
                    if (!ExportMiniCellCoolData(path, _listPlcMiniCellCoolData[nIndex]))
                    {
                        SendTip(0, Leaver.Error, string.Format("冷压{0}，导出冷压数据{1}失败", (nIndex + 1), path));
                        continue;
                    }

                    // The buffer is cleared only after a successful export.
                    _listPlcMiniCellCoolData[nIndex].ListCoolData.Clear();
                    SendTip(0, Leaver.PassOn, string.Format(Resource2.CAtlMes2Send4, _listPlcMiniCellCoolData[nIndex].FixID, nCoolFrom));
                }
            }
        }
        /// <summary>
        /// Start modes other than the three listed give PlcType.None. LookForPlc then returns null
        /// and CheckCoolPlcStatus returns false, so cool polling does nothing.
        /// </summary>
        public PlcType GetPlcType()
        {
            PlcType plcType = PlcType.None;
            if (StartModee == StartMode.SVW_2M_LINE)
            {
                plcType = PlcType.MiniCell;
            }
            else if (StartModee == StartMode.KAL_LINE)
            {
                plcType = PlcType.M2AU;
            }
            else if (StartModee == StartMode.HotPressCool)
            {
                plcType = PlcType.Status;
            }
            return plcType;
        }
        /// <summary>
        /// Scans device numbers 1 to TotalDevCount. It skips devices that came online less than 10
        /// seconds ago according to _dicDevOnlineTime, and returns the status object of the first
        /// online device whose PLC type matches, or null if there is none.
        /// </summary>
        public object LookForPlc(PlcType plcType)
        {
            object objPLC = null;
            for (int i = 0; i < _config.TotalDevCount; ++i)
            {
                Device dev = Client.LookForDev(DeviceType, (byte)(i + 1));
                if (_dicDevOnlineTime.ContainsKey(i+1))
                {
                    if ((DateTime.Now - _dicDevOnlineTime[i+1]).TotalSeconds < 10)
                    {
                        continue;
                    }
                }

                if (dev != null && dev.IsOnline)
                {
                    if (dev.PlcTypee == plcType)
                    {
                        switch (plcType)
                        {
                            case PlcType.MiniCell:
                                objPLC = dev.PlcMiniCellStatus;
                                break;
                            case PlcType.M2AU:
                                objPLC = dev.PlcM2AUStatus;
                                break;
                            case PlcType.Status:
                                objPLC = dev.PlcStatuss;
                                break;
                        }


                        // The scan stops at the first device of the matching type, even when no
                        // switch case set objPLC.
                        break;
                    }
                }
            }

            return objPLC;
        }
        /// <summary>
        /// For MiniCell and Status PLCs, nCoolFixID + TotalFixCount must not exceed 16. With
        /// TotalFixCount 12, only cool IDs 1 to 4 pass. For M2AU, the PLC's cool status list must
        /// contain the ID.
        /// </summary>
        public bool CheckCoolPlcStatus(PlcType plcType, int nCoolFixID, object objPlc)
        {
            bool bRes = false;

            if (plcType == PlcType.MiniCell || plcType == PlcType.Status)
            {
                if (objPlc != null && (nCoolFixID + _config.TotalFixCount) <= 16)
                {
                    bRes = true;
                }
            }
            else if (plcType == PlcType.M2AU)
            {
                PlcM2AU plc = objPlc as PlcM2AU;
                if (plc != null && (plc.ListCoolStatus.Count >= nCoolFixID))
                {
                    bRes = true;
                }
            }
            return bRes;
        }
        /// <summary>
        /// The as-casts yield null when the object is of another type, and each helper then returns
        /// false.
        /// </summary>
        public bool GetCoolFixPlcOpenOrClose(PlcType plcType, int nCoolFixID, object objPLC)
        {
            bool bRes = false;
            switch (plcType)
            {
                case PlcType.MiniCell:
                    bRes = GetCoolFixPlcMiniCellOpenOrClose(nCoolFixID, objPLC as PlcMiniCell);
                    break;
                case PlcType.M2AU:
                    bRes = GetCoolFixPlcM2AUOpenOrClose(nCoolFixID, objPLC as PlcM2AU);
                    break;
                case PlcType.Status:
                    bRes = GetCoolFixPlcStatusOpenOrClose(nCoolFixID, objPLC as PlcStatus);
                    break;
            }
            return bRes;
        }
        public bool GetCoolFixPlcMiniCellOpenOrClose(int nCoolFixID, PlcMiniCell plc)
        {
            bool bRes = false;
            if (plc != null)
            {
                // PlcMiniCellCoolIndex maps the cool ID to a reversed slot, so cool 1 reads slot
                // 15.
                bRes = plc.GetPlcStatus(PlcMiniCell.type.CoolFixStatus, PlcMiniCellCoolIndex(nCoolFixID));
            }
            return bRes;
        }
        public bool GetCoolFixPlcM2AUOpenOrClose(int nCoolFixID, PlcM2AU plc)
        {
            bool bRes = false;
            if (plc != null)
            {
                if (plc.ListCoolStatus.Count >= nCoolFixID)
                {
                    // M2AU cool entries are stored by zero-based position, so cool ID n reads
                    // entry n - 1.
                    bRes = PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.CoolOpen);
                }
            }
            return bRes;
        }
        public bool GetCoolFixPlcStatusOpenOrClose(int nCoolFixID, PlcStatus plc)
        {
            bool bRes = false;
            if (plc != null)
            {
                // On a Status PLC the cool-open bits come after the TotalFixCount fixture bits.
                // With TotalFixCount 12, cool 1 reads bit 12.
                bRes = plc.GetPlcStatus(PlcStatus.type.CoolOpen, nCoolFixID - 1 + _config.TotalFixCount);
            }
            return bRes;
        }
        /// <summary>
        /// The pressure source depends on StartModee. HotPressCool ignores the cool ID and the PLC
        /// object. A null or mismatched PLC object throws here, and the exception is logged with 0
        /// returned.
        /// </summary>
        public int GetCoolFixPress(int nCoolFixID, object objPlc)
        {
            int nPress = 0;
            try
            {
                if (StartModee == StartMode.SVW_2M_LINE)
                {
                    nPress = (objPlc as PlcMiniCell).GetPressure(0, PlcMiniCellCoolIndex(nCoolFixID));
                }
                else if (StartModee == StartMode.HotPressCool)
                {
                    nPress = GetCurrCoolPress6_1();
                }
                else if (StartModee == StartMode.KAL_LINE)
                {
                    nPress = (int)(objPlc as PlcM2AU).ListCoolStatus[nCoolFixID - 1].Press;
                }
                return nPress;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetCoolFixPress()Exception:{0}", ex.ToString()));
                return nPress;
            }
        }
        /// <summary>
        /// The loop runs from 0 to FloorCountEachFix inclusive, so the list holds one more value
        /// than there are floors. With 4 floors it holds 5 values, matching the FloorCountEachFix +
        /// 1 TEMP columns in ExportMiniCellCoolData. Other start modes give an empty list.
        /// </summary>
        public List<int> GetCoolFixTemp(int nCoolFixID, object objPlc)
        {
            List<int> listTemp = new List<int>();
            try
            {
                for (int i = 0; i <= _config.FloorCountEachFix; ++i)
                {
                    if (StartModee == StartMode.SVW_2M_LINE)
                    {
                        // The SVW_2M_LINE path does not use nCoolFixID. The extra last index is
                        // read through GetFloorStartChl's special case.
                        listTemp.Add((int)GetFloorCoolTempPlcMiniCell(i));
                    }
                    else if (StartModee == StartMode.HotPressCool)
                    {
                        listTemp.Add((int)GetCurrCoolTemp6_1());
                    }
                    else if (StartModee == StartMode.KAL_LINE)
                    {
                        PlcM2AU plc = objPlc as PlcM2AU;
                        listTemp.Add(GetCoolTempFTW(plc, i, nCoolFixID));
                    }
                }
                return listTemp;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetCoolFixTemp()Exception:{0}", ex.ToString()));
                return listTemp;
            }
        }
        /// <summary>
        /// Uses fixture 0's config to find the device number of the floor's start channel. It then
        /// steps through that same device position in each fixture and asks the first usable device
        /// for the temperature. Example: DevID 2, 4 devices per fixture and 12 in total try devices
        /// 2, 6 and 10.
        /// </summary>
        public uint GetFloorCoolTempPlcMiniCell(int nFloorIndex)
        {
            uint uRes = 0;
            try
            {
                List<FixtureConfig> listFixConfig = GetlistFixtureConfig(0);
                int nStartChl = GetFloorStartChl(nFloorIndex);
                if (nStartChl < 0 || nStartChl >= listFixConfig.Count)
                {
                    return uRes;
                }
                for (int i = listFixConfig[nStartChl].DevID; i <= _config.TotalDevCount; i += _config.DevCountEachFixture)
                {
                    Device dev = Client.LookForDev(DeviceType, (byte)i);
                    if (_dicDevOnlineTime.ContainsKey(i+1))
                    {
                        if ((DateTime.Now - _dicDevOnlineTime[i+1]).TotalSeconds < 10)
                        {
                            continue;
                        }
                    }

                    // The first online device found decides the result, even if it then returns 0.
                    if (dev != null && dev.IsOnline)
                    {
                        uRes = GetCoolTempPlcMiniCell(dev.DevID, nFloorIndex);
                        break;
                    }
                }

                return uRes;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetCoolTempPlcMiniCell()Exception:{0}", ex.ToString()));
                return uRes;
            }
        }
        /// <summary>
        /// Fixture index comes from the 1-based device ID: device 6 with 4 devices per fixture
        /// gives index 1. The method scans the floor's channels and reads the first one whose main
        /// and aux links are online and that has an aux channel. It returns PrtCode for the extra
        /// last index and CurrStepRange otherwise. If no channel qualifies, it returns 0.
        /// </summary>
        public uint GetCoolTempPlcMiniCell(int nDevID, int nFloorIndex)
        {
            uint uRes = 0;
            try
            {
                int nFixIndex = (nDevID - 1) / _config.DevCountEachFixture;
                List<FixtureConfig> listFix = GetlistFixtureConfig(nFixIndex);
                int nStartChl = GetFloorStartChl(nFloorIndex);
                if (nStartChl < 0 || nStartChl >= listFix.Count)
                {
                    return uRes;
                }

                for (int j = nStartChl; j < nStartChl + _config.FloorChlCount; ++j)
                {
                    // Config DevID is relative to the fixture. DevID 2 in fixture index 1 with 4
                    // devices per fixture addresses device 6.
                    int nDevNo = listFix[j].DevID + nFixIndex * _config.DevCountEachFixture;
                    Channel ctrl = Client.LookForChl(DeviceType, nDevNo, (int)listFix[j].UnitID, listFix[j].ChlID);
                    if (ctrl != null && ctrl.IsOnline && ctrl.IsAuxOnline && ctrl.ListAuxChl.Count > 0)
                    {
                        if (nFloorIndex == _config.FloorCountEachFix)
                        {
                            uRes = ctrl.ListAuxChl[0].PrtCode;
                        }
                        else
                        {
                            uRes = (uint)ctrl.ListAuxChl[0].CurrStepRange;
                        }

                        break;
                    }
                }

                return uRes;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetCoolTempPlcMiniCell()Exception:{0}", ex.ToString()));
                return uRes;
            }
        }
        /// <summary>
        /// Start channel is floor index times FloorChlCount. The extra index equal to
        /// FloorCountEachFix reuses the last floor's start. With 8 channels per floor and 4 floors,
        /// index 2 gives 16, and both 3 and 4 give 24.
        /// </summary>
        public int GetFloorStartChl(int nFloorIndex)
        {
            int nStartChl = nFloorIndex * _config.FloorChlCount;
            if (nFloorIndex == _config.FloorCountEachFix)
            {
                nStartChl = (nFloorIndex - 1) * _config.FloorChlCount;
            }
            return nStartChl;
        }
        /// <summary>
        /// Returns 0 for a missing PLC, an unknown cool ID or a floor index past the entry's
        /// ListTemp. The extra last index therefore reads 0 unless ListTemp has that many values.
        /// </summary>
        public int GetCoolTempFTW(PlcM2AU plc, int nFloorIndex, int nCoolFixID)
        {
            int nTemp = 0;
            if (plc == null || plc.ListCoolStatus.Count < nCoolFixID)
            {
                return nTemp;
            }

            if (nFloorIndex < plc.ListCoolStatus[nCoolFixID - 1].ListTemp.Count)
            {
                nTemp = (int)plc.ListCoolStatus[nCoolFixID - 1].ListTemp[nFloorIndex];
            }
            return nTemp;
        }

        /// <summary>
        /// Returns the number of the fixture the cooling batch came from, or 0 when the PLC object
        /// is missing or of another type.
        /// </summary>
        public int GetPlcCoolSource(PlcType plcType, int nCoolFixID, object objPLC)
        {
            int nFrom = 0;
            switch (plcType)
            {
                case PlcType.MiniCell:
                    nFrom = GetPlcMiniCellCoolSource(nCoolFixID, objPLC as PlcMiniCell);
                    break;
                case PlcType.M2AU:
                    nFrom = GetPlcM2AUCoolSource(nCoolFixID, objPLC as PlcM2AU);
                    break;
                case PlcType.Status:
                    nFrom = GetPlcStatusCoolSource(nCoolFixID, objPLC as PlcStatus);
                    break;
            }
            return nFrom;
        }
        public int GetPlcMiniCellCoolSource(int nCoolFixID, PlcMiniCell plc)
        {
            if (plc != null)
            {
                return plc.GetCoolComeFrom(PlcMiniCellCoolIndex(nCoolFixID));
            }
            return 0;
        }
        public int GetPlcM2AUCoolSource(int nCoolFixID, PlcM2AU plc)
        {
            if (plc == null || plc.ListCoolStatus.Count < nCoolFixID)
            {
                return 0;
            }
            return (int)plc.ListCoolStatus[nCoolFixID - 1].ComeFrom;
        }
        /// <summary>
        /// The Status PLC reports one source regardless of the cool ID.
        /// </summary>
        public int GetPlcStatusCoolSource(int nCoolFixID, PlcStatus plc)
        {
            if (plc != null)
            {
                return plc.GetCoolComeFrom();
            }
            return 0;
        }
        /// <summary>
        /// Reads INI key LastFormationName plus the source number; source 3 reads
        /// LastFormationName3. An empty value sends an error tip and returns an empty string.
        /// Otherwise it returns DefaultFormPath joined with that name even if the directory is
        /// missing, after a tip, and GetCoolDataPath checks again.
        /// </summary>
        public string GetCoolDataDirectory(int nCoolFrom, int nCoolFixID)
        {
            string strRes = string.Empty;
            try
            {
                string strSPName = ReadIniStr(string.Format("LastFormationName{0}", nCoolFrom), "");
                if (string.IsNullOrWhiteSpace(strSPName))
                {
                    SendTip(0, Leaver.Error, string.Format(Resource2.CAtlMes2Send6, nCoolFixID, nCoolFrom));
                    return strRes;
                }

                strRes = DefaultFormPath + strSPName;
                if (!Directory.Exists(strRes))
                {
                    SendTip(0, Leaver.Error, string.Format("冷压{0}，冷压来源{1},热压化成目录{2}不存在", nCoolFixID, nCoolFrom, strRes));
                }
                return strRes;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetCoolDataDirectory()Exception:{0}", ex.ToString()));
                return strRes;
            }
        }
        /// <summary>
        /// Returns an empty string when the directory is unknown or missing, and
        /// ExportMiniCellCoolData then fails. If CoolTrayTempPressureTable.DBF already exists, a
        /// name with a yyyyMMddHHmmss suffix is used instead, so an earlier export is not
        /// overwritten.
        /// </summary>
        public string GetCoolDataPath(int nCoolFrom, int nCoolFixID)
        {
            string strRes = string.Empty;
            try
            {
                string strDir = GetCoolDataDirectory(nCoolFrom, nCoolFixID);
                if (string.IsNullOrWhiteSpace(strDir) || !Directory.Exists(strDir))
                {
                    return strRes;
                }
                strRes = strDir + @"\CoolTrayTempPressureTable.DBF";
                if (File.Exists(strRes))
                {
                    string strNewPath = strDir + @"\CoolTrayTempPressureTable" + DateTime.Now.ToString("_yyyyMMddHHmmss") + ".DBF";
                    LogFile.LogErr(string.Format("冷压数据{0}已经存在，将新数据保存到{1}", strRes, strNewPath));
                    strRes = strNewPath;
                }
                return strRes;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetCoolDataPath()Exception:{0}", ex.ToString()));
                return strRes;
            }
        }
        /// <summary>
        /// Writes a DBF with FloorCountEachFix + 1 TEMP columns, then Pressure and STIME. It writes
        /// every nWriteInterval-th sample plus the last one. With an interval of 3, 10 samples give
        /// rows 0, 3, 6 and 9, and 11 samples give 0, 3, 6, 9 and 10. It returns true only after
        /// every row is written.
        /// </summary>
        public bool ExportMiniCellCoolData(string strPath, PlcMiniCellFixCoolData cool)
        {
            DbfFile dbf = new DbfFile(System.Text.Encoding.Default);
            bool bRes = false;
            try
            {
                if (string.IsNullOrWhiteSpace(strPath))
                {
                    return bRes;
                }
                dbf.Open(strPath, FileMode.Create);
                for (int i = 0; i < _config.FloorCountEachFix + 1; ++i)
                {
                    dbf.Header.AddColumn(new DbfColumn(string.Format("TEMP{0}", (i + 1)), DbfColumn.DbfColumnType.Number, 11, 2));
                }
                dbf.Header.AddColumn(new DbfColumn("Pressure", DbfColumn.DbfColumnType.Number, 21, 2));
                dbf.Header.AddColumn(new DbfColumn("STIME", DbfColumn.DbfColumnType.Character, 34, 0));

                DbfRecord rec = new DbfRecord(dbf.Header);
                rec.AllowDecimalTruncate = true;

                int nWriteInterval = 0;
                // A non-numeric, zero or negative interval falls back to 1, which writes every
                // sample.
                if (!Int32.TryParse(_config.ExportCoolDataInterval, out nWriteInterval) || nWriteInterval <= 0)
                {
                    nWriteInterval = 1;
                }
                for (int i = 0; i < cool.ListCoolData.Count; ++i)
                {
                    // The column cursor restarts for each row: temperatures first, then pressure,
                    // then time.
                    int nIndex = 0;
                    if (i % nWriteInterval == 0 || i == cool.ListCoolData.Count - 1)
                    {
                        for (int j = 0; j < cool.ListCoolData[i].ListFloorTemp.Count; ++j)
                        {
                            // Temperatures are written as display strings formatted by the system
                            // unit settings.
                            rec[nIndex++] = _sysConfig.SysUnit.ToDisplayTempStr(cool.ListCoolData[i].ListFloorTemp[j].ToString(), false);
                        }
                        rec[nIndex++] = _sysConfig.SysUnit.ToDisplayValueStr(cool.ListCoolData[i].Press.ToString(), Unit.type.PressurePa, 1000.0f, true, 0);
                        rec[nIndex++] = cool.ListCoolData[i].Time.ToString("yyyy.MM.dd HH:mm:ss");
                        dbf.Write(rec, true);
                    }
                }
                SendTip(0, Leaver.PassOn, string.Format("冷压{0}，导出冷压数据{1}成功", cool.FixID, strPath));
                bRes = true;
            }
            catch (Exception ex)
            {

                LogFile.LogErr(ex.ToString());
                SendTip(0, Leaver.Error, string.Format(Resource2.CAtlMes2Send10, cool.FixID, ex.Message));
            }
            finally
            {
                // Close runs on every exit path, including the empty-path return before Open.
                dbf.Close();
            }

            return bRes;
        }
        /// <summary>
        /// Reverses the cool ID into a 0 to 15 slot: ID 1 gives 15 and ID 16 gives 0. IDs above 16
        /// also give 0, which is why CheckCoolPlcStatus caps the ID.
        /// </summary>
        public int PlcMiniCellCoolIndex(int nCoolID)
        {
            if (nCoolID > 16)
            {
                return 0;
            }
            return 16 - nCoolID;
        }
        #endregion


        #region 备份等功能
        /// <summary>
        /// Runs only when backup is on. It copies the fixture's formation directory under
        /// DefaultFormPath, then the same-named directory under BackUpPath, into one destination.
        /// Files with the same name from the second copy overwrite the first. A missing backup root
        /// sets fix.Errorr and sends an error tip.
        /// </summary>
        private void BackupData_E(FixtureStatus fix)
        {
            try
            {
                if (_config.IsBackupData)
                {
                    if (!Directory.Exists(_config.BackupDataDirectory))
                    {
                        fix.Errorr = "备份数据目录不存在!";
                        SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        return;
                    }
                    LogFile.LogHit("备份数据到" + _config.BackupDataDirectory);
                    string sourceDir = DefaultFormPath + fix.FormationName;
                    string destDir = _config.BackupDataDirectory + "\\" + fix.FormationName;

                    CopyDir(sourceDir, destDir);
                    LogFile.LogHit("备份 " + sourceDir + " 到 " + destDir);

                    sourceDir = _config.BackUpPath + "\\" + fix.FormationName;
                    // CopyDir catches its own exceptions, so a missing source directory is only
                    // logged and the completion tip is still sent.
                    CopyDir(sourceDir, destDir);
                    LogFile.LogHit("备份 " + sourceDir + " 到 " + destDir);

                    SendTip(fix.FixtureID, Leaver.PassOn, string.Format(Resource1.BackUpDataComplete, _config.BackupDataDirectory));
                }
            }
            catch (Exception ex)
            {

                LogFile.LogErr("BackupData_E() Exception:" + ex.ToString());
            }


        }

        /// <summary>
        /// Copies one result file into the fixture's backup folder, overwriting any file of that
        /// name. File.Copy does not create folders, so a missing destination folder throws, and the
        /// error is logged.
        /// </summary>
        private void BackupResult_E(FixtureStatus fix, string strFile)
        {
            try
            {
                if (_config.IsBackupData)
                {
                    if (!Directory.Exists(_config.BackupDataDirectory))
                    {
                        LogFile.LogHit("备份数据目录不存在!");
                        return;
                    }
                    LogFile.LogHit("备份数据到" + _config.BackupDataDirectory);
                    string sourceFile = DefaultFormPath + fix.FormationName + "\\" + strFile;
                    string DestFile = _config.BackupDataDirectory + "\\" + fix.FormationName + "\\" + strFile;

                    File.Copy(sourceFile, DestFile, true);
                    LogFile.LogHit("备份 " + sourceFile + " 到 " + DestFile);
                }
            }
            catch (Exception ex)
            {

                LogFile.LogErr("BackupResult_E() Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Recursively copies srcPath into dstPath, creating folders and overwriting files. An
        /// exception stops the remaining entries at that level only, since each nested call catches
        /// its own.
        /// </summary>
        public void CopyDir(string srcPath, string dstPath)
        {
            try
            {
                // A separator is added when missing, so the file names below can be appended
                // directly.
                if (dstPath[dstPath.Length - 1] != Path.DirectorySeparatorChar)
                {
                    dstPath += Path.DirectorySeparatorChar;
                }
                if (!Directory.Exists(dstPath))
                {
                    Directory.CreateDirectory(dstPath);
                }
                foreach (string file in Directory.GetFileSystemEntries(srcPath))
                {
                    if (Directory.Exists(file))
                    {
                        CopyDir(file, dstPath + Path.GetFileName(file));
                    }

                    else
                    {
                        System.IO.File.Copy(file, dstPath + Path.GetFileName(file), true);
                    }
                }
            }
            catch (Exception ex)
            {

                LogFile.LogErr("CopyDir() Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Builds HotTrayTempPressureTable.DBF with one TEMP column per floor plus STIME. A
        /// DataGridView with FloorCountEachFix + 1 columns serves as an in-memory grid, and its
        /// rows grow to the longest record count. Returns false on a read failure or exception.
        /// </summary>
        private bool BackUpCC_1200TemPress(FixtureStatus fix, List<FixtureConfig> ListFixtureConfig)
        {
            DbfFile dbf = new DbfFile(System.Text.Encoding.Default);
            try
            {
                string strPath = DefaultFormPath + fix.FormationName + "\\" + "HotTrayTempPressureTable.DBF";
                dbf.Open(strPath, FileMode.Create);

                for (int i = 0; i < _config.FloorCountEachFix; ++i)
                {
                    dbf.Header.AddColumn(new DbfColumn(string.Format("TEMP{0}", i + 1), DbfColumn.DbfColumnType.Number, 11, 2));
                }
                dbf.Header.AddColumn(new DbfColumn("STIME", DbfColumn.DbfColumnType.Character, 34, 0));

                DbfRecord rec = new DbfRecord(dbf.Header);
                rec.AllowDecimalTruncate = true;

                DataGridView dgvRes = new DataGridView();
                dgvRes.ColumnCount = _config.FloorCountEachFix + 1;
                dgvRes.AllowUserToAddRows = false;
                for (int i = 0; i < _config.FloorCountEachFix; ++i)
                {
                    int startChl = i;
                    int fixID = fix.FixtureID;

                    fixID = GetFTWFixID(fix.FixtureID);
                    LogFile.LogHit(string.Format("导出夹具{0}, 层板{1}：通道{2}--{3}的温度和压力测试数据", fixID, i + 1, startChl + 1, (i + 1) * _config.FloorChlCount));
                    using (NdcFile ndc = new NdcFile())
                    {
                        int nFailCount = 0;
                        // Tries channels i, i+F, i+2F and so on below F*FloorChlCount, where F is
                        // FloorCountEachFix. With F 4 and 8 channels per floor, floor 0 tries 0,
                        // 4, ... 28, which is 8 attempts. It stops at the first file whose last
                        // record has a work type other than CapacityTest or CC_Charge. A channel
                        // with no path keeps the previous FilePathMain.
                        for (int j = startChl; j < _config.FloorCountEachFix * _config.FloorChlCount; j = j + _config.FloorCountEachFix)
                        {
                            if (fix.DicMainNdcPath.ContainsKey(j))
                            {
                                ndc.FilePathMain = fix.DicMainNdcPath[j];
                            }
                            if (ndc.OpenFile(true) && ndc.DataCount(0, 0, 0, 0) > 0)
                            {
                                ndc.Seek(0, ndc.DataCount(0, 0, 0, 0), 0, 0);
                                if (ndc.IsOK())
                                {
                                    WorkType.type type = WorkType.ToType(ndc.WorkType());
                                    if (type != WorkType.type.CapacityTest && type != WorkType.type.CC_Charge)
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                ++nFailCount;
                            }
                        }

                        // Each floor loop makes exactly FloorChlCount attempts, so this is true
                        // only when every file failed to open or was empty. That floor is then
                        // skipped with a tip.
                        if (nFailCount == _config.FloorChlCount)
                        {
                            SendTip(fix.FixtureID, Leaver.PassOn, string.Format(Resource1.Export1Send15, (i + 1)));
                            continue;
                        }

                        // Rows are read from whichever file ndc last opened.
                        int nCount = (int)ndc.DataCount(0, 0, 0, 0);
                        LogFile.LogHit(string.Format("<==BackUpPIEF_2_6_MESTemPress() ndc.DataCount(0):{0}", nCount));
                        if (nCount > dgvRes.RowCount)
                        {
                            dgvRes.RowCount = nCount;
                        }
                        for (int j = 0; j < (int)ndc.DataCount(0, 0, 0, 0); ++j)
                        {
                            // Cells are filled only for device types at or above CADM7100.
                            // Otherwise they stay empty and are written as "0".
                            if ((uint)DeviceType >= (uint)Common.DevType.type.CADM7100)
                            {
                                // For each record j + 1 it seeks in mode 1 to read the
                                // temperature, then in mode 0 to read the time string. The shared
                                // time column is overwritten by each later floor.
                                ndc.Seek(1, (uint)j + 1, 0, 0);
                                if (!ndc.IsOK())
                                {
                                    SendTip(fix.FixtureID, Leaver.Error, Resource.Export0Send25);
                                    // Returning false here still runs the finally block, leaving
                                    // the rows written so far in the file.
                                    return false;
                                }
                                dgvRes.Rows[j].Cells[i].Value = SysUnit.ToDisplayTempStr(ndc.Temp().ToString(), false);
                                ndc.Seek(0, (uint)j + 1, 0, 0);
                                dgvRes.Rows[j].Cells[_config.FloorCountEachFix].Value = ndc.ATimeStr();
                            }
                        }
                    }
                }

                // Grid column j maps to DBF column j, so the TEMP columns come first and STIME
                // last. Empty cells are written as "0".
                for (int i = 0; i < dgvRes.RowCount; ++i)
                {
                    for (int j = 0; j < dgvRes.ColumnCount; ++j)
                    {
                        if (dgvRes.Rows[i].Cells[j].Value != null)
                        {
                            // The limit is the column length minus 3, so 8 for an 11-wide TEMP
                            // column and 31 for STIME.
                            int range = (int)rec[j].Length - 3;
                            string tv = dgvRes.Rows[i].Cells[j].Value.ToString();
                            rec[j] = JudgeStringLimitLength(tv, range);
                        }
                        else
                        {
                            rec[j] = "0";
                        }
                    }
                    dbf.Write(rec, true);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.Export1Send16, ex.Message));
                return false;
            }
            finally
            {
                dbf.Close();
            }

            return true;
        }


        /// <summary>
        /// Acts only in ATL start modes with IsChannelState on. lock(this) serializes concurrent
        /// fixture calls so only one writes ChannelState.csv at a time. The fixture is used only
        /// for the tips.
        /// </summary>
        private void ChannelState(FixtureStatus fix, StartMode startMode)
        {
            try
            {
                if (!SystemSet.IsAtl(startMode))
                {
                    return;
                }
                if (_config.IsChannelState)
                {
                    Dictionary<uint, Tuple<bool, string>> lockStatus = new Dictionary<uint, Tuple<bool, string>>();
                    string strPath = DefaultFormPath + "ChannelState.csv";
                    SendTip(fix.FixtureID, Leaver.PassOn, Resource.export + strPath);
                    LogFile.LogHit(string.Format("备份通道状态到文件{0}", strPath));
                    lock (this)
                    {
                        WriteChannelStatus(strPath);
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr("ChannelState() Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// Writes a header row, then one row per configured channel of every fixture. A channel is
        /// marked NG when the server's lock dictionary flags it and OK otherwise, including when it
        /// is absent. Returns false after logging any exception.
        /// </summary>
        public bool WriteChannelStatus(string strPath)
        {
            try
            {
                LogFile.LogHit("写入" + strPath + "开始");
                CsvStreamWriter csv = new CsvStreamWriter();
                StreamWriter sw = new StreamWriter(strPath, false, System.Text.Encoding.Default);
                Dictionary<uint, Tuple<bool, string>> lockStatus = new Dictionary<uint, Tuple<bool, string>>();

                csv[1, 1] = "MachineNo";
                csv[1, 2] = "ChannelNo";
                csv[1, 3] = "State";

                int recordIndex = 2;
                for (int i = 0; i < _config.TotalFixCount; ++i)
                {
                    FixtureStatus fix = _listFistureStatus[i];
                    List<FixtureConfig> listFix = _config.GetChlConfig(fix.FixtureID - 1);

                    int nChlLockID = 0;
                    foreach (FixtureConfig item in listFix)
                    {
                        bool bLock = false;
                        int tmp = GetZwjDevID(fix.FixtureID, item.DevID);
                        // The lock dictionary is reloaded only when the lock device ID changes.
                        // Channel IDs 1, 1, 2 in a row cause two loads.
                        if (nChlLockID != tmp)
                        {
                            nChlLockID = tmp;
                            lockStatus = ChlLock.LoadLockedDic(((OnLine)_client).SvrIP, (byte)DeviceType, (byte)nChlLockID);
                        }
                        // The lookup key packs UnitID and ChlID into one uint, the key form of the
                        // loaded dictionary.
                        uint code = ValueValidate.MakeUint32((ushort)item.UnitID, (ushort)item.ChlID);
                        if (lockStatus.ContainsKey(code))
                        {
                            bLock = lockStatus[code].Item1;
                        }

                        // Machine number is the computer ID followed by the lock device ID in hex,
                        // so device 10 appears as A.
                        csv[recordIndex, 1] = ComputerName.GetAtlComID(false) + string.Format("{0:X}", nChlLockID);
                        // Channel numbers in the file are the 1-based config index.
                        csv[recordIndex, 2] = (item.Index + 1).ToString();
                        csv[recordIndex, 3] = bLock ? "NG" : "OK";
                        ++recordIndex;
                    }
                }

                // The StreamWriter was opened with append false, so each run replaces the previous
                // file.
                csv.Save(sw);
                sw.Close();
                LogFile.LogHit("写入" + strPath + "结束");
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("InitChannelStatus() Exception:" + ex.ToString());
                return false;
            }
        }
        #endregion
    }
}
