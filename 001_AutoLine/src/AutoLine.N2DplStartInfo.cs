/*
 * Decides how a formation fixture starts by reading its machine and floor row from the Dpl
 * database and moving the fixture to the matching progress step. GetStartInfoFromDplSql reads
 * start_mac and then clears channel protections before barcode reading, stops the floor, routes to
 * WaitNegaPressCali, or defers to GetAutoCaliFromSql. That method checks cali_status and then
 * calls GetN2CaliType, which chooses a step from the tray code. NegativeIPToFix records which
 * fixture each tool IP serves, and each query goes to SQL Server or MySQL depending on the start
 * mode.
 */
using Common;
using Common.Log;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace AutoLine
{
    public partial class AutoLine
    {
        //**************新MES相关********************
        public Dictionary<int, Interface.LeakRate.N2Define.FloorState> DicFloorStatus
        {
            // Read-only accessor. GetStartInfoFromDplSql refuses to start a fixture whose entry
            // here is 停止.
            get { return _dicFloorStatus; }
        }

        public Dictionary<int, Interface.LeakRate.N2Define.GetPutReq> DicGetPutReq
        {
            // These accessors hand out the backing dictionaries themselves, so callers can change
            // entries in place or replace a dictionary whole.
            get { return _dicGetPutReq; }
            set { _dicGetPutReq = value; }
        }
        public Dictionary<int, Interface.LeakRate.N2Define.GetPutAnswer> DicGetPutStatus
        {
            get { return _dicGetPutStatus; }
            set { _dicGetPutStatus = value; }
        }

        public Dictionary<int, FixtureStatus.MesAbnormalType> MesAbnormalStorage
        {
            get { return _mesAbnormalStorage; }
            set { _mesAbnormalStorage = value; }
        }

        private static string SqlText(object value)
        {
            // Prepares a value for a single-quoted SQL literal by doubling each apostrophe, so a'b
            // becomes a''b. Convert.ToString turns null into an empty string. Backslashes are left
            // as they are.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 获取开始信息
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool GetStartInfoFromDplSql(FixtureStatus fix)
        {
            bool result = false;
            try
            {
                // Returns false without querying when the Dpl link is down or the fixture's floor
                // state is 停止. The result is true only when one of the start_mac branches below
                // acts.
                if (!_isDplConnected)
                    return result;
                if (_dicFloorStatus.ContainsKey(fix.FixtureID) && _dicFloorStatus[fix.FixtureID] == Interface.LeakRate.N2Define.FloorState.停止)
                    return result;

                // Only the first returned row is used. The database is SQL Server for 化成WCF and
                // 新MESAutoMulti and MySQL for every other start mode.
                string strSql = "select start_mac from form_status_table where mac_no = '" + SqlText(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString();
                DataView dv = null;
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.化成WCF
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.新MESAutoMulti)
                    dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                else
                    dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                // A missing row is logged with the query text and shown as an error tip, and the
                // fixture does not start.
                if (dv == null || dv.Count <= 0)
                {
                    LogFile.LogErr(string.Format("{0} 查询结果为空", strSql));
                    SendTip(fix.FixtureID, Leaver.错误, string.Format(Resource.AutoLineN20Send1));
                    return result;
                }
                
                int start_mac = Sql.ParseInt32(dv, 0, "start_mac");
                // For start_mac 0, GetAutoCaliFromSql decides the result unless IsQHAutoProject
                // accepts the start mode. In those modes the method returns false.
                if (start_mac == 0)
                {
                    if (!SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee))
                        result = GetAutoCaliFromSql(fix);
                }
                else if (start_mac == 1)
                {
                    // For start_mac 1, non-idle channels are reset first, then progress is saved
                    // as GetBarcode and the Dpl start is marked finished.
                    ClearAwayProtect(fix.FixtureID);
                    SaveProgress(fix, FixtureStatus.Progress.GetBarcode, true);
                    result = true;

                    SetN2StartFinish(fix, true);
                }
                else if (start_mac == 2)
                {
                    // start_mac 2 only records the floor as 停止 and returns true, leaving the
                    // fixture's progress unchanged.
                    UpdateDplSqlFloorStatus(fix, Interface.LeakRate.N2Define.FloorState.停止);//更新楼层状态
                    result = true;
                }
                else if (start_mac == 3 && StartModee == SystemSet.StartMode.新MESAutoMulti)
                {
                    if (string.IsNullOrWhiteSpace(_config.NPFrockIP))
                        _config.NPFrockIP = "127.0.0.1";
                    string strNPIP = _config.NPFrockIP;//自动过程
                    // Maps the tool IP to this fixture, replacing whichever fixture held that IP
                    // before.
                    NegativeIPToFix[strNPIP] = fix.FixtureID;
                    SaveProgress(fix, FixtureStatus.Progress.WaitNegaPressCali, true);
                    result = true;

                    SetN2StartFinish(fix, true);
                }
            }
            catch (Exception e)
            {
                // result keeps the value it had when the exception was thrown. It is already true
                // if SetN2StartFinish fails after SaveProgress.
                LogFile.LogErr(e.ToString());
                SendTip(fix.FixtureID, Leaver.错误, string.Format(Resource1.AutoLineN21Send1, e.Message));
            }
            return result;
        }

        private void ClearAwayProtect(int nFixID)
        {
            // Collects the fixture's configured channels that are not Idle. The configuration is
            // read with nFixID - 1, so fixture 1 uses entry 0. Channels that LookForChl returns as
            // null are skipped.
            List<Channel> listChl = new List<Channel>();
            foreach (var item in _config.GetChlConfig(nFixID - 1))
            {
                Channel chl = LookForChl(nFixID, item, false);
                if (chl == null)
                    continue;
                if (chl.WorkTypee != WorkType.type.Idle)
                    listChl.Add(chl);
            }
            // The tip reports how many channels are reset, and the reset is sent even when that
            // count is 0. In the 化成五洋钠实业 mode the thread then blocks for 4000 ms.
            SendTip(nFixID, Leaver.事件, string.Format(Resource1.ClearPrt, listChl.Count));
            _client.SendResetChlStatus(listChl, false);
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.化成五洋钠实业
                || _sysConfig.sysSet.StartModee == SystemSet.StartMode.化成五洋钠实业)
                System.Threading.Thread.Sleep(4000);
        }
        /// <summary>
        /// 获取启动信息
        /// </summary>
        /// <returns></returns>
        private bool GetAutoCaliFromSql(FixtureStatus fix)
        {
            try
            {
                // Uses SQL Server when IsQHAutoProject_SY accepts the start mode and MySQL
                // otherwise, a different rule from the start_mac query. Only cali_status 0
                // continues to GetN2CaliType. A missing row or any other status returns false
                // without a tip.
                string strSql = "select * from cali_status_newtable where mac_no = '" + SqlText(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString();
                DataView dv = null;
                if (SystemSet.IsQHAutoProject_SY(_sysConfig.sysSet.StartModee))
                    dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                else
                    dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                if (dv == null || dv.Count <= 0)
                    return false;

                int cali_status = Sql.ParseInt32(dv, 0, "cali_status");
                if (cali_status == 0)
                {
                    return GetN2CaliType(fix);
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                SendTip(fix.FixtureID, Leaver.错误, string.Format("获取启动信息失败:{0}", e.Message));
            }
            return false;
        }
        /// <summary>
        /// 获取托盘号及流程类型
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strTrayId"></param>
        /// <returns></returns>
        private bool GetN2TrayIdAndFlowType(FixtureStatus fix, ref string strTrayId, ref string strFlowType)
        {
            try
            {
                // Uses the same SQL Server/MySQL choice as the start_mac query. battery_status 1
                // or 4 gives flow type "NO", 5 or 8 gives "YES", and any other value is an error.
                // For example, 8 yields "YES" and 2 fails.
                string strSql = "select tray_code,battery_status from form_status_table where mac_no = '" + SqlText(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString();
                DataView dv = null;
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.化成WCF
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.新MESAutoMulti)
                    dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                else
                    dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);

                if (dv == null || dv.Count <= 0)
                {
                    LogFile.LogErr(string.Format("{0} 查询结果为空", strSql));
                    fix.Errorr = string.Format(Resource.AutoLineN20Send2);
                    SendTip(fix.FixtureID, Leaver.错误, fix.Errorr);
                    return false;
                }

                // strTrayId is assigned before the status check, so the caller holds the trimmed
                // tray code even when an unknown status returns false.
                strTrayId = Sql.ParseStr(dv, 0, "tray_code").Trim();
                int iBatteryStatus = Sql.ParseInt32(dv, 0, "battery_status");
                if (iBatteryStatus == 1 || iBatteryStatus == 4)
                    strFlowType = "NO";
                else if (iBatteryStatus == 5 || iBatteryStatus == 8)
                    strFlowType = "YES";
                else
                {
                    fix.Errorr = string.Format(Resource1.AutoLineN21Send2, iBatteryStatus);
                    SendTip(fix.FixtureID, Leaver.错误, fix.Errorr);
                    return false;
                }

                // The tray code is saved to the ini under TrayCode plus the fixture id only when
                // both values were accepted.
                WriteIni(string.Format("TrayCode{0}", fix.FixtureID), strTrayId);
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                fix.Errorr = string.Format(Resource1.AutoLineN21Send3, e.Message);
                SendTip(fix.FixtureID, Leaver.错误, fix.Errorr);
                return false;
            }
        }

        /// <summary>
        /// 根据化成名从本机数据库获取托盘号
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="strTrayId"></param>
        /// <returns></returns>
        private bool GetN2TrayToSql(FixtureStatus fix, ref string strTrayId, ref string strFlowType)
        {
            // Looks up the run record by formation name in the server database at _client.SvrIP.
            // SqlText doubles apostrophes, and backslashes are doubled here because MySQL treats a
            // backslash as an escape inside string literals. The tray id is the first row's info
            // column. A missing row or blank value sets fix.Errorr, sends a tip and returns false.
            string strSql = string.Format("SELECT * FROM `test_note` WHERE test_name = '{0}'", SqlText(fix.FormationName).Replace("\\", "\\\\"));
            DataView dv = MySqlHelper.Execute(_client.SvrIP, strSql);
            if (dv == null || dv.Count <= 0)
            {
                LogFile.LogErr(string.Format("sql语句:{0}, 查询不到数据", strSql));
                fix.Errorr = string.Format("根据化成名从本机数据库查询托盘号 查询不到数据");
                SendTip(fix.FixtureID, Leaver.错误, fix.Errorr);
                return false;
            }

            strTrayId = Sql.ParseStr(dv, 0, "info");
            if (string.IsNullOrWhiteSpace(strTrayId))
            {
                LogFile.LogErr(string.Format("sql语句:{0}, 查询字段'info'的值为空", strSql));
                fix.Errorr = string.Format("根据化成名从本机数据库查询托盘号的值为空");
                SendTip(fix.FixtureID, Leaver.错误, fix.Errorr);
                return false;
            }
            return true;
        }


        /// <summary>
        /// 是否校准
        /// </summary>
        /// <returns></returns>
        private bool GetN2CaliType(FixtureStatus fix)
        {
            bool result = false;
            try
            {
                //根据mac_no+floor_no查询form_status_table，获取托盘号
                string strSql = "select * from form_status_table where mac_no = '" + SqlText(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString();
                DataView dv = null;
                if (SystemSet.IsQHAutoProject_SY(_sysConfig.sysSet.StartModee))
                    dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                else
                    dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);

                if (dv == null || dv.Count <= 0)
                {
                    LogFile.LogErr(string.Format("{0} 查询结果为空", strSql));
                    SendTip(fix.FixtureID, Leaver.错误, string.Format(Resource.AutoLineN20Send3));
                    return result;
                }
                
                // The tray code is stored on the fixture and in the ini before it is validated, so
                // a malformed code is still recorded.
                string strCar = Sql.ParseStr(dv, 0, "tray_code");
                fix.TrayCode = strCar;
                WriteIni(string.Format("TrayCode{0}", fix.FixtureID), strCar);

                string[] cars = strCar.Split('-');
                // At least six parts are required. For example, "T-FY-1-2-3-4" splits into six
                // with cars[1] = "FY", while "T-FY-1" is rejected with an error tip.
                if (cars.Length < 6)
                {
                    string strError = string.Format(Resource1.AutoLineN21Send4, strCar);
                    LogFile.LogErr(strError);
                    SendTip(fix.FixtureID, Leaver.错误, strError);
                    return result;
                }

                string iniFlag = cars[1];
                if (iniFlag == "FM")
                {
                    SaveProgress(fix, FixtureStatus.Progress.WaitCali, true);
                    return true;
                }
                else if (iniFlag == "FY")
                {
                    //删除 NegativeIPToFix 里 value 等于 当前fix.FixtureID 的key
                    Dictionary<string, int> dicTest = new Dictionary<string, int>();
                    // A new dictionary is built because removing keys while enumerating Keys would
                    // throw. The copy keeps every IP not mapped to this fixture, so the fixture's
                    // old mapping is dropped even when no new IP is found below.
                    foreach (var key in NegativeIPToFix.Keys)
                    {
                        if (NegativeIPToFix[key] != fix.FixtureID)
                        {
                            dicTest.Add(key, NegativeIPToFix[key]); //value 等于 当前fix.FixtureID 的key 不取出
                        }
                    }
                    NegativeIPToFix = dicTest;
                    string strNPIP = string.Empty;//自动过程
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.新MESAuto
                        || StartModee == SystemSet.StartMode.钠实业自动)
                    {
                        if (string.IsNullOrWhiteSpace(_config.NPFrockIP))
                            _config.NPFrockIP = "127.0.0.1";
                        strNPIP = _config.NPFrockIP;//自动过程
                    }
                    else
                    {
                        GetN2ToolIp(fix, out strNPIP);//自动过程
                    }
                    //如果能取到NP的IP, 或者全自动进入, 则进入NP步骤
                    if (!string.IsNullOrWhiteSpace(strNPIP))
                    {
                        NegativeIPToFix[strNPIP] = fix.FixtureID;
                        SaveProgress(fix, FixtureStatus.Progress.WaitNegaPressCali, true);

                        SetN2StartFinish(fix, true);
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                SendTip(fix.FixtureID, Leaver.错误, string.Format(Resource1.AutoLineN21Send5, e.Message));
            }
            return result;
        }

        /// <summary>
        /// 获取钠测试IP
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="cali_tool_ip"></param>
        /// <returns></returns>
        private bool GetN2ToolIp(FixtureStatus fix, out string cali_tool_ip)
        {
            // cali_tool_ip starts empty so it is set on every path. A missing row sends an error
            // tip and returns false. An exception is only logged, with no tip, and also returns
            // false. Otherwise the first row's cali_tool_ip is returned with true.
            cali_tool_ip = string.Empty;
            try
            {
                string strSql = "select * from cali_status_newtable where mac_no = '" + SqlText(GetN2MacID(fix)) + "' and floor_no = " + GetN2FloorID(fix).ToString();
                DataView dv = null;
                if (SystemSet.IsQHAutoProject_SY(_sysConfig.sysSet.StartModee))
                    dv = SqlServerHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                else
                    dv = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSql);
                if (dv == null || dv.Count <= 0)
                {
                    LogFile.LogErr(string.Format("{0} 查询结果为空", strSql));
                    SendTip(fix.FixtureID, Leaver.错误, string.Format(Resource.AutoLineN20Send4));
                    return false;
                }
                cali_tool_ip = Sql.ParseStr(dv, 0, "cali_tool_ip");
                return true;
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("从调度数据库获取工装IP信息失败:{0}", e.Message));
            }
            return false;
        }
    }
}
