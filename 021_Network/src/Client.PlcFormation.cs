/*
 * Turns PLC status messages from the server into fields on a Device, and builds and sends
 * formation-result, tray, pre-value and press-bed control commands. It also handles the replies to
 * those commands, reports whole-machine fan status, and exposes server health and disk properties.
 * Replies to the "Plus" command family are routed to their handlers through OnRespPlus. Large Plus
 * packets are split into numbered fragments by SendPlusCmd, and incoming fragments are put back
 * together by OnSubResp. Formation-type commands go through SaveCmd; their reply calls
 * SendNextCmd, and the command it returns supplies the jig ID and PLC type that are passed on to
 * the parent.
 */
using Common;
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using BTSCS;
using BTSPLUS;
using Google.ProtocolBuffers;
using Newtonsoft.Json;

namespace Network
{
    public partial class Client : OnLineEx
    {
        #region 私有方法
        /// <summary>
        /// Copies the TFE section of a status message into dev.PlcStatusTFE. If the message has no
        /// TFE section, the device is left unchanged.
        /// </summary>
        private void SetPlcStatusTFE(Device dev, ProtocPLCStatus proto)
        {
            if (proto.HasPLCStatusTFE)
            {
                Device.PlcTFE plc = dev.PlcStatusTFE;
                PLCStatusTFEInfo info = proto.PLCStatusTFE;
                // The connect status here comes from the inner TFE info, not from the outer
                // message's ConnectStatus.
                plc.ConnectStatus = (Device.PlcBase.ConnectType)info.ConnectStatus;
                // Per-layer arrays use index 0 for upper, 1 for middle and 2 for lower, and every
                // block below follows the same order.
                plc.BedSttus[0] = (Device.PlcTFE.BedStatusType)info.StatusUpper;
                plc.BedSttus[1] = (Device.PlcTFE.BedStatusType)info.StatusMiddle;
                plc.BedSttus[2] = (Device.PlcTFE.BedStatusType)info.StatusLower;
                plc.Auto = (Device.PlcTFE.AutoType)info.Auto;
                plc.SafeDoor = (Device.PlcTFE.SafeDoorType)info.Door;
                plc.SmokeAny = (Device.PlcTFE.SmokeType)info.Smoke;
                plc.Smoke[0] = (Device.PlcTFE.SmokeType)info.SmokeUpper;
                plc.Smoke[1] = (Device.PlcTFE.SmokeType)info.SmokeMiddle;
                plc.Smoke[2] = (Device.PlcTFE.SmokeType)info.SmokeLower;
                // TrayStatus and Pressure are indexed [layer, tray]: four trays per layer, with
                // tray N stored at column N-1. For example, Tray3Middle goes to [1, 2].
                plc.TrayStatus[0, 0] = (Device.PlcTFE.TrayStatusType)info.Tray1Upper;
                plc.TrayStatus[0, 1] = (Device.PlcTFE.TrayStatusType)info.Tray2Upper;
                plc.TrayStatus[0, 2] = (Device.PlcTFE.TrayStatusType)info.Tray3Upper;
                plc.TrayStatus[0, 3] = (Device.PlcTFE.TrayStatusType)info.Tray4Upper;
                plc.TrayStatus[1, 0] = (Device.PlcTFE.TrayStatusType)info.Tray1Middle;
                plc.TrayStatus[1, 1] = (Device.PlcTFE.TrayStatusType)info.Tray2Middle;
                plc.TrayStatus[1, 2] = (Device.PlcTFE.TrayStatusType)info.Tray3Middle;
                plc.TrayStatus[1, 3] = (Device.PlcTFE.TrayStatusType)info.Tray4Middle;
                plc.TrayStatus[2, 0] = (Device.PlcTFE.TrayStatusType)info.Tray1Lower;
                plc.TrayStatus[2, 1] = (Device.PlcTFE.TrayStatusType)info.Tray2Lower;
                plc.TrayStatus[2, 2] = (Device.PlcTFE.TrayStatusType)info.Tray3Lower;
                plc.TrayStatus[2, 3] = (Device.PlcTFE.TrayStatusType)info.Tray4Lower;
                plc.Pressure[0, 0] = info.Pressure1Upper;
                plc.Pressure[0, 1] = info.Pressure2Upper;
                plc.Pressure[0, 2] = info.Pressure3Upper;
                plc.Pressure[0, 3] = info.Pressure4Upper;
                plc.Pressure[1, 0] = info.Pressure1Middle;
                plc.Pressure[1, 1] = info.Pressure2Middle;
                plc.Pressure[1, 2] = info.Pressure3Middle;
                plc.Pressure[1, 3] = info.Pressure4Middle;
                plc.Pressure[2, 0] = info.Pressure1Lower;
                plc.Pressure[2, 1] = info.Pressure2Lower;
                plc.Pressure[2, 2] = info.Pressure3Lower;
                plc.Pressure[2, 3] = info.Pressure4Lower;
                plc.TempAlarm = info.TempAlarm;
                plc.HighVacuum[0] = info.HighVaccummUpper;
                plc.HighVacuum[1] = info.HighVaccummMiddle;
                plc.HighVacuum[2] = info.HighVaccummLower;
                plc.LowVacuum[0] = info.LowVacuumUpper;
                plc.LowVacuum[1] = info.LowVacuumMiddle;
                plc.LowVacuum[2] = info.LowVacuumLower;
            }
        }

