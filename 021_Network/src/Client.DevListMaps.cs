/*
 * Parses device-list, channel-map, sub-device, channel-info, aux-channel-info and combined-device
 * ("超级映射") replies for the server at SvrIP, and sends the requests that lead to them. A
 * device-list reply, in either the legacy 612 packet or the protobuf "plus" form, passes each
 * device to UpdateDevice. UpdateDevice replaces the Device record in _listChl and _dicDev,
 * notifies the parent, and then, by device-type threshold and online state, requests channel maps,
 * sub-device IDs, IPs, serials and versions. A channel-map reply builds new Channel and AuxChl
 * objects, copying runtime values from the old ones before ClearDevMap drops them, then refills
 * _dicChls, _dicChlReal, _dicChlInDev and _listChl and may resume a pending move. _listChl is
 * shared and changed under _lockListChl; the per-device dictionaries are changed here without that
 * lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Net.Sockets;
using Common;
using BTSCS;
using BTSPLUS;
using Newtonsoft.Json;
using Timer = System.Timers.Timer;
using static Common.Version;


namespace Network
{
    /// <summary>
    /// 主要包括对客户端协议的解析
    /// </summary>
    public partial class Client : OnLineEx
    {
        /// <summary>
        /// Handles a device status push. On a negative Decode result it logs and changes nothing.
        /// It passes bGetDevList false, so UpdateDevice sends the serial and version queries from a
        /// background thread after a 2 s delay instead of at once.
        /// </summary>
        private void OnUpdateDevStatus(List<byte> data)
        {
            var upRes = new PacketUpdateDevStatusResp();

            if (upRes.Decode(data.ToArray()) < 0)
            {
                LogErr("更新设备状态回应解包失败");
                return;
            }
            UpdateDevice(upRes.DevType, upRes.DevID, upRes.Version, upRes.Status, false);

            SendMsgToParent(this, NetEvent.type.OnUpDevStatus,
                upRes.DevType, upRes.DevID, upRes.UnitID, upRes.Status);
        }
        #region plus
        /// <summary>
        /// Requests the device list through the protobuf protocol with a default request body; the
        /// reply goes to OnRespGetDevListPlus.
        /// </summary>
        private void SendGetDevListPlus()
        {
            var packet = new PacketPlus((ushort)cmd_btsplus.ReqDevList, TPacketGetDeviceList.DefaultInstance);

            SendCmd(packet);
        }
        /// <summary>
        /// Every device in DevsList goes through UpdateDevice with bGetDevList true. Only devices
        /// whose OnLineStatus equals Channel.type.online are added to their type's ID list and
        /// selected. One OnGetDevList event and one combined-device list request follow for each
        /// device type seen, then each abnormal-device entry is forwarded to the parent.
        /// </summary>
        private void OnRespGetDevListPlus(List<byte> data)
        {
            var packet = new PacketPlusResp(0, null);
            // Attaches the body parser before Decode; the decoded body is then read back from
            // Proto as TRespGetDeviceList.
            packet.ParseProto += TRespGetDeviceList.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr("获取设备列表回应解包失败");
                return;
            }
            var proto = packet.Proto as TRespGetDeviceList;
            // On a failed result the parent gets failedGetDevList with ResultEx, and no device is
            // updated.
            if (!ResultSuccess(packet.ResultEx))
            {
                LogErr(string.Format("获取设备列表回应失败，result:{0}", packet.ResultStr));
                SendMsgToParent(packet, NetEvent.type.failedGetDevList, packet.ResultEx);
                return;
            }
            // A list is created for every type seen, even when none of its devices is online.
            // Example: (type 3, ID 1, online), (type 3, ID 2, offline), (type 5, ID 1, offline)
            // gives {3:[1], 5:[]}, which produces two OnGetDevList events and two
            // SendGetVirDevList calls.
            var dicTypeIDs = new Dictionary<byte, List<ushort>>();
            foreach (var item in proto.DevsList)
            {
                if (!dicTypeIDs.ContainsKey((byte)item.DevType))
                {
                    dicTypeIDs[(byte)item.DevType] = new List<ushort>();
                }
                // The protobuf fields are cast down to byte and ushort, so larger values are
                // truncated.
                UpdateDevice((byte)item.DevType, (ushort)item.DevID, (ushort)item.Version, (byte)item.OnLineStatus, true);
                if (item.OnLineStatus == (uint)Channel.type.online)
                {
                    dicTypeIDs[(byte)item.DevType].Add((ushort)item.DevID);
                    SelectDev((DevType.type)item.DevType, (ushort)item.DevID);
                }
            }
            foreach (var item in dicTypeIDs)
            {
                SendMsgToParent(this, NetEvent.type.OnGetDevList,
                    item.Key, 0, 0, null, item.Value);

                SendGetVirDevList(item.Key);
            }
            foreach (var item in proto.AbnDevsList)
            {
                SendMsgToParent(packet, NetEvent.type.AbnormalDevStatus, item);
            }
        }
        #endregion
        /// <summary>
        /// Legacy request for the devices of one type; the reply is handled by OnRespGetDevList.
        /// </summary>
        private void SendGetDevList(byte btDevType)
        {
            var packet = new PacketGetDevList612();
            packet.DevType = btDevType;

            SendCmd(packet);
        }

        /// <summary>
        /// Legacy list reply for a single device type, where Status 1 counts as online.
        /// OnGetDevList is sent even for an empty list, but the log line and the combined-device
        /// request happen only when the list has entries.
        /// </summary>
        private void OnRespGetDevList(List<byte> data)
        {
            var resp = new PacketGetDevList612Resp();

            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr("获取设备列表回应解包失败");
                return;
            }

            if (resp.ListDevInfo.Count > 0)
            {
                LogHit(string.Format("获取设备列表回应,设备类型:{0}", (DevType.type)resp.DevType));
            }

            var listOnlineID = new List<ushort>();
            foreach (var item in resp.ListDevInfo)
            {
                UpdateDevice(resp.DevType, (ushort)item.DevID, item.Version, item.Status, true);
                if (item.Status == 1)
                {
                    listOnlineID.Add((ushort)item.DevID);
                    SelectDev((DevType.type)resp.DevType, item.DevID);
                }
            }

            SendMsgToParent(this, NetEvent.type.OnGetDevList,
                resp.DevType, 0, 0, resp.ListDevInfo, listOnlineID);

            if (resp.ListDevInfo.Count > 0)
            {
                SendGetVirDevList(resp.DevType);
            }
        }

        /// <summary>
        /// Builds a fresh Device and swaps it in. Under the lock, objects whose exact runtime type
        /// is Device and that have the same type and ID are removed. Other matching entries
        /// (channels) are repointed to the new Device, and their aux channels have IsXwjOnline
        /// cleared. The new Device is then appended. After that the method records it in _dicDev,
        /// notifies the parent, and routes follow-up requests by type.
        /// </summary>
        private void UpdateDevice(byte btDevType, ushort sDevID, ushort sVersion, byte btStatus, bool bGetDevList)
        {
            var dev = new Device();
            dev.SvrIP = this.SvrIP;
            dev.DevType = (DevType.type)btDevType;
            dev.DevID = sDevID;
            dev.Version = sVersion;
            dev.DevStatus = btStatus;

            // Set to true when _listChl already held a Device for this type and ID, whatever that
            // record's earlier status was. Below it keeps an offline update for an already-known
            // device from requesting the map again.
            bool bLastOnLine = false;
            lock (_lockListChl)
            {
                var listDev = _listChl.Where(table => table.DevType == (DevType.type)btDevType
                    && table.DevID == sDevID).ToList();
                foreach (var d in listDev)
                {
                    if (d.GetType() == typeof(Device))
                    {
                        _listChl.Remove(d);
                        bLastOnLine = true;
                        continue;
                    }
                    // An offline update clears the channels' online flags, but an online update
                    // does not set them here.
                    if (dev.IsOnline == false)
                    {
                        d.IsOnline = false;
                        d.IsXwjOnline = false;
                    }
                    d.Dev = dev;

                    // Aux channels lose IsXwjOnline on every update, whether the device is online
                    // or offline.
                    foreach (var auxChl in d.ListAuxChl)
                    {
                        auxChl.IsXwjOnline = false;
                    }
                }
                _listChl.Add(dev);
            }

            if (Version != SpecVer.NoworkVer)
            {
                LogHit(string.Format("更新设备状态,设备类型:{0},设备号{1},是否在线{2}", (DevType.type)btDevType, sDevID, dev.IsOnline));
            }

            uint uDevUid = ValueValidate.MakeDevUid((byte)dev.DevType, dev.DevID);

            // Keyed by the combined type/ID value, so an earlier Device for the same device is
            // replaced.
            _dicDev[uDevUid] = dev;

            SendMsgToParent(this, NetEvent.type.updateDev,
                btDevType, sDevID, 0, dev.IsOnline);

            if (dev.IsOnline)
            {
                SelectDev((DevType.type)btDevType, sDevID);
            }
            // The DevTypeMin test runs first, so a type that reaches both thresholds takes the
            // plus path. Only types below DevType83 reach the legacy requests further down.
            if (((int)dev.DevType >= (int)DevType.type.DevTypeMin))
            {
                UpdateDevicePlus(dev, bLastOnLine);
                return;
            }

            if ((int)dev.DevType >= (int)DevType.type.DevType83)
            {
                // This reduces to dev.IsOnline || !bLastOnLine. Online always refreshes; offline
                // refreshes only when no earlier Device record existed. For example, offline with
                // a known device sends nothing, while offline for a first-seen device still
                // fetches the map.
                if (dev.IsOnline || (!dev.IsOnline && !bLastOnLine))
                {
                    UpdateDevice83((byte)dev.DevType, dev.DevID);
                }
                return;
            }

            if (dev.IsOnline || (!dev.IsOnline && !bLastOnLine))
            {
                SendGetChlMap(btDevType, sDevID);

                if (dev.IsOnline)
                {
                    SendGetSubDevID(btDevType, sDevID);
                }
            }
            // Queries that only make sense for an online device. During a list load, serials and
            // versions are sent at once; for a status push they are delayed on a thread.
            if (dev.IsOnline)
            {
                if (Version != SpecVer.NoworkVer)
                {
                    SendGetTempMap(btDevType, sDevID);
                }
                SendGetZwjIP(dev.DevType, sDevID);

                if (bGetDevList)
                {
                    SendGetZwjSnEx(dev.DevType, sDevID);
                    SendGetXwjSn(dev.DevType, sDevID, 0, 0, 0, this);
                    SendGetVersionInfo(dev.DevType, (byte)dev.DevID);
                }
                else
                {
                    // The device type and ID are packed into one uint so they can pass through the
                    // thread's single object parameter; RunTheadGetDevInfo unpacks them.
                    var obj = new Thread(RunTheadGetDevInfo) { IsBackground = true };
                    obj.Start(ValueValidate.MakeDevUid(btDevType, sDevID));
                }
            }
            // Sent whether the device is online or offline, unless the version is NoworkVer.
            if (Version != SpecVer.NoworkVer)
            {
                SendGetDevInfo(dev.DevType, sDevID);
            }
        }

        /// <summary>
        /// Runs on a background thread. It waits 2000 ms, unpacks the type and ID, and sends the
        /// serial and version queries. Any exception is logged to file so it ends the thread
        /// instead of going unhandled.
        /// </summary>
        private void RunTheadGetDevInfo(object objDevUid)
        {
            try
            {
                Thread.Sleep(2000);
                byte btDevType = ValueValidate.GetDevTypeFromDevUid((uint)objDevUid);
                ushort sDevID = ValueValidate.GetDevIDFromDevUid((uint)objDevUid);
                SendGetZwjSnEx((DevType.type)btDevType, sDevID);
                SendGetXwjSn((DevType.type)btDevType, sDevID);
                SendGetVersionInfo((DevType.type)btDevType, sDevID);
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("RunTheadGetDevInfo {0}", e.ToString()));
            }
        }

        /// <summary>
        /// Public re-fetch of a device's mapping. It uses the same type routing as the private
        /// overload, but the legacy branch always sends both the channel-map and sub-device
        /// requests, without checking online state.
        /// </summary>
        public override void UpdateDevice(byte btDevType, ushort sDevID)
        {
            LogHit(string.Format("重新获取设备映射,设备类型:{0},设备号{1}", (DevType.type)btDevType, sDevID));

            if (btDevType >= (int)DevType.type.DevTypeMin)
            {
                UpdateDevicePlus(btDevType, sDevID);
                return;
            }

            if (btDevType >= (int)DevType.type.DevType83)
            {
                UpdateDevice83(btDevType, sDevID);
                return;
            }
            SendGetChlMap(btDevType, sDevID);
            SendGetSubDevID(btDevType, sDevID);
        }

        /// <summary>
        /// Returns without sending for plus types, so callers other than UpdateDevice cannot send a
        /// legacy map request for them.
        /// </summary>
        private void SendGetChlMap(byte btDevType, ushort sDevID)
        {
            if (btDevType >= (int)DevType.type.DevTypeMin)
            {
                return;
            }
            var packet = new PacketGetMap612();
            packet.DevType = btDevType;
            packet.DevID = sDevID;

            SendCmd(packet);
        }

        /// <summary>
        /// Rebuilds a device's channels from a map reply. Entries with AuxChlMap 0 become main
        /// channels, indexed in arrival order. Other entries become aux channels attached to a main
        /// channel with the same unit and main ID built earlier in this same reply. An aux entry
        /// that comes before its main entry, or has none, is dropped.
        /// </summary>
        private void OnReapGetChlMap(List<byte> data)
        {
            var resp = new PacketGetMap612Resp();

            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr("获取映射回应解包失败");
                return;
            }

            // The Device must already be known from UpdateDevice; a reply for an unknown device is
            // logged and ignored.
            Device dev = LookForDev((DevType.type)resp.DevType, resp.DevID) as Device;
            if (dev == null)
            {
                LogErr(string.Format("设备{0}-{1}不存在", (DevType.type)resp.DevType, resp.DevID));
                return;
            }

            // Stored barcodes and lock states for this server and device, keyed by the
            // unit/channel uint built just below.
            var tempBarCode = BarcodeFile.LoadTempBarcode(SvrIP, resp.DevType, resp.DevID);
            var locked = ChlLock.LoadLockedDic(SvrIP, resp.DevType, resp.DevID);

            int nIndex = 0;
            var listMainChl = new List<Channel>();
            foreach (var chlMap in resp.ListChlMap)
            {
                if (chlMap.AuxChlMap == 0)
                {
                    var chl = new Channel();
                    chl.Dev = dev;
                    chl.SvrIP = this.SvrIP;
                    chl.DevType = (DevType.type)resp.DevType;
                    chl.DevID = resp.DevID;

                    chl.UnitID = chlMap.SubDevID;
                    chl.ChlID = (int)chlMap.MainChlMap;
                    chl.RealChlID = (int)chlMap.RealChlID;
                    chl.IsOnline = dev.IsOnline;
                    // Index counts main channels only, 0, 1, 2… in reply order; aux entries do not
                    // advance it.
                    chl.Index = nIndex++;
                    uint subChlUid = ValueValidate.MakeUint32((ushort)chl.UnitID, (ushort)chl.ChlID);
                    if (tempBarCode.ContainsKey(subChlUid))
                    {
                        chl.Barcode = tempBarCode[subChlUid].Item1;
                        chl.StartRemark = tempBarCode[subChlUid].Item2;
                        chl.BdmsBarcode = tempBarCode[subChlUid].Item3;
                    }
                    if (locked.ContainsKey(subChlUid))
                    {
                        chl.Locked = locked[subChlUid].Item1;
                        chl.ChlLockReason = locked[subChlUid].Item2;
                    }

                    // The old channel is looked up before ClearDevMap runs further down, so its
                    // runtime values can be copied to the new object. Clearing first would lose
                    // them.
                    var lastChl = LookForChl(chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                    if (lastChl != null)
                    {
                        chl.Cycle = lastChl.Cycle;
                        chl.StepID = lastChl.StepID;
                        chl.StepType = lastChl.StepType;
                        chl.WorkType = lastChl.WorkType;
                        chl.TestTime = lastChl.TestTime;
                        chl.Volt = lastChl.Volt;
                        chl.Curr = lastChl.Curr;
                        chl.IR = lastChl.IR;
                        chl.Temp = lastChl.Temp;
                        chl.CCap = lastChl.CCap;
                        chl.DCap = lastChl.DCap;
                        chl.CEng = lastChl.CEng;
                        chl.DEng = lastChl.DEng;
                        chl.CurrStepRange = lastChl.CurrStepRange;
                        chl.PrtCode = lastChl.PrtCode;
                        chl.TestID = lastChl.TestID;
                        chl.TotalTime = lastChl.TotalTime;
                        chl.SeqID = lastChl.SeqID;
                        chl.CurrSeqID = lastChl.CurrSeqID;
                        chl.SeqID = lastChl.SeqID;
                        chl.IsXwjOnline = lastChl.IsXwjOnline;
                    }
                    listMainChl.Add(chl);
                }
                else
                {
                    // Searches only main channels built so far from this reply, not the existing
                    // maps.
                    var listSameMainChl = listMainChl.Where(table => table.DevType == (Common.DevType.type)resp.DevType &&
                        table.DevID == resp.DevID &&
                        table.UnitID == chlMap.SubDevID &&
                        table.ChlID == chlMap.MainChlMap).ToList();
                    if (listSameMainChl.Count > 0)
                    {
                        var auxChl = new AuxChl();
                        auxChl.DevType = (Common.DevType.type)resp.DevType;
                        auxChl.DevID = resp.DevID;
                        auxChl.UnitID = chlMap.SubDevID;
                        auxChl.ChlID = (int)chlMap.MainChlMap;
                        auxChl.AuxID = (int)chlMap.AuxChlMap;
                        auxChl.RealChlID = (int)chlMap.RealChlID;
                        auxChl.ChlType = (Common.ChlType.type)(int)chlMap.ChlType;

                        // Aux runtime values are copied from the previous aux object in the same
                        // way as for main channels.
                        var lastChl = LookForAuxChl((Common.DevType.type)resp.DevType,
                            resp.DevID,
                            chlMap.SubDevID,
                            chlMap.MainChlMap,
                            chlMap.AuxChlMap);
                        if (lastChl != null)
                        {
                            auxChl.CycleID = lastChl.CycleID;
                            auxChl.StepID = lastChl.StepID;
                            auxChl.StepType = lastChl.StepType;
                            auxChl.WorkType = lastChl.WorkType;
                            auxChl.TestTime = lastChl.TestTime;
                            auxChl.Volt = lastChl.Volt;
                            auxChl.Temp = lastChl.Temp;
                            auxChl.IR = lastChl.IR;
                            auxChl.Curr = lastChl.Curr;
                            auxChl.DataFlag = lastChl.DataFlag;
                            auxChl.CCap = lastChl.CCap;
                            auxChl.DCap = lastChl.DCap;
                            auxChl.CEng = lastChl.CEng;
                            auxChl.DEng = lastChl.DEng;
                            auxChl.IsXwjOnline = lastChl.IsXwjOnline;
                        }
                        // The aux channel goes into both the list and the dictionary keyed by
                        // AuxID. A repeated AuxID replaces the dictionary entry, but both objects
                        // stay in the list.
                        listSameMainChl[0].ListAuxChl.Add(auxChl);
                        listSameMainChl[0].DicAuxChl[auxChl.AuxID] = auxChl;
                    }
                }
            }

            // Creates empty per-device dictionaries, which the indexing below needs, and removes
            // this device's old entries from _listChl. The removal matches on type and ID only, so
            // it also removes the Device record added by UpdateDevice. A later UpdateDevice for
            // this device then finds no earlier Device and leaves bLastOnLine false.
            ClearDevMap(resp.DevType, resp.DevID);
            uint uDevUid = ValueValidate.MakeDevUid(resp.DevType, resp.DevID);
            foreach (var chl in listMainChl)
            {
                uint subChlUid = ValueValidate.MakeUnitChl((uint)chl.UnitID, (uint)chl.ChlID);
                _dicChls[uDevUid][subChlUid] = chl;
                // Main and aux channels share one real-channel index per device, so a later entry
                // with the same RealChlID overwrites an earlier one.
                _dicChlReal[uDevUid][chl.RealChlID] = chl;
                foreach (var auxChl in chl.ListAuxChl)
                {
                    _dicChlReal[uDevUid][auxChl.RealChlID] = auxChl;
                }
            }
            lock (_lockListChl)
            {
                _listChl.AddRange(listMainChl);
            }
            // Filled outside the lock, like the other per-device dictionaries.
            _dicChlInDev[uDevUid].AddRange(listMainChl);
            SendMsgToParent(this, NetEvent.type.updateChlMap,
                resp.DevType, resp.DevID);

            SendGetParal(resp.DevType, resp.DevID);

            // If a move command is pending for this device, the move continues only after the new
            // map arrives. On success the target is re-resolved to the newly built channel and
            // moveAfterCopy is sent. If the map failed or the target is missing, the parent gets
            // failedMove.
            var lastCmd = GetLastCmd((DevType.type)resp.DevType, resp.DevID);
            if (lastCmd != null && lastCmd is CmdMove)
            {
                if (ResultSuccess((int)resp.Result))
                {
                    CmdMove moveCmd = (CmdMove)lastCmd;

                    var chl = LookForChl(moveCmd.MoveToChl.DevType,
                        moveCmd.MoveToChl.DevID,
                        moveCmd.MoveToChl.UnitID,
                        moveCmd.MoveToChl.ChlID);
                    if (chl != null)
                    {
                        // The old MoveToChl object was removed from the maps above, so it is
                        // replaced with the new instance before the next step runs.
                        moveCmd.MoveToChl = chl;
                        lastCmd = SendNextCmd((DevType.type)resp.DevType,
                            resp.DevID,
                            CmdToSvr.CmdType.moveAfterCopy, (uint)resp.Result);
                    }
                    else
                    {
                        LogErr("拷贝迁移通道后获取新的通道失败");
                        SendMsgToParent(this, NetEvent.type.failedMove,
                            resp.DevType, resp.DevID, resp.UnitID, resp.Result);
                    }
                }
                else
                {
                    SendMsgToParent(this, NetEvent.type.failedMove,
                        resp.DevType, resp.DevID, resp.UnitID, resp.Result);
                }
            }
            // Requested after the new channels are installed, so the view reply can find them;
            // offline devices are skipped.
            if (dev.IsOnline)
            {
                SendGetChlView((DevType.type)resp.DevType, resp.DevID);
            }
        }

        /// <summary>
        /// Each dictionary is removed and re-added, which avoids a duplicate-key exception whether
        /// or not an entry existed. Only the _listChl removal is done under the lock.
        /// </summary>
        private void ClearDevMap(byte btDevType, ushort sDevID)
        {
            uint uDevUid = ValueValidate.MakeDevUid(btDevType, sDevID);

            _dicChls.Remove(uDevUid);
            _dicChls.Add(uDevUid, new Dictionary<UInt32, Channel>());

            _dicChlInDev.Remove(uDevUid);
            _dicChlInDev.Add(uDevUid, new List<Channel>());

            _dicChlReal.Remove(uDevUid);
            _dicChlReal.Add(uDevUid, new Dictionary<int, ChlBase>());
            lock (_lockListChl)
            {
                var listChl = _listChl.Where(table => table.DevType == (DevType.type)btDevType
                    && table.DevID == sDevID).ToList();
                foreach (var item in listChl)
                {

                    _listChl.Remove(item);
                }
            }
        }

        /// <summary>
        /// DeviceID carries the device ID cast to a byte, so IDs above 255 wrap; for example, 300
        /// becomes 44.
        /// </summary>
        private void SendGetSubDevID(byte btDevType, ushort sDevID)
        {
            var packet = new PacketGetSubDevList();
            packet.DevType = btDevType;
            packet.DevID = sDevID;
            packet.DeviceID = (byte)sDevID;

            SendCmd(packet);
        }

        /// <summary>
        /// Sends one channel-info request for each reported sub-device, with each sub-device ID
        /// cast to a byte.
        /// </summary>
        private void OnRespGetSubDevID(List<byte> data)
        {
            var resp = new PacketGetSubDevListResp();

            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr("获取子设备列表回应解包失败");
                return;
            }

            foreach (var subDevID in resp.ListSubDevs)
            {
                SendGetChlInfo(resp.DevType, resp.DevID, (byte)subDevID);
            }
        }

        /// <summary>
        /// Plus types are skipped. The sub-device ID is written to both SubDevID and UnitID.
        /// </summary>
        private void SendGetChlInfo(byte btDevType, ushort sDevID, byte btSubDevID)
        {
            if (btDevType >= (int)DevType.type.DevTypeMin)
            {
                return;
            }
            var packet = new PacketGetChlInfo70();

            packet.DevType = btDevType;
            packet.DevID = sDevID;
            packet.DeviceID = (byte)sDevID;
            packet.SubDevID = btSubDevID;
            packet.UnitID = btSubDevID;

            SendCmd(packet);
        }

        /// <summary>
        /// Applies current ranges to channels already built from the map. An entry whose channel is
        /// not found is skipped silently. ListStepRange is cleared and refilled with
        /// CurrStepRangeCount values. The parent is notified even when nothing matched.
        /// </summary>
        private void OnRespGetChlInfo(List<byte> data)
        {
            var resp = new PacketGetChlInfo70Resp();

            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr("获取通道列表回应解包失败");
                return;
            }

            foreach (var item in resp.ListChlInfo)
            {
                var chl = LookForChl((DevType.type)resp.DevType, resp.DevID, item.SubDevID, item.ChlID);

                if (item != null && chl != null)
                {
                    chl.ChgCurrRange = (float)item.ChgRange;
                    chl.DchgCurrRange = (float)item.DChgRange;
                    chl.VoltRange = item.VoltRange;

                    chl.ListStepRange.Clear();
                    for (int i = 0; i < item.CurrStepRangeCount; i++)
                    {
                        chl.ListStepRange.Add((float)item.CurrStepRange[i]);
                    }
                }
            }
            SendMsgToParent(this, NetEvent.type.getChlInfo, resp.DevType, resp.DevID, resp.UnitID);
        }

        /// <summary>
        /// Packs the type into bits 24–31, the ID into bits 8–23 and the sub-device into bits 0–7,
        /// so the additions never carry into each other. Example: type 3, ID 0x0102, sub 5 gives
        /// 0x03010205.
        /// </summary>
        private UInt32 MakeKey(byte btDevType, ushort sDevID, byte btSubDevID)
        {
            return ((UInt32)btDevType << 24) + ((UInt32)sDevID << 8) + btSubDevID;
        }

        /// <summary>
        /// Aux info can span several frames. FrameIndex 1 starts a new buffer and discards any
        /// unfinished one for the same key. A later frame with no buffer is logged and dropped.
        /// Frames are appended in arrival order, and EndFlag 2 decodes the whole buffer; the buffer
        /// stays until the next first frame replaces it.
        /// </summary>
        private void OnRespGetAuxChlInfo(List<byte> data)
        {
            var resp = new PacketGetAuxChlInfoResp();

            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr("获取通道列表回应解包失败");
                return;
            }

            UInt32 key = MakeKey(resp.DevType, resp.DevID, resp.UnitID);
            if (resp.FrameIndex == 1)
            {
                _dicAuxBuf[key] = new List<byte>();
            }
            else if (!_dicAuxBuf.ContainsKey(key))
            {
                LogErr(string.Format("{0}设备号{1}Buf为null", (DevType.type)resp.DevType, resp.DevID));
                return;
            }
            _dicAuxBuf[key].AddRange(resp.ListBuf);

            if (resp.EndFlag == 2)
            {
                var listAuxChlInfo = resp.DecodeAuxChl(_dicAuxBuf[key].ToArray());
                for (int i = 0; i < listAuxChlInfo.Count; i++)
                {
                    SetAuxChlRange(listAuxChlInfo[i]);
                }
            }
        }

        /// <summary>
        /// Sets the ranges only on an aux channel already in the maps; unknown aux channels are
        /// ignored.
        /// </summary>
        private void SetAuxChlRange(PacketGetAuxChlInfoResp.AuxChlInfo auxChl)
        {
            var chl = LookForAuxChl((Common.DevType.type)auxChl.DevType,
                auxChl.DevID,
                auxChl.SubDevID,
                auxChl.ChlID,
                auxChl.AuxChlID);
            if (chl == null)
            {
                return;
            }
            chl.VoltRange = auxChl.VoltRange;
            chl.TempRange = auxChl.TempRange;
            chl.IrRange = auxChl.IrRange;
        }

        /// <summary>
        /// Requests the combined devices built on one real device type; the reply goes to
        /// OnRespGetVirDevList.
        /// </summary>
        private void SendGetVirDevList(byte btDevType)
        {
            var packet = new PacketGetAllCombDev();
            packet.DevType = btDevType;
            LogDebug(string.Format("获取设备类型{0}对应的超级映射设备列表", (DevType.type)btDevType));
            SendCmd(packet);
        }

        /// <summary>
        /// Every returned ID is registered and reported to the parent as updateDev with type 255,
        /// with the real type as an extra argument. The map requests go out in a second loop, only
        /// after all IDs have been registered.
        /// </summary>
        private void OnRespGetVirDevList(List<byte> data)
        {
            var resp = new PacketGetAllCombDevResp();

            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr("获取超级映射设备列表回应解包失败");
                return;
            }
            string ss = string.Empty;
            foreach (var item in resp.ListDevID)
            {
                AddCombID(item);
                ss += item.ToString() + " ";
                SendMsgToParent(this, NetEvent.type.updateDev,
                    255, item, 0, true, resp.DevType);
            }
            if (resp.ListDevID.Count > 0)
            {
                LogHit(string.Format("获取超级映射设备列表回应,原始设备类型:{0}, 设备号:{1}", (DevType.type)resp.DevType, ss));
            }

            foreach (var item in resp.ListDevID)
            {
                SendGetCombMap(resp.DevType, item);
            }
        }

        /// <summary>
        /// The combined ID is also sent in ListDevID cast to a byte.
        /// </summary>
        private void SendGetCombMap(byte btRealDevType, ushort sCombDevID)
        {
            var packet = new PacketGetCombMap();
            packet.DevID = sCombDevID;
            packet.DevType = btRealDevType;
            packet.ListDevID.Add((byte)sCombDevID);
            LogDebug(string.Format("获取真实设备类型{0},设备号{1}对应的超级映射设备列表", (DevType.type)btRealDevType, sCombDevID));
            SendCmd(packet);
        }

        /// <summary>
        /// Stores the received map for the combined device, then reports updateChlMap to the parent
        /// with type 255.
        /// </summary>
        private void OnRespGetCombMap(List<byte> data)
        {
            var resp = new PacketGetCombMapResp();

            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr("获取超级映射回应解包失败");
                return;
            }
            SetCombMap(resp.DevID, resp.ListCombMap);
            LogHit(string.Format("获取超级映射个数:{0}, 设备类型:{1}", resp.ListCombMap.Count, resp.DevType));
            SendMsgToParent(this, NetEvent.type.updateChlMap, 255, resp.DevID, 0, resp.DevType);
        }

        /// <summary>
        /// The list must not be empty, because the packet's device type is read from element 0.
        /// </summary>
        public void SendSetCombMap(int nCombDevID, List<CombMap> listCombMap)
        {
            var packet = new PacketSetCombMap();
            packet.DevType = listCombMap[0].DevType;
            packet.DevID = (ushort)nCombDevID;
            packet.ListCombMap = listCombMap;
            LogHit(string.Format("设置超级映射，设备类型{0},超级设备号{1}", (DevType.type)listCombMap[0].DevType, nCombDevID));
            SendCmd(packet);
        }

        /// <summary>
        /// Whatever Result says, the parent is notified and the map is fetched again, so local
        /// state follows the server's copy.
        /// </summary>
        private void OnRespSetCombMap(List<byte> data)
        {
            var resp = new PacketSetCombMapResp();

            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr("设置超级映射回应解包失败");
                return;
            }
            LogHit(string.Format("设置超级映射回应:{0},设备号：{1}，设备类型：{2}", resp.Result, resp.DevID, resp.DevType));

            SendMsgToParent(this, NetEvent.type.updateDev,
                255, resp.DevID, 0, true, resp.DevType);

            SendGetCombMap(resp.DevType, resp.DevID);
        }

        /// <summary>
        /// Sends clones of the locally stored entries for this combined device. With no entries,
        /// nothing is sent and only a log line is written.
        /// </summary>
        public void SendDelCombMap(int nCombID)
        {
            var listCombMap = LookForCombMap(nCombID);
            if (listCombMap.Count <= 0)
            {
                LogHit(string.Format("超级映射设备{0}通道个数为0，不需发送删除命令", nCombID));
                return;
            }
            var packet = new PacketDelCombMap();
            packet.DevType = listCombMap[0].DevType;
            packet.DevID = (ushort)nCombID;
            foreach (var item in listCombMap)
            {
                packet.ListCombMap.Add(item.Clone());
            }
            LogHit(string.Format("删除超级映射，设备类型{0},超级设备号{1}", (DevType.type)listCombMap[0].DevType, nCombID));
            SendCmd(packet);
        }

        /// <summary>
        /// Whatever Result says, the parent is told and the local entry for this combined ID is
        /// dropped.
        /// </summary>
        private void OnRespDelCombMap(List<byte> data)
        {
            var resp = new PacketDelCombMapResp();

            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr("删除超级映射回应解包失败");
                return;
            }
            LogHit(string.Format("删除超级映射回应:{0},设备号：{1}，设备类型：{2}", resp.Result, resp.DevID, resp.DevType));
            SendMsgToParent(this, NetEvent.type.DelCombMap, 255, resp.DevID, 0, true, resp.DevType);
            if (_dicCombMap.ContainsKey((int)resp.DevID))
            {
                _dicCombMap.Remove((int)resp.DevID);
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy; this class changes it under _lockListChl.
        /// </summary>
        public List<Channel> ListAllChl
        {
            get { return _listChl; }
        }

        public Dictionary<uint, bool> dicCailTool
        {
            get { return _dicCailTool; }
        }
    }
}
