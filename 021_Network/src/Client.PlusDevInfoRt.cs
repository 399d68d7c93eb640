/*
 * Handles Plus-protocol downlink packets for one device at a time. A device-info response rebuilds
 * that device's channel, aux-channel, parallel and thermostat tables, reusing the previous channel
 * objects' runtime values. Real-time frames then update whichever channels and aux channels
 * LookForChl and LookForAuxChl can find. SendStart85 builds a CmdStart85 and stores it with
 * SaveCmd. The start-info, remark and step responses get the queued command back through
 * GetLastCmd or SendNextCmd. They advance the device's command session and report outcomes to the
 * parent through SendMsgToParent events.
 */
using System;
using System.Collections.Generic;
using Common;
using NetworkBase;
using System.Linq;
using SP = BTSPLUS;
using Google.ProtocolBuffers;
using Newtonsoft.Json.Linq;
using BTSPLUS;
namespace Network
{
    public partial class Client : OnLineEx
    {
        #region Plus命令下行

        
        /// <summary>
        /// 响应-获取设备信息(Plus)
        /// </summary>
        /// <param name="data"></param>
        private void OnPlusRespGetDevInfo(List<byte> data)
        {
            SP.PacketPlusResp resp = new SP.PacketPlusResp((ushort)33281, null);
            // The parser is attached before Decode is called, so the payload type is known as soon
            // as decoding runs.
            resp.ParseProto += new SP.PacketPlusResp.DelegateParse(TRespGetDeviceInfo.ParseFrom);
            // A negative return from Decode means the packet could not be unpacked, so the handler
            // logs and stops without touching device state.
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取设备信息解包失败"));
                return;
            }
            if (!ResultSuccess(resp.ResultEx))
            {
                LogErr(string.Format("{0}-{1}获取设备信息回应:{2}", (DevType.type)resp.DevType, resp.DevID, resp.ResultStr));
                return;
            }
            // If the response is not yet marked Ready, the handler returns here without touching
            // any device state. The payload from OnSubResp is only parsed into TRespGetDeviceInfo
            // once SubFlagg reports Ready.
            List<byte> subData = OnSubResp(resp);
            SP.TRespGetDeviceInfo pkRes = null;
            if (resp.SubFlagg == SP.PacketPlus.SubFlag.Ready)
            {
                pkRes = SP.TRespGetDeviceInfo.ParseFrom(subData.ToArray());
            }
            else
            {
                return;
            }
            // The device must already be known for this type and ID. An unknown device is only
            // logged, and none of the tables below are rebuilt.
            var dev = LookForDev((Common.DevType.type)resp.DevType, resp.DevID);
            if (dev == null)
            {
                LogErr(string.Format("设备{0}-{1}不存在", (DevType.type)resp.DevType, resp.DevID));
                return;
            }
            LogDebug(string.Format("获取设备信息回应"));
            // Device types ordered before ZWJ in the enum are passed to OnRespGetDevInfo83 with
            // the same parsed payload, and the channel rebuilding below is skipped for them.
            if (dev.DevType < DevType.type.ZWJ)
            {
                // Plus为兼容83协议采用的一种简洁的命令道理上可以使用83的通道信息
                this.OnRespGetDevInfo83(resp, dev, pkRes);
                return;
            }
            var devInfo = pkRes.DeviceInfo;
            dev.Version = (UInt16)pkRes.Version;
            dev.IP = pkRes.IP.ToStringUtf8();
            dev.DevInfoPlus = pkRes;
            dev.ZwjGuid = StrChg.BufToStr16(pkRes.DeviceInfo.GuidNo.ToByteArray(), false);
            dev.ZwjVer = StrChg.ByteToStr(pkRes.DeviceInfo.SoftVersion.ToArray(), true);
            // This is true only when the device's function list contains
            // Device.ZwjFuncBmsCommTimeAdjacentInterval, so older lists leave it false.
            dev.EnableBmsCommTimeAdjacentInterval = devInfo.ZwjFuncList.Contains(Device.ZwjFuncBmsCommTimeAdjacentInterval);
            // devUID is the shared key for the per-device dictionaries _dicCailTool, _dicChls,
            // _dicChlInDev and _dicChlReal updated below.
            uint devUID = ValueValidate.MakeDevUid(resp.DevType, (int)resp.DevID);
            // Starts false and becomes true if any unit reports TYPE_CALIBRATOR. The stored flag
            // is therefore overwritten on every response, not only set.
            bool isCailTool = false;
            foreach (var xwj in pkRes.DeviceInfo.XwjInfoList)
            {
                int xwjIndex = (int)xwj.XwjNo - 1;
                // XwjNo is 1-based, so unit 1 writes XwjLanguage[0]; an XwjNo of 0 is only logged,
                // and the unit is still registered by AddXwjInfo below.
                if (dev.XwjLanguage != null && xwjIndex >= 0)
                {
                    // A language value of 0 maps to Normal, and every other value maps to
                    // Alternate.
                    if (xwj.Language == 0)
                    {
                        dev.XwjLanguage[xwjIndex] = SysConfigParam.Language_Tpye.Normal;
                    }
                    else
                    {
                        dev.XwjLanguage[xwjIndex] = SysConfigParam.Language_Tpye.Alternate;
                    }
                }
                else
                {
                    LogErr(string.Format("设备{0}-{1}下位机编号{2}无效", (DevType.type)resp.DevType, resp.DevID, xwj.XwjNo));
                }
                var xwjInfo = dev.AddXwjInfo((int)xwj.XwjNo);
                xwjInfo.Guid = StrChg.BufToStr16(xwj.GuidNo.ToByteArray(), false);
                xwjInfo.Ver = StrChg.ByteToStr(xwj.SoftVersion.ToByteArray(), true);
                if (xwj.XwjType == TProtoXWJType.TYPE_CALIBRATOR)
                {
                    isCailTool = true;
                }
            }
            // Upsert by device UID, so a repeated device-info response replaces the calibrator
            // flag rather than adding a second entry. The parent is notified afterwards to refresh
            // it.
            if (_dicCailTool.ContainsKey(devUID))
            {
                _dicCailTool[devUID] = isCailTool;
            }
            else
            {
                _dicCailTool.Add(devUID, isCailTool);
            }
            SendMsgToParent(this, NetEvent.type.UpdateDevCailToolStatus, resp.DevType, resp.DevID, 0);
            // Barcode and lock data are loaded for this server IP and device. They are looked up
            // per channel with the same unit/channel key built below.
            var DicFileBarcode = Common.BarcodeFile.LoadTempBarcode(this.SvrIP, resp.DevType, resp.DevID);
            var DicLock = Common.ChlLock.LoadLockedDic(this.SvrIP, resp.DevType, resp.DevID);
            // dicRCh is keyed by MakeUnitChl(0, 1-based ChlID), and dicRealChl by the 0-based
            // RealChlID. Both are filled with the same Channel objects.
            Dictionary<uint, Common.Channel> dicRCh = new Dictionary<uint, Channel>();
            Dictionary<int, ChlBase> dicRealChl = new Dictionary<int, ChlBase>();
            // index numbers channels consecutively across all units, in the order the device lists
            // them.
            int index = 0;
            List<Channel> listCh = new List<Channel>();
            // Each entry is "XwjNo-DataType" for every data type a unit reports. Aux channels are
            // marked online later by matching against this list.
            List<string> listXwjAux = new List<string>();
            foreach (var item in devInfo.XwjInfoList)
            {
                foreach (var auxInfo in item.DataTypeList)
                {
                    listXwjAux.Add(string.Format("{0}-{1}", item.XwjNo, auxInfo.DataType));
                }
                // Only units whose first data type is CHANNEL contribute main channels, and each
                // unit contributes at most 8, even if XwjChannel is larger.
                if (item.DataTypeCount > 0 && item.DataTypeList[0].DataType == TDataType.CHANNEL)
                {
                    for (int i = 0; i < Math.Min(item.XwjChannel, 8); i++)
                    {
                        // Channels are laid out 8 per unit. For example, XwjNo 2 with i = 3 gives
                        // chID = 1*8+3 = 11, so ChlID is 12 and RealChlID is 11.
                        int chID = (int)(item.XwjNo - 1) * 8 + i;
                        Channel ch = new Channel();
                        ch.Dev = dev;
                        ch.SvrIP = this.SvrIP;
                        ch.DevType = (DevType.type)resp.DevType;
                        ch.DevID = resp.DevID;
                        ch.UnitID = 0;
                        ch.ChlID = chID + 1;
                        ch.RealChlID = chID;
                        ch.IsOnline = dev.IsOnline;
                        ch.IsXwjOnline = true;
                        // The last entry of each range list is used as the channel's charge or
                        // discharge range. ListStepRange is rebuilt from all the charge ranges in
                        // order.
                        if (item.ChgCurRangeCount > 0)
                        {
                            ch.ChgCurrRange = item.ChgCurRangeList[item.ChgCurRangeList.Count - 1];
                        }
                        if (item.DchgCurRangeCount > 0)
                        {
                            ch.DchgCurrRange = item.DchgCurRangeList[item.DchgCurRangeList.Count - 1];
                        }
                        ch.ListStepRange.Clear();
                        foreach (var range in item.ChgCurRangeList)
                        {
                            ch.ListStepRange.Add(range);
                        }
                        ch.VoltRange = Common.BTS.ToUInt32(item.VolRange);
                        ch.Index = index++;
                        // uc combines UnitID (always 0 here) with the 1-based ChlID. It is the key
                        // used by both the barcode and the lock dictionaries.
                        var uc = ValueValidate.MakeUint32((ushort)ch.UnitID, (ushort)ch.ChlID);
                        if (DicFileBarcode.ContainsKey(uc))
                        {
                            ch.Barcode = DicFileBarcode[uc].Item1;
                            ch.StartRemark = DicFileBarcode[uc].Item2;
                            ch.BdmsBarcode = DicFileBarcode[uc].Item3;
                        }

                        if (DicLock.ContainsKey(uc))
                        {
                            ch.Locked = DicLock[uc].Item1;
                            ch.ChlLockReason = DicLock[uc].Item2;
                        }
                        var key = ValueValidate.MakeUnitChl(0, (uint)ch.ChlID);
                        dicRCh[key] = ch;
                        dicRealChl[ch.RealChlID] = ch;
                        // This lookup runs before _listChl and the dictionaries are replaced
                        // further down, so it still returns the previous channel object. Its
                        // runtime values carry over to the new one instead of resetting to
                        // defaults.
                        var oldCh = this.LookForChl(ch.DevType, ch.DevID, ch.UnitID, ch.ChlID);
                        if (oldCh != null)
                        {
                            ch.Cycle = oldCh.Cycle;
                            ch.StepID = oldCh.StepID;
                            ch.StepType = oldCh.StepType;
                            ch.WorkType = oldCh.WorkType;
                            ch.TestTime = oldCh.TestTime;
                            ch.Volt = oldCh.Volt;
                            ch.Curr = oldCh.Curr;
                            ch.IR = oldCh.IR;
                            ch.Temp = oldCh.Temp;
                            ch.CCap = oldCh.CCap;
                            ch.DCap = oldCh.DCap;
                            ch.CEng = oldCh.CEng;
                            ch.DEng = oldCh.DEng;
                            ch.CurrStepRange = oldCh.CurrStepRange;
                            ch.PrtCode = oldCh.PrtCode;
                            ch.TestID = oldCh.TestID;
                            ch.TotalTime = oldCh.TotalTime;
                            ch.SeqID = oldCh.SeqID;
                            ch.CurrSeqID = oldCh.CurrSeqID;
                            ch.SeqID = oldCh.SeqID;
                            ch.VoiceLightState = oldCh.VoiceLightState;
                            ch.ForbidResume = oldCh.ForbidResume;
                        }
                        listCh.Add(ch);
                    }
                }
            }
            // Aux maps attach auxiliary channels to the main channels just built. A map whose
            // MainChlID was not created above is skipped entirely.
            foreach (var item in devInfo.AuxChlMapList)
            {
                var key = ValueValidate.MakeUnitChl(0, item.MainChlID);
                if (dicRCh.ContainsKey(key))
                {
                    for (int i = 0; i < item.AuxChlCount; i++)
                    {
                        AuxChl auxCh = new AuxChl();
                        auxCh.DevType = (DevType.type)resp.DevType;
                        auxCh.DevID = resp.DevID;
                        auxCh.UnitID = 0;
                        auxCh.ChlID = (int)item.MainChlID;
                        auxCh.AuxID = (int)item.AuxChlList[i].AuxChlID;
                        auxCh.RealChlID = (int)item.AuxChlList[i].AuxChlID;
                        // The aux DataType is offset by 100 into ChlType. OnPlusCmdRt applies the
                        // same offset, so real-time aux lookups match these objects.
                        auxCh.ChlType = (ChlType.type)(item.AuxChlList[i].DataType + 100);
                        auxCh.TypeID = item.AuxChlList[i].TypeID;
                        dicRCh[key].ListAuxChl.Add(auxCh);
                        // key1 is "AuxID-ChlType-TypeID". A repeated combination overwrites the
                        // dictionary entry, while ListAuxChl still keeps both objects.
                        string key1 = string.Format("{0}-{1}-{2}", auxCh.AuxID, auxCh.ChlType, auxCh.TypeID);
                        dicRCh[key].DicAuxChlPlus[key1] = auxCh;
                        // The owning unit is derived from the 1-based aux ID, assuming 8 per unit.
                        // For example, AuxChlID 9 gives (9-1)/8+1 = 2, so the key is "2-DataType",
                        // and the aux channel is online if unit 2 listed that data type.
                        string key2 = string.Format("{0}-{1}", (auxCh.RealChlID - 1) / 8 + 1, item.AuxChlList[i].DataType);
                        if (listXwjAux.Contains(key2))
                        {
                            auxCh.IsXwjOnline = true;
                        }
                        // As with main channels, this runs before the tables are swapped, so it
                        // finds the previous aux object and copies its last values.
                        var oldAuxCh = this.LookForAuxChl((DevType.type)resp.DevType, resp.DevID, auxCh.UnitID, auxCh.ChlID, auxCh.RealChlID, auxCh.ChlType, auxCh.TypeID);
                        if (oldAuxCh != null)
                        {
                            auxCh.CycleID = oldAuxCh.CycleID;
                            auxCh.StepID = oldAuxCh.StepID;
                            auxCh.StepType = oldAuxCh.StepType;
                            auxCh.WorkType = oldAuxCh.WorkType;
                            auxCh.TestTime = oldAuxCh.TestTime;
                            auxCh.Volt = oldAuxCh.Volt;
                            auxCh.Temp = oldAuxCh.Temp;
                            auxCh.IR = oldAuxCh.IR;
                            auxCh.Curr = oldAuxCh.Curr;
                            auxCh.DataFlag = oldAuxCh.DataFlag;
                            auxCh.CCap = oldAuxCh.CCap;
                            auxCh.DCap = oldAuxCh.DCap;
                            auxCh.CEng = oldAuxCh.CEng;
                            auxCh.DEng = oldAuxCh.DEng;
                            auxCh.Value = oldAuxCh.Value;
                        }
                    }
                }
            }
            // Under the lock, every channel of this server and device is removed and the new list
            // is added. Channels of other devices stay in _listChl.
            lock (_lockListChl)
            {
                foreach (var item in _listChl.Where(tmpCh => tmpCh.SvrIP == this.SvrIP && tmpCh.DevType == (DevType.type)resp.DevType && tmpCh.DevID == resp.DevID).ToList())
                {
                    _listChl.Remove(item);
                }
                _listChl.AddRange(listCh);
            }
            // Remove is called before Add so a device seen before does not make Add throw on a
            // duplicate key.
            _dicChls.Remove(devUID);
            _dicChls.Add(devUID, dicRCh);
            _dicChlInDev.Remove(devUID);
            _dicChlInDev[devUID] = listCh;
            _dicChlReal.Remove(devUID);
            _dicChlReal.Add(devUID, dicRealChl);
            