        /// <summary>
        /// Fills dev.PlcJN.ListStatus from the JN section, one item per channel index. Each
        /// repeated field is applied by its own loop, so the fields may have different lengths. The
        /// list grows to the longest of them and never shrinks. Items beyond a shorter field's
        /// count keep their earlier value for that field.
        /// </summary>
        private void SetPlcStatusJN(Device dev, ProtocPLCStatus proto)
        {
            if (proto.HasPlcStatusJN)
            {
                // The connect status is read from the outer message, even though the rest of the
                // data comes from PlcStatusJN.
                dev.PlcJN.ConnectStatus = (Device.PlcBase.ConnectType)proto.ConnectStatus;
                for (int i = 0; i < proto.PlcStatusJN.StatusCount; ++i)
                {
                    // Grow the list before indexing it. Without this step, the first message with
                    // more channels than earlier ones would throw on ListStatus[i].
                    if (dev.PlcJN.ListStatus.Count <= i)
                    {
                        dev.PlcJN.ListStatus.Add(new Device.JNDcrItem());
                    }
                    dev.PlcJN.ListStatus[i].Status = proto.PlcStatusJN.GetStatus(i);
                }
                for (int i = 0; i < proto.PlcStatusJN.LocationCount; ++i)
                {
                    if (dev.PlcJN.ListStatus.Count <= i)
                    {
                        dev.PlcJN.ListStatus.Add(new Device.JNDcrItem());
                    }
                    dev.PlcJN.ListStatus[i].CurrTestChlPosition = proto.PlcStatusJN.GetLocation(i);
                }
                for (int i = 0; i < proto.PlcStatusJN.AutoCount; ++i)
                {
                    if (dev.PlcJN.ListStatus.Count <= i)
                    {
                        dev.PlcJN.ListStatus.Add(new Device.JNDcrItem());
                    }
                    dev.PlcJN.ListStatus[i].nAutoType = proto.PlcStatusJN.GetAuto(i);
                }
                for (int i = 0; i < proto.PlcStatusJN.TrayStatusCount; ++i)
                {
                    if (dev.PlcJN.ListStatus.Count <= i)
                    {
                        dev.PlcJN.ListStatus.Add(new Device.JNDcrItem());
                    }
                    dev.PlcJN.ListStatus[i].nTrayStatuType = proto.PlcStatusJN.GetTrayStatus(i);
                }
                for (int i = 0; i < proto.PlcStatusJN.RotateStatusCount; ++i)
                {
                    if (dev.PlcJN.ListStatus.Count <= i)
                    {
                        dev.PlcJN.ListStatus.Add(new Device.JNDcrItem());
                    }
                    dev.PlcJN.ListStatus[i].nRollerLineStatus = proto.PlcStatusJN.GetRotateStatus(i);
                }
                for (int i = 0; i < proto.PlcStatusJN.ProcessStatusCount; ++i)
                {
                    if (dev.PlcJN.ListStatus.Count <= i)
                    {
                        dev.PlcJN.ListStatus.Add(new Device.JNDcrItem());
                    }
                    dev.PlcJN.ListStatus[i].nProcessStatus = proto.PlcStatusJN.GetProcessStatus(i);
                }
            }
        }

