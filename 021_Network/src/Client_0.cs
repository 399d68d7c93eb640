/*
 * Partial Client class that pairs Send methods, which build device command packets, with OnResp
 * handlers that decode the matching replies. Some requests are not sent at once but stored per
 * device with SaveCmd. Their reply handler calls SendNextCmd with the command type, which releases
 * the next stored command, and uses the command it returns to recover caller state such as Parent
 * before raising an event through SendMsgToParent. Most senders route device types at or above
 * featMin to Plus variants or drop the request. The parallel-channel handlers rebuild
 * ParallMainChl and ParallChls links on local Channel objects and then raise updateParal.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Linq;
using Google.ProtocolBuffers;
using BTSCS;
using Common;

namespace Network
{
    public partial class Client : OnLineEx
    {
        /// <summary>
        /// Decodes the Zwj version reply and advances this device's stored-command queue. It then
        /// raises GetZwjVer with the version. The caller's Parent object is attached only when the
        /// command returned by SendNextCmd is a CmdGetZwjVer; otherwise the event carries a null
        /// parent.
        /// </summary>
        private void OnRespGetZwjVer(List<byte> data)
        {
            PacketGetZwjVerResp respGetZwjVer = new PacketGetZwjVerResp();
            if (respGetZwjVer.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取中位机版本回应解包失败"));
                return;
            }
            // SendNextCmd runs before the event so the next stored command for this device goes
            // out even if the event handler is slow. Result 0 is passed because this reply has no
            // result field.
            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)respGetZwjVer.DevType, respGetZwjVer.DevID,
                CmdToSvr.CmdType.getZwjVer, 0);
            if (cmdToSvr != null && cmdToSvr is CmdGetZwjVer)
            {
                CmdGetZwjVer cmdGetZwjVer = (CmdGetZwjVer)cmdToSvr;
                SendMsgToParent(this, NetEvent.type.GetZwjVer, respGetZwjVer.DevType, respGetZwjVer.DevID,
                    respGetZwjVer.UnitID, respGetZwjVer.Ver, cmdGetZwjVer.Parent, null);
            }
            else
                SendMsgToParent(this, NetEvent.type.GetZwjVer, respGetZwjVer.DevType, respGetZwjVer.DevID,
                    respGetZwjVer.UnitID, respGetZwjVer.Ver, null, null);
        }
        /// <summary>
        /// Device types at or above featMin are dropped without any log. Others get a CmdGetXwjVer
        /// stored through SaveCmd instead of being sent directly, so it goes out in turn with this
        /// device's other stored commands. objParent comes back as the parent in the GetXwjVer
        /// event.
        /// </summary>
        public void SendGetXwjVer(DevType.type devType, ushort sDevID, byte btXwjID, object objParent = null)
        {
            if ((byte)devType >= (byte)DevType.type.featMin)
                return;

            CmdGetXwjVer cmdObj = new CmdGetXwjVer(this);
            cmdObj.Cmd.DevType = (byte)devType;
            cmdObj.Cmd.DevID = sDevID;
            cmdObj.Cmd.UnitID = btXwjID;
            cmdObj.Parent = objParent;
            SaveCmd(devType, sDevID, cmdObj);
        }
        /// <summary>
        /// Works like OnRespGetZwjVer but also passes UnitID as the last event argument. It then
        /// caches the version string on the matching local Device.
        /// </summary>
        private void OnRespGetXwjVer(List<byte> data)
        {
            PacketGetXwjVerResp respGetXwjVer = new PacketGetXwjVerResp();
            if (respGetXwjVer.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取下位机版本回应解包失败"));
                return;
            }
            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)respGetXwjVer.DevType, respGetXwjVer.DevID,
                CmdToSvr.CmdType.getXwjVer, 0);
            // The is test is false for null, so a missing queued command falls to the else branch
            // with a null parent.
            if (cmdToSvr is CmdGetXwjVer)
            {
                CmdGetXwjVer cmdGetXwjVer = (CmdGetXwjVer)cmdToSvr;
                SendMsgToParent(this, NetEvent.type.GetXwjVer, respGetXwjVer.DevType, respGetXwjVer.DevID,
                respGetXwjVer.UnitID, respGetXwjVer.Ver, cmdGetXwjVer.Parent, respGetXwjVer.UnitID);
            }
            else
                SendMsgToParent(this, NetEvent.type.GetXwjVer, respGetXwjVer.DevType, respGetXwjVer.DevID,
                respGetXwjVer.UnitID, respGetXwjVer.Ver, null, respGetXwjVer.UnitID);
            // If no local device matches the type and ID, the event is still raised but no version
            // is cached.
            Device devZwj = LookForDev((DevType.type)respGetXwjVer.DevType, respGetXwjVer.DevID);
            if (devZwj != null)
            {
                // AddXwjInfo returns the per-unit info object whose Ver is overwritten with the
                // converted string.
                devZwj.AddXwjInfo(respGetXwjVer.UnitID).Ver = StrChg.ByteToStr(respGetXwjVer.Ver, true);
            }
        }
        /// <summary>
        /// Unlike SendGetXwjVer, this sends a protobuf request immediately and does not queue it.
        /// Its reply handler does not call SendNextCmd.
        /// </summary>
        public void SendGetXwjVerEx(DevType.type devType, ushort sDevID)
        {
            if ((byte)devType >= (byte)DevType.type.featMin)
                return;
            PacketProto packet = new PacketProto((ushort)NetEventMsg.msg.GetVersionEx,
                ProtocXwjVerEx.DefaultInstance);
            // Protobuf messages here are built through a builder: start from the default instance,
            // set fields, Build, then put the new message back into packet.Proto.
            ProtocXwjVerEx.Builder builder = ((ProtocXwjVerEx)packet.Proto).ToBuilder();
            builder.DevType = (int)devType;
            builder.DevID = sDevID;
            packet.Proto = builder.Build();
            LogDebug(string.Format("设备{0}-{1}发送获取非常规下位机版本信息", devType, sDevID));
            SendCmd(packet);
        }
        /// <summary>
        /// The ParseFrom delegate must be attached before Decode so that packet.Proto is produced
        /// as a ProtocXwjVerExResp. Only a successful Result raises GetXwjVerEx. A failed result is
        /// neither logged nor reported.
        /// </summary>
        private void OnRespGetXwjVerEx(List<byte> data)
        {
            PacketProtoResp packet = new PacketProtoResp(0, null);
            packet.ParseProto += new PacketProtoResp.DelegateParse(ProtocXwjVerExResp.ParseFrom);
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取非常规下位机版本信息回应解包失败"));
                return;
            }
            ProtocXwjVerExResp resp = (ProtocXwjVerExResp)packet.Proto;
            if (ResultSuccess(packet.Result))
            {
                // A new List holding the same ProXwjInfo elements is passed to the event instead
                // of the protobuf's own list.
                List<ProXwjInfo> vList = new List<ProXwjInfo>();
                vList.AddRange(resp.XwjVerList);

                SendMsgToParent(this, NetEvent.type.GetXwjVerEx,
                    packet.DevType, packet.DevID, 0,
                    vList, 0, 0);
            }

        }
        /// <summary>
        /// Device types at or above featMin go to SendSetDevIDPlus. Others send PacketSetDevID at
        /// once, without queueing.
        /// </summary>
        public void SendSetDevID(DevType.type devType, ushort sDevID, ushort sNewDevID)
        {
            LogHit(string.Format("发送修改设备号命令，{0}-{1}，新设备号{2}", devType, sDevID, sNewDevID));
            if ((byte)devType >= (byte)DevType.type.featMin)
            {
                SendSetDevIDPlus(devType, sDevID, sNewDevID);
                return;
            }

            PacketSetDevID cmd = new PacketSetDevID();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;
            // The legacy packet carries the new ID as a byte, so only values 0–255 pass unchanged;
            // for example, 300 is sent as 44.
            cmd.NewDevID = (byte)sNewDevID;
            SendCmd(cmd);
        }
        /// <summary>
        /// A successful reply is only logged. A failed Result raises FailedModifyDevID so the
        /// caller can react.
        /// </summary>
        private void OnRespSetDevID(List<byte> data)
        {
            PacketSetDevIDResp respSetDevID = new PacketSetDevIDResp();
            if (respSetDevID.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("修改设备号回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送修改设备号回应，{0}-{1},result:{2}",
                (DevType.type)respSetDevID.DevType, respSetDevID.DevID, respSetDevID.Result));
            if (!ResultSuccess(respSetDevID.Result))
            {
                SendMsgToParent(this, NetEvent.type.FailedModifyDevID,
                    respSetDevID.DevType, respSetDevID.DevID);
            }
        }
        /// <summary>
        /// The Plus path is chosen by the Allow256Zwj flag rather than by device type. On the
        /// legacy path the local device map entry is cleared right after sending, without waiting
        /// for the reply, which is only logged.
        /// </summary>
        public void SendDelOfflineDev(DevType.type devType, ushort sDevID)
        {
            LogHit(string.Format("删除脱机设备{0}-{1}", devType, sDevID));
            if (Allow256Zwj)
            {
                SendDelOfflineDevPlus(devType, sDevID);
                return;
            }

            PacketDeleteOfflineDev cmd = new PacketDeleteOfflineDev();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;
            SendCmd(cmd);
            ClearDevMap((byte)devType, sDevID);
        }
        private void OnRespDelOfflineDev(List<byte> data)
        {
            PacketDeleteOfflineDevResp respDelOfflineDev = new PacketDeleteOfflineDevResp();
            if (respDelOfflineDev.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("删除脱机设备回应解包失败"));
                return;
            }
            LogDebug(string.Format("删除脱机设备{0}-{1}回应:{2}",
                (DevType.type)respDelOfflineDev.DevType, respDelOfflineDev.DevID,
                respDelOfflineDev.Result));
        }
        /// <summary>
        /// Device types at or above featMin go to SendRestartZwjPlus. Otherwise the restart packet
        /// is sent at once, and its reply is only logged.
        /// </summary>
        public void SendRestartZwj(DevType.type devType, ushort sDevID)
        {
            LogHit(string.Format("重启中位机{0}-{1}", (DevType.type)devType, sDevID));
            if ((byte)devType >= (byte)DevType.type.featMin)
            {
                SendRestartZwjPlus(devType, sDevID);
                return;
            }

            PacketRestartZwj cmd = new PacketRestartZwj();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;
            SendCmd(cmd);
        }
        private void OnRespRestartZwj(List<byte> data)
        {
            PacketRestartZwjResp respRestartZwj = new PacketRestartZwjResp();
            if (respRestartZwj.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("重启中位机回应解包失败"));
                return;
            }
            LogDebug(string.Format("重启中位机{0}-{1}回应:{2}",
                (DevType.type)respRestartZwj.DevType, respRestartZwj.DevID,
                respRestartZwj.Result));
        }
        /// <summary>
        /// First half of a read-then-write exchange. The stored CmdGetAlarm keeps the clear-all
        /// flag and the channel list. When the alarm state comes back, OnRespGetAlarm uses them to
        /// decide which channels to reset with SendSetAlarm.
        /// </summary>
        public void SendGetAlarm(DevType.type devType, ushort sDevID, bool bClearAllDevAlarm, List<Channel> listChl)
        {
            if ((byte)devType >= (byte)DevType.type.featMin)
                return;
            LogHit(string.Format("获取声光报警{0}-{1}", devType, sDevID));
            CmdGetAlarm cmdObj = new CmdGetAlarm(this);
            cmdObj.Cmd.DevType = (byte)devType;
            cmdObj.Cmd.DevID = sDevID;
            cmdObj.IsClearAllAlarm = bClearAllDevAlarm;
            cmdObj.ListChl = listChl;
            SaveCmd(devType, sDevID, cmdObj);
        }
        /// <summary>
        /// Sends the set packet directly with the given channel list. In this file it is called
        /// only from OnRespGetAlarm.
        /// </summary>
        private void SendSetAlarm(DevType.type devType, ushort sDevID, List<AlarmChl> listAlarmChl)
        {
            LogHit(string.Format("设置声光报警{0}-{1}", devType, sDevID));
            PacketSetAlarm cmd = new PacketSetAlarm();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;
            cmd.ListChl = listAlarmChl;
            SendCmd(cmd);
        }
        /// <summary>
        /// Decodes the current alarm state and advances the queue. Nothing more happens unless the
        /// released command is a CmdGetAlarm, because its fields say which channels to reset.
        /// </summary>
        private void OnRespGetAlarm(List<byte> data)
        {
            PacketGetAlarmResp respGetAlarm = new PacketGetAlarmResp();
            if (respGetAlarm.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取声光报警回应解包失败"));
                return;
            }

            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)respGetAlarm.DevType, respGetAlarm.DevID,
                CmdToSvr.CmdType.GetAlarm, 0);
            if (cmdToSvr != null && cmdToSvr is CmdGetAlarm)
            {
                CmdGetAlarm cmdGetAlarm = (CmdGetAlarm)cmdToSvr;
                // Clear-all mode frees every returned channel and writes the whole list back. It
                // sends nothing when the device reported no channels, and then returns so that the
                // per-channel path below is skipped.
                if (cmdGetAlarm.IsClearAllAlarm)
                {
                    foreach (AlarmChl alarmChl in respGetAlarm.ListChl)
                    {
                        alarmChl.FreeAlarm();
                    }
                    if (respGetAlarm.ListChl.Count > 0)
                        SendSetAlarm((DevType.type)respGetAlarm.DevType, respGetAlarm.DevID,
                            respGetAlarm.ListChl);
                    return;
                }
                // Per-channel mode keeps only requested channels whose unit and channel IDs appear
                // in the reply. For example, a request for 1-3 and 2-5 against a reply containing
                // only 1-3 sends a set with that one entry. If nothing matches, no set is sent.
                List<AlarmChl> listSetAlarm = new List<AlarmChl>();
                foreach (Channel chl in cmdGetAlarm.ListChl)
                {
                    // The requested list may span several devices, so channels of other devices
                    // are skipped for this reply.
                    if ((byte)chl.DevType != respGetAlarm.DevType
                        || chl.DevID != respGetAlarm.DevID)
                        continue;
                    List<AlarmChl> listResp =
                        (from table in respGetAlarm.ListChl
                         where (table.UnitID == chl.UnitID && table.ChlID == chl.ChlID)
                         select table).ToList();
                    if (listResp != null && listResp.Count > 0)
                    {
                        // Only the first matching reply entry is freed and sent back, even if the
                        // reply lists the same unit and channel more than once.
                        listResp[0].FreeAlarm();
                        listSetAlarm.Add(listResp[0]);
                    }
                }
                if (listSetAlarm.Count > 0)
                    SendSetAlarm((DevType.type)respGetAlarm.DevType, respGetAlarm.DevID,
                        listSetAlarm);
            }
        }
        /// <summary>
        /// The set reply is decoded only to log a decode failure; no event is raised.
        /// </summary>
        private void OnRespSetAlarm(List<byte> data)
        {
            PacketSetAlarmResp respSetAlarm = new PacketSetAlarmResp();
            if (respSetAlarm.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置声光报警回应解包失败"));
                return;
            }
        }
        /// <summary>
        /// Takes the device type as a raw byte. It drops featMin and later types and sends the
        /// query at once.
        /// </summary>
        private void SendGetParal(byte btDevType, ushort sDevID)
        {
            if (btDevType >= (byte)DevType.type.featMin)
                return;
            PacketGetParal cmd = new PacketGetParal();
            cmd.DevType = btDevType;
            cmd.DevID = sDevID;
            SendCmd(cmd);
        }
        /// <summary>
        /// Rebuilds parallel groups from the device's reply. Entries sharing an InsetTime form one
        /// group, and its first entry is the main channel. For example, (1-1,t1),(1-2,t1),(2-1,t2)
        /// links 1-2 under main 1-1, and the single-entry t2 group is skipped. An empty reply
        /// returns without an event; otherwise updateParal is raised even if no group was rebuilt.
        /// </summary>
        private void OnRespGetParal(List<byte> data)
        {
            PacketGetParalResp respCmd = new PacketGetParalResp();
            if (respCmd.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取并联回应解包失败"));
                return;
            }
            if (respCmd.ListParalChl.Count <= 0)
                return;
            // GroupBy keeps groups in order of first appearance and entries in reply order, which
            // is what makes the first entry of each group the main. No sorting is applied.
            var GroupOrderBy = respCmd.ListParalChl.GroupBy(table => table.InsetTime).Select(newtable => newtable);

            foreach (var vNewPar in GroupOrderBy)
            {
                var vPar = vNewPar.ToList<PacketGetParalResp.ParalUnitChl>();
                if (vPar.Count <= 1)
                    continue;
                Channel mainChl = null;
                for (int i = 0; i < vPar.Count; i++)
                {
                    if (i == 0)
                    {
                        mainChl = LookForChl((DevType.type)respCmd.DevType, respCmd.DevID, vPar[i].UnitID, vPar[i].ChlID);
                        // If the main channel is not known locally, the whole group is skipped,
                        // because sub-channels would have nothing to attach to.
                        if (mainChl == null)
                            break;
                        // The main's old sub-channels are detached first, so a channel that left
                        // the group no longer points to this main.
                        foreach (Channel chl in mainChl.ParallChls)
                            chl.ParallMainChl = null;
                        mainChl.ParallChls.Clear();

                    }
                    else
                    {
                        
                        Channel chl = LookForChl((DevType.type)respCmd.DevType, respCmd.DevID, vPar[i].UnitID,
                            vPar[i].ChlID);
                        if (chl != null)
                        {
                            chl.ParallMainChl = mainChl;
                            mainChl.ParallChls.Add(chl);
                        }
                    }
                }
            }

            SendMsgToParent(this, NetEvent.type.updateParal, respCmd.DevType, respCmd.DevID);
        }
        /// <summary>
        /// Needs at least two channels, and the first one becomes the main. Device type and ID also
        /// come from the first channel. Types at or above featMin go to OnSetParalDBPlus with true.
        /// Local links are not changed here; OnRespSetParalDB builds them from the reply.
        /// </summary>
        public void SendSetParalDB(List<Channel> listChl)
        {
            if (listChl.Count <= 1)
                return;
            if ((byte)listChl[0].DevType >= (byte)DevType.type.featMin)
            {
                OnSetParalDBPlus(listChl, true);
                return;
            }
            string sTagInfo = string.Empty;

            PacketSetParalDB cmd = new PacketSetParalDB();
            cmd.DevType = (byte)listChl[0].DevType;
            cmd.DevID = listChl[0].DevID;
            cmd.ParalMainUnit = listChl[0].UnitID;
            cmd.ParalMainChl = (byte)listChl[0].ChlID;

            // The main is included among the members too, so a list A, B, C sends main A with
            // members A, B, C.
            foreach (Channel chl in listChl)
            {
                UnitChl unitChl = new UnitChl();
                unitChl.UnitID = chl.UnitID;
                unitChl.ChlID = (byte)chl.ChlID;
                sTagInfo += string.Format("{0}-{1} ", chl.UnitID, chl.ChlID);
                cmd.ListParalChl.Add(unitChl);
            }
            LogHit(string.Format("{0}-{1}发送设置并联：{2}", listChl[0].DevType,
                cmd.DevID, sTagInfo));
            SendCmd(cmd);
            return;
        }
        /// <summary>
        /// Links the echoed channels under the first entry as main. Replies with fewer than two
        /// entries are ignored. Result is only written to the log, and the links are built from the
        /// echoed list.
        /// </summary>
        private void OnRespSetParalDB(List<byte> data)
        {
            PacketSetParalDBResp respCmd = new PacketSetParalDBResp();
            if (respCmd.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置并联到数据库回应解包失败"));
                return;
            }
            if (respCmd.ListParalChl.Count <= 1)
                return;
            string sTagInfo = string.Empty;
            Channel mainChl = null;
            for (int i = 0; i < respCmd.ListParalChl.Count;i++ )
            {
                if (i == 0)
                {
                    mainChl = LookForChl((DevType.type)respCmd.DevType, respCmd.DevID, 
                        respCmd.ListParalChl[i].UnitID, respCmd.ListParalChl[i].ChlID);
                    // An unknown main stops the loop, so the log lists only the entries handled so
                    // far. updateParal is still raised.
                    if (mainChl == null)
                        break;
                }
                else
                {
                    Channel chl = LookForChl((DevType.type)respCmd.DevType, respCmd.DevID,
                        respCmd.ListParalChl[i].UnitID, respCmd.ListParalChl[i].ChlID);
                    if (chl != null)
                    {
                        chl.ParallMainChl = mainChl;
                        mainChl.ParallChls.Add(chl);
                    }
                }
                sTagInfo += string.Format("{0}-{1} ", respCmd.ListParalChl[i].UnitID, 
                    respCmd.ListParalChl[i].ChlID);
            }
            LogHit(string.Format("{0}-{1}发送设置并联回应,result:{2},chl：{3}",
                (DevType.type)respCmd.DevType, respCmd.DevID, respCmd.Result, sTagInfo));

            
            SendMsgToParent(this, NetEvent.type.updateParal, respCmd.DevType, respCmd.DevID);
        }
        /// <summary>
        /// Expects a main channel, meaning one that has sub-channels. Otherwise nothing is sent.
        /// The legacy packet lists the main first, then each sub-channel. Types at or above featMin
        /// go to OnSetParalDBPlus with a one-item list and false.
        /// </summary>
        public void SendDelParalDB(Channel chl)
        {
            if (chl == null || chl.ParallChls.Count <= 0)
                return;
            if ((byte)chl.DevType >= (byte)DevType.type.featMin)
            {
                List<Channel> listChl = new List<Channel>();
                listChl.Add(chl);
                OnSetParalDBPlus(listChl, false);
                return;
            }

            string sTagInfo = string.Format("{0}-{1} ", chl.UnitID, chl.ChlID);

            PacketDelParal cmd = new PacketDelParal();
            cmd.DevType = (byte)chl.DevType;
            cmd.DevID = chl.DevID;
            UnitChl unitChl = new UnitChl();
            unitChl.UnitID = chl.UnitID;
            unitChl.ChlID = (byte)chl.ChlID;
            cmd.ListParalChl.Add(unitChl);

            foreach (Channel subChl in chl.ParallChls)
            {
                unitChl = new UnitChl();
                unitChl.UnitID = subChl.UnitID;
                unitChl.ChlID = (byte)subChl.ChlID;
                cmd.ListParalChl.Add(unitChl);
                sTagInfo += string.Format("{0}-{1} ", subChl.UnitID, subChl.ChlID);
            }
            LogHit(string.Format("{0}-{1}发送删除并联：{2}", chl.DevType,
                cmd.DevID, sTagInfo));
            SendCmd(cmd);
        }
        /// <summary>
        /// For each echoed channel found locally, detaches its sub-channels and clears its own main
        /// link, so both ends of every link are removed. It then raises updateParal whatever the
        /// Result.
        /// </summary>
        private void OnRespDelParalDB(List<byte> data)
        {
            PacketDelParalResp respCmd = new PacketDelParalResp();
            if (respCmd.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("删除并联回应解包失败"));
                return;
            }
            string sTagInfo = string.Empty;
            foreach (UnitChl unitChl in respCmd.ListParalChl)
            {
                Channel chl = LookForChl((DevType.type)respCmd.DevType, respCmd.DevID,
                    unitChl.UnitID, unitChl.ChlID);
                if (chl != null)
                {
                    foreach (Channel subChl in chl.ParallChls)
                        subChl.ParallMainChl = null;
                    chl.ParallChls.Clear();
                    chl.ParallMainChl = null;
                }
                sTagInfo += string.Format("{0}-{1} ", unitChl.UnitID, unitChl.ChlID);
            }

            LogHit(string.Format("{0}-{1}发送删除并联回应,result:{2},chl：{3}",
                (DevType.type)respCmd.DevType, respCmd.DevID, respCmd.Result, sTagInfo));
            SendMsgToParent(this, NetEvent.type.updateParal, respCmd.DevType, respCmd.DevID);
        }
       
        /// <summary>
        /// Advances the queue for the paral command type, passing the device's Result to
        /// SendNextCmd. Only a failure raises failedSetParal, which carries the result code.
        /// </summary>
        private void OnRespSendParal(List<byte> data)
        {
            PacketSetParalResp respCmd = new PacketSetParalResp();
            if (respCmd.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送并联指令回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送并联指令回应，{0}-{1}，result:{2}", (DevType.type)respCmd.DevType, respCmd.DevID, respCmd.Result));
            SendNextCmd((DevType.type)respCmd.DevType, respCmd.DevID,
                CmdToSvr.CmdType.paral, respCmd.Result);
            if (!ResultSuccess(respCmd.Result))
            {
                SendMsgToParent(this, NetEvent.type.failedSetParal,
                    respCmd.DevType, respCmd.DevID, 0, respCmd.Result, 0, 0);
            }
        }
        /// <summary>
        /// Stores the whole Zwj image in a queued CmdUpdateZwj. The reply handler later reports
        /// PacketIndex and PacketCount from that command as progress.
        /// </summary>
        public void SendUpdateZwj(byte devType, ushort sDevID, byte[] zwjBuf)
        {
            CmdUpdateZwj cmdUpdateZwj = new CmdUpdateZwj(this);
            cmdUpdateZwj.DevType = devType;
            cmdUpdateZwj.DevID = (byte)sDevID;
            cmdUpdateZwj.ListData.AddRange(zwjBuf);
            SaveCmd((DevType.type)devType, sDevID, cmdUpdateZwj);
        }
        /// <summary>
        /// Only request-update and request-exit replies are logged; other update reply types go
        /// through without a log line. Every decoded reply advances the queue with its Result.
        /// </summary>
        private void OnRespSendUpdateZwj(List<byte> data)
        {
            PacketUpdateZwjResp respCmd = new PacketUpdateZwjResp();
            if (respCmd.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送升级中位机指令回应解包失败"));
                return;
            }
            if (respCmd.UpdateCmdType == PacketUpdateZwj.type.requestUpdate
                || respCmd.UpdateCmdType == PacketUpdateZwj.type.requestExit)
                LogHit(string.Format("发送升级中位机指令回应，{0}-{1}，result:{2}",
                (DevType.type)respCmd.DevType, respCmd.DevID, respCmd.Result));
            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)respCmd.DevType, respCmd.DevID,
                CmdToSvr.CmdType.updateZwj, respCmd.Result);
            // The SendUpdateZwj event is raised only when the released command is a CmdUpdateZwj,
            // because the packet index and count are read from it.
            if (cmdToSvr != null && cmdToSvr is CmdUpdateZwj)
            {
                CmdUpdateZwj cmdUpdateZwj = (CmdUpdateZwj)cmdToSvr;
                SendMsgToParent(this, NetEvent.type.SendUpdateZwj, respCmd.DevType,
                    respCmd.DevID, 0, respCmd.Result, cmdUpdateZwj.PacketIndex, cmdUpdateZwj.PacketCount);
            }
        }
        /// <summary>
        /// Types at or above featMin go to SendUpdateXwjPlus. Otherwise the image and the target
        /// Xwj ID list are stored in a queued CmdUpdateXwj.
        /// </summary>
        public void SendUpdateXwj(byte devType, ushort devID, List<byte> listXwjID, byte[] zwjBuf)
        {
            if (devType >= (byte)DevType.type.featMin)
            {
                SendUpdateXwjPlus(devType, devID, listXwjID, zwjBuf);
                return;
            }

            CmdUpdateXwj cmdUpdateXwj = new CmdUpdateXwj(this);
            cmdUpdateXwj.DevType = devType;
            cmdUpdateXwj.DevID = (byte)devID;
            cmdUpdateXwj.XwjID = listXwjID;
            cmdUpdateXwj.ListData.AddRange(zwjBuf);
            SaveCmd((DevType.type)devType, devID, cmdUpdateXwj);
        }
        /// <summary>
        /// Same flow as OnRespSendUpdateZwj for the Xwj update command. Result is cast to uint for
        /// the event.
        /// </summary>
        private void OnRespSendUpdateXwj(List<byte> data)
        {
            PacketUpdateXwjResp respCmd = new PacketUpdateXwjResp();
            if (respCmd.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送升级下位机指令回应解包失败"));
                return;
            }
            if (respCmd.UpdateCmdType == PacketUpdateXwj.type.requestUpdate
                || respCmd.UpdateCmdType == PacketUpdateXwj.type.requestEixt)
                LogHit(string.Format("发送升级下位机指令回应，{0}-{1}，result:{2}",
                (DevType.type)respCmd.DevType, respCmd.DevID, respCmd.Result));
            CmdToSvr cmdToSvr = SendNextCmd((DevType.type)respCmd.DevType, respCmd.DevID,
                CmdToSvr.CmdType.updateXwj, respCmd.Result);
            if (cmdToSvr != null && cmdToSvr is CmdUpdateXwj)
            {
                CmdUpdateXwj cmdUpdateXwj = (CmdUpdateXwj)cmdToSvr;
                SendMsgToParent(this, NetEvent.type.SendUpdateXwj, respCmd.DevType,
                    respCmd.DevID, 0, (uint)respCmd.Result, cmdUpdateXwj.PacketIndex, cmdUpdateXwj.PacketCount);
            }
        }
        /// <summary>
        /// Forwards the device's progress report without touching the queue: the number of Xwj
        /// units, the current unit index and the progress value.
        /// </summary>
        private void OnRespUpdateXwjProgress(List<byte> data)
        {
            PacketUpdateXwjProgressResp respCmd = new PacketUpdateXwjProgressResp();
            if (respCmd.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("升级下位机进度回应解包失败"));
                return;
            }
            SendMsgToParent(this, NetEvent.type.updateXwjProgress, respCmd.DevType,
                respCmd.DevID, 0, (uint)respCmd.XwjCount, (uint)respCmd.CurrXwjIndex, (uint)respCmd.Progress);
        }
        /// <summary>
        /// Splits the channels by device. Each device of type featMin or later goes to
        /// SendReservePausePlus. Each other device gets one ReserveStop protobuf carrying a fresh
        /// Guid, one entry per unit, the action and the encoded ReservePause bytes. An empty input
        /// list is logged and nothing is sent.
        /// </summary>
        public void SendReservePause(List<Channel> listChl, ReservePause reservePause,ReservePause.Action action)
        {
            if (listChl.Count <= 0)
            {
                LogFile.LogErr("预约暂停通道个数为0");
                return;
            }
            var ListDevChl =SplitByDev(listChl);
            foreach (var valSubDev in ListDevChl)
            {
                if ((int)valSubDev[0].DevType >= (int)DevType.type.featMin)
                {
                    SendReservePausePlus(valSubDev, reservePause, action);
                    continue;   
                }

                var ListUnitChl = SplitByUnit(valSubDev);
                // An empty unit split logs and returns from the whole call, so devices later in
                // the list are not sent.
                if (ListUnitChl.Count <= 0)
                {
                    LogFile.LogErr("预约暂停通道个数为0");
                    return;
                }

                PacketProto packerReserveStop = new PacketProto((ushort)NetEventMsg.msg.ReserveStop, ProtocReserveStop82.DefaultInstance);
                ProtocReserveStop82.Builder resServeStopBuil = ((ProtocReserveStop82)packerReserveStop.Proto).ToBuilder();
                resServeStopBuil.DevType = (int)valSubDev[0].DevType;
                resServeStopBuil.DevID = (int)valSubDev[0].DevID;
                // A new Guid for each device packet gives every device's request its own
                // identifier.
                resServeStopBuil.Guid = ByteString.CopyFrom(Guid.NewGuid().ToByteArray());
                foreach (var valSubUnit in ListUnitChl)
                {
                    UnitChl64Info.Builder valSubInfo = new UnitChl64Info.Builder();
                    valSubInfo.UnitID = (int)valSubUnit[0].UnitID;
                    // Each unit contributes one entry: its unit ID and the value GetStartChl
                    // computes from that unit's channels.
                    valSubInfo.ChlID = GetStartChl(valSubUnit, false);
                    resServeStopBuil.AddUnitChl(valSubInfo.Build());
                }
                // UnitCount equals the number of entries added. For example, channels on units 1
                // and 3 give two entries and a UnitCount of 2.
                resServeStopBuil.UnitCount = resServeStopBuil.UnitChlCount;
                resServeStopBuil.ReserveStopOpType = (int)action;
                List<byte> vReserveStopBuf = new List<byte>();
                reservePause.Encode(vReserveStopBuf);
                // The length field is taken from the encoded byte count, so it matches the buffer
                // copied into ReserveStopBuf.
                resServeStopBuil.ReserveStopBufLen = vReserveStopBuf.Count;
                resServeStopBuil.ReserveStopBuf = ByteString.CopyFrom(vReserveStopBuf.ToArray());
                packerReserveStop.Proto = resServeStopBuil.Build();
                // Logs one line per reserved cycle or step entry before the single packet for this
                // device is sent.
                foreach (var valSubReseve in reservePause.ListReserveStepOrCycle)
                {
                    LogHit(string.Format("设备{0}-{1}发送预约暂停:{2}，暂停循环号:{3},暂停工步号:{4},超时时间:{5}",
                              valSubDev[0].DevType, valSubDev[0].DevID, action, valSubReseve.CycleIDStr,
                              valSubReseve.StepIDStr, reservePause.TimeOut));
                }
                SendCmd(packerReserveStop);
            }


        }


      
    }
}