            // From here, LookForChl is expected to return the newly built channels. Each parallel
            // group first clears the old links on its main channel and then relinks the listed
            // members. Members that cannot be found are skipped.
            foreach (var item in devInfo.ParallelList)
            {
                var mainCh = LookForChl((DevType.type)resp.DevType, resp.DevID, 0, (int)item.MainCh);
                if (mainCh != null)
                {
                    foreach (var ch in mainCh.ParallChls)
                    {
                        ch.ParallMainChl = null;
                    }
                    mainCh.ParallChls.Clear();
                    for (int i = 0; i < item.ParallelChCount; i++)
                    {
                        var ch = LookForChl((DevType.type)resp.DevType, resp.DevID, 0, (int)item.ParallelChList[i]);
                        if (ch != null)
                        {
                            ch.ParallMainChl = mainCh;
                            mainCh.ParallChls.Add(ch);
                        }
                    }
                }
            }
            // One TempBoxMapItem is added per channel listed under each thermostat, carrying the
            // thermostat and floor IDs.
            foreach (var item in devInfo.ThermostatList)
            {
                foreach (var chID in item.ChsList)
                {
                    TempBoxMapItem oneMap = new TempBoxMapItem();
                    oneMap.DevID = (int)resp.DevID;
                    oneMap.ChlID = (int)chID;
                    oneMap.ThermostatID = (int)item.ThermostatID;
                    oneMap.FloorID = (int)item.FloorID;
                    dev.TempMap.AddMap(oneMap);
                }
            }
            SendMsgToParent(resp, NetEvent.type.updateChlMap);
            // When the last queued command for this device is a CmdMovePlus, this response is a
            // step in the move. MoveToChl is re-pointed at the freshly built channel object, and
            // the copy-data command is sent next.
            CmdToSvr cmdToSvr = GetLastCmd((DevType.type)resp.DevType, resp.DevID);
            if (cmdToSvr != null)
            {
                if (cmdToSvr is CmdMovePlus)
                {
                    if (ResultSuccess(resp.ResultEx))
                    {
                        CmdMovePlus cmdMove = (CmdMovePlus)cmdToSvr;
                        var newCh = LookForChl(cmdMove.MoveToChl.DevType, cmdMove.MoveToChl.DevID, cmdMove.MoveToChl.UnitID, cmdMove.MoveToChl.ChlID);
                        if (newCh != null)
                        {
                            cmdMove.MoveToChl = newCh;
                            var _cmd = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.TYPE_CMD_COPY_DATA_TO_CHANNEL, resp.ResultEx);
                        }
                        else
                        {
                            // Reached when the move's destination channel is not among the rebuilt
                            // channels. The move is reported as failed to the parent.
                            LogErr("拷贝迁移通道后获取新的通道失败");
                            SendMsgToParent(resp, NetEvent.type.failedMove);
                        }
                    }
                    else
                    {
                        SendMsgToParent(resp, NetEvent.type.failedMove);
                    }
                }
            }
            // 每次登录设备时都会发送通道信息，可以在此处获取烧录程序的名字
            var remark = Common.StrChg.Utf8ToUnicode(pkRes.Remark);
            // A getDevInfo event with the remark text is raised only when the remark is not blank.
            // DevInfoPlus is raised in every case that reaches this point.
            if (!string.IsNullOrWhiteSpace(remark))
            {
                SendMsgToParent(this, NetEvent.type.getDevInfo, resp.DevType, resp.DevID, 0, resp.Result, remark);
            }
            this.SendMsgToParent(resp, NetEvent.type.DevInfoPlus);
        }

        /// <summary>
        /// 命令应答
        /// </summary>
        /// <param name="data"></param>
        private void OnPlusCmdRt(List<byte> data)
        {
            // Each real-time frame is decoded as TPacketRtData. A frame that fails to decode is
            // logged and dropped.
            SP.PacketPlus packet = new PacketPlus(0);
            packet.ParseProto += new PacketPlus.DelegateParse(TPacketRtData.ParseFrom);
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("RT数据解包失败"));
                return;
            }
            TPacketRtData rtData = (TPacketRtData)packet.Proto;
            // One timestamp is taken for the whole frame, so every curve point added by
            // AddCurveData in this frame shares it.
            var curTime = DateTime.Now;
            List<Common.Channel> protChls = new List<Channel>();
            List<Common.Channel> listCh = new List<Common.Channel>();// 一帧数据内的测试通道
            List<Common.AuxChl> listAux = new List<Common.AuxChl>();// 一帧数据内辅助通道
            var devType = (DevType.type)packet.DevType;
            foreach (TProtoOneRt chRt in rtData.RtDataList)
            {
                // Channels the client cannot find, such as those not yet built from a device-info
                // response, are skipped along with their aux data.
                var ch = LookForChl(devType, packet.DevID, 0, (int)chRt.ChNo);
                if (ch != null)
                {
                    TProtoMainRt mainRt = chRt.MainRt;
                    // This check runs before the channel's fields are overwritten below, so it
                    // sees the channel's previous values alongside the new status and log code.
                    if (CheckChlPrtected(ch, (uint)mainRt.ChStatus, mainRt.LogInfo))
                    {
                        protChls.Add(ch);
                    }
                    ch.Cycle = mainRt.CycleNo;
                    // StepID takes the first step number, or 0 when the list is empty. SubStepID
                    // keeps the full list.
                    if (mainRt.StepNoList.Count > 0)
                    {
                        ch.StepID = mainRt.StepNoList[0];
                    }
                    else
                    {
                        ch.StepID = 0;
                    }
                    ch.SubStepID = mainRt.StepNoList.ToArray();
                    ch.StepType = (Common.StepType.type)mainRt.StepType;
                    ch.WorkType = (uint)mainRt.ChStatus;
                    ch.TestTime = mainRt.StepRunTime;
                    // Raw device values are converted to base units with a fixed unit index per
                    // quantity. Capacity and energy share one index each across charge, discharge
                    // and total.
                    ch.Volt = SystemUnit.ToBaseValue(mainRt.Voltage, Unit.UnitIndex.U18);
                    ch.Curr = SystemUnit.ToBaseValue(mainRt.Current, Unit.UnitIndex.U34);
                    ch.CCap = SystemUnit.ToBaseValue(mainRt.ChgCap, Unit.UnitIndex.U50);
                    ch.DCap = SystemUnit.ToBaseValue(mainRt.DchgCap, Unit.UnitIndex.U50);
                    ch.CEng = SystemUnit.ToBaseValue(mainRt.ChgEnergy, Unit.UnitIndex.U66);
                    ch.DEng = SystemUnit.ToBaseValue(mainRt.DchgEEnergy, Unit.UnitIndex.U66);
                    ch.TotalCap = SystemUnit.ToBaseValue(mainRt.TotalCap, Unit.UnitIndex.U50);
                    ch.TotalEng = SystemUnit.ToBaseValue(mainRt.TotalEng, Unit.UnitIndex.U66);
                    ch.CurrStepRange = (int)mainRt.CurRange;
                    ch.PrtCode = mainRt.LogInfo;
                    ch.PrtValue = mainRt.LogValueList.ToArray();
                    ch.TotalTime = mainRt.TotolRunTime;
                    ch.ReservePauseStep = mainRt.ReserveStepNo;
                    ch.ReservePauseCycle = mainRt.ReserveCycle;
                    // A ReserveType of 255 is stored as 0, and every other value is stored
                    // unchanged.
                    if (mainRt.ReserveType == 255)
                    {
                        ch.ReservePauseType = 0;
                    }
                    else
                    {
                        ch.ReservePauseType = mainRt.ReserveType;
                    }
                  
                    ch.ReservePauseTime = mainRt.ReserveTime;
                    ch.ReservePauseTimeOut = mainRt.ReserveTimeOut;
                    ch.VoiceLightState = mainRt.VoiceLightState;
                    // Any nonzero ForbidResume value counts as true.
                    ch.ForbidResume = mainRt.ForbidResume != 0;
                    listCh.Add(ch);
                    // The curve point is added only after all fields are updated, so it records
                    // this frame's values.
                    AddCurveData(ch, curTime);
                    foreach (var auxRt in chRt.AuxRtList)
                    {
                        // The same +100 offset as in the device-info handler is used, so the
                        // lookup keys match. Only Value is refreshed, and unmatched aux entries
                        // are ignored.
                        var type = (ChlType.type)(auxRt.DataType + 100);
                        var aux = LookForAuxChl(devType, packet.DevID, 0, (int)chRt.ChNo, (int)auxRt.AuxChNo, type, auxRt.TypeID);
                        if (aux != null)
                        {
                            aux.Value = auxRt.Value;
                        }
                    }
                }
            }
            // The fan event fires only when a fan reports 2 and that differs from the stored array
            // (null, too short, or a different value at that index). For example, a stored [1,1]
            // and a new [1,2] trigger the event, but an identical [1,2] in the next frame does
            // not.
            bool needRefreshPanStatus = false;
            var dev = LookForDev(devType, packet.DevID);
            if (dev != null && rtData.WholeMachineRt != null)
            {
                for (int i = 0; i < rtData.WholeMachineRt.FanStatusList.Count; i++)
                {
                    if (rtData.WholeMachineRt.FanStatusList[i] == 2)// 仅无输出时判断，其他情况假设风扇自动控制无异常
                    {
                        if (dev.PlcWholeStatus.PanStatuss == null || dev.PlcWholeStatus.PanStatuss.Count() <= i || dev.PlcWholeStatus.PanStatuss[i] != rtData.WholeMachineRt.FanStatusList[i])
                        {
                            needRefreshPanStatus = true;
                        }
                    }
                }
                // The new fan and blower arrays are stored only after the comparison above,
                // because storing them first would hide the change.
                dev.PlcWholeStatus.PanStatuss = rtData.WholeMachineRt.FanStatusList.ToArray();
                dev.PlcWholeStatus.PlcBlowerStatus = rtData.WholeMachineRt.DraughtFanList.ToArray();
            }
            
            // RecRtData is sent for every decoded frame, even when no channel matched, in which
            // case the lists are empty. PrtChanged is sent only when a channel was flagged.
            SendMsgToParent(packet, NetEvent.type.RecRtData, listCh, listAux);
            if (protChls.Count > 0)
            {
                SendMsgToParent(packet, NetEvent.type.PrtChanged, protChls);
            }
            if (needRefreshPanStatus)
            {
                SendMsgToParent(packet, NetEvent.type.PanException, 0);
            }
        }
        
        /// <summary>
        /// 下启动通道命令
        /// </summary>
        /// <param name="listChl"></param>
        private void SendStart85(List<Common.Channel> listChl, Common.Step step, List<Common.BarcodeDefine> listBarcode, List<Common.StepDefine> stepList = null, object parent = null)
        {
            // listChl must be non-empty, because its first channel supplies the device type and ID
            // for the whole command. All channels are sent as one group under that device.
            CmdStart85 cmdStart = new CmdStart85(this);
            // 2019.10.21 与Plus协议兼容，如果平台参数不支持全局参数则做清空处理
            if (!this.AllowGlobalPrtPlus)
            {
                // The caller's Step object itself is changed, so GlobalPrt stays null on it after
                // this call.
                step.GlobalPrt = null;
            }
            cmdStart.DevType = (byte)listChl[0].DevType;
            cmdStart.DevID = listChl[0].DevID;
            cmdStart.Step = step;
            cmdStart.Parent = parent;
            cmdStart.ListBarcode = listBarcode;
            // Barcodes are indexed by channel ID, and a later duplicate ChlID overwrites an
            // earlier one.
            Dictionary<int, string> dicBarcode = new Dictionary<int, string>();
            foreach (Common.BarcodeDefine barcode in listBarcode)
            {
                dicBarcode[barcode.ChlID] = barcode.Barcode;
            }
            var startChlStepBuilder = TStartChlStep.CreateBuilder();
            startChlStepBuilder.StepGuid = ByteString.CopyFrom(step.GUID.ToByteArray());
            foreach (var ch in listChl)
            {
                TStartChl.Builder chBuilder = TStartChl.CreateBuilder();
                chBuilder.ChNo = (UInt32)ch.ChlID;
                // Channels without a barcode entry are sent with no Barcode field set.
                if (dicBarcode.ContainsKey(ch.ChlID))
                {
                    chBuilder.Barcode = ByteString.CopyFrom(Common.StrChg.UnicodeToUtf8(dicBarcode[ch.ChlID]));
                }
                startChlStepBuilder.ChsList.Add(chBuilder.Build());
            }
            // The command's existing StartInfo is rebuilt with this step-and-channels group
            // appended to whatever groups it already holds.
            var stepInfo = cmdStart.StartInfo.ToBuilder();
            stepInfo.ChAndStepList.Add(startChlStepBuilder.Build());
            cmdStart.StartInfo = stepInfo.Build();
            cmdStart.SetCmds();
            LogHit(string.Format("发送启动测试命令，{0}-{1}, 起始工步号:{2},GUID:{3}",
                listChl[0].DevType, listChl[0].DevID, step.StartStepID,StrChg.BufToStr16(cmdStart.Guid,false)));
            // The command is queued per device. The start-info, remark and step response handlers
            // later fetch it back with GetLastCmd or SendNextCmd.
            this.SaveCmd(listChl[0].DevType, listChl[0].DevID, cmdStart);
        }

        /// <summary>
        /// 响应-发送ZWJ启动信息
        /// </summary>
        /// <param name="data"></param>
        private void OnPlusRespStartInfo(List<byte> data)
        {
            PacketPlusResp respPlus = new PacketPlusResp(0);
            respPlus.ParseProto += new PacketPlusResp.DelegateParse(TRespStartInfo.ParseFrom);
            if (respPlus.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送启动通道信息解包失败"));
                return;
            }
            List<CmdToSvr.CmdType> listBackup = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.TYPE_CMD_SET_STEP_MACHINE_INFO, CmdToSvr.CmdType.TYPE_CMD_SET_START_INFO_MACHINE };// 返回成功后下一会话,失败时被重发取消
            var cmdToSvr = GetLastCmd((DevType.type)respPlus.DevType, respPlus.DevID);
            // IsStepExistInZwj is set only when the last command is a CmdStart85, the payload is
            // Ready, the result succeeded, and the first group reports IsExist nonzero. Only the
            // first group is checked, and the flag is never cleared here.
            if (cmdToSvr is CmdStart85 && respPlus.SubFlagg == PacketPlus.SubFlag.Ready)
            {
                TRespStartInfo resp = TRespStartInfo.ParseFrom(respPlus.ProtoBuf);
                var cmdStart = (CmdStart85)cmdToSvr;
                if (ResultSuccess(respPlus.ResultEx) && resp.ChAndStepList.Count > 0)
                {
                    if (resp.ChAndStepList[0].IsExist != 0)
                    {
                        cmdStart.IsStepExistInZwj = true;
                    }
                }
            }
            // The next command is requested before the result is checked, with the result passed
            // in. The returned command supplies the channels, step and parent for the failure
            // event.
            var cmd = SendNextCmd((DevType.type)respPlus.DevType, respPlus.DevID, listBackup, respPlus.ResultEx);
            if (!ResultSuccess(respPlus.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送启动通道信息回应:{2}", (DevType.type)respPlus.DevType, respPlus.DevID, respPlus.ResultStr));
                SendMsgToParent(respPlus, NetEvent.type.failedSendChlInfo, respPlus.ResultEx, GetStartChl(cmd),GetStartStep(cmd),GetStartParent(cmd));
                return;
            }
            
        }
        
        /// <summary>
        /// 响应-发送ZWJ启动备注
        /// </summary>
        /// <param name="data"></param>
        private void OnPlusRespSendStartRemarkInfo(List<byte> data)
        {
            PacketPlusResp respPlus = new PacketPlusResp(0);
            respPlus.ParseProto += new PacketPlusResp.DelegateParse(TRespRemarkInfo.ParseFrom);
            if (respPlus.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送启动备注信息解包失败"));
                return;
            }
            List<CmdToSvr.CmdType> listBackup = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.TYPE_CMD_SET_STEP_MACHINE_INFO, CmdToSvr.CmdType.TYPE_CMD_SET_START_INFO_MACHINE,CmdToSvr.CmdType.TYPE_CMD_SET_CHL_START_INFO, CmdToSvr.CmdType.TYPE_CMD_SET_UPGRADE_MCACHINE_MOVE };// 返回成功后下一会话,失败时被重发取消
            // The same flow as the start-info response, with a wider list of command types passed
            // to SendNextCmd. A failure is reported to the parent as failedSendChlInfo.
            var cmd = SendNextCmd((DevType.type)respPlus.DevType, respPlus.DevID, listBackup, respPlus.ResultEx);
            if (!ResultSuccess(respPlus.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送启动备注信息回应:{2}", (DevType.type)respPlus.DevType, respPlus.DevID, respPlus.ResultStr));
                SendMsgToParent(respPlus, NetEvent.type.failedSendChlInfo, respPlus.ResultEx,GetStartChl(cmd),GetStartStep(cmd), GetStartParent(cmd));
                return;
            }

        }
        /// <summary>
        /// Handles the response to a step download. It advances the device's command session
        /// through SendNextCmd and, on failure, reports failedSendStep with the start details of
        /// the returned command.
        /// </summary>
        private void OnPlusRespSendStep(List<byte> data)
        {
            PacketPlusResp respPlus = new PacketPlusResp(0);
            respPlus.ParseProto += new PacketPlusResp.DelegateParse(TRespStepData.ParseFrom);
            if (respPlus.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送工步信息解包失败"));
                return;
            }
            List<CmdToSvr.CmdType> listBackup = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.TYPE_CMD_SET_STEP_MACHINE_INFO, CmdToSvr.CmdType.TYPE_CMD_SET_START_INFO_MACHINE, CmdToSvr.CmdType.TYPE_CMD_SET_CHL_START_INFO, CmdToSvr.CmdType.TYPE_CMD_SET_UPGRADE_MCACHINE_MOVE };// 返回成功后下一会话,失败时被重发取消
            var cmdToSvr = SendNextCmd((DevType.type)respPlus.DevType, respPlus.DevID, listBackup, respPlus.ResultEx);
            if (!ResultSuccess(respPlus.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送工步信息回应:{2}", (DevType.type)respPlus.DevType, respPlus.DevID, respPlus.ResultStr));
                SendMsgToParent(respPlus, NetEvent.type.failedSendStep, respPlus.ResultEx, GetStartChl(cmdToSvr), GetStartStep(cmdToSvr), GetStartParent(cmdToSvr));
                // When the command returned by SendNextCmd is an upgrade move, it is treated as a
                // CmdUpgradeMovePlus, and failedUpgradeMove also reports its destination ChlID and
                // ChlIndex.
                if (cmdToSvr!=null && cmdToSvr.CurrCmdType==CmdToSvr.CmdType.TYPE_CMD_SET_UPGRADE_MCACHINE_MOVE)
                {
                    this.SendMsgToParent(respPlus, NetEvent.type.failedUpgradeMove, respPlus.ResultEx, (ulong)((CmdUpgradeMovePlus)cmdToSvr).MoveToChl.ChlID, ((CmdUpgradeMovePlus)cmdToSvr).ChlIndex);
                }
                
                return;
            }
        }
        #endregion
    }
}