        /// <summary>
        /// Updates the shorting status only when the message carries a connect status.
        /// </summary>
        private void SetPlcStatusShortingM(Device dev, ProtocPLCStatus proto)
        {
            if (proto.HasConnectStatus)
            {
                // The first two status entries are combined into one 64-bit value. With fewer than
                // two entries, Status keeps its old value but ConnectStatus is still updated.
                if (proto.PLCStatus432Count >= 2)
                {
                    List<byte> tempbuf = new List<byte>();

                    // BitConverter uses the machine's byte order. ToUInt64 reads the first eight
                    // bytes of the joined buffer, so on a little-endian host with 32-bit entries,
                    // entry 0 becomes the low half and entry 1 the high half.
                    byte[] d432 = BitConverter.GetBytes(proto.PLCStatus432List[0]);
                    byte[] d433 = BitConverter.GetBytes(proto.PLCStatus432List[1]);
                    tempbuf.AddRange(d432);
                    tempbuf.AddRange(d433);
                    dev.PlcStatus_shortingM.Status = BitConverter.ToUInt64(tempbuf.ToArray(), 0);
                }
                dev.PlcStatus_shortingM.ConnectStatus = (Device.PlcBase.ConnectType)proto.ConnectStatus;
            }
        }

        /// <summary>
        /// Stores up to 16 MTW status lists under keys 0 to 15. Keys above the received count keep
        /// their previous lists. ConnectStatus is overwritten even when the message has no MTW
        /// entries.
        /// </summary>
        private void SetPlcStatusMTW(Device dev, ProtocPLCStatus proto)
        {
            for (int i = 0, count = Math.Min(16, proto.PlcStatusMTWCount); i < count; ++i)
            {
                if (!dev.PlcStatusMTWs.PlcStatuss.ContainsKey(i))
                {
                    // Each stored list is a new List built from the message, so later changes to
                    // the dictionary entry do not affect the protobuf message.
                    dev.PlcStatusMTWs.PlcStatuss.Add(i, proto.PlcStatusMTWList[i].StatusList.ToList());
                }
                else
                {
                    dev.PlcStatusMTWs.PlcStatuss[i] = proto.PlcStatusMTWList[i].StatusList.ToList();
                }
            }
            dev.PlcStatusMTWs.ConnectStatus = (Device.PlcBase.ConnectType)proto.ConnectStatus;
        }
        #endregion

