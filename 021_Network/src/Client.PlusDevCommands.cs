/*
 * Builds and sends command packets for device-level operations and decodes the replies to them.
 * The operations cover parallel channels, reserve pause, device ID change, restart, lighting,
 * thermostat maps, offline-device deletion, device selection and alarm reset. Each send method
 * creates a PacketPlus with a command code and a default message, edits a builder copy, fills the
 * DevType/DevID header, assigns the built message back to Proto and passes the packet to SendCmd.
 * Each OnResp handler attaches the matching ParseFrom to ParseProto before Decode, stops on a
 * negative decode result and checks ResultSuccess(ResultEx). It then updates the local model
 * (parallel links, thermostat map, device status), notifies the parent through SendMsgToParent, or
 * only logs. SendUpgradeMove instead builds a CmdUpgradeMovePlus and hands it to SaveCmd.
 */
using Common;
using Network;
using BTSPLUS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using Google.ProtocolBuffers;
using System.IO.Compression;


using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using Google.ProtocolBuffers.Descriptors;
using System.Collections.Concurrent;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Runtime.ExceptionServices;
using System.Diagnostics.Eventing.Reader;

namespace Network
{
    public partial class Client : OnLineEx
    {
        /// <summary>
        /// Rebuilds the main channel's parallel group from the reply. Old links are cleared
        /// whatever the Operation is, and new links are added only when Operation is 1, so any
        /// other operation leaves the main channel with no parallel channels. Example: MainCh 3,
        /// list [4,5], Operation 1 gives strChls "3、4、5", and channels 4 and 5 point to channel 3
        /// and join its ParallChls.
        /// </summary>
        private void OnRespSetParalDbPlus(List<byte> data)
        {
            // ParseProto must be attached before Decode, so the body is parsed as TRespParallel
            // and the cast of packet.Proto below holds.
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += BTSPLUS.TRespParallel.ParseFrom;
            // A negative Decode result means the packet could not be unpacked, so nothing is
            // updated and the parent is not notified.
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr($"发送设置并联指令回应解包失败");
                return;
            }

            if (ResultSuccess(packet.ResultEx))
            {

                BTSPLUS.TRespParallel resp = (BTSPLUS.TRespParallel)packet.Proto;
                string strChls = string.Empty;

                // Channels are looked up with unit 0. If the main channel is not found, no links
                // change and strChls stays empty, but success is still logged and the parent is
                // still notified.
                Channel chlMain = LookForChl((DevType.type)packet.DevType, packet.DevID, 0, (int)resp.Parallel.MainCh);
                if (chlMain != null)
                {
                    // Each old member's back-reference is cleared before the list is emptied, so a
                    // channel dropped from the group no longer points at the main channel.
                    foreach (Channel chl in chlMain.ParallChls)
                    {
                        chl.ParallMainChl = null;
                    }
                    chlMain.ParallChls.Clear();

                    strChls += resp.Parallel.MainCh.ToString();
                    // Every listed index is added to the log string, even when its channel is not
                    // found or the group is being released.
                    foreach (uint chlIndex in resp.Parallel.ParallelChList)
                    {
                        strChls += ("、" + chlIndex);
                        Channel chlParall = LookForChl((DevType.type)packet.DevType, packet.DevID, 0, (int)chlIndex);
                        // Only existing channels are linked, and only for Operation 1, keeping
                        // ParallMainChl and ParallChls consistent in both directions.
                        if (chlParall != null && resp.Operation == 1)
                        {
                            chlParall.ParallMainChl = chlMain;
                            chlMain.ParallChls.Add(chlParall);
                        }
                    }
                }
                if (resp.Operation == 1)
                {
                    LogHit($"设备{packet.DevType}-{packet.DevID}通道{strChls}设置并联成功");
                }
                else
                {
                    LogHit($"设备{packet.DevType}-{packet.DevID}通道{strChls}解除并联成功");
                }
				// The parent hears about this only on success; a failure is only logged.
				SendMsgToParent(packet, NetEvent.type.SetParal);
            }
            else
            {
                LogErr($"发送设置并联指令回应失败:{packet.ResultStr}");
            }
        }

