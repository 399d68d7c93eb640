/*
 * Decides whether a formation fixture or a cooling fixture counts as online, and collects readable
 * reasons when it does not. Both fixture checks start with FixIsOnline_Front, which tests the
 * shared client connection and resets the reason text. Only when the client is connected do they
 * go on to the per-device PLC state held on the fixture's status object. The formation check walks
 * every device mapped to the fixture, while the cooling check looks only at the fixture's own ID.
 */
using AutoLineLogistics.Static;
using Common;
using Common.AutoLinePlusConfig;
using Common.Resource;
using System;
using System.Data;
using System.Linq;

namespace AutoLineLogistics.Offer.Fix
{
    /// <summary>
    /// Fix有关的连接方法
    /// </summary>
    public class FixOnline
    {
        public static bool IsFixOnLine_Heat(int nFixIndex)
        {
            // Throwaway reason text for callers that only need the yes/no answer.
            string strOfflineType = string.Empty;
            return IsFixOnLine_Heat(nFixIndex, ref strOfflineType);
        }
        /// <summary>
        /// 化成夹具是否在线
        /// </summary>
        /// <param name="nFixIndex">化成夹具的nFixIndex</param>
        /// <param name="strOfflineType">离线类型</param>
        /// <returns>是否是都在线</returns>
        public static bool IsFixOnLine_Heat(int nFixIndex, ref string strOfflineType)
        {
            // Because this is an out parameter, the reason text is overwritten here, so anything
            // the caller put in it is lost; it becomes empty or the server-disconnect message.
            bool bOnLine = FixOnline.FixIsOnline_Front(out strOfflineType);
            if (bOnLine)
            {
                // nFixIndex is a position in ListFixStatusPlus, not a FixtureID; the device
                // mapping is matched on FixtureID.
                FixStatusPlus fix = ConfigVariable.Instance.ListFixStatusPlus[nFixIndex];
                // Every mapped device is checked even after one fails, so the reasons for all
                // devices pile up; a fixture with no mapped devices stays online.
                foreach (int devid in from f in ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping
                                      where f.FixID == fix.FixtureID
                                      select f.DevID)
                {
                    var dev = (byte)devid;
                    // A device missing from the connection table counts as disconnected, and gets
                    // a generic message when no recorded reason exists.
                    if (!fix.PlcState.bPlcConnection.ContainsKey(dev) || !fix.PlcState.bPlcConnection[dev])
                    {
                        bOnLine = false;
                        var dic = fix.PlcState.dicDisconnectionReason;
                        strOfflineType += dic.ContainsKey(dev) ? string.Format("设备:{0} {1}\r\n", dev, dic[dev]) : string.Format("设备:{0} plc未连接\r\n", dev);
                    }
                    var devObj = ConfigVariable.Instance.Client.LookForDev(ConfigVariable.Instance.devType, dev);
                    if (devObj == null || !devObj.IsOnline)
                    {
                        strOfflineType += string.Format("设备:{0} {1}\r\n", dev, Common.Resource.Resource.zwjOffline);
                        bOnLine = false;
                    }
                    // The PLC type rule is skipped for docking PLC configurations, for devices
                    // that were not found, and for devices that already report the configured
                    // type.
                    if (!Device.IsDockingPlc(ConfigVariable.Instance.ConfigPlus.devPlcType) &&
                        devObj != null && devObj.PlcTypee !=ConfigVariable.Instance.ConfigPlus.devPlcType)
                    {
                        // For an XMEG0F64 project, devices reporting G0all, PICF8F or PICF8 are
                        // also accepted; for example, a PICF8 device passes, while any other
                        // mismatch adds a line naming both types.
                        if (ConfigVariable.Instance.ConfigPlus.devPlcType ==Device.PlcType.XMEG0F64)
                        {
                            if (devObj.PlcTypee != Device.PlcType.XMEG0F64 &&
                            devObj.PlcTypee != Device.PlcType.G0all &&
                            devObj.PlcTypee != Device.PlcType.PICF8F &&
                            devObj.PlcTypee != Device.PlcType.PICF8)
                            {
                                strOfflineType += string.Format("设备:{0} 项目需要plc类型:{1},plc实际类型:{2}\r\n", dev, ConfigVariable.Instance.ConfigPlus.devPlcType, devObj.PlcTypee);
                                bOnLine = false;
                            }
                        }
                        else
                        {
                            strOfflineType += string.Format("设备:{0} 项目需要plc类型:{1},plc实际类型:{2}\r\n", dev, ConfigVariable.Instance.ConfigPlus.devPlcType, devObj.PlcTypee);
                            bOnLine = false;
                        }
                    }
                }
            }
            return bOnLine;
        }

        public static bool IsFixOnLine_Cool(int nFixIndex)
        {
            string strOfflineType = string.Empty;
            return IsFixOnLine_Cool(nFixIndex, ref strOfflineType);
        }
        /// <summary>
        /// 冷却夹具是否在线
        /// </summary>
        /// <param name="ncoolFixIndex">冷却夹具索引Index</param>
        /// <param name="strOfflineType">离线类型</param>
        /// <returns>是否是都在线</returns>
        public static bool IsFixOnLine_Cool(int ncoolFixIndex, ref string strOfflineType)
        {
            bool bOnLine = FixOnline.FixIsOnline_Front(out strOfflineType);
            if (bOnLine)
            {
                // The cooling fixture's own FixtureID is the key into the PLC connection table; no
                // device mapping is consulted.
                CoolFixStatusPlus fix = ConfigVariable.Instance.ListCoolFixStatusPlus[ncoolFixIndex];
                {
                    int nDevID = fix.FixtureID;

                    if (!fix.PlcState.bPlcConnection.ContainsKey(nDevID) || !fix.PlcState.bPlcConnection[nDevID])
                    {
                        bOnLine = false;
                        var dic = fix.PlcState.dicDisconnectionReason;
                        // Unlike the formation check, the raw reason is appended without a device
                        // prefix or line break, and nothing is added when no reason is recorded.
                        strOfflineType += dic.ContainsKey(nDevID) ? dic[nDevID] : "";
                    }
                }
            }
            return bOnLine;
        }

        /// <summary>
        /// 客户端是否在线
        /// </summary>
        /// <param name="strErrorMsg">不在线的错误信息</param>
        /// <returns>客户端是否在线</returns>
        public static bool FixIsOnline_Front(out string strErrorMsg)
        {
            strErrorMsg = "";
            var Client = ConfigVariable.Instance.Client;
            //客户端是否在线
            if (Client == null || !Client.Connected)
            {
                strErrorMsg = Resource.DisconServer;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设备有子板上线的时候 更新列表
        /// </summary>
        /// <param name="nDevID"></param>
        public static void OnUpdateDevFixStartTime(int nDevID)
        {
            foreach (var item in ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(f => f.DevID == nDevID))
            {
                // FixID is one-based, so FixID 3 updates ListFixStatusPlus[2].
                ConfigVariable.Instance.ListFixStatusPlus[item.FixID-1].DevStartOnlineTime = DateTime.Now;
            }
        }
    }
}