        #region 化成机数据操作
        /// <summary>
        /// Builds a formation-result command for one jig and hands it to SaveCmd. The layout of the
        /// FormationResult words depends on btPlcType: below 5, 5 to 9, exactly 251, 250, 249, or
        /// any other value.
        /// </summary>
        public void SendFormationResult(DevType.type devType, ushort sDevID, byte btFixID, byte btPlcType, bool bAllNG, int[] btResults)
        {
            CmdSendFormResult cmd = new CmdSendFormResult(this);
            ProtocPLCFormationResult.Builder protoBuilder = (cmd.Cmd.Proto as ProtocPLCFormationResult).ToBuilder();
            protoBuilder.DevType = (int)devType;
            protoBuilder.DevID = sDevID;
            protoBuilder.PLCDeviceType = btPlcType;
            protoBuilder.ZWJInteralJigID = btFixID;
            protoBuilder.AllNg = bAllNG ? 1 : 0;

            // Type below 5: exactly 100 words, one per result, with the result in the high 16
            // bits. Missing results are padded with 0 and results past the 100th are dropped. For
            // example, {3, 1} sends 0x00030000, then 0x00010000, then 98 zeros.
            if (btPlcType < 5)
            {
                for (int i = 0; i < 100; ++i)
                {
                    if (i >= btResults.Count())
                    {
                        protoBuilder.AddFormationResult(0);
                        continue;
                    }
                    // The shift is done on int and then cast, so the bit pattern is kept unchanged
                    // when it is turned back into int for the message.
                    UInt32 temp = (UInt32)(btResults[i] << 16);
                    protoBuilder.AddFormationResult((int)temp);
                }
            }
            else if (btPlcType < 10)
            {
                byte ng = (byte)(bAllNG ? 1 : 0);
                // The count is cast to a byte, so only its low 8 bits reach the header.
                byte num = (byte)btResults.Count();
                UInt32[] listTemp = new UInt32[100];
                listTemp[0] = ValueValidate.MakeUint16(ng, num);
                for (int i = 0; i < btResults.Count(); ++i)
                {
                    // Result i goes into word (i+1)/2. Odd (i+1) uses the high half and even uses
                    // the low half. For example, results {7, 8, 9} give word0 = header | 7<<16 and
                    // word1 = 8 | 9<<16. At most 199 results fit before p reaches 100 and the loop
                    // stops.
                    int p = (i + 1) / 2;
                    int o = (i + 1) % 2;
                    if (p >= 100)
                    {
                        break;
                    }
                    if (o == 0)
                    {
                        // OR is used because each word starts at zero from the array, or holds the
                        // header for word 0, and then receives two halves.
                        listTemp[p] |= (UInt32)btResults[i];
                    }
                    else
                    {
                        listTemp[p] |= (UInt32)(btResults[i] << 16);
                    }
                }
                for (int i = 0; i < 100; ++i)
                {
                    protoBuilder.AddFormationResult((int)listTemp[i]);
                }
            }
            else if (btPlcType == 251)
            {
            }
            else if (btPlcType == 250)
            {//返工
                // Type 250 reuses AllNg to carry the first result, so btResults must have at least
                // one element here.
                protoBuilder.AllNg = btResults[0];
            }
            else if (btPlcType == 249)
            {
                // Type 249 clears AllNg whatever bAllNG was.
                protoBuilder.AllNg = 0;
            }
            else
            {
                // Any other type (10 to 248, 252 to 255) appends the results unchanged, in their
                // given order.
                foreach (int i in btResults)
                {
                    protoBuilder.AddFormationResult(i);
                }
            }

            // The builder works on a copy, so the built message must be put back on the command or
            // the changes are lost.
            cmd.Cmd.Proto = protoBuilder.Build();
            LogHit($"发送化成结果");
            SaveCmd(devType, sDevID, cmd);
        }

        /// <summary>
        /// Reuses the formation-result command type to report that goods have been put on a jig.
        /// AllNg carries the finished flag and no result words are added.
        /// </summary>
        public void SendPutTrayStatus(DevType.type devType, ushort sDevID, byte btFixID, byte btPlcType, bool bFinish)
        {
            CmdSendFormResult cmd = new CmdSendFormResult(this);
            ProtocPLCFormationResult.Builder protoBuilder = (cmd.Cmd.Proto as ProtocPLCFormationResult).ToBuilder();
            protoBuilder.DevType = (int)devType;
            protoBuilder.DevID = sDevID;
            protoBuilder.PLCDeviceType = btPlcType;
            protoBuilder.ZWJInteralJigID = btFixID;
            protoBuilder.AllNg = bFinish ? 1 : 0;

            cmd.Cmd.Proto = protoBuilder.Build();
            LogHit($"设备{sDevID}, 夹具{btFixID}发送放货完成状态");
            SaveCmd(devType, sDevID, cmd);
        }

        /// <summary>
        /// Decodes the reply to a formation-type command and calls SendNextCmd with the device and
        /// result. If the command it returns is a CmdSendFormResult, its jig ID and PLC type are
        /// added to the FormationResult event sent to the parent.
        /// </summary>
        private void OnRespFormationResult(List<byte> data)
        {
            PacketProtoResp resp = new PacketProtoResp(0, null);
            resp.ParseProto += ProtocPLCFormationResultResp.ParseFrom;
            // A negative Decode result means the packet could not be parsed. The reply is then
            // logged and dropped, and SendNextCmd is not called.
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr($"化成结果回应解包失败");
                return;
            }
            LogDebug(string.Format("化成结果回应，{0}-{1}-{2}，result:{3}", (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.Result));
            CmdToSvr cmd = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.SendFormationResult, (uint)resp.Result);
            if (cmd is CmdSendFormResult)
            {
                ProtocPLCFormationResult proto = (ProtocPLCFormationResult)(cmd as CmdSendFormResult).Cmd.Proto;
                SendMsgToParent(this, NetEvent.type.FormationResult, resp.DevType, resp.DevID, (uint)resp.UnitID, resp.Result, (uint)proto.ZWJInteralJigID, (uint)proto.PLCDeviceType);
            }
        }