        /// <summary>
        /// listChl must hold at least one channel, because the header is taken from its first
        /// entry; all channel IDs go into ChNoList under that one device. Only the first entry of
        /// ListReserveStepOrCycle is sent. Operation is 1 for Rang and 2 for any other action.
        /// </summary>
        private void SendReservePausePlus(List<Channel> listChl, ReservePause reservePause, ReservePause.Action action)
        {
            PacketPlus packet = new PacketPlus(532, BTSPLUS.TPacketReserveSet.DefaultInstance);
            BTSPLUS.TPacketReserveSet.Builder reserve = ((BTSPLUS.TPacketReserveSet)packet.Proto).ToBuilder();

            packet.DevType = (byte)listChl[0].DevType;
            packet.DevID = listChl[0].DevID;

            string strChl = string.Empty;
            foreach (Channel chl in listChl)
            {
                reserve.ChNoList.Add((uint)chl.ChlID);
                // A comma goes before every ID but the first, e.g. channels 1, 2 and 7 give
                // "1,2,7".
                if (!string.IsNullOrWhiteSpace(strChl))
                {
                    strChl += ",";
                }
                strChl += chl.ChlID;
            }

            if (reservePause.ListReserveStepOrCycle.Count > 0)
            {
                ReservePause.ReservePauseStepOrCycle stepOrCycle = reservePause.ListReserveStepOrCycle[0];
                BTSPLUS.TProtoStepReserve.Builder stepReserve = BTSPLUS.TProtoStepReserve.CreateBuilder();
                stepReserve.StepNo = (uint)stepOrCycle.StepID;
                stepReserve.CycleNo = (uint)stepOrCycle.CycleID;
                reserve.StepReserve = stepReserve.Build();
            }
            // TimeOut is set only when HaveTimeOut is true; otherwise the field keeps the message
            // default.
            if (reservePause.HaveTimeOut)
            {
                reserve.TimeOut = (uint)reservePause.TimeOut;
            }
            if (reservePause.PreTime)
            {
                reserve.IsPresetTimeReserve = 1;
            }

            if (action == ReservePause.Action.Rang)
            {
                reserve.Operation = 1;
                LogHit($"通道{strChl}设置预约暂停");
            }
            else
            {
                reserve.Operation = 2;
                LogHit($"通道{strChl}取消预约暂停");
            }
            packet.Proto = reserve.Build();
            SendCmd(packet);
        }

        /// <summary>
        /// Only a failed result is forwarded, as failedReservePause; a successful reply is just
        /// logged at debug level.
        /// </summary>
        private void OnRespReservePausePlus(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += BTSPLUS.TRespReserveSet.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr($"发送预约暂停指令回应解包失败");
                return;
            }

            BTSPLUS.TRespReserveSet resp = (BTSPLUS.TRespReserveSet)packet.Proto;
            LogDebug($"发送预约暂停指令回应，{(DevType.type)(packet.DevType)}-{packet.DevID}，result:{packet.ResultEx},Operation:{resp.Operation}");

