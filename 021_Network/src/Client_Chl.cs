/*
 * Extends Client with two groups of behaviour: capability gates that decide which server features
 * may be used, and lookups over the client's device and channel indexes. The gates compare the
 * numeric SvrVersion and a date that SvrData parses from SvrVerStr against fixed thresholds, and
 * they turn any exception into false. The lookups read the shared collections _dicDev,
 * _dicCombMap, _dicChls, _dicChlReal, _dicChlInDev and _listChl. A combined-device query goes
 * through LookForCombMap, maps each entry back to a real channel with LookForChl, and writes the
 * combined unit and channel numbers onto that shared Channel. The private helpers at the end group
 * channel lists and build 64-bit channel masks for stop, jump and continue commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Net.Sockets;

using Common;
using Proto;

namespace Network
{
    public partial class Client : OnLineEx
    {
        #region 属性

        /// <summary>
        /// 允许这个功能(大于V1.888的都允许，等于的话看时间)
        /// </summary>
        public bool AllowMapEx
        {
            // A version above 1888 passes with no date check. At 1888 or below, the date parsed
            // from the version string decides. An unparsable string gives DateTime.MinValue, and
            // the difference from the threshold is then negative, so the result is false.
            get
            {
                if (SvrVersion > 1888)
                {
                    return true;
                }
                // SvrData calls the DateTime constructor with parsed numbers, which throws
                // ArgumentOutOfRangeException for an impossible month or day. This catch turns
                // that into "not allowed" instead of letting the exception reach the UI.
                try
                {
                    DateTime compdt = new DateTime(2018, 4, 8);
                    // TotalDays >= 0 makes the threshold day itself count as allowed. Any later
                    // server date also passes.
                    if ((SvrData - compdt).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 允许这个功能(大于V1.888的都允许，等于的话看时间)
        /// </summary>
        bool AllowFlushDf
        {
            // Follows the same pattern as AllowMapEx but with a later threshold date. It is
            // private, so only code inside Client can use it to decide whether the flush request
            // may be sent.
            get
            {
                if (SvrVersion > 1888)
                {
                    return true;
                }
                try
                {
                    DateTime compdt = new DateTime(2018, 9, 18);
                    if ((SvrData - compdt).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 允许这个功能，自动确认(大于V1.888的都允许，等于的话看时间)
        /// </summary>
        bool HasConfirm
        {
            // Same version-or-date gate. A server above 1888 always reports automatic confirmation
            // support. Otherwise the parsed server date must be on or after this threshold.
            get
            {
                if (SvrVersion > 1888)
                {
                    return true;
                }
                try
                {
                    DateTime compdt = new DateTime(2018, 11, 5);
                    if ((SvrData - compdt).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否允许手动启动一次循检(大于V1.888的都允许，等于的话看时间)
        /// </summary>
        public bool AllowCycleStart
        {
            // Gate for manually starting one cycle check. It uses the same two-step rule: a
            // version above 1888 wins outright, otherwise the build date decides.
            get
            {
                if (SvrVersion > 1888)
                {
                    return true;
                }
                try
                {
                    DateTime compdt = new DateTime(2019, 10, 24);
                    if ((SvrData - compdt).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <remarks>
        /// 允许下载非独立设备
        /// </remarks>
        public bool AllowDownloadNdc
        {
            // Unlike the gates above, versions below 1888 are rejected before any date check.
            // Exactly 1888 and anything newer use two different threshold dates, so a newer
            // version with an old build date can still be refused.
            get
            {
                try
                {
                    if (SvrVersion < 1888)
                    {// V1.888支持
                        return false;
                    }
                    // Only the 1888 line uses this later threshold. Every version above 1888 falls
                    // through to the compdt2 comparison below.
                    if (SvrVersion == 1888)
                    {// 2020.04.01
                        DateTime compdt = new DateTime(2020, 3, 31);
                        if ((SvrData - compdt).TotalDays >= 0)
                        {// ">="
                            return true;
                        }
                        return false;
                    }
                    // 20200109
                    DateTime compdt2 = new DateTime(2020, 1, 9);
                    if ((SvrData - compdt2).TotalDays >= 0)
                    {// ">="
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <remarks>
        /// 允许上位机发送电池板增加或减少的指令
        /// </remarks>
        public bool AllowUpgradeSmbus
        {
            // Requires version 1888 or newer and a build date on or after the threshold. Both
            // conditions must hold; a high version alone is not enough.
            get
            {
                try
                {
                    if (SvrVersion < 1888)
                    {// V1.888支持
                        return false;
                    }
                    // 2020.05.20
                    DateTime compdt = new DateTime(2020, 5, 20);
                    if ((SvrData - compdt).TotalDays >= 0)
                    {// ">="
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <remarks>
        /// 允许上位机发送逻辑电池板地址信息
        /// </remarks>
        public bool AllowUpgradeBmsDataBin
        {
            // Same structure as AllowUpgradeSmbus with its own threshold date. Versions below 1888
            // never qualify.
            get
            {
                try
                {
                    if (SvrVersion < 1888)
                    {// V1.888支持
                        return false;
                    }
                    // 2021.02.01
                    DateTime compdt = new DateTime(2021, 2, 1);
                    if ((SvrData - compdt).TotalDays >= 0)
                    {// ">="
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <remarks>
        /// 允许上位机发送通讯间隔时间
        /// </remarks>
        public bool AllowUpgradeBmsCommTimeAdjacentInterval
        {
            // Same structure again: the minimum version is 1888 and the build date is compared
            // against this feature's own threshold.
            get
            {
                try
                {
                    if (SvrVersion < 1888)
                    {// V1.888支持
                        return false;
                    }
                    // 2021.06.17
                    DateTime compdt = new DateTime(2021, 6, 17);
                    if ((SvrData - compdt).TotalDays >= 0)
                    {// ">="
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        // 是否允许上传256zwj
        public bool Allow256Zwj
        {
            // Raises the minimum version to 2048. A 1888 server is refused here whatever its build
            // date.
            get
            {
                try
                {
                    if (SvrVersion < 2048)
                    {// V2.048以后支持
                        return false;
                    }
                    // 2020.10.07
                    DateTime compdt = new DateTime(2020, 10, 7);
                    if ((SvrData - compdt).TotalDays >= 0)
                    {// ">="
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        // 是否允许上传独立设备数据
        public bool AllowDfUpload
        {
            // Also needs version 2048 or newer plus a build date on or after the threshold. The
            // catch covers invalid dates from SvrData.
            get
            {
                try
                {
                    if (SvrVersion < 2048)
                    {// V2.048以后支持
                        return false;
                    }
                    // 2020.10.26
                    DateTime compdt = new DateTime(2020, 10, 26);
                    if ((SvrData - compdt).TotalDays >= 0)
                    {// ">="
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        // 是否允许上位机展示和导出加速放电zwj
        public bool AllowZwjFunc
        {
            // Checks only the parsed build date; SvrVersion is not consulted. Any server whose
            // version string carries a date on or after the threshold is allowed.
            get
            {
                try
                {
                    // 2020-11-18，通讯板时间。比此时间大，允许
                    DateTime compdt = new DateTime(2020, 11, 18);
                    if ((SvrData - compdt).TotalDays >= 0)
                    {// ">="
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        // 是否允许上位机不保存加速放电过程文件
        public bool AllowNotSaveZwjLog
        {
            // Date-only gate like AllowZwjFunc, with a later threshold. An empty or malformed
            // SvrVerStr makes SvrData return MinValue, which yields false.
            get
            {
                try
                {
                    DateTime compdt = new DateTime(2020, 12, 11);
                    if ((SvrData - compdt).TotalDays >= 0)
                    {// ">="
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        // 是否允许接收负值表数
        public bool AllowNegativeRange
        {
            // Uses three separate branches. Above 2048 is allowed outright. 2048 and 1888 each
            // have their own threshold date. Any other version, for example 1900 or anything below
            // 1888, returns false.
            get
            {
                try
                {
                    if (SvrVersion > 2048)
                    {// V2.048以后的版本，都允许
                        return true;
                    }
                    else if (SvrVersion == 2048)
                    {// V2.048是2021-03-01发布，日期验证最准确
                        DateTime compDt = new DateTime(2020, 6, 9);
                        if ((SvrData - compDt).TotalDays >= 0)
                        {// ">="，只是支持，但不一定具备这个功能
                            return true;
                        }
                        return false;
                    }
                    else if (SvrVersion == 1888)
                    {// V1.888不会再升级了，日期验证最准确
                        DateTime compDt = new DateTime(2020, 6, 15);
                        if ((SvrData - compDt).TotalDays >= 0)
                        {// ">="，只是支持，但不一定具备这个功能
                            return true;
                        }
                        return false;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Extracts the build date from SvrVerStr. The text between the first '(' and the first ')'
        /// must split on '.' into exactly three integers, read as year, month and day. For example,
        /// a version string ending in "(Y.M.D)" with three numeric parts yields new DateTime(Y, M,
        /// D), while a two-part string returns MinValue.
        /// </summary>
        DateTime SvrData
        {
            get
            {
                // Returning DateTime.MinValue instead of throwing lets every gate treat a missing
                // version string as "too old" through the same date comparison.
                if (string.IsNullOrWhiteSpace(SvrVerStr))
                {
                    return DateTime.MinValue;
                }
                int nSBegin = SvrVerStr.IndexOf('(');
                int nSEnd = SvrVerStr.IndexOf(')');
                // nSBegin <= 0 also rejects a '(' at index 0, so a version prefix must come before
                // the parenthesis. A ')' that appears before the first '(' is rejected as well.
                if ((nSBegin <= 0) || (nSEnd <= 0) || (nSBegin >= nSEnd))
                {
                    return DateTime.MinValue;
                }
                // The length nSEnd - nSBegin - 1 excludes both parentheses. For "x(a.b.c)", '(' is
                // at 1 and ')' is at 7, so Substring(2, 5) gives "a.b.c".
                string[] arr = SvrVerStr.Substring(nSBegin + 1, nSEnd - nSBegin - 1).Split('.');
                if (arr.Count() != 3)
                {
                    return DateTime.MinValue;
                }
                int _year = 0;
                if (!int.TryParse(arr[0], out _year))
                {
                    return DateTime.MinValue;
                }
                int _month = 0;
                if (!int.TryParse(arr[1], out _month))
                {
                    return DateTime.MinValue;
                }
                int _day = 0;
                if (!int.TryParse(arr[2], out _day))
                {
                    return DateTime.MinValue;
                }
                // The TryParse calls only guarantee integers, not a valid calendar date. A month
                // of 13 throws here, which is why every caller wraps its use of SvrData in
                // try/catch.
                return new DateTime(_year, _month, _day);
            }
        }

        /// <summary>
        /// 是否允许
        /// </summary>
        public bool AllowGlobalPrtPlus
        {
            // Requires version 2048 or newer and a build date on or after the threshold. The
            // checks run in that order, so a 1888 server returns false before its date is parsed.
            get
            {
                try
                {
                    // （V2.048也有可能支持该功能）
                    if (SvrVersion < 2048)
                    {// 截至2021-1-19，主机最新版本是V1.888
                        return false;
                    }
                    // 通讯板支持全局实曲验证
                    //2021-1-20确认中期启动
                    DateTime compdt = new DateTime(2021, 1, 20);
                    if ((SvrData - compdt).TotalDays >= 0)
                    {// ">="
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Needs at least version 1888 and a build date on or after the threshold for reading the
        /// earliest recharge time.
        /// </summary>
        public bool AllowGetLastDfTime
        {
            get
            {
                try
                {
                    if (SvrVersion < 1888)
                    {
                        return false;
                    }
                    // FD21012601为新增读取最早补储时间的功能的版本
                    //2021-1-26确认90330以后的主机都支持(V1.1888不支持)
                    DateTime compdt = new DateTime(2021, 1, 26);
                    if ((SvrData - compdt).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
          
        /// <summary>
        /// 是否允许
        /// </summary>
        public bool AllowFreeData
        {
            // Same gate pattern: at least version 1888 and a build date on or after this feature's
            // threshold.
            get
            {
                try
                {
                    if (SvrVersion < 1888)
                    {
                        return false;
                    }
                    // DEV-254959	允许上位下发释放时间记录
                    //2021-1-26确认90416以后的主机都支持(V1.1888不支持)
                    DateTime compdt = new DateTime(2021, 4, 16);
                    if ((SvrData - compdt).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        #endregion

        #region 设备通道类

        /// <summary>
        /// 查找所有设备
        /// </summary>
        /// <param name="devType">设备类型，为0时返回所有设备，为255时返回所有组合设备</param>
        public List<Device> LookForAllDev(DevType.type devType = 0)
        {
            // A new list is returned on every call, so callers can change it without touching
            // _dicDev. On a swallowed exception the caller gets whatever was collected so far,
            // possibly nothing.
            List<Device> listAllDev = new List<Device>();
            try
            {
                // Ordering by the dictionary key, the device UID, gives a stable order that does
                // not depend on insertion order.
                foreach (KeyValuePair<uint, Device> cur in _dicDev.OrderBy(
                    table =>
                    {
                        var column = table;
                        return column.Key;
                    }))
                {
                    // A devType of 0 disables filtering. Any other value must equal the device's
                    // DevType exactly.
                    if (devType == 0)
                    {
                        listAllDev.Add(cur.Value);
                    }
                    else if (cur.Value.DevType == devType)
                    {
                        listAllDev.Add(cur.Value);
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // 暂不处理，属于容错
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找所有设备异常:{0}", ex.ToString()));
            }
            return listAllDev;
        }

        /// <summary>
        /// 查找所有设备ID
        /// </summary>
        /// <param name="devType">设备类型，为0时返回所有设备，为255时返回所有组合设备</param>
        public List<int> LookForAllDevID(DevType.type devType = 0)
        {
            // IDs are collected from two different sources. Combined devices come from the keys of
            // _dicCombMap. Every other type comes from the Device objects that LookForAllDev
            // returns, already sorted by UID.
            List<int> listAllDevID = new List<int>();
            try
            {
                // Combined devices are not looked up in _dicDev here. Their IDs are exactly the
                // keys of _dicCombMap, in that dictionary's enumeration order.
                if (devType == DevType.type.combdevice)
                {
                    foreach (var comb in this._dicCombMap)
                    {
                        listAllDevID.Add(comb.Key);
                    }
                    return listAllDevID;
                }

                foreach (Device cur in LookForAllDev(devType))
                {
                    listAllDevID.Add(cur.DevID);
                }
            }
            catch (InvalidOperationException)
            {
                // 暂不处理，属于容错
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找所有设备异常:{0}", ex.ToString()));
            }
            return listAllDevID;
        }

        /// <summary>
        /// 查找设备
        /// </summary>
        public Device LookForDev(DevType.type devType, ushort sDevID)
        {
            try
            {
                // Device type and ID are packed into one uint key by MakeDevUid. The same packing
                // must be used when _dicDev is filled, or this lookup misses and returns null.
                uint devuid = ValueValidate.MakeDevUid((byte)devType, (int)sDevID);
                if (_dicDev.ContainsKey(devuid))
                {
                    return _dicDev[devuid];
                }
            }
            catch (InvalidOperationException)
            {
                // 暂不处理，属于容错
            }
            catch (Exception e)
            {
                LogErr(string.Format("查找设备异常:{0}", e.ToString()));
            }
            return null;
        }

        /// <summary>
        /// 查找所有在线的设备
        /// </summary>
        public List<Device> LookForOnlineDev(DevType.type devType)
        {
            List<Device> listOnlineDev = new List<Device>();
            try
            {
                // A device counts as online only when the channel's IsOnline and IsAuxOnline are
                // both true. Entries are taken from ListAllChl and cast through object to Device,
                // so the cast succeeds only for entries whose runtime type is a Device.
                List<Channel> onlineDevs = ListAllChl.Where(each => each.DevType == devType && each.IsOnline && each.IsAuxOnline).ToList();
                foreach (Channel chl in onlineDevs)
                {
                    listOnlineDev.Add((Device)(object)chl);
                } 
            }
            catch (InvalidOperationException)
            {
                // 暂不处理，属于容错
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找在线设备异常:{0}", ex.ToString()));
            }
            return listOnlineDev;
        }

        /// <summary>
        /// 查找单个通道
        /// </summary>
        public Channel LookForChl(DevType.type devType,int nDevID, int nUnitID, int nChlID)
        {
            // For a combined device, the IDs are combined coordinates that must be translated to a
            // real channel. For every other type they index straight into _dicChls.
            try
            {
                if (devType == DevType.type.combdevice)
                {// 组合设备
                    List<BTSCS.CombMap> combList = LookForCombMap(nDevID).Where(table => table.CombDevID == nDevID
                        && table.CombUnitID == nUnitID && table.CombChlID == nChlID).ToList();
                    
                    // If several map entries share the same combined coordinates, only the first
                    // one is used.
                    if (combList.Count >0)
                    {
                        BTSCS.CombMap chl = combList[0];

                        // 根据原实际设备查找通道
                        Channel chlCii = LookForChl((DevType.type)chl.DevType, chl.RealDevID, chl.RealUnitID, chl.RealChlID);
                        if (chlCii == null)
                        {
                            return GetNullRealChl(chl);
                        }
                        else
                        {
                            // This writes onto the shared real Channel, so later readers see the
                            // combined unit and channel of the last combined lookup that touched
                            // it.
                            chlCii.CombUnitID = (int)chl.CombUnitID;
                            chlCii.CombChlID = (int)chl.CombChlID;

                            return chlCii;
                        }
                    }

                    return null;
                }

                // combDevID>255时_dicChls没有给值
                uint combDevUid = ValueValidate.MakeDevUid((byte)devType, (int)nDevID);

                // A device UID absent from _dicChls, such as a combined device ID above 255, falls
                // through to return null.
                if (_dicChls.ContainsKey(combDevUid))
                {
                    uint newUnitChl = 0;

                    // 每个通道类型（氧化还原法分正极和负极）的算法不同，在这进行统一
                    if ((int)devType >= (int)DevType.type.breakbat && (int)nUnitID != 0)
                    {// 新类型为每个单元都是8通道
                        // For device types from breakbat upward with a non-zero unit, each unit
                        // holds 8 channels numbered from 1. Unit 3, channel 2 gives 2 + (3 - 1) *
                        // 8 = 18.
                        newUnitChl = (uint)(nChlID + (nUnitID - 1) * 8);
                    }
                    else
                    {// 旧算法
                        // Unit 0 on newer types, and every older type, use MakeUnitChl. The key it
                        // produces must match the one used when _dicChls was filled.
                        newUnitChl = ValueValidate.MakeUnitChl((uint)nUnitID, (uint)nChlID);
                    }

                   

                    if (_dicChls[combDevUid].ContainsKey(newUnitChl))
                    {
                        return _dicChls[combDevUid][newUnitChl];
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // 暂不处理，属于容错
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找通道异常:{0}", ex.ToString()));
            }
            return null;
        }


        /// <summary>
        /// 查找单个通道
        /// </summary>
        public ChlBase LookForChlByRealChlID(byte btDevType, ushort sDevID, int nRealChlID)
        {
            try
            {
                // Real-channel lookups use _dicChlReal, keyed by device UID and then by the raw
                // hardware channel number, with no unit translation.
                uint realDevUid = ValueValidate.MakeDevUid((byte)btDevType, (int)sDevID);

                if (_dicChlReal.ContainsKey(realDevUid))
                {
                    if (_dicChlReal[realDevUid].ContainsKey(nRealChlID))
                    {
                        return _dicChlReal[realDevUid][nRealChlID];
                    }
                }

            }
            catch (InvalidOperationException)
            {
                // 暂不处理，属于容错
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找真实通道异常:{0}", ex.ToString()));
            }
            return null;
        }

        /// <summary>
        /// 查找设备的所有通道
        /// </summary>
        public List<Channel> LookForChls(DevType.type devType, ushort sDevID)
        {
            List<Channel> listChl = new List<Channel>();

            try
            {
                if (devType == DevType.type.combdevice)
                {
                    foreach (BTSCS.CombMap chl in LookForCombMap(sDevID))
                    {
                        // 根据原实际设备查找通道
                        Channel chlCii = LookForChl((DevType.type)chl.DevType, chl.RealDevID, chl.RealUnitID, chl.RealChlID);
                        // The same mutation as in LookForChl: the real channel object is labelled
                        // with its combined unit and channel.
                        if (chlCii != null)
                        {
                            chlCii.CombUnitID = (int)chl.CombUnitID;
                            chlCii.CombChlID = (int)chl.CombChlID;
                        }
                        else
                        {
                            chlCii = GetNullRealChl(chl);
                        }
                        listChl.Add(chlCii);
                    }

                    return listChl;
                }

                uint devUid = ValueValidate.MakeDevUid((byte)devType, (int)sDevID);

                // combDevID>255时_dicChls没有给值
                if (_dicChlInDev.ContainsKey(devUid))
                {
                    // This is the list stored in _dicChlInDev, not a copy. Adding to or removing
                    // from the result changes the index itself.
                    listChl = _dicChlInDev[devUid];
                }
            }
            catch (InvalidOperationException)
            {
                // 暂不处理，属于容错
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找所有通道异常:{0}", ex.ToString()));
            }
            return listChl;
        }

        /// <summary>
        /// 查找所有设备的所有通道
        /// </summary>
        public List<Channel> LookForAllChls(DevType.type devType = 0)
        {
            List<Channel> listChl = new List<Channel>();

            try
            {
                // 0为无所谓设备类型
                if (0 == devType)
                {
                    // Channels whose ChlType cast to int equals int.MaxValue are left out of every
                    // listing in this region. unchecked keeps that cast from throwing in a checked
                    // build context.
                    listChl = _listChl.Where(table => unchecked((int)table.ChlType) != int.MaxValue).ToList();
                }
                else
                {
                    listChl = _listChl.Where(table => (unchecked((int)table.ChlType) != int.MaxValue)&&(table.DevType == devType)).ToList();
                }
            }
            catch (InvalidOperationException)
            {
                // 暂不处理，属于容错
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找所有通道异常2:{0}", ex.ToString()));
            }
            return listChl;
        }

        /// <summary>
        /// 查找一个单元内的所有通道
        /// </summary>
        public List<Channel> LookForChls(DevType.type devType, ushort sDevID, byte btUnitID)
        {
            List<Channel> listChl = new List<Channel>();

            try
            {
                if (devType == DevType.type.combdevice)
                {
                    // Filters the combined map by combined unit before resolving, so only that
                    // unit's entries are translated into real channels.
                    foreach (BTSCS.CombMap chl in LookForCombMap(sDevID).Where(table => table.CombUnitID == btUnitID).ToList())
                    {
                        // 根据原实际设备查找通道
                        Channel chlCii = LookForChl((DevType.type)chl.DevType, chl.RealDevID, chl.RealUnitID, chl.RealChlID);
                        if (chlCii != null)
                        {
                            chlCii.CombUnitID = (int)chl.CombUnitID;
                            chlCii.CombChlID = (int)chl.CombChlID;
                        }
                        else
                        {
                            chlCii = GetNullRealChl(chl);
                        }
                        listChl.Add(chlCii);
                    }

                    return listChl;
                }

                uint devUid = ValueValidate.MakeDevUid((byte)devType, (int)sDevID);

                // combDevID>255时_dicChls没有给值
                if (_dicChlInDev.ContainsKey(devUid))
                {
                    // 这些地方也容易出现异常ArgumentOutOfRangeException
                    listChl = _dicChlInDev[devUid].Where(table => table.UnitID == btUnitID).ToList();
                }
            }
            catch (InvalidOperationException)
            {
                // 暂不处理，属于容错
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找单元内所有通道异常:{0}", ex.ToString()));
            }
            return listChl;
        }

        /// <summary>
        /// 查找特定下位机
        /// </summary>
        public List<Channel> LookForChlsByXwjID(DevType.type devType, ushort sDevID, int nXwjID)
        {
            List<Channel> listChl = new List<Channel>();

            try
            {
                // Slave boards are numbered from 1 and each covers 8 real channel numbers. nXwjID
                // 2 selects RealChlID 8 through 15. nXwjID 0 selects -8 through -1.
                listChl = _listChl.Where(table => (table.DevType == devType) && (table.DevID == sDevID)
                    && (table.RealChlID >= (nXwjID - 1) * 8) && (table.RealChlID < (nXwjID) * 8)
                    && (unchecked((int)table.ChlType) != int.MaxValue)).ToList();
            }
            catch (InvalidOperationException)
            {
                // 暂不处理，属于容错
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找下位机异常:{0}", ex.ToString()));
            }
            return listChl;
        }

        /// <summary>
        /// 查找包含其辅助通道的主通道
        /// </summary>
        public List<Channel> LookForChlsByAuxXwjID(DevType.type devType, ushort sDevID, int nXwjID)
        {
            List<Channel> listChl = new List<Channel>();

            try
            {
                List<Channel> listAllChl = LookForChls(devType, sDevID);
                foreach (Channel curAllChl in listAllChl)
                {
                    foreach (AuxChl curAux in curAllChl.ListAuxChl)
                    {
                        if (curAux.RealChlID >= (nXwjID - 1) * 8 && curAux.RealChlID < nXwjID * 8)
                        {
                            listChl.Add(curAllChl);
                            // Stops after the first matching auxiliary channel, so a main channel
                            // is added once even when several of its auxiliaries are on the board.
                            break;
                        }
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // 暂不处理，属于容错
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找辅助通道下位机异常:{0}", ex.ToString()));
            }
            return listChl;
        }

        /// <summary>
        /// 查找所有选中通道
        /// </summary>
        public List<Channel> LookForSelectedChl()
        {
            List<Channel> listChl = new List<Channel>();

            try
            {
                listChl = _listChl.Where(table => table.IsSelect && (int)table.ChlType != int.MaxValue).ToList();
            }
            catch (InvalidOperationException)
            {
                // 暂不处理，属于容错
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找选中通道异常:{0}", ex.ToString()));
            }
            return listChl;
        }

        /// <summary>
        /// 查找鼠标所在通道
        /// </summary>
        public Channel LookForMouseInChl()
        {
            try
            {
                // If more than one channel reports IsMouseIn, the first in _listChl order wins.
                List<Channel> listChl = _listChl.Where(table => table.IsMouseIn && (int)table.ChlType != int.MaxValue).ToList();
                if(listChl.Count>0)
                {
                    return listChl[0];
                }
            }
            catch (InvalidOperationException)
            {
                // 暂不处理，属于容错
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找鼠标所在通道异常:{0}", ex.ToString()));
            }
            return null;
        }

        /// <summary>
        /// 查找辅助通道
        /// </summary>
        public AuxChl LookForAuxChl(DevType.type devType, ushort sDevID, byte btUnitID, int nChlID, int nAuxID, ChlType.type chlType = default(ChlType.type), uint nTypeID = 0)
        {
            try
            {
                Channel chl = LookForChl(devType, sDevID, btUnitID, nChlID);
                if (chl == null)
                {
                    return null;
                }

                // Newer device types key auxiliaries by ID, channel type and type ID together, so
                // the same auxiliary ID can exist once per parameter type. Older types key by
                // auxiliary ID alone.
                if (devType >= DevType.type.breakbat)
                {// 默认都按参数类型1来处理，只有在自由数据时才有参数类型
                    // An enum formatted with {1} renders as its name, or as its number if
                    // undefined. Auxiliary 5 with type ID 1 gives "5-<chlType name>-1", which must
                    // match how DicAuxChlPlus is filled.
                    string key = string.Format("{0}-{1}-{2}", nAuxID, chlType, nTypeID);
                    if (chl.DicAuxChlPlus.ContainsKey(key))
                    {
                        return chl.DicAuxChlPlus[key];
                    }
                }
                else
                {
                    if (chl.DicAuxChl.ContainsKey(nAuxID))
                    {   // 判断字典中是否包含此辅助通道
                        return chl.DicAuxChl[nAuxID];
                    }
                }              
            }
            catch (InvalidOperationException)
            {
                // 暂不处理，属于容错
            }
            catch (Exception ex)
            {
                LogErr(string.Format("查找辅助通道异常:{0}", ex.ToString()));
            }
            return null;
        }

        /// <summary>
        /// 查找一个虚拟辅助通道
        /// 我们暂时并没有关心这个辅助通道是怎么来的，先这么用着
        /// IsOnline始终为false
        /// 用来取辅助通道的一些基础类型信息（ 例如电压类型）
        /// </summary>
        public VirtualAuxChl LookForVirtualAuxChl(DevType.type devType, ushort sDevID, byte btUnitID, int nChlID, int nAuxID, ChlType.type chlType, uint nTypeID, byte bFlag)
        {
            try
            {
                // The candidate is built before the owning channel is found. If the channel lookup
                // fails, this object is discarded and null is returned.
                VirtualAuxChl vac = new VirtualAuxChl();

                vac.AuxID = nAuxID;
                vac.DevType = devType;
                vac.DevID = sDevID;
                vac.UnitID = btUnitID;
                vac.ChlID = nChlID;
                // RealChlID is set to the auxiliary ID so that the breakbat-style match below
                // finds this entry again on the next call.
                vac.RealChlID = nAuxID;
                vac.ChlType = chlType;
                vac.TypeID = nTypeID;
                Channel chl = LookForChl(devType, sDevID, btUnitID, nChlID);
                if (chl == null)
                {
                    return null;
                }

                List<VirtualAuxChl> listTemp = new List<VirtualAuxChl>();
                // The match rule mirrors LookForAuxChl: newer types compare auxiliary number,
                // channel type and type ID, while older types compare only AuxID.
                if (devType >= DevType.type.breakbat)
                {
                    listTemp = chl.ListVirtualAuxChl.Where(table => (table.RealChlID == nAuxID)&&(table.ChlType == chlType)&& (table.TypeID == nTypeID)).ToList();
                }
                else
                {
                    listTemp = chl.ListVirtualAuxChl.Where(table => table.AuxID == nAuxID).ToList();
                }


                // Repeated calls with the same key return the same instance instead of adding
                // duplicates to ListVirtualAuxChl.
                if (listTemp.Count > 0)
                {// 说明这个通道已经存在了于是直接返回。
                    return listTemp[0];
                }
                else
                {
                    // Only these two flag values mark the channel for requery when a new virtual
                    // auxiliary is created. Every other flag leaves bRequery unchanged.
                    if (117 == bFlag || 115 == bFlag)
                    {
                        chl.bRequery = true;
                    }
                }

                // The new entry is stored on the channel, so it lives as long as that Channel
                // object and is what later calls return.
                chl.ListVirtualAuxChl.Add(vac);
                return vac;
            }
            catch (InvalidOperationException)
            {
                // 暂不处理，属于容错
            }
            catch (Exception ex)
            {
                LogErr(string.Format("LookForVirtualAuxChl() Exception:{0}", ex.ToString()));
            }
            return null;
        }

        #endregion

        #region 方法

        /// <summary>
        /// 拆分设备类型
        /// </summary>
        List<List<Channel>> SplitByDevType(List<Channel> listChl)
        {
            // Produces one inner list per distinct DevType. GroupBy keeps the order in which each
            // type first appears and keeps the original order inside each group.
            List<List<Channel>> listAllChl = new List<List<Channel>>();
            try
            {
                foreach (var newtable in listChl.GroupBy(table => table.DevType).Select(newtable => newtable))
                {
                    List<Channel> list = newtable.ToList();
                    listAllChl.Add(list);
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("拆分设备类型异常:{0}", ex.ToString()));
            }
            return listAllChl;
        }

        /// <summary>
        /// 拆分设备
        /// </summary>
        List<List<Channel>> SplitByDev(List<Channel> listChl)
        {
            // Each result list holds channels with the same DevType and DevID. Grouping by type
            // first keeps equal device IDs of different types apart.
            List<List<Channel>> listAllChl = SplitByDevType(listChl);   // 先拆分开设备类型

            List<List<Channel>> listSplitChl = new List<List<Channel>>();

            try
            {
                foreach (List<Channel> cur in listAllChl)
                {
                    foreach (var newtable in cur.GroupBy(table => table.DevID).Select(newtable => newtable))
                    {
                        List<Channel> list = newtable.ToList();
                        listSplitChl.Add(list);
                    }
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("拆分设备号异常:{0}", ex.ToString()));
            }
            return listSplitChl;
        }

        /// <summary>
        /// 拆分单元
        /// </summary>
        List<List<Channel>> SplitByUnit(List<Channel> listChl)
        {
            List<List<Channel>> listAllChl = new List<List<Channel>>();// 拆分单元
            try
            {
                // Groups only by UnitID, so channels from different devices with the same unit
                // number share a list unless the input already comes from one device.
                foreach (var newtable in listChl.GroupBy(table => table.UnitID).Select(newtable => newtable))
                {
                    List<Channel> list = newtable.ToList();
                    listAllChl.Add(list);
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("拆分单元号异常:{0}", ex.ToString()));
            }
            return listAllChl;
        }

        /// <summary>
        /// 获取进行暂停或终止工作的通道
        /// </summary>
        ulong GetStopChl(List<Channel> listChl, bool bAllowStopWhenPause)
        {
            // Builds a bitmask with bit ChlID-1 set for each eligible channel. Channels 1 and 3
            // give binary 101, which is 5. The shift count on a ulong is taken mod 64, so only
            // ChlID 1 to 64 map to distinct bits.
            ulong stopChl = 1;
            ulong ulStopChl = 0;
            try
            {
                // A channel qualifies when its work type allows stopping, or when it is paused and
                // the caller allows stopping paused channels. In both cases IsOnline and
                // IsAuxOnline must be true.
                foreach (Channel cur in listChl.Where(table => (Common.WorkType.AllowStop(table.WorkTypee) || (bAllowStopWhenPause &&table.WorkTypee == Common.WorkType.type.pause)) && table.IsOnline && table.IsAuxOnline))
                {
                    // Subtraction binds tighter than <<, so this shifts by ChlID - 1, not by
                    // ChlID.
                    ulStopChl |= (stopChl << cur.ChlID - 1);
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("获取停止通道异常:{0}", ex.ToString()));
            }
            return ulStopChl;
        }

        /// <summary>
        /// 获取进行跳转步骤的通道
        /// </summary>
        ulong GetJumpChl(List<Channel> listChl)
        {
            ulong jumpChl = 1;
            ulong ulJumpChl = 0;
            try
            {
                // Same mask layout as GetStopChl. Only online channels with online auxiliaries
                // whose work type passes AllowJump set their bit.
                foreach (Channel cur in listChl.Where(table => (Common.WorkType.AllowJump(table.WorkTypee) && table.IsOnline && table.IsAuxOnline)))
                {
                    ulJumpChl |= (jumpChl << cur.ChlID - 1);
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("获取跳转通道异常:{0}", ex.ToString()));
            }
            return ulJumpChl;
        }

        /// <summary>
        /// 获取接续步骤的通道
        /// </summary>
        ulong GetContinueChl(List<Channel> listChl)
        {
            ulong continueChl = 1;
            ulong ulContinueChl = 0;
            try
            {
                // Same mask layout: bit ChlID-1 for each online channel with online auxiliaries
                // whose work type passes AllowContinue. An empty list or no match returns 0.
                foreach (Channel cur in listChl.Where(table => (Common.WorkType.AllowContinue(table.WorkTypee) && table.IsOnline && table.IsAuxOnline)))
                {
                    ulContinueChl |= (continueChl << cur.ChlID - 1);
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("获取接续通道异常:{0}", ex.ToString()));
            }
            return ulContinueChl;
        }

        #endregion
    }
}
