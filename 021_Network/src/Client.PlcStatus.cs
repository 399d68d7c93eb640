/*
 * Builds 64-bit channel masks for reset, start, modify and light commands. It keeps a dictionary
 * of CombMap lists keyed by combined device ID, and decodes incoming pressure-bed and PLC status
 * packets into Device state. Every mask builder sets bit ChlID-1 in a ulong for each channel it
 * selects. Each status handler decodes the raw bytes, finds the Device by type and ID, and copies
 * the decoded fields into it. OnBonStatus81 and OnPlcStatus then raise RecPlcData to the parent
 * even when no device matched. The CombMap dictionary _dicCombMap is shared by AddCombID,
 * SetCombMap, LookForCombMap and the reverse lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Net.Sockets;

using BTSCS;
using Common;
using static Common.Version;



namespace Network
{
    public partial class Client : OnLineEx
    {
        /// <summary>
        /// Selects online channels whose work type and step allow a step reset. With bAllow true,
        /// eight listed work types qualify, plus IRN only at the platecontrol step. With bAllow
        /// false, only pressureN qualifies with a step strictly between pressTestStart and
        /// pressTestEnd, or IRN strictly between IRTestStart and IRTestEnd.
        /// </summary>
        private ulong GetResetChlStatusChl(List<Channel> listChl, bool bAllow)
        {
            // The shift base is a ulong, so masks are built in 64 bits; C# masks a ulong shift
            // count to its low six bits, so ChlID 65 lands on bit 0 and ChlID 0 lands on bit 63.
            ulong Status = 1;
            ulong nSetChlStatus = 0;
            // If the filter or the shift throws, for example on a null list, the error is logged
            // and the bits collected so far are returned, which is 0 for a null list.
            try
            {
                foreach (var table in listChl.Where(table => table.IsOnline && ((bAllow && (table.WorkTypee == WorkType.type.pressureS
                            || table.WorkTypee == WorkType.type.pressINS || table.WorkTypee == WorkType.type.ICReS
                            || table.WorkTypee == WorkType.type.ShortingMeasureS || table.WorkTypee == WorkType.type.AGReS
                            || table.WorkTypee == WorkType.type.pressureCO || table.WorkTypee == WorkType.type.ShortingMeasureC
                            ||table.WorkTypee == WorkType.type.TemperatureS))
                            || (!bAllow && ((table.WorkTypee == WorkType.type.pressureN && table.Step.StepType > StepType.type.pressTestStart && table.Step.StepType < StepType.type.pressTestEnd)
                            || (table.WorkTypee == WorkType.type.IRN && table.Step.StepType > StepType.type.IRTestStart && table.Step.StepType < StepType.type.IRTestEnd)))
                            ||((bAllow && table.WorkTypee == WorkType.type.IRN && table.Step.StepType == StepType.type.platecontrol)))))
                {                  
                    // Subtraction binds tighter than shift, so this is 1 << (ChlID - 1); channels
                    // 1 and 3 give 0b101 = 5.
                    nSetChlStatus |= (Status << table.ChlID - 1);
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("获取重置工步通道异常:{0}", e.ToString()));
            }
            // The result is 0 when no channel qualifies, so callers can't tell "none selected"
            // from a caught exception.
            return nSetChlStatus;
        }

        /// <summary>
        /// Builds the start mask. With bCheckWorkType true, a channel must pass WorkType.AllowStart
        /// and be both online and aux-online. With false, every channel in the list is set without
        /// any check.
        /// </summary>
        private ulong GetStartChl(List<Channel> listChl, bool bCheckWorkType = true)
        {
            ulong Status = 1;
            ulong nSetChlStatus = 0;
            try
            {
                if (bCheckWorkType)
                {
                    foreach (var table in listChl.Where(table => WorkType.AllowStart(table.WorkTypee) && table.IsOnline && table.IsAuxOnline))
                    {
                        nSetChlStatus |= Status << table.ChlID - 1;
                    }
                }
                else
                {
                    // The unchecked path ignores online state entirely, so offline channels are
                    // included.
                    foreach (var table in listChl)
                    {
                        nSetChlStatus |= Status << table.ChlID - 1;
                    }
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("获取启动通道异常:{0}", e.ToString()));
            }
            return nSetChlStatus;
        }

        /// <summary>
        /// Sets a bit for every channel in the list with no filtering, just like GetStartChl with
        /// bCheckWorkType false.
        /// </summary>
        private ulong GetModifyChl(List<Channel> listChl)
        {
            ulong Status = 1;
            ulong nSetChlStatus = 0;
            try
            {
                foreach (var table in listChl)
                {
                    nSetChlStatus |= Status << table.ChlID - 1;
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("获取迁移通道异常:{0}", e.ToString()));
            }
            return nSetChlStatus;
        }

        /// <summary>
        /// Sets IsLighted on each selected channel as a side effect, then returns either the new
        /// mask alone or the new mask merged with the unit's previous lit state when bCompareOld is
        /// true.
        /// </summary>
        private ulong GetLightChl(List<Channel> listChl, bool bLight, bool bCompareOld)    //bLight: true点灯 false熄灭
        {
            ulong Status = 1;
            ulong nSetChlStatus = 0;
            ulong nOldLight = 0;
            try
            {
                // This early return comes before listChl[0] is read below, so an empty list gives
                // 0 without reaching the bCompareOld merge.
                if (listChl.Count == 0)
                {
                    return 0;
                }
                // Only online channels whose work type passes WorkType.AllowLight are counted or
                // have IsLighted changed.
                foreach (var table in listChl.Where(table => WorkType.AllowLight(table.WorkTypee) && table.IsOnline))
                {
                    nSetChlStatus |= Status << table.ChlID - 1;
                    if (bLight)
                    {
                        table.IsLighted = true;
                    }
                    else
                    {
                        table.IsLighted = false;
                    }
                }
                // 和整机的老状态也比较一次
                if (bCompareOld)
                {
                    // The unit is taken from the first channel only, so channels of other units in
                    // listChl add nothing to the old-state mask.
                    var listOldChl = new List<Channel>();
                    listOldChl = LookForChls(listChl[0].DevType, listChl[0].DevID, listChl[0].UnitID);
                    // Collects the bits of every channel of that unit whose IsLighted is true at
                    // this point, after the loop above has already updated the selected channels.
                    foreach (var table in listOldChl)
                    {
                        if (table.IsLighted)
                        {
                            nOldLight |= Status << table.ChlID - 1;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("获取点灯通道异常:{0}", e.ToString()));
            }
            // This merge runs even after a caught exception, using whatever bits were gathered
            // before it.
            if (bCompareOld)
            {
                if (bLight)
                {
                    // Lighting adds to the old state: old 0b0110 with new 0b1000 gives 0b1110.
                    return nSetChlStatus | nOldLight;
                }
                else
                {
                    // Extinguishing clears the selected bits from the old state: old 0b0110 with
                    // new 0b0010 gives 0b0100.
                    return (~nSetChlStatus) & nOldLight;
                }
            }
            return nSetChlStatus;
        }

        //    /*********************************超级BTS映射关系0xF0********************************/
        private void AddCombID(int nDevID)
        {
            // Creates an empty mapping list only when the key is absent, so an existing list for
            // nDevID is kept unchanged.
            try
            {
                if (!_dicCombMap.ContainsKey(nDevID))
                {
                    _dicCombMap[nDevID] = new List<CombMap>();
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("添加超级映射异常:{0}", e.ToString()));
            }
        }

        /// <summary>
        /// Returns the list stored in the dictionary, so changes a caller makes to it change the
        /// shared map. For an unknown ID it returns a new empty list that is not stored.
        /// </summary>
        public List<CombMap> LookForCombMap(int nDevID)
        {
            try
            {
                if (_dicCombMap.ContainsKey(nDevID))
                {
                    return _dicCombMap[nDevID];
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("查找超级映射异常:{0}", e.ToString()));
            }
            return new List<CombMap>();
        }

        /// <summary>
        /// Replaces any list already stored for nDevID. Unlike AddCombID, it does not check whether
        /// the key exists.
        /// </summary>
        private void SetCombMap(int nDevID, List<CombMap> listCombMap)
        {
            try
            {
                _dicCombMap[nDevID] = listCombMap;
            }
            catch (Exception e)
            {
                LogErr(string.Format("设置超级映射异常:{0}", e.ToString()));
            }
        }

        /// <summary>
        /// Scans every combined device ID and returns each one whose map holds an entry for the
        /// given real device type and ID. The list is empty when nothing matches or when the scan
        /// throws.
        /// </summary>
        public List<int> LookForCombDevIDByRealDevID(byte btDevType, ushort sDevID)
        {
            List<int> listCombDevID = new List<int>();
            try
            {
                foreach (var table in _dicCombMap)
                {
                    if (IsCombMapContains(table.Key, btDevType, sDevID))
                    {
                        listCombDevID.Add(table.Key);
                    }
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("LookForCombDevIDByRealDevID:{0}", e.ToString()));
            }
            return listCombDevID;
        }

        public bool IsCombMapContains(int nCombDevID, byte btRealDevType, int nRealDevID)
        {
            // Goes through LookForCombMap, so an unknown combined ID yields an empty sequence and
            // the method returns false.
            var table = LookForCombMap(nCombDevID).Where(table1 => table1.DevType == btRealDevType && table1.RealDevID == nRealDevID);
            if (table.Count() > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds an offline Channel from one CombMap entry. It carries both the real device, unit
        /// and channel IDs and the combined unit and channel IDs, and takes SvrIP from this client.
        /// </summary>
        private Channel GetNullRealChl(CombMap combMap)
        {
            // The casts narrow the map values: DevID is cut to ushort and UnitID to byte, so
            // larger values wrap.
            Channel chlNull = new Channel()
            {
                SvrIP = this.SvrIP,
                DevType = (DevType.type)combMap.DevType,
                DevID = (ushort)combMap.RealDevID,
                UnitID = (byte)combMap.RealUnitID,
                ChlID = (int)combMap.RealChlID,
                IsOnline = false,
                CombUnitID = (int)combMap.CombUnitID,
                CombChlID = (int)combMap.CombChlID
            };
            return chlNull;
        }

        private void OnBonStatus78(List<Byte> data)
        {
            try
            {
                PacketBonStatus78 Proto = new PacketBonStatus78();
                // A negative Decode result means the packet could not be parsed; the handler logs
                // and stops before any device lookup.
                if (Proto.Decode(data.ToArray()) < 0)
                {
                    LogErr(string.Format("BTS78针床数据解包失败"));
                    return;
                }
                // If no device matches the decoded type and ID, the packet is dropped silently.
                // This handler sends no RecPlcData notification either way.
                var Dev = LookForDev((DevType.type)Proto.DevType, Proto.DevID);
                if (null != Dev)
                {
                    // Passes the bed status, six pressures and the extra parameter to the device
                    // in one call.
                    Dev.SetPlcStatus200Ah(Proto.BonStatus, Proto.Pressure1, Proto.Pressure2, Proto.Pressure3, Proto.Pressure4, Proto.Pressure5, Proto.Pressure6, Proto.Param);
                }
            }
            catch (Exception ex)
            {
                this.LogErr(ex.ToString());
            }
        }

        //针床数据
        private void OnBonStatus81(List<Byte> data)
        {

            // The ParseProto handler is attached before Decode so that Decode can build Resp.Proto
            // as a ProtocBonStatus81; the cast below depends on this.
            PacketProtoResp Resp = new PacketProtoResp(0);
            Resp.ParseProto += ProtocBonStatus81.ParseFrom;
            // This handler has no try/catch, so exceptions thrown during decoding or copying reach
            // the caller.
            if (Resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("压床数据解包失败"));
                return;
            }
            var proto = (ProtocBonStatus81)Resp.Proto;
            var Dev = LookForDev((DevType.type)Resp.DevType, Resp.DevID);
            if (null != Dev)
            {
                // A BonType of 0 is treated as LY200C; any other value is cast straight to
                // PlcType.
                if (proto.BonType == 0)
                    Dev.PlcTypee = Device.PlcType.LY200C;
                else
                    Dev.PlcTypee = (Device.PlcType)proto.BonType;
                Dev.PlcStatusN2.Status = proto.BonStatus;
                // The four positive pressures go into CtrlType and the four negative pressures
                // into Press as shorts. All eight writes assume those arrays have at least four
                // slots.
                Dev.PlcStatusN2.CtrlType[0] = proto.PositivePressure1;
                Dev.PlcStatusN2.CtrlType[1] = proto.PositivePressure2;
                Dev.PlcStatusN2.CtrlType[2] = proto.PositivePressure3;
                Dev.PlcStatusN2.CtrlType[3] = proto.PositivePressure4;
                Dev.PlcStatusN2.Press[0] = (short)proto.NegativePressure1;
                Dev.PlcStatusN2.Press[1] = (short)proto.NegativePressure2;
                Dev.PlcStatusN2.Press[2] = (short)proto.NegativePressure3;
                Dev.PlcStatusN2.Press[3] = (short)proto.NegativePressure4;
                Dev.PlcStatusN2.FireTemp[0] = proto.FireAlarmTemp1;
                Dev.PlcStatusN2.FireTemp[1] = proto.FireAlarmTemp2;
                Dev.PlcStatusN2.FireTemp[2] = proto.FireAlarmTemp3;
                Dev.PlcStatusN2.FireTemp[3] = proto.FireAlarmTemp4;
            }
            // The parent is notified even when no device was found, using the IDs from the decoded
            // header.
            SendMsgToParent(this, NetEvent.type.RecPlcData, Resp.DevType, Resp.DevID, Resp.UnitID);

        }

        //PLC状态
        private void OnPlcStatus(List<Byte> data)
        {
            // Under the VersionYS client version, PLC status packets are ignored: nothing is
            // decoded and the parent is not notified.
            if (Version == ClientVersion.VersionYS)
                return;
            try
            {
                PacketProtoResp Resp = new PacketProtoResp(0);
                // Same pattern as OnBonStatus81: the parser is hooked before Decode so that
                // Resp.Proto can be cast to ProtocPLCStatus.
                Resp.ParseProto += ProtocPLCStatus.ParseFrom;
                if (Resp.Decode(data.ToArray()) < 0)
                {
                    LogErr(string.Format("PLC数据解包失败"));
                    return;
                }
                var proto = (ProtocPLCStatus)Resp.Proto;
                var Dev = LookForDev((DevType.type)Resp.DevType, Resp.DevID);
                if (null != Dev)
                {
                    // The PLC type is set first, then every section setter runs. Only
                    // SetPlcStatus112 writes without checking a Has flag; the others change state
                    // only when their section is present in the packet.
                    Dev.PlcTypee = (Device.PlcType)proto.PLCDeviceType;
                    SetPlcStatus112(Dev, proto);
                    SetPlcStatusMiniCell(Dev, proto);
                    SetPlcStatus10PPM(Dev, proto);
                    SetPlcStatusM2AU(Dev, proto);
                    // SetPlcStatusM2AU_Plus indexes PlcM2AUStatus.ListCoolStatus, which the call
                    // before it has already grown to CoolStatusCount, so this order matters.
                    SetPlcStatusM2AU_Plus(Dev, proto);
                    SetPlcStatus3PT(Dev, proto);
                    SetPlcStatusTFE(Dev, proto);
                    SetPlcStatusJN(Dev, proto);
                    SetPlcStatusShortingM(Dev, proto);
                    SetPlcStatusMTW(Dev, proto);
                    // Replaces the TSC432 status array with a new array built from the packet
                    // list, so its length follows each packet.
                    Dev.PlcTSC432.PlcStatuss = proto.PLCStatus432List.ToArray();
                    Dev.PlcTSC432.ConnectStatus = (Device.PlcBase.ConnectType)proto.ConnectStatus;
                }
                // Exceptions raised anywhere above are caught and logged, and in that case no
                // notification is sent.
                SendMsgToParent(this, NetEvent.type.RecPlcData, Resp.DevType, Resp.DevID, Resp.UnitID);
            }
            catch (Exception ex)
            {
                this.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Copies the general status block. The two loops copy at most 16 entries each, and entries
        /// beyond the packet's count keep their earlier values.
        /// </summary>
        private void SetPlcStatus112(Device dev, ProtocPLCStatus proto)
        {
            //速度、温度、转速
            for (int i = 0; i < Math.Min(16, proto.PLCStatusCount); i++)
            {
                // Assumes PlcStatuss and BarcodeIndex hold at least 16 slots; values are cast to
                // ushort.
                dev.PlcStatuss.PlcStatuss[i] = (ushort)proto.PLCStatusList[i];
            }

            //动作来源
            for (int i = 0; i < Math.Min(16, proto.BarcodeComeFromCount); i++)
            {
                dev.PlcStatuss.BarcodeIndex[i] = (ushort)proto.BarcodeComeFromList[i];
            }
            dev.PlcStatuss.FixtureShield = (ushort)proto.FixtureScreen;//治具屏蔽
            dev.PlcStatuss.FixtureTemp = (ushort)proto.FixtureTemp;//加温状态
            dev.PlcStatuss.PressureChange = (ushort)proto.PressureChange;//压力切换
            dev.PlcStatuss.StepFinish = (ushort)proto.StepFinish;//工步完成
            dev.PlcStatuss.Material2 = (ushort)proto.WithOrWithoutBattery2;//有电池放2        
            //移动状态
            dev.PlcStatuss.Move1_2 = (ushort)proto.Move12;//1开始1完成
            dev.PlcStatuss.IcOrAg = (ushort)proto.IcOrAg;//IC或AG
            dev.PlcStatuss.Move2_2 = (ushort)proto.Move22;//2开始2完成
            dev.PlcStatuss.AllNg = (ushort)proto.AllNG;//全NG
            dev.PlcStatuss.BarcodeInvalid = (ushort)proto.BarcodeValid; //条码不匹配            
            dev.PlcStatuss.PreFinish = (ushort)proto.CapFinish;//预充完成
            dev.PlcStatuss.PreChl5VErr = (ushort)proto.Chl5VErr;//5V错误
            dev.PlcStatuss.PrePressErr = (ushort)proto.PressureErr;//压力错误
            dev.PlcStatuss.PreTempHeatingSwitch = (ushort)proto.TempHeatingSwitch;//温度加热器开关
            dev.PlcStatuss.Polarity = (ushort)proto.Polarity;//极性
            dev.PlcStatuss.Auto = (ushort)proto.Param1; //旋头 手动自动
            dev.PlcStatuss.CheckStart = (ushort)proto.Param2;//点检启动
            dev.PlcStatuss.CheckResult = (ushort)proto.Param3;//点检结果
            dev.PlcStatuss.CheckRuning = (ushort)proto.Param4;//点检进行中
        }

        /// <summary>
        /// Copies the MiniCell block only when the packet carries it. Pressure and settings 1 to 3
        /// come from their own lists, while settings 4 to 6 are slices of StatusList.
        /// </summary>
        private void SetPlcStatusMiniCell(Device dev, ProtocPLCStatus proto)
        {
            if (proto.HasPLCStatusMiniCell)
            {
                dev.PlcMiniCellStatus.ConnectStatus = (Device.PlcBase.ConnectType)proto.PLCStatusMiniCell.ConnectStatus;
                // Each of the first four loops stops at 16 or at the source count, whichever is
                // smaller.
                for (int i = 0; i < Math.Min(16, proto.PLCStatusMiniCell.PressureCount); i++)
                {
                    dev.PlcMiniCellStatus.ListPressure[i] = (short)proto.PLCStatusMiniCell.PressureList[i];
                }
                for (int i = 0; i < Math.Min(16, proto.PLCStatusMiniCell.PressSetting1Count); i++)
                {
                    dev.PlcMiniCellStatus.ListPressSetting1[i] = (short)proto.PLCStatusMiniCell.PressSetting1List[i];
                }
                for (int i = 0; i < Math.Min(16, proto.PLCStatusMiniCell.PressSetting2Count); i++)
                {
                    dev.PlcMiniCellStatus.ListPressSetting2[i] = (short)proto.PLCStatusMiniCell.PressSetting2List[i];
                }
                for (int i = 0; i < Math.Min(16, proto.PLCStatusMiniCell.PressSetting3Count); i++)
                {
                    dev.PlcMiniCellStatus.ListPressSetting3[i] = (short)proto.PLCStatusMiniCell.PressSetting3List[i];
                }
                // Setting 4 takes StatusList[43..58], setting 5 takes [59..74] and setting 6 takes
                // [75..90], each shifted to start at 0. For example, StatusList[43] goes to
                // ListPressSetting4[0] and StatusList[90] goes to ListPressSetting6[15]. With
                // StatusCount 50, setting 4 gets only indexes 0 to 6, and settings 5 and 6 are
                // left untouched.
                for (int i = 43; i < Math.Min(59, proto.PLCStatusMiniCell.StatusCount); i++)
                {
                    dev.PlcMiniCellStatus.ListPressSetting4[i - 43] = (short)proto.PLCStatusMiniCell.StatusList[i];
                }
                for (int i = 59; i < Math.Min(75, proto.PLCStatusMiniCell.StatusCount); i++)
                {
                    dev.PlcMiniCellStatus.ListPressSetting5[i - 59] = (short)proto.PLCStatusMiniCell.StatusList[i];
                }
                for (int i = 75; i < Math.Min(91, proto.PLCStatusMiniCell.StatusCount); i++)
                {
                    dev.PlcMiniCellStatus.ListPressSetting6[i - 75] = (short)proto.PLCStatusMiniCell.StatusList[i];
                }
                // Up to 158 raw status words are also copied whole, including the slices already
                // spread into settings 4 to 6.
                for (int i = 0; i < Math.Min(158, proto.PLCStatusMiniCell.StatusCount); i++)
                {
                    dev.PlcMiniCellStatus.ListStatus[i] = (short)proto.PLCStatusMiniCell.StatusList[i];
                }
            }
        }
        /// <summary>
        /// Updates the 10PPM block when present. Its lists grow to fit the packet but never shrink,
        /// so entries past the current count stay from earlier packets.
        /// </summary>
        private void SetPlcStatus10PPM(Device dev, ProtocPLCStatus proto)
        {
            if (proto.HasPLCStatus10PPM)
            {
                dev.Plc10PPMStatus.ConnectStatus = (Device.PlcBase.ConnectType)proto.PLCStatus10PPM.ConnectStatus;
                for (int i = 0; i < proto.PLCStatus10PPM.HotStatusCount; i++)
                {
                    // Grow-or-overwrite: a missing slot is appended, and an existing slot is
                    // replaced in place.
                    if (dev.Plc10PPMStatus.ListHotStatus.Count <= i)
                    {
                        dev.Plc10PPMStatus.ListHotStatus.Add(proto.PLCStatus10PPM.HotStatusList[i]);
                    }
                    else
                    {
                        dev.Plc10PPMStatus.ListHotStatus[i] = proto.PLCStatus10PPM.HotStatusList[i];
                    }
                }
                for (int i = 0; i < proto.PLCStatus10PPM.CoolStatusCount; i++)
                {
                    if (dev.Plc10PPMStatus.ListCoolStatus.Count <= i)
                    {
                        // Cool entries are created once and then reused; every later packet
                        // overwrites their fields rather than replacing the objects.
                        dev.Plc10PPMStatus.ListCoolStatus.Add(new Device.Plc10PPMCool());
                    }
                    dev.Plc10PPMStatus.ListCoolStatus[i].Status = proto.PLCStatus10PPM.CoolStatusList[i].Status;
                    dev.Plc10PPMStatus.ListCoolStatus[i].TempIn = proto.PLCStatus10PPM.CoolStatusList[i].TempIn;
                    dev.Plc10PPMStatus.ListCoolStatus[i].TempOut1 = proto.PLCStatus10PPM.CoolStatusList[i].TempOut1;
                    dev.Plc10PPMStatus.ListCoolStatus[i].TempOut2 = proto.PLCStatus10PPM.CoolStatusList[i].TempOut2;
                    dev.Plc10PPMStatus.ListCoolStatus[i].Press = proto.PLCStatus10PPM.CoolStatusList[i].Press;
                    dev.Plc10PPMStatus.ListCoolStatus[i].PressSet = proto.PLCStatus10PPM.CoolStatusList[i].PressSet;
                    dev.Plc10PPMStatus.ListCoolStatus[i].ComeFrom = proto.PLCStatus10PPM.CoolStatusList[i].ComeFrom;
                }
            }
        }
        /// <summary>
        /// Updates the M2AU block when present, using the same grow-or-overwrite rule for heat
        /// status, barcode groups, cool units and battery locations. Nothing is ever removed.
        /// </summary>
        private void SetPlcStatusM2AU(Device dev, ProtocPLCStatus proto)
        {
            if (proto.HasPLCStatusM2AU)
            {
                dev.PlcM2AUStatus.ConnectStatus = (Device.PlcBase.ConnectType)proto.PLCStatusM2AU.ConnectStatus;
                for (int i = 0; i < proto.PLCStatusM2AU.HotStatusCount; i++)
                {
                    if (dev.PlcM2AUStatus.ListHotStatus.Count <= i)
                    {
                        dev.PlcM2AUStatus.ListHotStatus.Add(proto.PLCStatusM2AU.HotStatusList[i]);
                    }
                    else
                    {
                        dev.PlcM2AUStatus.ListHotStatus[i] = proto.PLCStatusM2AU.HotStatusList[i];
                    }
                }
                // Barcodes are nested: one inner list per group, each grown to that group's
                // BarcodeCount.
                for (int i = 0; i < proto.PLCStatusM2AU.BarcodeInfoCount; i++)
                {
                    if (dev.PlcM2AUStatus.ListBarcode.Count <= i)
                    {
                        dev.PlcM2AUStatus.ListBarcode.Add(new List<string>());
                    }
                    for (int j = 0; j < proto.PLCStatusM2AU.BarcodeInfoList[i].BarcodeCount; j++)
                    {
                        if (dev.PlcM2AUStatus.ListBarcode[i].Count <= j)
                        {
                            dev.PlcM2AUStatus.ListBarcode[i].Add(proto.PLCStatusM2AU.BarcodeInfoList[i].BarcodeList[j]);
                        }
                        else
                        {
                            dev.PlcM2AUStatus.ListBarcode[i][j] = proto.PLCStatusM2AU.BarcodeInfoList[i].BarcodeList[j];
                        }
                    }
                }
                // Cool entries are reused objects; each one's temperature list is grown or
                // overwritten up to TempCount.
                for (int i = 0; i < proto.PLCStatusM2AU.CoolStatusCount; i++)
                {
                    if (dev.PlcM2AUStatus.ListCoolStatus.Count <= i)
                    {
                        dev.PlcM2AUStatus.ListCoolStatus.Add(new Device.PlcM2AUCool());
                    }
                    dev.PlcM2AUStatus.ListCoolStatus[i].Status = proto.PLCStatusM2AU.CoolStatusList[i].Status;
                    dev.PlcM2AUStatus.ListCoolStatus[i].Press = proto.PLCStatusM2AU.CoolStatusList[i].Press;
                    dev.PlcM2AUStatus.ListCoolStatus[i].PressSet = proto.PLCStatusM2AU.CoolStatusList[i].PressSet;
                    dev.PlcM2AUStatus.ListCoolStatus[i].ComeFrom = proto.PLCStatusM2AU.CoolStatusList[i].ComeFrom;
                    for (int j = 0; j < proto.PLCStatusM2AU.CoolStatusList[i].TempCount; j++)
                    {
                        if (j >= dev.PlcM2AUStatus.ListCoolStatus[i].ListTemp.Count)
                        {
                            dev.PlcM2AUStatus.ListCoolStatus[i].ListTemp.Add(proto.PLCStatusM2AU.CoolStatusList[i].TempList[j]);

                        }
                        else
                        {
                            dev.PlcM2AUStatus.ListCoolStatus[i].ListTemp[j] = proto.PLCStatusM2AU.CoolStatusList[i].TempList[j];
                        }
                    }
                }

                // Battery locations are kept as a flat list, indexed like the heat status list.
                for (int i = 0; i < proto.PLCStatusM2AU.BatteryLocCount; i++)
                {
                    if (dev.PlcM2AUStatus.listBatteryLoc.Count <= i)
                    {
                        dev.PlcM2AUStatus.listBatteryLoc.Add(proto.PLCStatusM2AU.BatteryLocList[i]);
                    }
                    else
                    {
                        dev.PlcM2AUStatus.listBatteryLoc[i] = proto.PLCStatusM2AU.BatteryLocList[i];
                    }
                }
            }
        }
        /// <summary>
        /// Fills the _Plus view from the same M2AU section, gathering per-heat-slot data from
        /// several parallel packet lists into one object per slot.
        /// </summary>
        private void SetPlcStatusM2AU_Plus(Device dev, ProtocPLCStatus proto)
        {
            if (proto.HasPLCStatusM2AU)
            {
                dev.PlcM2AUStatus_Plus.ConnectStatus = (Device.PlcBase.ConnectType)proto.PLCStatusM2AU.ConnectStatus;
                // Records whether the packet carried a barcode index.
                dev.PlcM2AUStatus_Plus.IsBatterySerialNumber = proto.PLCStatusM2AU.HasBarcodeIndex;
                // HotStatusCount drives this loop, and the parallel lists may be shorter, so each
                // list is read only after checking its Count against i.
                for (int i = 0; i < proto.PLCStatusM2AU.HotStatusCount; i++)
                {
                    if (dev.PlcM2AUStatus_Plus.ListHotStatus.Count <= i)
                    {
                        dev.PlcM2AUStatus_Plus.ListHotStatus.Add(new Device.PlcM2AUHeat_Plus());
                    }
                    if (proto.PLCStatusM2AU.HotStatusList.Count > i)
                    {
                        dev.PlcM2AUStatus_Plus.ListHotStatus[i].Status = proto.PLCStatusM2AU.HotStatusList[i];
                    }
                    if (proto.PLCStatusM2AU.BarcodeInfoList.Count > i)
                    {
                        for (int j = 0; j < proto.PLCStatusM2AU.BarcodeInfoList[i].BarcodeCount; j++)
                        {
                            if (dev.PlcM2AUStatus_Plus.ListHotStatus[i].listBarcode.Count <= j)
                            {
                                // A missing barcode slot is first added as an empty string, then
                                // filled only if the packet list has that index.
                                dev.PlcM2AUStatus_Plus.ListHotStatus[i].listBarcode.Add("");
                            }
                            if (proto.PLCStatusM2AU.BarcodeInfoList[i].BarcodeList.Count > j)
                            {
                                dev.PlcM2AUStatus_Plus.ListHotStatus[i].listBarcode[j] = proto.PLCStatusM2AU.BarcodeInfoList[i].BarcodeList[j];
                            }
                        }
                    }
                    if (proto.PLCStatusM2AU.HotBarcodeIndexList.Count > i)
                    {
                        dev.PlcM2AUStatus_Plus.ListHotStatus[i].BatterySerialNumber = proto.PLCStatusM2AU.HotBarcodeIndexList[i];
                    }
                    // Status values are written only for indexes below both OtherZwjHotStatusCount
                    // and OtherZwj; missing slots are first added as 0.
                    if (proto.PLCStatusM2AU.OtherZwjHotStatusList.Count > i)
                    {
                        for (int j = 0; j < proto.PLCStatusM2AU.OtherZwjHotStatusCount; j++)
                        {
                            if (j < proto.PLCStatusM2AU.OtherZwj)
                            {
                                if (dev.PlcM2AUStatus_Plus.ListHotStatus[i].listStatus.Count <= j)
                                {
                                    dev.PlcM2AUStatus_Plus.ListHotStatus[i].listStatus.Add(0);
                                }
                                dev.PlcM2AUStatus_Plus.ListHotStatus[i].listStatus[j] = proto.PLCStatusM2AU.OtherZwjHotStatusList[j];
                            }
                        }
                    }
                    if (proto.PLCStatusM2AU.BatteryLocList.Count > i)
                    {
                        dev.PlcM2AUStatus_Plus.ListHotStatus[i].LocationAddress = proto.PLCStatusM2AU.BatteryLocList[i];
                    }
                }
                // Cool entries in the _Plus view are created once and reused, and their status and
                // pressure fields are overwritten on each packet.
                for (int i = 0; i < proto.PLCStatusM2AU.CoolStatusCount; i++)
                {
                    if (dev.PlcM2AUStatus_Plus.ListCoolStatus.Count <= i)
                    {
                        dev.PlcM2AUStatus_Plus.ListCoolStatus.Add(new Device.PlcM2AUCool_Plus());
                    }
                    dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Status = proto.PLCStatusM2AU.CoolStatusList[i].Status;
                    dev.PlcM2AUStatus_Plus.ListCoolStatus[i].Press = proto.PLCStatusM2AU.CoolStatusList[i].Press;
                    dev.PlcM2AUStatus_Plus.ListCoolStatus[i].PressSet = proto.PLCStatusM2AU.CoolStatusList[i].PressSet;
                    dev.PlcM2AUStatus_Plus.ListCoolStatus[i].ComeFrom = proto.PLCStatusM2AU.CoolStatusList[i].ComeFrom;
                    for (int j = 0; j < proto.PLCStatusM2AU.CoolStatusList[i].TempCount; j++)
                    {
                        if (j >= dev.PlcM2AUStatus.ListCoolStatus[i].ListTemp.Count)
                        {
                            dev.PlcM2AUStatus.ListCoolStatus[i].ListTemp.Add(proto.PLCStatusM2AU.CoolStatusList[i].TempList[j]);

                        }
                        else
                        {
                            dev.PlcM2AUStatus.ListCoolStatus[i].ListTemp[j] = proto.PLCStatusM2AU.CoolStatusList[i].TempList[j];
                        }
                    }
                    // The battery serial number is set only when the cool barcode index list
                    // reaches index i.
                    if (proto.PLCStatusM2AU.CoolBarcodeIndexList.Count > i)
                    {
                        dev.PlcM2AUStatus_Plus.ListCoolStatus[i].BatterySerialNumber = proto.PLCStatusM2AU.CoolBarcodeIndexList[i];
                    }
                }
            }
        }
        /// <summary>
        /// Copies the 3PT block when present, growing the per-item list to the packet's count and
        /// reusing existing items.
        /// </summary>
        private void SetPlcStatus3PT(Device dev, ProtocPLCStatus proto)
        {
            if (proto.HasPlcStatus3PT)
            {
                dev.Plc3PT.ConnectStatus = (Device.PlcBase.ConnectType)proto.PlcStatus3PT.ConnectStatus;
                dev.Plc3PT.GeneralStatus = proto.PlcStatus3PT.GeneralStatus;
                dev.Plc3PT.WholeStatus = proto.PlcStatus3PT.WholeStatus;
                // The loop bound is the live StatusList count, so items beyond it keep their
                // earlier values.
                for (int i = 0; i < proto.PlcStatus3PT.StatusList.Count; i++)
                {
                    if (dev.Plc3PT.ListStatus.Count <= i)
                    {
                        dev.Plc3PT.ListStatus.Add(new Device.PlcLY3PTItem());
                    }
                    dev.Plc3PT.ListStatus[i].Status = proto.PlcStatus3PT.StatusList[i].Status;
                    // Press is stored as AirPressure and EvnTemp as EvnTempLeft; every pressure
                    // and temperature is cast to short.
                    dev.Plc3PT.ListStatus[i].AirPressure = (short)proto.PlcStatus3PT.StatusList[i].Press;
                    dev.Plc3PT.ListStatus[i].EvnTempLeft = (short)proto.PlcStatus3PT.StatusList[i].EvnTemp;
                    dev.Plc3PT.ListStatus[i].CtrlType = proto.PlcStatus3PT.StatusList[i].CtrlType;
                    dev.Plc3PT.ListStatus[i].ErrCode = proto.PlcStatus3PT.StatusList[i].ErrCode;
                    dev.Plc3PT.ListStatus[i].EvnTempRight = (short)proto.PlcStatus3PT.StatusList[i].EvnTempRight;
                    dev.Plc3PT.ListStatus[i].EvnTemp3 = (short)proto.PlcStatus3PT.StatusList[i].EvnTemp3;
                    dev.Plc3PT.ListStatus[i].EvnTemp4 = (short)proto.PlcStatus3PT.StatusList[i].EvnTemp4;
                    dev.Plc3PT.ListStatus[i].EvnTemp5 = (short)proto.PlcStatus3PT.StatusList[i].EvnTemp5;
                    dev.Plc3PT.ListStatus[i].EvnTemp6 = (short)proto.PlcStatus3PT.StatusList[i].EvnTemp6;
                    dev.Plc3PT.ListStatus[i].EvnTemp7 = (short)proto.PlcStatus3PT.StatusList[i].EvnTemp7;
                    dev.Plc3PT.ListStatus[i].EvnTemp8 = (short)proto.PlcStatus3PT.StatusList[i].EvnTemp8;
                }

            }
        }
    }
}