        /// <summary>
        /// Sends an open or close command for one press-bed layer, encoded in a single byte.
        /// </summary>
        public void SendBedOpenClose(DevType.type devType, ushort sDevID, byte btFloorID, bool bOpen)
        {
            PacketBonCtrl74 packet = new PacketBonCtrl74();
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;
            // The floor goes in the high nibble and the open flag in bit 0. For example, floor 2
            // opened gives 0x21 and floor 2 closed gives 0x20. The byte cast drops floor bits
            // above 15.
            packet.LayerNumCtrl = (byte)(btFloorID << 4);
            if (bOpen)
            {
                packet.LayerNumCtrl |= 0x01;
            }
            LogHit($"设备{sDevID}, 层号{btFloorID}发送压床打开:{(bOpen ? "打开" : "闭合")}");
            SendCmd(packet);
        }

        /// <summary>
        /// Sends predicted pressure and temperature values and their tolerances as plain result
        /// words, in list order, with AllNg fixed at 0. It goes through SaveCmd like a formation
        /// result.
        /// </summary>
        public void SendPreValue(DevType.type devType, ushort sDevID, byte btFixID, byte btPlcType, List<int> btResults)
        {
            CmdSendFormResult cmd = new CmdSendFormResult(this);
            ProtocPLCFormationResult.Builder protoBuilder = (cmd.Cmd.Proto as ProtocPLCFormationResult).ToBuilder();
            protoBuilder.DevType = (int)devType;
            protoBuilder.DevID = sDevID;
            protoBuilder.ZWJInteralJigID = btFixID;
            protoBuilder.PLCDeviceType = btPlcType;
            protoBuilder.AllNg = 0;

            foreach (int i in btResults)
            {
                protoBuilder.AddFormationResult(i);
            }

            cmd.Cmd.Proto = protoBuilder.Build();
            LogHit("发送预测压力、预测温度、压力公差、温度公差值");
            SaveCmd(devType, sDevID, cmd);
        }

