/*
 * Keeps one row per fixture in form_status_table of the dispatch database in step with the fixture
 * and acts on requests read back from that row. Every statement targets the row matched by mac_no
 * from GetN2MacID and floor_no from GetN2FloorID, and goes to SQL Server in the two
 * CellN2TestProject start modes and to MySQL in all other modes. Timer handlers write the
 * door-instruction and smoke values only when they change; ExecuteReqPress reads action_req, opens
 * or closes the bed and sends suction-nozzle power packets, then clears the request.
 * UpdatePressState reads PLC bed-position bits, reports arrival at a position and sends the
 * power-up packet that ExecuteReqPress deferred until the bed closes. Fixture-to-device mapping, a
 * temperature/pressure DBF export and the wait-for-calibration progress step complete the part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common;
using Common.DBF;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Diagnostics;
using Network;
using Newtonsoft.Json;
using Keyence.AutoID.SDK;
using NwCaliUI;
using System.Windows;
using BatMes;
using BatMes.Service.Model;
using BatMes.Service.SDK;
using StartMode = Common.SystemSet.StartMode;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region========常量定义========


        #endregion

        #region========变量定义========


        


        #endregion

        /// <summary>
        /// Finds the station name configured for a device and layer; the first matching entry in
        /// listStationInfo wins. strStation is left untouched and false is returned when the list
        /// is null, nothing matches, or an exception is logged.
        /// </summary>
        public bool GetDevStation(int nDevID, int nlayerID, ref string strStation)
        {
            try
            {
                if (_config.listStationInfo == null) return false;
                // Both the device ID and the layer ID must match; duplicate entries are allowed,
                // but only index 0 is used.
                List<StationInfo> listInfo = _config.listStationInfo.Where(f => f.devID == nDevID && f.layerID == nlayerID).ToList();
                if (listInfo.Count > 0)
                {
                    strStation = listInfo[0].strStation;
                    return true;
                }
                return false;
            }
            catch (Exception error)
            {
                LogFile.LogErr("根据设备ID获取工位时异常：" + error.Message);
                return false;
            }
        }

        /// <summary>
        /// Converts a 1-based fixture number into a 1-based device ID and floor ID, then looks up
        /// the station. Example with FixCountEachDev = 4: FixID 6 gives device (5/4)+1 = 2 and
        /// floor (5%4)+1 = 2; FixID 4 gives device 1, floor 4.
        /// </summary>
        public bool GetDevStationToFixID(int FixID, ref string strStation, ref int nDevID, ref int nFloorID)
        {
            try
            {
                // Both ref outputs are assigned before the station lookup, so the caller receives
                // them even when the lookup returns false. A FixCountEachDev of zero throws here
                // and ends in the catch, which returns false.
                nDevID = (FixID - 1) / _config.FixCountEachDev + 1;
                nFloorID = (FixID - 1) % _config.FixCountEachDev + 1;
                return GetDevStation(nDevID, nFloorID, ref strStation);
            }
            catch (Exception error)
            {
                LogFile.LogErr("根据夹具号获取工位时异常：" + error.Message);
                return false;
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal, e.g.
        /// A'B becomes A''B; null is returned as null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Writes each fixture's current door instruction to its dispatch row, but only when the
        /// value differs from the last one written successfully. _dicN2DoorInstruction holds those
        /// last values per FixtureID.
        /// </summary>
        private void OnTimerUpdateDoorInstruction()
        {
            // The flag is cleared below once the table is found to lack the column, so every later
            // tick returns here at once.
            if (!_isHasDoorInstruction) return;
            foreach (FixtureStatus fix in _listFistureStatus)
            {
                // Fixtures in debug mode and fixtures that are not online are skipped; IsFixOnLine
                // takes a zero-based index, hence FixtureID - 1.
                if (fix.Modee == FixtureStatus.Mode.debug) continue;
                if (!IsFixOnLine(fix.FixtureID - 1)) continue;
                ProgressCnd cnd = GetProgressCnd(fix, 1);
                if (cnd == null) continue;
                // Writes when the fixture has never been written or when its cached value differs;
                // unchanged values cause no database traffic.
                if (!_dicN2DoorInstruction.ContainsKey(fix.FixtureID) || _dicN2DoorInstruction[fix.FixtureID] != cnd.nDoorInstruction)
                {
                    LogDplHit(fix.FixtureID, Log.Leaver.Tip, string.Format(Common.Resource.Resource1.AutoLineN21LogDPT2, cnd.nDoorInstruction));
                    string strSql = "update form_status_table set door_induction = " + cnd.nDoorInstruction.ToString() + " where mac_no = '" + SqlEscape(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString();
                    // SQL Server is used in the two CellN2TestProject modes, MySQL otherwise; both
                    // branches do the same work.
                    if (_sysConfig.sysSet.StartModee == StartMode.CellN2TestProject||_sysConfig.sysSet.StartModee == StartMode.CellN2TestProject_BigMachine_SW)
                    {
                        if (-1 == SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql))
                        {
                            LogDplHit(fix.FixtureID, Log.Leaver.Database, string.Format(Common.Resource.Resource1.AutoLineN21LogDPT1, strSql));
                            // An "Unknown column" error means the table has no door column, so the
                            // user is told and the feature is switched off instead of failing on
                            // every tick.
                            if (MySqlHelper.ErrorCode.IndexOf("Unknown column") >= 0)
                            {
                                SendTip(0, Log.Leaver.Upgrade, Common.Resource.Resource.AutoLineN20Send17);
                                _isHasDoorInstruction = false;
                            }
                        }
                        else
                        {
                            // The cache is updated only after a successful write, so a failed
                            // write is retried on the next tick.
                            _dicN2DoorInstruction[fix.FixtureID] = cnd.nDoorInstruction;
                        }
                    }
                    else
                    {
                        if (-1 == MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql))
                        {
                            LogDplHit(fix.FixtureID, Log.Leaver.Database, string.Format(Common.Resource.Resource1.AutoLineN21LogDPT1, strSql));
                            if (MySqlHelper.ErrorCode.IndexOf("Unknown column") >= 0)
                            {
                                SendTip(0, Log.Leaver.Upgrade, Common.Resource.Resource.AutoLineN20Send17);
                                _isHasDoorInstruction = false;
                            }
                        }
                        else
                        {
                            _dicN2DoorInstruction[fix.FixtureID] = cnd.nDoorInstruction;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same scheme as the door-instruction update, applied to the smoke value with its own
        /// cache _dicN2Smoke and its own off switch _isHasSmoke.
        /// </summary>
        private void OnTimerUpdateSmoke()
        {
            if (!_isHasSmoke) return;
            foreach (FixtureStatus fix in _listFistureStatus)
            {
                if (fix.Modee == FixtureStatus.Mode.debug) continue;
                if (!IsFixOnLine(fix.FixtureID - 1)) continue;
                ProgressCnd cnd = GetProgressCnd(fix, 1);
                if (cnd == null) continue;
                // A write happens only for a fixture seen for the first time or whose smoke value
                // changed since the last successful write.
                if (!_dicN2Smoke.ContainsKey(fix.FixtureID) || _dicN2Smoke[fix.FixtureID] != cnd.nSmoke)
                {
                   LogDplHit(fix.FixtureID, Log.Leaver.Tip, string.Format(Common.Resource.Resource1.AutoLineN21LogDPT3, cnd.nSmoke));
                    string strSql = "update form_status_table set needle_bed_smoke = " + cnd.nSmoke.ToString() + " where mac_no = '" + SqlEscape(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString();
                    if (_sysConfig.sysSet.StartModee == StartMode.CellN2TestProject || _sysConfig.sysSet.StartModee == StartMode.CellN2TestProject_BigMachine_SW)
                    {
                        if (-1 == SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql))
                        {
                            LogDplHit(fix.FixtureID, Log.Leaver.Database, string.Format(Common.Resource.Resource1.AutoLineN21LogDPT1, strSql));
                            if (MySqlHelper.ErrorCode.IndexOf("Unknown column") >= 0)
                            {
                                SendTip(0, Log.Leaver.Upgrade, Common.Resource.Resource.AutoLineN20Send18);
                                _isHasSmoke = false;
                            }
                        }
                        else
                        {
                            _dicN2Smoke[fix.FixtureID] = cnd.nSmoke;
                        }
                    }
                    else
                    {
                        if (-1 == MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql))
                        {
                            LogDplHit(fix.FixtureID, Log.Leaver.Database, string.Format(Common.Resource.Resource1.AutoLineN21LogDPT1, strSql));
                            if (MySqlHelper.ErrorCode.IndexOf("Unknown column") >= 0)
                            {
                                SendTip(0, Log.Leaver.Upgrade, Common.Resource.Resource.AutoLineN20Send18);
                                _isHasSmoke = false;
                            }
                        }
                        else
                        {
                            _dicN2Smoke[fix.FixtureID] = cnd.nSmoke;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Increments export_count for the fixture's row by reading it and writing back the value
        /// plus one, e.g. 3 becomes 4. Returns false when the row is missing, the update fails or
        /// an exception is caught.
        /// </summary>
        public bool UpdateN2ExportCount(FixtureStatus fix)
        {
            try
            {
                string strSql = "select export_count from form_status_table where mac_no = '" + SqlEscape(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString();
                DataView dv = null;
                if (_sysConfig.sysSet.StartModee == StartMode.CellN2TestProject || _sysConfig.sysSet.StartModee == StartMode.CellN2TestProject_BigMachine_SW)
                {
                    dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                }
                else
                {
                    dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                }
                // No row for this mac_no/floor_no means there is nothing to increment, so the
                // update is not attempted.
                if (dv.Count <= 0)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Database, string.Format("导出次数自+1时，查询调度数据库sql语句：{0}；查询结果为空,dt.Count <= 0", strSql));
                    return false;
                }
                // Only the first row of the result is read.
                int nExportCount = Sql.ParseInt32(dv, 0, "export_count");
                strSql = "update form_status_table set  export_count = " + (nExportCount + 1).ToString() + " where mac_no = '" + SqlEscape(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString();
                if (_sysConfig.sysSet.StartModee == StartMode.CellN2TestProject || _sysConfig.sysSet.StartModee == StartMode.CellN2TestProject_BigMachine_SW)
                {
                    if (-1 == SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql))
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Database, Common.Resource.Resource.AutoLineN20Send19);
                        return false;
                    }
                }
                else
                {
                    if (-1 == MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql))
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Database, Common.Resource.Resource.AutoLineN20Send19);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception error)
            {
                LogFile.LogErr(error.ToString());
                return false;
            }
        }

        /// <summary>
        /// Resets the fixture's export_count to 0 and empties export_path; a failure is only logged
        /// and the caller is not told.
        /// </summary>
        private void UpdateDPLmysqlClearExportNumber(FixtureStatus fix)
        {
            string strSql = "UPDATE form_status_table SET export_count = 0,export_path = ''";
            strSql += " where mac_no = '" + SqlEscape(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString();
            if (_sysConfig.sysSet.StartModee == StartMode.CellN2TestProject || _sysConfig.sysSet.StartModee == StartMode.CellN2TestProject_BigMachine_SW)
            {
                if (-1 == SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql))
                {
                    LogDplHit(fix.FixtureID, Log.Leaver.Database, string.Format(Common.Resource.Resource1.AutoLineN21LogDPT4, strSql));
                    return;
                }
            }
            else
            {
                if (-1 == MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql))
                {
                    LogDplHit(fix.FixtureID, Log.Leaver.Database, string.Format(Common.Resource.Resource1.AutoLineN21LogDPT4, strSql));
                    return;
                }
            }
        }

        /// <summary>
        /// Marks the fixture's row as finished (form_result = 1) and records the export path. On
        /// failure the message is also stored in fix.Errorr, so the fixture carries the error as
        /// well as the tip.
        /// </summary>
        private bool UpdateN2ExportFinish(FixtureStatus fix)
        {
            try
            {
                // Backslashes are doubled before quotes are escaped, e.g. C:\data becomes
                // C:\\data; in MySQL a backslash starts an escape inside a string literal by
                // default, so the stored path ends up with single backslashes.
                string strSql = "update form_status_table set form_result = 1,export_path = '" + SqlEscape(fix.BaseDataPath.Replace("\\", "\\\\")) + "' where mac_no = '" + SqlEscape(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString();
                if (_sysConfig.sysSet.StartModee == StartMode.CellN2TestProject || _sysConfig.sysSet.StartModee == StartMode.CellN2TestProject_BigMachine_SW)
                {
                    if (-1 == SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql))
                    {
                        fix.Errorr = Common.Resource.Resource.AutoLineN20Send20;
                        SendTip(fix.FixtureID, Log.Leaver.Database, fix.Errorr);
                        return false;
                    }
                }
                else
                {
                    if (-1 == MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql))
                    {
                        fix.Errorr = Common.Resource.Resource.AutoLineN20Send20;
                        SendTip(fix.FixtureID, Log.Leaver.Database, fix.Errorr);
                        return false;
                    }
                }
                SendTip(fix.FixtureID, Log.Leaver.Tip, Common.Resource.Resource.AutoLineN20Send21);
                return true;
            }
            catch (Exception error)
            {
                LogFile.LogErr(error.ToString());
                fix.Errorr = Common.Resource.Resource.AutoLineN20Send20;
                SendTip(fix.FixtureID, Log.Leaver.Database, fix.Errorr);
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the fixture's tray_code has at least six dash-separated parts and
        /// the second part is BX or CX. An empty result, a blank code, fewer parts, another type or
        /// an exception all give false.
        /// </summary>
        private bool IsPlugSuctionNozzle(FixtureStatus fix)
        {
            bool bResult = false;
            try
            {
                string strSql = "select tray_code from form_status_table where mac_no = '" + SqlEscape(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString();
                DataView dv = null;
                if (_sysConfig.sysSet.StartModee == StartMode.CellN2TestProject || _sysConfig.sysSet.StartModee == StartMode.CellN2TestProject_BigMachine_SW)
                {
                    dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                }
                else
                {
                    dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                }
                if (dv == null || dv.Count <= 0)
                {
                    LogFile.LogErr(string.Format("{0} 查询结果为空", strSql));
                    SendTip(fix.FixtureID, Log.Leaver.Database, string.Format(Common.Resource.Resource.AutoLineN20Send22));
                    return bResult;
                }
                // The tray code is read from the dispatch row, not from fix.TrayCode; the local
                // copy is refreshed below.
                string strTrayCode = Sql.ParseStr(dv, 0, "tray_code");
                if (string.IsNullOrWhiteSpace(strTrayCode))
                    return bResult;
                // Example: X-BX-1-2-3-4 splits into six parts with type BX and returns true;
                // X-BX-1 has only three parts and returns false.
                string[] ArrTemp = strTrayCode.Split('-');
                if (ArrTemp.Length < 6)
                    return bResult;
                string type = ArrTemp[1];
                if (type == "BX" || type == "CX")
                {
                    // fix.TrayCode and the TrayCode{FixtureID} ini entry are written only when the
                    // code changes, which avoids a file write on every call.
                    if (fix.TrayCode != strTrayCode)
                    {
                        fix.TrayCode = strTrayCode;
                        WriteIni(string.Format("TrayCode{0}", fix.FixtureID), strTrayCode);
                    }
                    return true;
                }
            }
            catch (Exception error)
            {
                LogFile.LogErr(error.ToString());
                SendTip(fix.FixtureID, Log.Leaver.Database, string.Format(Common.Resource.Resource1.AutoLineN21Send8, error.Message));
            }
            return bResult;
        }

        /// <summary>
        /// Reads the action_req written into the fixture's dispatch row and carries it out. OpenBed
        /// and InsertMaintenance are handled and then reset to None; any other value is left in the
        /// row untouched.
        /// </summary>
        private void ExecuteReqPress(FixtureStatus fix)
        {
            string strSql = "select action_req from form_status_table where mac_no = '" + SqlEscape(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString();
            DataView dv = null;
            if (_sysConfig.sysSet.StartModee == StartMode.CellN2TestProject || _sysConfig.sysSet.StartModee == StartMode.CellN2TestProject_BigMachine_SW)
            {
                dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
            }
            else
            {
                dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
            }

            if (dv == null || dv.Count <= 0)
            {
                LogFile.LogErr(string.Format("{0} 查询结果为空", strSql));
                SendTip(fix.FixtureID, Log.Leaver.Database, string.Format(Common.Resource.Resource.AutoLineN20Send23));
                return;
            }

            // The integer column is cast straight to the action_req enum, so the stored numbers
            // must match that enum's values.
            Interface.LeakRate.N2Define.action_req nReqResult = (Interface.LeakRate.N2Define.action_req)Sql.ParseInt32(dv, 0, "action_req");

            // Opens the bed and marks a power-up as pending; UpdatePressState sends the matching
            // power packet once the bed reports closed.
            if (nReqResult == Interface.LeakRate.N2Define.action_req.OpenBed)      // 开仓
            {
                // Despite its name, this is the 1-based device index computed as in
                // GetDevStationToFixID; the byte cast keeps only values 0 to 255.
                ushort floor = (byte)(((fix.FixtureID - 1) / _config.FixCountEachDev) + 1);
                SendTip(fix.FixtureID, Log.Leaver.Tip, Common.Resource.Resource.AutoLineN20Send24);
                fix.SuctionNozzleWnd.IsPowerUp = true;
                // The bed command is sent only in the listed start modes; in other modes only the
                // request reset below takes effect.
                if (StartModee == StartMode.BatteryN2ContrarotlService || StartModee == StartMode.BatteryN2ContrarotlService_SW)
                {
                    _client.SendBedOpenClose(DeviceType, floor, (byte)Get3PTTrayIndexInDev(fix.FixtureID, floor), false);
                }
                else if (StartModee == StartMode.AutoProject || SystemSet.IsQHAutoProject(StartModee) || SystemSet.IsL52AutoProject(StartModee) || SystemSet.IsC2AutoProject(StartModee))
                {
                    _client.SendBedOpenClose(DeviceType, floor, (byte)GetN2FloorID(fix), false);
                }
                // Clearing the request stops the same action from being repeated the next time the
                // row is polled.
                ResetReqPress(fix);
            }
            else if (nReqResult == Interface.LeakRate.N2Define.action_req.InsertMaintenance)     // 备机
            {
                SendTip(fix.FixtureID, Log.Leaver.Tip, Common.Resource.Resource.AutoLineN20Send25);
                int devID = GetN2DevID(fix);
                // Here the device is found by GetN2DevID, not by the index formula used in the
                // OpenBed branch. A null result makes dev.IP throw, and this method has no catch
                // of its own.
                Device dev = _client.LookForDev(DeviceType, (ushort)(byte)devID);
                byte[] SendByte = NegativePressCali.ToolingToElectricity.PackageDataWorkSupply(false, dev.IP, GetN2FloorID(fix), devID, "插拔吸嘴校准", 0, 31);
                // Records which fixture the packet for this device IP belongs to; the entry is
                // overwritten on each send.
                ZWJIPToFixSuctionNozzle[dev.IP] = fix.FixtureID;
                SendTip(fix.FixtureID, Log.Leaver.Tip, Common.Resource.Resource.AutoLineN20Send26);
                SuctionNozzleUdpSend(SendByte, dev.IP);
                SendTip(fix.FixtureID, Log.Leaver.Tip, Common.Resource.Resource.AutoLineN20Send27);
                if (StartModee == StartMode.BatteryN2ContrarotlService || StartModee == StartMode.BatteryN2ContrarotlService_SW)
                {
                    // This bed command passes true as its last argument, while the OpenBed branch
                    // passes false.
                    _client.SendBedOpenClose(DeviceType, (ushort)(byte)devID, (byte)Get3PTTrayIndexInDev(fix.FixtureID, devID), true);
                }
                else if (StartModee == StartMode.AutoProject || SystemSet.IsQHAutoProject(StartModee) || SystemSet.IsL52AutoProject(StartModee) || SystemSet.IsC2AutoProject(StartModee))
                {
                    _client.SendBedOpenClose(DeviceType, (ushort)(byte)devID, (byte)GetN2FloorID(fix), true);
                }
                ResetReqPress(fix);
            }
        }

        /// <summary>
        /// Sets action_req back to None for the fixture's row; on failure only a tip is sent, so
        /// the request stays and will be read again.
        /// </summary>
        private void ResetReqPress(FixtureStatus fix)
        {
            string strSql = "update form_status_table set action_req = " + ((int)Interface.LeakRate.N2Define.action_req.None).ToString() + " where mac_no = '" + SqlEscape(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString();
            if (_sysConfig.sysSet.StartModee == StartMode.CellN2TestProject || _sysConfig.sysSet.StartModee == StartMode.CellN2TestProject_BigMachine_SW)
            {
                if (-1 == SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql))
                {
                    SendTip(fix.FixtureID, Log.Leaver.Database, Common.Resource.Resource.AutoLineN20Send28);
                    return;
                }
            }
            else
            {
                if (-1 == MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql))
                {
                    SendTip(fix.FixtureID, Log.Leaver.Database, Common.Resource.Resource.AutoLineN20Send28);
                    return;
                }
            }
        }

        /// <summary>
        /// Reports bed position to the dispatch row from the PLC bits. While the bed is between
        /// positions, or both sensors are set, nothing is written.
        /// </summary>
        private void UpdatePressState(FixtureStatus fix)
        {
            if (IsPressBedClosed(fix))
            {
                // Sends the power-up packet requested by the OpenBed branch of ExecuteReqPress
                // once, then clears the flag so later closed readings do not resend it.
                if (fix.SuctionNozzleWnd.IsPowerUp)
                {
                    int devID = GetN2DevID(fix);
                    Device dev = _client.LookForDev(DeviceType, (ushort)(byte)devID);
                    byte[] SendByte = NegativePressCali.ToolingToElectricity.PackageDataWorkSupply(true, dev.IP, GetN2FloorID(fix), devID, "插拔吸嘴校准", 0, 31);
                    ZWJIPToFixSuctionNozzle[dev.IP] = fix.FixtureID;
                    SendTip(fix.FixtureID, Log.Leaver.Tip, Common.Resource.Resource.AutoLineN20Send29);
                    SuctionNozzleUdpSend(SendByte, dev.IP);
                    fix.SuctionNozzleWnd.IsPowerUp = false;
                }
                // The closed state is written on every call while the bed stays closed, not only
                // on the change.
                UpdateDplSqlFloorStatus(fix, Interface.LeakRate.N2Define.FloorState.ClosePositionArrived);
            }
            else if (IsPressBedOpened(fix))
            {
                UpdateDplSqlFloorStatus(fix, Interface.LeakRate.N2Define.FloorState.OpenPositionArrived);
            }
        }

        /// <summary>
        /// Treats the bed as closed when the floor's up-position bit is set and its down-position
        /// bit is clear. Start modes other than the listed ones always give false, and an
        /// exception, e.g. a device not found, is logged and also gives false.
        /// </summary>
        private bool IsPressBedClosed(FixtureStatus fix)
        {
            try
            {
                // The device is chosen by fixture number: ((FixtureID - 1) / FixCountEachDev) + 1,
                // e.g. fixture 6 with 4 per device uses device 2.
                ushort floor = (byte)(((fix.FixtureID - 1) / _config.FixCountEachDev) + 1);
                // Status bits for each floor follow BedUpPosOK1 and BedDownPosOK1 in order, so
                // floor 3 uses offset 2 on both.
                int n = GetN2FloorID(fix) - 1;
                Device dev = _client.LookForDev(DeviceType, floor);
                if (StartModee == StartMode.AutoProject || SystemSet.IsQHAutoProject(StartModee) || SystemSet.IsL52AutoProject(StartModee) || SystemSet.IsC2AutoProject(StartModee))
                {
                    if (dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.BedUpPosOK1 + n) && !dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.BedDownPosOK1 + n))
                    {
                        return true;
                    }
                }
                else if (SystemSet.IsLY3PtProj(StartModee))
                {
                    if (dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.BedUpPosOK1 + n) && !dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.BedDownPosOK1 + n))
                    {
                        return true;
                    }
                }
            }
            catch (Exception error)
            {
                LogFile.LogErr(error.ToString());
            }
            return false;
        }

        /// <summary>
        /// Mirror of IsPressBedClosed: open means the down-position bit is set and the up-position
        /// bit is clear; both bits set or both clear count as neither state.
        /// </summary>
        private bool IsPressBedOpened(FixtureStatus fix)
        {
            try
            {
                ushort floor = (byte)(((fix.FixtureID - 1) / _config.FixCountEachDev) + 1);
                int n = GetN2FloorID(fix) - 1;
                Device dev = _client.LookForDev(DeviceType, floor);
                if (StartModee == StartMode.AutoProject || SystemSet.IsQHAutoProject(StartModee) || SystemSet.IsL52AutoProject(StartModee) || SystemSet.IsC2AutoProject(StartModee))
                {
                    if (!dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.BedUpPosOK1 + n) && dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.BedDownPosOK1 + n))
                    {
                        return true;
                    }
                }
                else if (SystemSet.IsLY3PtProj(StartModee))
                {
                    if (!dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.BedUpPosOK1 + n) && dev.PlcStatusN2.GetStatus(Device.PlcStatus24Ch.StatusType.BedDownPosOK1 + n))
                    {
                        return true;
                    }
                }
            }
            catch (Exception error)
            {
                LogFile.LogErr(error.ToString());
            }
            return false;
        }

        /// <summary>
        /// 生成温度数据文件
        /// </summary>
        /// <returns></returns>
        private bool BackUpN2TemPress(FixtureStatus fix, List<FixtureConfig> ListFixtureConfig)
        {
            // Writes the fixture's temperature, load pressure and time records from its main NDC
            // file into HotTrayTempPressureTable.DBF in the formation folder. Returns false if no
            // channel has data or an exception is caught.
            DbfFile aDbfFileTemPress = new DbfFile(Encoding.Default);            // bfm文件(DBF)
            Common.Ndc.NdcFile aMainNdcFile = new Common.Ndc.NdcFile();                        // 主ndc文件
            try
            {
                string strFilePath = DefaultFormPath + fix.FormationName + @"\HotTrayTempPressureTable.DBF";
                // FileMode.Create replaces any earlier export of the same formation.
                aDbfFileTemPress.Open(strFilePath, FileMode.Create);
                // TEMP is numeric with width 11 and 2 decimals, PRESSURE width 21 with 3 decimals,
                // STIME a 30-character text; AllowDecimalTruncate lets longer fractions be cut to
                // fit.
                DbfColumn dbfColumn = new DbfColumn("TEMP", DbfColumn.DbfColumnType.Number, 11, 2);    //构造温度列
                aDbfFileTemPress.Header.AddColumn(dbfColumn);
                dbfColumn = new DbfColumn("PRESSURE", DbfColumn.DbfColumnType.Number, 21, 3);    //构造压力列 
                aDbfFileTemPress.Header.AddColumn(dbfColumn);
                dbfColumn = new DbfColumn("STIME", DbfColumn.DbfColumnType.Character, 30, 0);        //构造时间列
                aDbfFileTemPress.Header.AddColumn(dbfColumn);
                DbfRecord aDbfRecord = new DbfRecord(aDbfFileTemPress.Header);
                aDbfRecord.AllowDecimalTruncate = true;
                // The grid serves only as an in-memory row buffer for the values before they are
                // copied into DBF records; it is never shown.
                DataGridView dataGrid = new DataGridView();
                dataGrid.ColumnCount = 6;

                int nCnlCount = 0;
                int nChl = fix.FixtureID * nCnlCount;
                LogFile.LogHit(string.Format("导出夹具{0}通道{1}的温度测试数据", fix.FixtureID, nChl));
                if (fix.DicMainNdcPath.ContainsKey(nChl))
                {
                    aMainNdcFile.FilePathMain = fix.DicMainNdcPath[nChl];
                }
                // If the chosen channel's file does not open or holds no data, the channels are
                // scanned from nChl up to FloorCountEachFix * FloorChlCount - 1 and the first with
                // data is used.
                if (aMainNdcFile.OpenFile(true) == false || aMainNdcFile.DataCount(0, 0, 0, 0) == 0)
                {
                    int m = 0;
                    for (int i = nChl; i <= _config.FloorCountEachFix * _config.FloorChlCount - 1; i++)
                    {
                        // A channel without an entry in DicMainNdcPath keeps the path from the
                        // previous attempt.
                        if (fix.DicMainNdcPath.ContainsKey(i))
                        {
                            aMainNdcFile.FilePathMain = fix.DicMainNdcPath[i];
                        }
                        if (aMainNdcFile.OpenFile(true) && aMainNdcFile.DataCount(0, 0, 0, 0) > 0)
                        {
                            break;
                        }
                        else
                        {
                            m++;
                        }
                    }
                    // m counts the channels that failed; when it equals the total channel count,
                    // no file had data and the export stops.
                    if (m == _config.FloorCountEachFix * _config.FloorChlCount)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Database, string.Format(Common.Resource.Resource.AutoLineN20Send30));
                        return false;
                    }
                }
                uint dataCount = aMainNdcFile.DataCount(0, 0, 0, 0);
                // The grid grows to one row per data record, so the record index i can be used
                // directly as the row index.
                if (dataCount > dataGrid.RowCount) dataGrid.RowCount = (int)dataCount;
                for (uint i = 0; i < aMainNdcFile.DataCount(0, 0, 0, 0); i++)
                {
                    // When DeviceType's numeric value is below 21, every record is skipped and the
                    // grid rows stay empty.
                    if ((int)DeviceType < 21) continue;
                    // Mode 1 on the same record index is read for temperature and pressure; mode 0
                    // is then used for the time string.
                    aMainNdcFile.Seek(1, i + 1, 0, 0);
                    if (!aMainNdcFile.IsOK())
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Database, Common.Resource.Resource.AutoLineN20Send31);
                        continue;
                    }
                    dataGrid.Rows[(int)i].Cells[0].Value = SysUnit.ToDisplayTempStr(aMainNdcFile.Temp().ToString(), false);
                    int Loadpress = (int)aMainNdcFile.CCap();
                    double dLoadpress = SysUnit.ToDisplayValue(Loadpress, Unit.type.LoadPress);
                    dataGrid.Rows[(int)i].Cells[1].Value = dLoadpress;
                    // fix.Press is overwritten on every record, so after the loop it holds the
                    // pressure of the last record read.
                    fix.Press = string.Format("{0}", dLoadpress);
                    aMainNdcFile.Seek(0, i + 1, 0, 0);
                    dataGrid.Rows[(int)i].Cells[2].Value = aMainNdcFile.ATimeStr();

                }
                // One DBF record is written per grid row. Only cells 0 to 2 ever receive values,
                // and a null cell leaves the record's value from the previous row in place,
                // because the same record object is reused.
                for (int j = 0; j < dataGrid.RowCount; j++)
                {
                    for (int k = 0; k < dataGrid.ColumnCount; k++)
                    {
                        if (dataGrid.Rows[j].Cells[k].Value != null)
                        {
                            aDbfRecord[k] = dataGrid.Rows[j].Cells[k].Value.ToString();
                        }
                    }
                    aDbfFileTemPress.Write(aDbfRecord, true);
                }
            }
            catch (Exception error)
            {
                LogFile.LogErr(error.ToString());
                SendTip(fix.FixtureID, Log.Leaver.Database, string.Format(Common.Resource.Resource1.AutoLineN21Send9, error.Message));
                return false;
            }
            finally
            {
                // Both files are closed on every path, including the early false returns and the
                // exception path.
                aDbfFileTemPress.Close();
                aMainNdcFile.CloseFile();
            }
            return true;
        }

        /// <summary>
        /// Handles a fixture in WaitCali when the bed closes and moves it to Caliing, reporting the
        /// change through bChanged. Other progress states are not touched.
        /// </summary>
        private bool CheckProWaitCali(FixtureStatus fix, bool bClose, ref bool bChanged)
        {
            if (fix.Progres == FixtureStatus.Progress.WaitCali)
            {
                if (_config.bNewCali)
                {
                    // With the new calibration UI, a task still queued for this fixture is
                    // released before the fixture advances, so the calibration window does not
                    // keep it.
                    if (bClose && _nwCaliUIWnd.QueryExistenceTask(fix.FixtureID))
                        _nwCaliUIWnd.ReleaseFixTask(fix.FixtureID);
                    if (bClose)
                    {
                        SaveProgress(fix, FixtureStatus.Progress.Caliing, true);
                        // The wait counter restarts from SendSingleStartCmdTimeOut when
                        // calibration starts.
                        fix.WaitPowerOnTimes = SendSingleStartCmdTimeOut;
                        bChanged = true;
                    }
                }
                else
                {
                    CheckProWaitCali_old(fix, bClose, ref bChanged);
                }
            }

            // The return value is false on every path; callers learn of a change only through
            // bChanged.
            return false;
        }

        /// <summary>
        /// Older calibration flow: while the calibration pipe exists, the fixture waits. Progress
        /// stays at WaitCali on any call that finds the pipe, and advances to Caliing only when a
        /// call finds no pipe.
        /// </summary>
        private bool CheckProWaitCali_old(FixtureStatus fix, bool bClose, ref bool bChanged)
        {
            //夹具闭合后监听管道
            if (bClose)
            {
                //如果管道存在
                if (caliPipe != null && caliPipe.IsCaliPipeExist)
                {
                    //如果校准工具进程存在，则弹出提示
                    string processName = "NwCal";
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(_config.CaliPath))
                        {
                            // The process to look for is the file name of CaliPath without its
                            // extension; NwCal is the fallback when the path is blank, yields no
                            // name, or throws.
                            processName = Path.GetFileNameWithoutExtension(_config.CaliPath);  //获取不具备扩展名的文件名
                        }
                        if (string.IsNullOrWhiteSpace(processName))
                        {
                            processName = "NwCal"; //默认从此进程存不存在进行判断
                        }

                    }
                    catch (Exception err)
                    {
                        LogFile.LogErr("获取电源校准路径下的不具备扩展名的文件名异常：" + err.ToString());
                    }
                    // A running calibration process means calibration is still open, so the
                    // fixture keeps waiting.
                    List<Process> ListCali = Process.GetProcessesByName(processName).ToList();
                    if (ListCali.Count > 0)
                    {
                        //每隔5分钟重复发送
                        if ((DateTime.Now - fix.LastPrintCaliErrTime).TotalMinutes >= 5)
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Tip, Common.Resource.Resource.AutoLineN20Send32);
                            fix.LastPrintCaliErrTime = DateTime.Now;
                        }
                    }
                    else
                    {
                        //关闭管道
                        if (caliPipe != null && caliPipe.ListPiepServer != null)
                        {
                            foreach (var N in caliPipe.ListPiepServer)
                            {
                                N.Close();
                            }
                            caliPipe.ListPiepServer.Clear();
                        }
                    }
                }
                else
                {
                    // Without a calibration pipe, the fixture moves straight to Caliing, with the
                    // wait counter reset and bChanged set.
                    SaveProgress(fix, FixtureStatus.Progress.Caliing, true);
                    fix.WaitPowerOnTimes = SendSingleStartCmdTimeOut;
                    bChanged = true;
                }
            }
            return true;
        }
    }
}
