/*
 * Context-menu actions for the channel view of a battery test client. Most handlers follow the
 * same sequence: cast IClient to Client, run the matching Opening check, which returns false to
 * cancel, look up the device, show a modal window, and only on OK send a request through Client.
 * The actions cover several areas: temperature-box and peripheral mapping, curve comparison,
 * reserve pause and its cutoff, history continuation, water-cooler on/off, and alarm reset. They
 * also open the unit settings and export data and reports. The export handlers share the
 * DownloadUtil.Instance queue and the last-used directory stored under the BTS.ini key
 * DefaultDir/SaveAsReport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using NWConstants.Enum;
using Network;
using Common;
using Common.Resource;
using WpfBTS.View;
using WpfBTS.View.ChlMenu;
using WpfCommon.Models;
using WpfControl.Utils;
using BTSBusinessControls.Views;
using System.IO;
using System.Windows.Forms;
using NWControl.Enum;
using WpfControl.Uc;
using WpfCommon;

namespace WpfBTS.Utils
{
    partial class ChlViewRightMenuUtil
    {
        #region 01，常用功能

        #region 90 温度控制系统：温控盒映射

        /// <summary>
        /// 设置温控盒映射
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="iclient"></param>
        /// <param name="menuItem"></param>
        /// <param name="currNode"></param>
        /// <param name="listChl"></param>
        public static void OnMenuSetTempBox(SysConfigParam sysConfig, IClient iclient, ChlRightMenuItem menuItem, 
            DeviceTreeNode currNode, List<Channel> listChl)
        {
            // The handler needs Client-only members such as LookForDev and SendTempMap, so a null
            // IClient or any other implementation makes the whole action a silent no-op.
            Client client = iclient as Client;
            if (client == null)
                return;
            // The Opening check runs before any device lookup or dialog. A false result ends the
            // action without a message from this method.
            if (!OnMenuSetTempBoxOpening(sysConfig, client, listChl, menuItem, currNode))
            {
                return;
            }
            // The device is found by the tree node's DevType and DevID, not by the selected
            // channels. If it is not found, nothing is shown or sent.
            var device = client.LookForDev(currNode.DevType, currNode.DevID);
            if (device == null)
                return;
            var win = new WinSetTempBox();
            // When the device already has at least one mapping, the dialog is prefilled with the
            // ThermostatID of the first item in the first list the dictionary enumerates. An empty
            // map leaves the field as the window sets it.
            if (device.TempMap.DicMap.Count > 0)
                win.TempBoxID = device.TempMap.DicMap.First().Value[0].ThermostatID.ToString();
            if (win.ShowDialog() == true)
            {
                // int.Parse throws FormatException if either dialog field is not an integer, and
                // nothing in this method catches it.
                int thermostatID = int.Parse(win.TempBoxID);
                int floorID = int.Parse(win.FloorID);
                // The key has the form "thermostat-floor", for example thermostat 3 on floor 2
                // gives "3-2". OnMenuFreeTempBox builds the same format. A pair that is already
                // mapped shows an error and sends nothing.
                string key = string.Format("{0}-{1}", thermostatID, floorID);
                if (device.TempMap.DicMap.ContainsKey(key))
                {
                    MessageBoxEx.ShowError(Resource.tempBoxExist, Resource.error);
                    return;
                }
                // One map item is built per selected channel. All of them share the chosen
                // thermostat and floor and are typed as a temperature peripheral.
                var listMapItem = new List<TempBoxMapItem>();
                foreach (var chl in listChl)
                {
                    var item = new TempBoxMapItem();
                    item.DevType = chl.DevType;
                    item.UnitID = chl.UnitID;
                    item.ChlID = chl.ChlID;
                    item.ThermostatID = thermostatID;
                    item.FloorID = floorID;
                    item.OtherDevType = OtherDev.type.temp;
                    listMapItem.Add(item);
                }
                // Every item goes out in a single Set request, addressed to the node's device with
                // DevType narrowed to a byte.
                client.SendTempMap((byte)currNode.DevType, currNode.DevID, listMapItem,
                    TempBoxMap.Action.Set);
                // The log entry records the first item's Key together with the full channel list.
                LogAction.WriteLine(LogAction.LogType.TempBox, client.UserInfo.UserStr,
                    listMapItem[0].Key, listChl);
            }
        }

        /// <summary>
        /// Releases the temperature-box mappings of the selected channels. It collects each
        /// channel's mapping item, reduces them to one per thermostat-floor pair, and sends one
        /// Remove request per pair. The currChl parameter is not read here.
        /// </summary>
        public static void OnMenuFreeTempBox(SysConfigParam sysConfig, IClient iclient, ChlRightMenuItem menuItem, 
            DeviceTreeNode currNode, Channel currChl, List<Channel> listChl)
        {
            Client client = iclient as Client;
            if (client == null)
                return;
            if (!OnMenuFreeTempBoxOpening(sysConfig, client, listChl, menuItem, currNode))
            {
                return;
            }
            var device = client.LookForDev(currNode.DevType, currNode.DevID);
            if (device == null)
                return;
            // Keying by "thermostat-floor" lets channels that share a box produce a single
            // removal. A later channel overwrites the stored item for the same key. Example:
            // channels 1 and 2 mapped to "3-2" and channel 5 mapped to "4-1" lead to two Remove
            // requests, and the "3-2" request carries channel 2's item.
            var dic = new Dictionary<string, TempBoxMapItem>();
            foreach (Channel chl in listChl)
            {
                var item = device.TempMap.LookForChl(chl.UnitID, chl.ChlID);
                // Channels that have no mapping on this device are skipped. If none are mapped, no
                // request is sent and nothing is logged.
                if (item == null)
                    continue;
                dic[string.Format("{0}-{1}", item.ThermostatID, item.FloorID)] = item;
            }
            foreach (var item in dic)
            {
                // Each request carries one item for its pair rather than every channel on that
                // box.
                client.SendTempMap((byte)currNode.DevType, currNode.DevID, new List<TempBoxMapItem>() { item.Value },
                    TempBoxMap.Action.Remove);
                LogAction.WriteLine(LogAction.LogType.FreeTempBox, client.UserInfo.UserStr, item.Key);
            }
        }

        #endregion

        #region 97 温度控制系统：曲线对比

        /// <summary>
        /// This handler does not cast to Client, so any non-null IClient is accepted. An empty
        /// selection returns before the Opening check runs.
        /// </summary>
        public static void OnMenuCurveCompare(SysConfigParam sysConfig, IClient client, List<Channel> listChl, bool bCurrTest)
        {
            if (client == null)
                return;
            if (listChl.Count <= 0)
                return;
            if (!OnMenuCurveCompareOpening(sysConfig, client, listChl))
            {
                return;
            }
            List<Channel> listHisChl = new List<Channel>();
            // For the current test, each channel is rebuilt with only its addressing fields and
            // Zwj, so TestID and the other fields of the live channel do not reach the window. For
            // history, the caller's list is passed as is, so the window receives their TestID
            // values.
            if (bCurrTest)
            {
                foreach (var chl in listChl)
                {
                    var item = new Channel();
                    item.SvrIP = chl.SvrIP;
                    item.DevType = chl.DevType;
                    item.DevID = chl.DevID;
                    item.UnitID = chl.UnitID;
                    item.ChlID = chl.ChlID;
                    item.RealChlID = chl.RealChlID;
                    item.Zwj = chl.Zwj;
                    listHisChl.Add(item);
                }
            }
            else
            {
                listHisChl = listChl;
            }
            var win = new WinCurveCompare(listHisChl);
            win.ShowDialog();
        }

        #endregion

        #region 98 温度控制系统：预留暂停

        /// <summary>
        /// 预留暂停
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="iclient"></param>
        /// <param name="chl"></param>
        /// <param name="listChl"></param>
        public static void OnMenuSetReservePause(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
        {
            // Only chl.DevType is read from chl, and it configures the dialog. On OK, a Set
            // request goes to every channel in listChl with the chosen step or cycle value and the
            // timeout text.
            Client client = iclient as Client;
            if (client == null)
                return;
            if (!OnMenuReservePauseOpening(sysConfig, client, listChl))
            {
                return;
            }
            
            var deviceType = chl.DevType;
            // The constructor argument false opens the dialog in set mode.
            // OnMenuCancelReservePause passes true for its remove mode.
            var win = new ReservePauseSpecity(false) {DevTypee = deviceType};
            if (win.ShowDialog() == true)
            {

                SendReservePause(client, listChl, win.ReserveValue, win.TimeOut,
                    ReservePause.Action.Set);
            
            }
		}
        #endregion  
        #region 98 温度控制系统：取消预留

        /// <summary>
        /// 取消预留暂停
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="iclient"></param>
        /// <param name="chl"></param>
        /// <param name="listChl"></param>
        public static void OnMenuCancelReservePause(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
        {
            Client client = iclient as Client;
            if (client == null)
                return;
            if (!OnMenuReservePauseClearOpening(sysConfig, client, listChl))
            {
                return;
            }
            // With exactly one selected channel, the method only asks the server for that
            // channel's current reserve pause through chl, not listChl[0], and returns without a
            // dialog. With several channels, the remove-mode dialog picks the value to cancel.
            if (listChl.Count == 1)
            {
                client.SendGetReservePause(chl);
                return;
            }
            var win = new ReservePauseSpecity(true) {DevTypee = chl.DevType};
            if (win.ShowDialog() == true)
            {
                // The empty timeout string tells SendReservePause to leave TimeOut unset for the
                // removal.
                SendReservePause(client, listChl, win.ReserveValue, "",
                    ReservePause.Action.Remove);
            }
        }

        #endregion

        #region 99 温度控制系统：发送预留暂停

        /// <summary>
        /// Wraps a single step-or-cycle value in a new ReservePause and sends it to all given
        /// channels in one call. TimeOut is set only when the string is not blank. For example,
        /// "30" sets 30, while "" or spaces leave the default. uint.Parse throws on non-numeric or
        /// negative text.
        /// </summary>
        public static void SendReservePause(Client client, List<Channel> listChl, 
            ReservePause.ReservePauseStepOrCycle reserveValue, 
            string strTimeOut, ReservePause.Action action)
        {
            var item = new ReservePause();
            if (!string.IsNullOrWhiteSpace(strTimeOut))
            {
                item.TimeOut = uint.Parse(strTimeOut);
            }
            item.ListReserveStepOrCycle.Add(reserveValue);

            client.SendReservePause(listChl, item, action);
        }
        #endregion

        #region 100 (temp)：预留截止

        public static void OnMenuEnablePausePreTime(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
        {
            Client client = iclient as Client;
            if (client == null)
                return;
            if (!OnMenuEnablePausePreTimeOpening(sysConfig, client, listChl))
            {
                return;
            }
            // Only the PreTime flag is set and no step or cycle value is added. The same flag sent
            // with Set here enables the cutoff, and OnMenuCancelPausePreTime sends it with Remove.
            ReservePause item = new ReservePause();
            item.PreTime = true;
            client.SendReservePause(listChl, item, ReservePause.Action.Set);
        }

        #endregion

        #region 101 温度控制系统：取消预留结束
        /// <summary>
        /// 取消预留暂停截止时间
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="iclient"></param>
        /// <param name="chl"></param>
        /// <param name="listChl"></param>
        public static void OnMenuCancelPausePreTime(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
        {
            Client client = iclient as Client;
            if (client == null)
                return;
            if (!OnMenuCancelPausePreTimeOpening(sysConfig, client, listChl))
            {
                return;
            }
            // This mirrors OnMenuEnablePausePreTime: the same PreTime-only item, sent to all
            // selected channels with the Remove action.
            ReservePause item = new ReservePause();
            item.PreTime = true;
            client.SendReservePause(listChl, item, ReservePause.Action.Remove);
        }

        #endregion

        #region 历史接续

        /// <summary>
        /// 历史接续
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="iclient"></param>
        /// <param name="chl"></param>
        /// <param name="listChl"></param>
        public static void OnMenuHisContinue(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
        {
            // The Opening check receives chl before the null test below, so it is called even when
            // no channel is current.
            Client client = iclient as Client;
            if (client == null)
                return;
            if (!OnMenuHisContinueOpening(sysConfig, client, chl, listChl))
            {
                return;
            }
            if (chl == null)
                return;
            var device = client.LookForDev(chl.DevType, chl.DevID);
            // The window also receives whether the client allows continuing more than once. Its
            // results, namely the source history channel, buffers, step and sequence data, feed
            // the send call.
            var win = new WinHisContinue(device, chl, client.AllowMultContinue);
            if (win.ShowDialog() == true)
            {
                // The continuation is sent with a test ID one above the highest stored for this
                // server and device. For example, a stored maximum of 120 sends 121. The trailing
                // false and three zeros are fixed arguments for single-channel continuation.
                uint maxTestID = Common.MySql.GetMaxTestID(chl.SvrIP, chl.DevType, chl.DevID);
                client.SendHisContinue(chl, maxTestID + 1, win.HisChl, win.HisChl.TestID, win.EsBuf, win.NdcLast,
                    win.Step, win.MaxSeqID, sysConfig.sysSet.IsHisContinueWorking, false, 0, 0, 0,
                    win.StepXmlInfo, win.BackupTask);
            }
        }

        /// <summary>
        /// 多通道历史接续
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="iclient"></param>
        /// <param name="chl"></param>
        /// <param name="listChl"></param>
        public static void OnMenuHisContinueMult(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
        {
            // After the Opening check, an empty list ends the action. Only the first channel's
            // device receives SendFlushDf before the multi-channel window opens, and that window
            // is then given the whole selection.
            Client client = iclient as Client;
            if (client == null)
                return;
            if (!OnMenuHisContinueMultOpening(sysConfig, client, chl, listChl))
            {
                return;
            }
            if (listChl.Count <= 0)
                return;
            client.SendFlushDf(listChl[0].DevType, listChl[0].DevID);
            var win = new WinHisContinueMult(sysConfig, iclient, listChl);
            win.ShowDialog();
        }

        #endregion

        #endregion

        #region 05 水冷机控制

        #region 104 水冷机控制系统的功能需求：水冷机开启

        /// <summary>
        /// The handler turns on the water coolers mapped to the selected channels. Lookup and
        /// sending are shared with OnWaterClose through OnWaterCtrl, which differs only in the
        /// on/off value.
        /// </summary>
        public static void OnWaterOpen(SysConfigParam sysConfig, IClient iclient, DeviceTreeNode currNode,
                                     Channel currChl, List<Channel> listChl)
        {
            Client client = iclient as Client;
            if (client == null)
                return;
            if (!OnMenuWaterOpenOpening(sysConfig, client, currNode, currChl, listChl))
            {
                return;
            }
            OnWaterCtrl(client, currNode, listChl, OtherDev.ctrlType.on);
        }

        #endregion

        #region 105
        /// <summary>
        /// 105  水冷机控制系统的功能需求：水冷机关闭
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="iclient"></param>
        /// <param name="currNode"></param>
        /// <param name="currChl"></param>
        /// <param name="listChl"></param>
        public static void OnWaterClose(SysConfigParam sysConfig, IClient iclient, DeviceTreeNode currNode,
            Channel currChl, List<Channel> listChl)
        {
            Client client = iclient as Client;
            if (client == null)
                return;
            if (!OnMenuWaterCloseOpening(sysConfig, client, currNode, currChl, listChl))
            {
                return;
            }
            OnWaterCtrl(client, currNode, listChl, OtherDev.ctrlType.off);
        }
        #endregion

        /// <summary>
        /// Gathers the distinct FloorIDs of the water-cooler mappings that match any selected
        /// channel by DevType, UnitID and ChlID. It then sends a single control request for all of
        /// them. Example: channels 1 and 2 mapped to floor 1 and channel 3 to floor 2 give the
        /// floor list [1, 2].
        /// </summary>
        private static void OnWaterCtrl(Client client, DeviceTreeNode currNode, List<Channel> listChl, 
            OtherDev.ctrlType ctrlType)
        {
            var device = client.LookForDev(currNode.DevType, currNode.DevID);
            if (device == null)
            {
                LogFile.LogErr(string.Format("找不到对应设备{0}-{1}", currNode.DevType, currNode.DevID));
                return;
            }
            var floorList = new List<int>();
            // A device that has no water entry in DicOtherDevMap, or an empty one, leaves
            // floorList empty, which leads to the hint below.
            if (device.DicOtherDevMap.ContainsKey(OtherDev.type.water) &&
                device.DicOtherDevMap[OtherDev.type.water].Count > 0)
            {
                foreach (var chl in listChl)
                {
                    foreach (var waterItem in device.DicOtherDevMap[OtherDev.type.water
                        ].Where(p => p.DevType == chl.DevType && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID).ToList())
                    {
                        if (!floorList.Contains(waterItem.FloorID))
                            floorList.Add(waterItem.FloorID);
                    }
                }
            }
            // When no selected channel has a water mapping, only a hint is logged and no command
            // is sent.
            if (floorList.Count <= 0)
            {
                LogFile.LogHit(string.Format("对应通道无水冷机映射"));
                return;
            }
            client.SendOtherDevCtrl(currNode.DevType, currNode.DevID, floorList,
                OtherDev.type.water, ctrlType);
        }

        #endregion

        #region 复位通道的报警
        /// <summary>
        /// 报警复位
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="iclient"></param>
        /// <param name="chl"></param>
        /// <param name="listChl"></param>
        public static void OnMenuResetAlarm(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
        {
            // Here the client is used as an IClient for the checks and the logging, and it is cast
            // to Client only for Plus devices.
            if (iclient == null)
                return;
            if (!OnMenuResetAlarmOpening(sysConfig, iclient, chl))
            {
                return;
            }
            //分组
            var result = from table in listChl
                         group table by table.DevID
                             into newTable
                             select newTable;
            //分组发送
            foreach (var newlist in result)
            {
                List<Channel> reltls = newlist.ToList();
                // Plus groups are reset through SendSetAlarmPlus. All other types, 9S included, go
                // to SendGetAlarm with false and the group's channels.
                if (DevType.IsPlus(reltls[0].DevType))
                {
                    ((iclient as Client)).SendSetAlarmPlus(reltls);
                }
                else if (DevType.Is9S(reltls[0].DevType))
                {
                    iclient.SendGetAlarm(reltls[0].DevType, reltls[0].DevID, false, reltls);
                }
                else
                {
                    iclient.SendGetAlarm(reltls[0].DevType, reltls[0].DevID, false, reltls);
                }
            }
            // One log entry covers the whole selection and is written after every group has been
            // sent.
            LogAction.WriteLine(LogAction.LogType.ResetAlarm, iclient.CurrUserName, " ", listChl);
        }

        #endregion

        #region 750 (temp)：水冷机映射
        /// <summary>
        /// 水冷机映射
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="iclient"></param>
        /// <param name="currNode"></param>
        public static void OnWaterMap(SysConfigParam sysConfig, IClient iclient, DeviceTreeNode currNode)
        {
            // Opens the water-cooler mapping editor for the node's device and sends the edited map
            // with Set, through the same SendTempMap used for temperature boxes.
            Client client = iclient as Client;
            if (client == null)
                return;
            if (!OnMenuWaterMapOpening(sysConfig, client, currNode))
            {
                return;
            }
            // The device and its channels are looked up by the node's RealDevType, while the
            // request below is addressed with DevType.
            var device = client.LookForDev(currNode.RealDevType, currNode.DevID);
            if (device == null)
            {
                LogFile.LogErr(string.Format("查找设备失败"));
                return;
            }
            var listChl = client.LookForChls(currNode.RealDevType, currNode.DevID);
            var win = new WinWaterMap(device.ListWater, listChl);
            // An existing water mapping is preloaded into the window. If there is none, the window
            // starts with whatever list it creates itself.
            if (device.DicOtherDevMap.ContainsKey(OtherDev.type.water))
                win.ListMapItem = device.DicOtherDevMap[OtherDev.type.water];
            if (win.ShowDialog() == true)
            {
                client.SendTempMap((byte)currNode.DevType, currNode.DevID,
                    win.GetWaterMap(), TempBoxMap.Action.Set, OtherDev.type.water);
            }
        }
        #endregion

        #region 751 
        #region 751 温度控制系统:压力表映射
        /// <summary>
        /// 压力表映射
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="iclient"></param>
        /// <param name="currNode"></param>
        public static void OnPressureMap(SysConfigParam sysConfig, IClient iclient, DeviceTreeNode currNode)
        {
            // Opens the pressure-gauge mapping editor for the node's device. It has the same
            // structure as OnWaterMap, but uses DevType for lookup and sending, WinPressureMap,
            // and the pressure peripheral type.
            Client client = iclient as Client;
            if (client == null)
                return;
            if (!OnMenuPressureMapOpening(sysConfig, client, currNode))
            {
                return;
            }
            var device = client.LookForDev(currNode.DevType, currNode.DevID);
            if (device == null)
            {
                LogFile.LogErr(string.Format("查找设备失败"));
                return;
            }
            var listChl = client.LookForChls(currNode.DevType, currNode.DevID);
            var win = new WinPressureMap(device.ListPressure, listChl);
            // OtherDevType is set before ListMapItem and ShowDialog, so the window knows which
            // peripheral kind it is editing.
            win.OtherDevType = OtherDev.type.pressure;
            if (device.DicOtherDevMap.ContainsKey(OtherDev.type.pressure))
                win.ListMapItem = device.DicOtherDevMap[OtherDev.type.pressure];
            if (win.ShowDialog() == true)
            {
                client.SendTempMap((byte)currNode.DevType, currNode.DevID,
                    win.GetPressureMap(), TempBoxMap.Action.Set, OtherDev.type.pressure);
            }
        }
        #endregion 压力表映射

        #region 752 温度控制系统:绝压1映射
        /// <summary>
        /// 压力表映射
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="iclient"></param>
        /// <param name="currNode"></param>
        public static void OnHeightGuageMap(SysConfigParam sysConfig, IClient iclient, DeviceTreeNode currNode)
        {
            // Uses the same WinPressureMap flow as OnPressureMap, fed with the device's
            // ListHeightGuage and the heightGauge type for the preload, the window and the Set
            // request.
            Client client = iclient as Client;
            if (client == null)
                return;

            if (!OnMenuHeightGuageMapOpening(sysConfig, client, currNode))
            {
                return;
            }
            var device = client.LookForDev(currNode.DevType, currNode.DevID);
            if (device == null)
            {
                LogFile.LogErr(string.Format("查找设备失败"));
                return;
            }
            var listChl = client.LookForChls(currNode.DevType, currNode.DevID);
            var win = new WinPressureMap(device.ListHeightGuage, listChl);
            win.OtherDevType = OtherDev.type.heightGauge;
            if (device.DicOtherDevMap.ContainsKey(OtherDev.type.heightGauge))
                win.ListMapItem = device.DicOtherDevMap[OtherDev.type.heightGauge];
            if (win.ShowDialog() == true)
            {
                client.SendTempMap((byte)currNode.DevType, currNode.DevID,
                    win.GetPressureMap(), TempBoxMap.Action.Set, OtherDev.type.heightGauge);
            }
        }
        #endregion 绝压1映射

        #region 753 温度控制系统：绝压2映射
        /// <summary>
        /// 压力表映射
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="iclient"></param>
        /// <param name="currNode"></param>
        public static void OnTempModeMap(SysConfigParam sysConfig, IClient iclient, DeviceTreeNode currNode)
        {
            // Uses the same WinPressureMap flow again, this time with the device's ListTempMode
            // and the tempMode peripheral type.
            Client client = iclient as Client;
            if (client == null)
                return;
            if (!OnMenuTempModeMapOpening(sysConfig, client, currNode))
            {
                return;
            }

            var device = client.LookForDev(currNode.DevType, currNode.DevID);
            if (device == null)
            {
                LogFile.LogErr(string.Format("查找设备失败"));
                return;
            }
            var listChl = client.LookForChls(currNode.DevType, currNode.DevID);
            var win = new WinPressureMap(device.ListTempMode, listChl);
            win.OtherDevType = OtherDev.type.tempMode;
            if (device.DicOtherDevMap.ContainsKey(OtherDev.type.tempMode))
                win.ListMapItem = device.DicOtherDevMap[OtherDev.type.tempMode];
            if (win.ShowDialog() == true)
            {
                client.SendTempMap((byte)currNode.DevType, currNode.DevID,
                    win.GetPressureMap(), TempBoxMap.Action.Set, OtherDev.type.tempMode);
            }
        }
        #endregion 绝压2映射

        #endregion

        #region 124 单元设置

        /// <summary>
        /// Shows the shared configuration window modally over the main window, in unit-settings
        /// mode. The method returns false on every path, whether or not the window was shown.
        /// </summary>
        public static bool OnMenuCustomMenu(SysConfigParam sysConfig, IClient client, List<Channel> listChl)
        {
            if (client == null)
                return false;
            if (!OnMenuUnitSetOpening( sysConfig,client, listChl))
            {
                return false;
            }
            WinConfigPlatform.Instance.Owner = App.Current.MainWindow;
            // Opacity is put back to 1 on the shared instance before it is loaded and shown.
            WinConfigPlatform.Instance.Opacity = 1;
            WinConfigPlatform.Instance.LoadType(WinConfigPlatform.ConfigDisplayType.UnitSet);
            WinConfigPlatform.Instance.ShowDialog();
            return false;
        }
        #endregion
        
        #region 20 数据导出

        #region 020 连接判断
        /// <summary>
        /// The only condition is a live connection. When it fails, the menu item's tooltip is set
        /// to the offline text and false is returned. The t and chl parameters do not affect the
        /// result.
        /// </summary>
        public static bool Allow(IClient client, UserManager.type t, Channel chl, ChlRightMenuItem menuItem)
        {
            if (client == null || !client.Connected)
            {
                menuItem.ToolTip = Resource.svrOffline;
                return false;
            }
            return true;
        }
        #endregion

        #region 另存为 032
        /// <summary>
        /// Queues the selected channels for export to a data file (.nda or .ndax) or a spreadsheet.
        /// 9S devices may be exported without a Client, but every other type needs one. The output
        /// folder and optional file name are chosen first, and then one download task is added per
        /// channel.
        /// </summary>
        public static void OnMenuSaveAs(SysConfigParam sysConfig, IClient iclient, List<Channel> listChl, 
            bool bExcel, bool bHis = false)
        {
            Client client = iclient as Client;
            if (listChl.Count <= 0)
                return;
            if (!DevType.Is9S(listChl[0].DevType) && client == null)
                return;

            if (!OnMenuDataSaveAsNdaOpening(sysConfig, iclient, listChl))
            {
                return;
            }
            var downloadUtil = DownloadUtil.Instance;
            bool downloadZWJ = false;
            // The order of this chain matters. For non-9S types, client was already required to be
            // non-null above, so client.AllowDownloadNdc is reached only with a real Client.
            // Example: a device type whose numeric value is 30 selects the ndax/xlsx path whatever
            // the server is.
            if (DevType.Is9S(listChl[0].DevType))
                downloadZWJ = true;
            else if ((int)listChl[0].DevType >= 25)
                downloadZWJ = true;
            else if (listChl[0].SvrIP == "127.0.0.1" || client.AllowDownloadNdc)
                downloadZWJ = true;

            string fileName = string.Empty;
            string fileDir = string.Empty;
            // With custom file names, an OpenFileDialog with CheckFileExists turned off serves as
            // a save picker. Otherwise a folder browser is shown, and fileName stays empty.
            if (sysConfig.sysSet.IsCustomNdaFileName)
            {
                var fileDialog = new OpenFileDialog();
                var prvPathStr = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SaveAsReport",
                        "", 1024);
                // The stored directory is used as the starting folder only if it is not blank and
                // still exists. The same BTS.ini key is shared with OnMenuSaveAsReport.
                if (!string.IsNullOrWhiteSpace(prvPathStr) && Directory.Exists(prvPathStr))
                {
                    fileDialog.InitialDirectory = prvPathStr;
                }
                fileDialog.CheckFileExists = false;
                fileDialog.Title = "另存为";
                // The filter follows both flags: Excel gives .xlsx on the ndax path or .xls
                // otherwise, and raw data gives .ndax or .nda.
                if (bExcel)
                {
                    if (downloadZWJ)
                    {
                        fileDialog.Filter = "*.xlsx|*.xlsx";
                    }
                    else
                    {
                        fileDialog.Filter = "*.xls|*.xls";
                    }
                }
                else
                {
                    if (downloadZWJ)
                    {
                        fileDialog.Filter = "*.ndax|*.ndax";
                    }
                    else
                    {
                        fileDialog.Filter = "*.nda|*.nda";
                    }
                }
                if (fileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SaveAsReport", Path.GetDirectoryName(fileDialog.FileName));
                fileDir = Path.GetDirectoryName(fileDialog.FileName);
                // Only the directory and the bare name without extension are kept. DownloadUtil
                // receives them separately.
                fileName = Path.GetFileNameWithoutExtension(fileDialog.SafeFileName);
            }
            else
            {
                var fileDialog = new FolderBrowserDialog();
                fileDialog.Description = Resource.pleaseSelectFilePath;
                // The folder-browser path is remembered through BTSAuto81 under "SaveAsPath",
                // apart from the BTS.ini key used by the file dialog.
                fileDialog.SelectedPath = BTSAuto81.Read("SaveAsPath", "", 1024);
                if (fileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                fileDir = fileDialog.SelectedPath;
                BTSAuto81.Write("SaveAsPath", fileDialog.SelectedPath);
            }
            // The download view is shown before any task is queued, including on the branch that
            // only logs an error.
            downloadUtil.ShowDownloadView(true);
            if (downloadZWJ)
            {
                if (!DevType.Is9S(listChl[0].DevType)
                    && (int)listChl[0].DevType < 25
                    && listChl[0].SvrIP != "127.0.0.1"
                    && !client.AllowDownloadNdc)
                {
                    return;
                }
                // Each channel is rebuilt with its addressing fields. TestID is copied only for
                // history exports, and 9S channels get Zwj.Clone() instead of the live reference.
                // Each task receives the bExcel flag and the common folder and name.
                foreach (var chl in listChl)
                {
                    var item = new Channel();
                    item.SvrIP = chl.SvrIP;
                    item.DevType = chl.DevType;
                    item.DevID = chl.DevID;
                    item.UnitID = chl.UnitID;
                    item.ChlID = chl.ChlID;
                    item.RealChlID = chl.RealChlID;
                    if (bHis)
                    {
                        item.TestID = chl.TestID;
                    }
                    if (DevType.Is9S(item.DevType) && chl.Zwj != null)
                        item.Zwj = chl.Zwj.Clone();
                    downloadUtil.AddSaveAsNdaxTask(item, fileDir, fileName, bExcel, false);
                }
                return;
            }
            else
            {
                // When the ndax path is not allowed, nothing is queued and only an error is
                // logged.
                LogFile.LogErr("服务器不支持下载");
            }
        }

        #endregion
        
        #region 历史报告 034
        /// <summary>
        /// Queues a spreadsheet report per selected channel with the given exportType. Unlike
        /// OnMenuSaveAs, a Client is always required, the picker offers only .xlsx, and every task
        /// is sent with the Excel flag true.
        /// </summary>
        public static void OnMenuSaveAsReport(SysConfigParam sysConfig, IClient iclient, List<Channel> listChl,
         SystemDA.ExportType exportType, bool bHis = false)
        {
            Client client = iclient as Client;
            if (client == null)
                return;

            if (listChl.Count <= 0)
                return;
            if (!OnMenuDataSaveAsReportOpening(sysConfig, client, listChl))
            {
                return;
            }

            var downloadUtil = DownloadUtil.Instance;
            string fileName = string.Empty;
            string fileDir = string.Empty;
            if (sysConfig.sysSet.IsCustomNdaFileName)
            {
                var fileDialog = new OpenFileDialog();
                var prvPathStr = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "SaveAsReport",
                        "", 1024);
                if (!string.IsNullOrWhiteSpace(prvPathStr) && Directory.Exists(prvPathStr))
                {
                    fileDialog.InitialDirectory = prvPathStr;
                }
                fileDialog.CheckFileExists = false;
                fileDialog.Title = Resource.saveAss;
                fileDialog.Filter = "*.xlsx|*.xlsx";
                if (fileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", "SaveAsReport", Path.GetDirectoryName(fileDialog.FileName));
                fileDir = Path.GetDirectoryName(fileDialog.FileName);
                fileName = Path.GetFileNameWithoutExtension(fileDialog.SafeFileName);
            }
            else
            {
                var fileDialog = new FolderBrowserDialog();
                fileDialog.Description = Resource.pleaseSelectFilePath;
                fileDialog.SelectedPath = BTSAuto81.Read("SaveAsPath", "", 1024);
                if (fileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                fileDir = fileDialog.SelectedPath;
                BTSAuto81.Write("SaveAsPath", fileDialog.SelectedPath);
            }
            downloadUtil.ShowDownloadView(true);
            foreach (Channel chlItem in listChl)
            {
                var chl = new Channel();
                // SvrIP comes from the connected client rather than from the channel. RealChlID
                // and Zwj are not copied here.
                chl.SvrIP = client.SvrIP;
                chl.DevType = chlItem.DevType;
                chl.DevID = chlItem.DevID;
                chl.UnitID = chlItem.UnitID;
                chl.ChlID = chlItem.ChlID;
                // TestID is copied only for history reports.
                if (bHis)
                {
                    chl.TestID = chlItem.TestID;
                }
                downloadUtil.AddSaveAsNdaxTask(chl, fileDir, fileName, true, false,exportType);
            }
        }
        #endregion       

        #region 210 综合报告
        /// <summary>
        /// Any exception thrown while checking, building or showing the report window, including
        /// inside the dialog, is caught and logged under the MenuItemExport_Click tag.
        /// </summary>
        public static void OnMenuGF(SysConfigParam sysConfig, IClient iclient, List<Channel> listChl, bool bCurrTest)
        {
            try
            {
                Client client = iclient as Client;
                if (client == null)
                    return;
                if (listChl.Count <= 0)
                    return;
                if (!OnMenuGFReportOpening(sysConfig, client, listChl))
                {
                    return;
                }
                var win = new WinMultiChlReport(client);
                // The task list and the current-test flag are handed to the view model before the
                // modal window opens.
                win.ucMultiChlReportSetViewModel.SetTask(listChl, bCurrTest);
                win.ShowDialog();
                return;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemExport_Click {0}", ex.ToString()));
            }
        }
        #endregion

        #endregion
    }
}