            if (!ResultSuccess(packet.ResultEx))
            {
                SendMsgToParent(packet, NetEvent.type.failedReservePause);
            }
        }

        /// <summary>
        /// Asks for the reserve-pause settings of one channel; the reply arrives in
        /// OnRespGetReservePausePlus.
        /// </summary>
        private void SendGetReservePausePlus(Channel chl)
        {
            PacketPlus packet = new PacketPlus(533, BTSPLUS.TPacketReserveGet.DefaultInstance);
            BTSPLUS.TPacketReserveGet.Builder get = ((BTSPLUS.TPacketReserveGet)packet.Proto).ToBuilder();
            packet.DevType = (byte)chl.DevType;
            packet.DevID = chl.DevID;
            get.ChNo = (uint)chl.ChlID;
            packet.Proto = get.Build();

            LogHit($"通道{chl.ToString()}获取预约暂停信息");
            SendCmd(packet);
        }

        private void OnRespGetReservePausePlus(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += BTSPLUS.TRespReserveGet.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr($"获取预约暂停指令回应解包失败");
                return;
            }

            BTSPLUS.TRespReserveGet resp = (BTSPLUS.TRespReserveGet)packet.Proto;
            LogDebug($"获取预约暂停指令回应，{(DevType.type)(packet.DevType)}-{packet.DevID}，result:{packet.ResultStr}");

            if (ResultSuccess(packet.ResultEx))
            {
                // The decoded TRespReserveGet is passed as the last argument, so the parent
                // receives the reserve details themselves.
                SendMsgToParent(packet, NetEvent.type.getReservePausePlus, packet.ResultEx, null, packet.Proto);
            }
            else
            {
                LogErr($"获取预约暂停指令回应失败，{(DevType.type)(packet.DevType)}-{packet.DevID}，result:{packet.ResultStr}");
            }
        }

        /// <summary>
        /// The header carries the current ID sDevID and the body carries the new one. The reply
        /// handler only logs, so local device records are not renamed here.
        /// </summary>
        private void SendSetDevIDPlus(DevType.type devType, UInt16 sDevID, UInt16 sNewDevID)
        {
            PacketPlus packet = new PacketPlus(534, BTSPLUS.TPacketSetDevID.DefaultInstance);
            BTSPLUS.TPacketSetDevID.Builder setDevID = ((BTSPLUS.TPacketSetDevID)packet.Proto).ToBuilder();
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;
            setDevID.NewDevID = (uint)sNewDevID;
            packet.Proto = setDevID.Build();
            SendCmd(packet);
        }

        private void OnRespSetDevIDPlus(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += BTSPLUS.TRespSetDevID.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr($"修改中位机设备号回应解包失败");
                return;
            }

            BTSPLUS.TRespSetDevID resp = (BTSPLUS.TRespSetDevID)packet.Proto;
            if (ResultSuccess(packet.ResultEx))
            {
                LogHit($"修改中位机设备号回应，{(DevType.type)(packet.DevType)}-{packet.DevID}");
            }
            else
            {
                LogErr($"修改中位机设备号回应失败，{(DevType.type)(packet.DevType)}-{packet.DevID}，result:{packet.ResultStr}");
            }
        }

        /// <summary>
        /// The body is an empty default message; the header alone names the device to restart.
        /// </summary>
        private void SendRestartZwjPlus(DevType.type devType, UInt16 sDevID)
        {
            PacketPlus packet = new PacketPlus(535, BTSPLUS.TPacketRestart.DefaultInstance);
            BTSPLUS.TPacketRestart.Builder restart = ((BTSPLUS.TPacketRestart)packet.Proto).ToBuilder();
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;
            packet.Proto = restart.Build();
            SendCmd(packet);
        }

        private void OnRespRestartZwjPlus(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += BTSPLUS.TRespRestart.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr($"重启中位机回应解包失败");
                return;
            }

            BTSPLUS.TRespRestart resp = (BTSPLUS.TRespRestart)packet.Proto;
            if (ResultSuccess(packet.ResultEx))
            {
                LogHit($"重启中位机回应，{(DevType.type)(packet.DevType)}-{packet.DevID}");
            }
            else
            {
                LogErr($"重启中位机回应失败，{(DevType.type)(packet.DevType)}-{packet.DevID}，result:{packet.ResultStr}");
            }
        }

        /// <summary>
        /// Adds one TProtoLightenOne per channel, with State 1 when bLight is true and 0 otherwise.
        /// The header comes from the first channel, so listChl must not be empty.
        /// </summary>
        private void SendLightPlus(List<Channel> listChl, bool bLight)
        {
            PacketPlus packet = new PacketPlus(536, BTSPLUS.TPacketLighten.DefaultInstance);
            BTSPLUS.TPacketLighten.Builder light = ((BTSPLUS.TPacketLighten)packet.Proto).ToBuilder();
            packet.DevType = (byte)listChl[0].DevType;
            packet.DevID = listChl[0].DevID;

            foreach (Channel chl in listChl)
            {
                BTSPLUS.TProtoLightenOne.Builder b1 = BTSPLUS.TProtoLightenOne.CreateBuilder();
                b1.ChNo = (uint)chl.ChlID;
                if (bLight)
                {
                    b1.State = 1;
                }
                else
                {
                    b1.State = 0;
                }
                light.LightList.Add(b1.Build());
            }

            packet.Proto = light.Build();
            SendCmd(packet);
        }
        /// <summary>
        /// The reply is only logged; no channel state changes here.
        /// </summary>
        private void OnRespLightPlus(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += BTSPLUS.TRespLighten.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr($"点灯回应解包失败");
                return;
            }

            BTSPLUS.TRespLighten resp = (BTSPLUS.TRespLighten)packet.Proto;
            if (ResultSuccess(packet.ResultEx))
            {
                LogHit($"点灯回应，{(DevType.type)(packet.DevType)}-{packet.DevID}");
            }
            else
            {
                LogErr($"点灯回应失败，{(DevType.type)(packet.DevType)}-{packet.DevID}，result:{packet.ResultStr}");
            }
        }

        /// <summary>
        /// Does not send directly. It tags the command with a new Guid as bytes, fills step,
        /// channel index, sysConfig and the header of the target channel chlMoveTo, calls SetCmds
        /// and then stores the command with SaveCmd keyed by the target device.
        /// </summary>
        public void SendUpgradeMove(Channel chlMoveFrom, Channel chlMoveTo, Step step, int nChlIndex)
        {
            CmdUpgradeMovePlus cmdPlus = new CmdUpgradeMovePlus(this, chlMoveFrom, chlMoveTo);

            Guid guid = Guid.NewGuid();
            cmdPlus.Guid = guid.ToByteArray();
            cmdPlus.Step = step;
            cmdPlus.ChlIndex = nChlIndex;
            cmdPlus.sysConfig = sysConfig;
            cmdPlus.DevType = (byte)chlMoveTo.DevType;
            cmdPlus.DevID = chlMoveTo.DevID;

            cmdPlus.SetCmds();
            SaveCmd(chlMoveTo.DevType, chlMoveTo.DevID, cmdPlus);
        }
        /// <summary>
        /// ThermostatID and FloorID come only from the first item, while every item's ChlID is
        /// added, so listMap must not be empty. Operation is 1 for Set and 2 for Del; any other
        /// action is logged as an error and nothing is sent.
        /// </summary>
        private void SendTempMapPlus(byte btDevType, UInt16 sDevID, List<TempBoxMapItem> listMap, TempBoxMap.Action action)
        {
            PacketPlus packet = new PacketPlus(538, BTSPLUS.TPacketThermostat.DefaultInstance);
            BTSPLUS.TPacketThermostat.Builder temp = ((BTSPLUS.TPacketThermostat)packet.Proto).ToBuilder();
            packet.DevType = btDevType;
            packet.DevID = sDevID;
            BTSPLUS.TThermostatMap.Builder map = BTSPLUS.TThermostatMap.CreateBuilder();
            map.ThermostatID = (uint)listMap[0].ThermostatID;
            map.FloorID = (uint)listMap[0].FloorID;
            string strChl = string.Empty;
            foreach (TempBoxMapItem item in listMap)
            {
                // Every item is followed by "、", and the trailing one is trimmed in the log text.
                strChl += (item.ToString()) + "、";
                map.ChsList.Add((uint)item.ChlID);
            }
            temp.Thermostat = map.Build();
            if (action == TempBoxMap.Action.Set)
            {
                temp.Operation = 1;
                LogHit($"{btDevType}-{sDevID}设置温箱，温箱号:{map.ThermostatID},层号:{map.FloorID},通道{strChl.TrimEnd('、')}");
            }
            else if (action == TempBoxMap.Action.Del)
            {
                temp.Operation = 2;
                LogHit($"{btDevType}-{sDevID}解除温箱，温箱号:{map.ThermostatID},层号:{map.FloorID},通道{strChl.TrimEnd('、')}");
            }
            else
            {
                LogErr($"SendTempMapPlus 暂不支持的温箱设置类型:{action}");
                return;
            }
            packet.Proto = temp.Build();
            SendCmd(packet);
        }

        /// <summary>
        /// On success, the stored map for the thermostat/floor pair is deleted first, then channels
        /// are re-added only for Operation 1, so a delete reply just removes the entries. Example:
        /// thermostat 2, floor 1, channels [5,6], Operation 1 drops the old (2,1) entries and adds
        /// two items whose DevID comes from the header.
        /// </summary>
        private void OnRespSendTempMapPlus(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += BTSPLUS.TRespThermostat.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr($"温箱回应解包失败");
                return;
            }

            BTSPLUS.TRespThermostat resp = (BTSPLUS.TRespThermostat)packet.Proto;
            if (ResultSuccess(packet.ResultEx))
            {
                LogHit($"温箱回应，{(DevType.type)(packet.DevType)}-{packet.DevID}，动作:{resp.Operation}");
                Device dev = LookForDev((DevType.type)packet.DevType, packet.DevID);
                // An unknown device ends the handler before either parent notification is sent.
                if (dev == null)
                {
                    return;
                }
                else
                {
                    dev.TempMap.DelMap((int)resp.Thermostat.ThermostatID, (int)resp.Thermostat.FloorID);

                    if (resp.Operation == 1)
                    {
                        foreach (uint chl in resp.Thermostat.ChsList)
                        {
                            TempBoxMapItem item = new TempBoxMapItem();
                            item.DevID = (int)packet.DevID;
                            item.ChlID = (int)chl;
                            item.ThermostatID = (int)resp.Thermostat.ThermostatID;
                            item.FloorID = (int)resp.Thermostat.FloorID;
                            dev.TempMap.AddMap(item);
                        }
                    }
                }
                // Two notifications are sent: the result with thermostat and floor from the
                // packet, then updateTempBoxMap with this client as sender so listeners can reread
                // the device map.
                SendMsgToParent(packet, NetEvent.type.successSetTempMap, packet.ResultEx, (int)resp.Thermostat.ThermostatID, (int)resp.Thermostat.FloorID);
                SendMsgToParent(this, NetEvent.type.updateTempBoxMap, packet.DevType, packet.DevID);
            }
            else
            {
                LogErr($"温箱回应失败，{(DevType.type)(packet.DevType)}-{packet.DevID}，result:{packet.ResultStr}");
                // The failure path still reads Thermostat from the decoded reply, to report which
                // thermostat/floor pair failed.
                SendMsgToParent(packet, NetEvent.type.failedSetTempMap, packet.ResultEx, (int)resp.Thermostat.ThermostatID, (int)resp.Thermostat.FloorID);
            }
        }

        /// <summary>
        /// Forwards Status only when the result is a success; other replies are dropped without a
        /// log.
        /// </summary>
        private void OnRespAlnormalDevStatus(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += BTSPLUS.TRespAbnormalDevStatus.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr($"温箱回应解包失败");
                return;
            }

            BTSPLUS.TRespAbnormalDevStatus resp = (BTSPLUS.TRespAbnormalDevStatus)packet.Proto;
            if (ResultSuccess(packet.ResultEx))
            {
                SendMsgToParent(packet, NetEvent.type.AbnormalDevStatus, resp.Status);
            }
        }

        /// <summary>
        /// The local device is updated with unit 0 and the status cast to a byte, then the parent
        /// is notified with the header's UnitID and the same status.
        /// </summary>
        private void OnRespUpdateDevStatusPlus(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += BTSPLUS.TRespUpdateDevStatus.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr($"更新设备状态回应解包失败");
                return;
            }

            BTSPLUS.TRespUpdateDevStatus resp = (BTSPLUS.TRespUpdateDevStatus)packet.Proto;
            if (ResultSuccess(packet.ResultEx))
            {
                UpdateDevice(packet.DevType, packet.DevID, 0, (byte)resp.Status, false);
                SendMsgToParent(this, NetEvent.type.OnUpDevStatus, packet.DevType, packet.DevID, packet.UnitID, (byte)resp.Status, 0, 0);
            }
        }

        /// <summary>
        /// The header alone names the device. The reply handler only logs at debug level, so no
        /// local device is removed here.
        /// </summary>
        private void SendDelOfflineDevPlus(DevType.type devType, UInt16 sDevID)
        {
            PacketPlus packet = new PacketPlus(542, BTSPLUS.TPacketDeleteOfflineDev.DefaultInstance);
            BTSPLUS.TPacketDeleteOfflineDev.Builder delDev = ((BTSPLUS.TPacketDeleteOfflineDev)packet.Proto).ToBuilder();
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;
            packet.Proto = delDev.Build();
            SendCmd(packet);
        }

        private void OnRespDelOfflineDevPlus(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += BTSPLUS.TRespDeleteOfflineDev.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr("删除脱机设备回应解包失败");
                return;
            }

            BTSPLUS.TRespDeleteOfflineDev resp = (BTSPLUS.TRespDeleteOfflineDev)packet.Proto;
            LogDebug($"删除脱机设备{(DevType.type)packet.DevType}-{packet.DevID}回应:{packet.Result}");
        }

        /// <summary>
        /// Same shape as the delete request: an empty body, with the target named by the header.
        /// </summary>
        private void SendSelectDevPlus(DevType.type devType, UInt16 sDevID)
        {
            PacketPlus packet = new PacketPlus(543, BTSPLUS.TPacketSelectDev.DefaultInstance);
            BTSPLUS.TPacketSelectDev.Builder selectDev = ((BTSPLUS.TPacketSelectDev)packet.Proto).ToBuilder();
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;
            packet.Proto = selectDev.Build();
            SendCmd(packet);
        }

        private void OnRespSelectDevPlus(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += BTSPLUS.TRespSelectDev.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr("选中设备回应解包失败");
                return;
            }

            BTSPLUS.TRespSelectDev resp = (BTSPLUS.TRespSelectDev)packet.Proto;
            LogDebug($"选中设备{(DevType.type)packet.DevType}-{packet.DevID}回应:{packet.Result}");
        }

        /// <summary>
        /// Returns without sending when the list is empty. The header comes from the first channel,
        /// and every channel is sent with State 0.
        /// </summary>
        public void SendSetAlarmPlus(List<Channel> listChl)
        {
            if (listChl.Count <= 0)
            {
                return;
            }

            PacketPlus packet = new PacketPlus(546, BTSPLUS.TPacketVoiceWarmReset.DefaultInstance);
            BTSPLUS.TPacketVoiceWarmReset.Builder alarm = ((BTSPLUS.TPacketVoiceWarmReset)packet.Proto).ToBuilder();

            packet.DevType = (byte)listChl[0].DevType;
            packet.DevID = listChl[0].DevID;

            foreach (Channel chl in listChl)
            {
                BTSPLUS.TProtoVWResetOne.Builder b1 = BTSPLUS.TProtoVWResetOne.CreateBuilder();
                b1.ChNo = (uint)chl.ChlID;
                b1.State = 0;
                alarm.VWSetList.Add(b1.Build());
            }
            packet.Proto = alarm.Build();
            SendCmd(packet);
        }
        /// <summary>
        /// The reply is only logged at debug level, whatever its result.
        /// </summary>
        private void OnRespSetAlarmPlus(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += BTSPLUS.TRespVoiceWarmReset.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr("声光报警复位回应解包失败");
                return;
            }

            BTSPLUS.TRespVoiceWarmReset resp = (BTSPLUS.TRespVoiceWarmReset)packet.Proto;
            LogDebug($"声光报警复位{(DevType.type)packet.DevType}-{packet.DevID}回应:{packet.Result}");
        }
    }
}