        /// <summary>
        /// Only decodes and logs the press-bed reply. No device state or event is changed.
        /// </summary>
        private void OnRespBedOpenClose(List<byte> data)
        {
            PacketBonCtrl74Resp packet = new PacketBonCtrl74Resp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr($"打开或者闭合压床回应解包失败");
                return;
            }
            LogDebug(string.Format("打开或者闭合压床回应，{0}-{1}-{2}，result:{3}", (DevType.type)packet.DevType, packet.DevID, packet.UnitID, packet.Result));
        }
        #endregion

        #region 压床控制操作
        /// <summary>
        /// Sends one vacuum or pressure control for a bed layer. Only the field matching t is set,
        /// using the same floor&lt;&lt;4 | open encoding as SendBedOpenClose, and the other two
        /// fields are zeroed. For example, LOW with floor 3 opened gives LowVacuumCtrl 0x31.
        /// </summary>
        public void SendBedCtrl(DevType.type devType, ushort sDevID, byte btFloorID, PlcStatus.CtrlType t, bool bOpen)
        {
            PacketProto packet = new PacketProto((ushort)NetSvrCmd.SendBedCtrl, ProtocBonCtrl81.DefaultInstance);
            ProtocBonCtrl81.Builder protoBuilder = (packet.Proto as ProtocBonCtrl81).ToBuilder();
            protoBuilder.DevType = (int)devType;
            protoBuilder.DevID = sDevID;
            if (t == PlcStatus.CtrlType.HIGH)
            {
                protoBuilder.HighVacuumCtrl = btFloorID << 4;
                if (bOpen)
                {
                    protoBuilder.HighVacuumCtrl |= 0x01;
                }
                protoBuilder.LowVacuumCtrl = 0;
                protoBuilder.MocorPositivePressureCtrl = 0;
            }
            else if (t == PlcStatus.CtrlType.LOW)
            {
                protoBuilder.HighVacuumCtrl = 0;
                protoBuilder.LowVacuumCtrl = btFloorID << 4;
                if (bOpen)
                {
                    protoBuilder.LowVacuumCtrl |= 0x01;
                }
                protoBuilder.MocorPositivePressureCtrl = 0;
            }
            else if (t == PlcStatus.CtrlType.POSITIVE_P)
            {
                protoBuilder.HighVacuumCtrl = 0;
                protoBuilder.LowVacuumCtrl = 0;
                protoBuilder.MocorPositivePressureCtrl = btFloorID << 4;
                if (bOpen)
                {
                    protoBuilder.MocorPositivePressureCtrl |= 0x01;
                }
            }
            else
            {
                // An unknown control type returns without sending or logging anything.
                return;
            }
            packet.Proto = protoBuilder.Build();
            LogHit(string.Format("设备{0}, 层号{1}发送压床控制{2}：{3}", sDevID, btFloorID, t, bOpen ? "打开" : "闭合"));
            SendCmd(packet);
        }

        private void OnRespBedCtrl(List<byte> data)
        {
            PacketProtoResp resp = new PacketProtoResp(0, null);
            resp.ParseProto += ProtocBonCtrl81Resp.ParseFrom;
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr($"压床控制回应解包失败");
                return;
            }
            LogDebug(string.Format("压床控制回应，{0}-{1}-{2}，result:{3}", (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.Result));
        }
        #endregion


        #region 整机状态操作
        /// <summary>
        /// Decodes the whole-machine status, records fan and blower arrays on the device, and
        /// always raises RecRtData, even if the device is not found. It raises PanException
        /// afterwards if a fan newly reports status 2.
        /// </summary>
        private void OnRespGetWholeMap(List<byte> data)
        {
            PacketProtoResp resp = new PacketProtoResp(0, null);
            resp.ParseProto += ProtocZwjTotalRT.ParseFrom;
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr($"获取整机状态信息解包失败");
                return;
            }

            bool bPanException = false;
            ProtocZwjTotalRT proto = (ProtocZwjTotalRT)resp.Proto;
            Device dev = LookForDev((DevType.type)resp.DevType, resp.DevID);
            if (dev != null)
            {
                for (int i = 0; i < proto.PanStatusList.Count; ++i)
                {
                    // A fan status of 2 is flagged only when it differs from the stored value, or
                    // when there is no stored entry yet. This way a fan that stays at 2 is logged
                    // once and does not raise the event again on every update.
                    if (proto.PanStatusList[i] == 2)
                    {
                        if (dev.PlcWholeStatus.PanStatuss == null
                            || dev.PlcWholeStatus.PanStatuss.Count() <= i
                            || dev.PlcWholeStatus.PanStatuss[i] != proto.PanStatusList[i])
                        {
                            LogErr(string.Format("设备{0}-{1},风扇{2}异常", resp.DevType, resp.DevID, i + 1));
                            bPanException = true;
                        }
                    }
                }
                // The stored arrays are replaced only after the comparison above, because that
                // comparison needs the previous values.
                dev.PlcWholeStatus.PanStatuss = proto.PanStatusList.ToArray();
                dev.PlcWholeStatus.PlcBlowerStatus = proto.DraughtFanList.ToArray();
            }
            SendMsgToParent(resp, NetEvent.type.RecRtData);
            if (bPanException)
            {
                SendMsgToParent(resp, NetEvent.type.PanException);
            }
        }
        #endregion

        #region 属性
        #region 是否允许加心跳包
        /// <summary>
        /// Allows Plus heartbeats only when the server version is at least FileVer.CorncrtCoff and
        /// SvrData is on or after a fixed cutoff date in the code. Any exception during the date
        /// check gives false.
        /// </summary>
        private bool AllowPlusHeartBeat
        {
            get
            {
                if (SvrVersion < FileVer.CorncrtCoff)
                {
                    return false;
                }

                try
                {
                    DateTime dtAllow = new DateTime(2019, 9, 6);
                    if ((SvrData - dtAllow).TotalDays >= 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception)
                {

                }
                return false;
            }
        }
        #endregion

        /// <summary>
        /// The four status getters below return counters kept in fields that are set elsewhere in
        /// Client.
        /// </summary>
        public int SvrDisStatus
        {
            get
            {
                return _svrDiskStatus;
            }
        }

        public int SvrMemoryStatus
        {
            get
            {
                return _svrMemoryStatus;
            }
        }

        public int SvrThreadStatus
        {
            get
            {
                return _svrThreadStatus;
            }
        }
        public int SvrMysqlStatus
        {
            get
            {
                return _svrMysqlStatus;
            }
        }

        /// <summary>
        /// The server counts as usable only when the disk, memory, thread and MySQL statuses are
        /// all 0. Any nonzero value disables it.
        /// </summary>
        public bool SvrEnable
        {
            get
            {
                if (_svrDiskStatus != 0)
                {
                    return false;
                }
                if (_svrMemoryStatus != 0)
                {
                    return false;
                }
                if (_svrThreadStatus != 0)
                {
                    return false;
                }
                if (_svrMysqlStatus != 0)
                {
                    return false;
                }
                return true;
            }
        }

        public string DbRoot { get { return _dbRoot; } set { _dbRoot = value; } }
        public int DbTotalDisk { get { return _dbTotalDisk; } set { _dbTotalDisk = value; } }
        public int DbFreeDisk { get { return _dbFreeDisk; } set { _dbFreeDisk = value; } }
        public string NdcRoot { get { return _ndcRoot; } set { _ndcRoot = value; } }
        public int NdcTotalDisk { get { return _ndcTotalDisk; } set { _ndcTotalDisk = value; } }
        public int NdcFreeDisk { get { return _ndcFreeDisk; } set { _ndcFreeDisk = value; } }
        #endregion

        #region 回应数据解包
        /// <summary>
        /// Routes a received Plus reply to its handler by command code. Codes not listed are logged
        /// in hex and otherwise ignored.
        /// </summary>
        protected void OnRespPlus(ushort sCmd, List<byte> listRecBuf)
        {
            switch (sCmd)
            {
                case (ushort)NetSvrCmd.TPlusCmdGetDeviceInfo: OnPlusRespGetDevInfo(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusNotifyRT: OnPlusCmdRt(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdSendStartRemarkInfo: OnPlusRespSendStartRemarkInfo(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdSendStep: OnPlusRespSendStep(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdSendStart: OnPlusRespSendStart(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdStartConfirm: OnPlusRespStartConfirm(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdStartInfo: OnPlusRespStartInfo(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdStop: OnPlusRespStop(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdContinue: OnPlusRespContinue(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdJump: OnPlusRespJump(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdClear: OnPlusRespClear(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdGetVersion: OnPlusRespGetVersionInfo(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdSetChlNameMap: OnPlusRespSetMap(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdPutFile: OnRespPutFile(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdResetStep: OnPlusRespResetStep(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdMove: OnPlusRespMove(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdHeartBeat: OnPlusRespHeartBeat(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdSendTftpInfo: OnRespSendTftpPlus(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdSetParalDbInfo: OnRespSetParalDbPlus(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdReservePause: OnRespReservePausePlus(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdGetReservePause: OnRespGetReservePausePlus(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdSetDevId: OnRespSetDevIDPlus(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdRestartZwj: OnRespRestartZwjPlus(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdCtrlLight: OnRespLightPlus(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdHisContinue: OnPlusRespHisConginue(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdSendTempMap: OnRespSendTempMapPlus(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdGetDevList: OnRespGetDevListPlus(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdGetDevStatue: OnRespAlnormalDevStatus(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdUpdateDevStatue: OnRespUpdateDevStatusPlus(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdDelOnlineDev: OnRespDelOfflineDevPlus(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdSelectDev: OnRespSelectDevPlus(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdUpdateXwjProgress: OnCmdUpdateXwjProgress(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdSetAlarm: OnRespSetAlarmPlus(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdSendSetRtc: OnRespSendSetRtcPlus(listRecBuf); break;
                case (ushort)NetSvrCmd.TPlusCmdSendGlobalPrt: OnPlusRespSendGlobalPrt(listRecBuf); break;
                default: LogErr(string.Format("不识别命令：0x{0:x}", sCmd)); break;
            }
        }
        #endregion

        #region 扩展功能
        /// <summary>
        /// Collects fragmented Plus replies into one buffer per device type, device ID and
        /// sub-command, kept in _dicPlusSubBuf.
        /// </summary>
        private List<byte> OnSubResp(PacketPlusResp resp)
        {
            string key = $"{resp.DevType}-{resp.DevID}-{resp.CmdEx}";
            List<byte> listMotoRec = null;
            if (_dicPlusSubBuf.ContainsKey(key))
            {
                listMotoRec = _dicPlusSubBuf[key];
            }
            else
            {
                listMotoRec = new List<byte>();
                _dicPlusSubBuf[key] = listMotoRec;
            }

            // Fragment 0 starts a new message, so any leftover bytes from an earlier, incomplete
            // message are dropped here.
            if (resp.SubIndex == 0)
            {
                listMotoRec.Clear();
            }
            listMotoRec.AddRange(resp.ProtoBuf);
            // The returned list is the same instance stored in the dictionary, so later fragments
            // for the same key will add to it, or clear it on fragment 0.
            return listMotoRec;
        }
        #endregion

        #region 加强版函数
        /// <summary>
        /// Sends a Plus packet and splits its serialized protobuf into pieces of at most 3996 bytes
        /// when it is larger. Returns false as soon as any send fails; the remaining fragments are
        /// then not sent.
        /// </summary>
        private bool SendPlusCmd(PacketPlus packet)
        {
            if (packet.Proto != null)
            {
                int index = 0;
                int nAllSize = packet.Proto.SerializedSize;
                // A payload of exactly 3996 bytes or less goes out as one packet. For example,
                // 10000 bytes become fragments of 3996, 3996 and 2008 bytes with SubIndex 0, 1 and
                // 2, the last one flagged End.
                if (nAllSize > 3996)
                {
                    List<PacketPlus> packets = new List<PacketPlus>();
                    MemoryStream ms = new MemoryStream();
                    packet.Proto.WriteTo(ms);
                    int pos = 0;
                    PacketPlus p = null;
                    while (pos < nAllSize)
                    {
                        int size = 3996;
                        if (size + pos >= nAllSize)
                        {
                            size = nAllSize - pos;
                        }
                        p = new PacketPlus(packet.CmdEx, null);
                        p.DevType = packet.DevType;
                        p.DevID = packet.DevID;
                        p.ProtoBuf = new byte[size];
                        p.SubIndex = (ushort)(index++);
                        p.SubFlagg = PacketPlus.SubFlag.Medium;
                        // The stream position is at its end after WriteTo, so each chunk seeks
                        // back to its offset before reading.
                        ms.Seek(pos, SeekOrigin.Begin);
                        ms.Read(p.ProtoBuf, 0, size);
                        packets.Add(p);
                        pos += size;
                    }
                    // All fragments are first marked Medium, then the last one is switched to End
                    // so the receiver can tell when the message is complete.
                    if (p != null)
                    {
                        p.SubFlagg = PacketPlus.SubFlag.End;
                    }
                    foreach (PacketPlus p2 in packets)
                    {
                        if (!SendCmd(p2))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                return SendCmd(packet);
            }
            return SendCmd(packet);
        }
        #endregion

        #region C#平台都采用加强版
        /// <summary>
        /// Asks for device info when the device is online or was not already known. An offline
        /// device that already exists is skipped.
        /// </summary>
        private void UpdateDevicePlus(Device dev, bool bExist)
        {
            if (dev.IsOnline || !bExist)
            {
                SendGetPlusDevInfo(dev.DevType, dev.DevID);
            }
        }

        private void UpdateDevicePlus(byte btDevType, ushort sDevID)
        {
            SendGetPlusDevInfo((DevType.type)btDevType, sDevID);
        }

        /// <summary>
        /// 获取设备信息
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        public void SendGetPlusDevInfo(DevType.type devType, ushort sDevID)
        {
            PacketPlus packet = new PacketPlus((ushort)NetSvrCmd.TPlusCmdGetDeviceInfo, BTSPLUS.TPacketGetDeviceInfo.DefaultInstance);
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;
            LogDebug($"设备{devType}-{sDevID}发送获取设备信息");
            SendPlusCmd(packet);
        }
        #endregion
    }
}
