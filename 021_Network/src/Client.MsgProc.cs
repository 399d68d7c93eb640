/*
 * Builds outgoing device commands for the client and handles the matching responses: channel view
 * queries, channel map writes to the database, stop, continue, jump, channel control, clearing
 * channel status, global protection parameters and step reset. Commands take one of two paths.
 * Some are stored with SaveCmd under their device type and ID, and their response handler later
 * calls SendNextCmd for that device and command type. Others are built as packets and passed
 * straight to SendCmd. Devices at or above TYPE_5V100A go to the Plus variants, while older types
 * are split by device and then by unit, with one packet per unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;

using Common;

namespace Network
{
    public partial class Client : OnLineEx
    {
        /// <summary>
        /// 收到获取通道视图回应 
        /// </summary>
        /// <param name="data"></param>
        void OnRespGetChlView(List<byte> data)
        {
            PacketGetChlViewResp packet = new PacketGetChlViewResp();
            // Decoding comes first because every later step depends on it: a negative return means
            // the bytes could not be parsed, so neither the queue nor any cache is touched.
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取通道视图回应解包失败"));
                return;
            }

            LogDebug(string.Format("设备{0}-{1}获取通道视图回应:{2}", (DevType.type)packet.DevType, packet.DevID, packet.Result));

            // SendNextCmd receives this device's GetChlView result and returns a command object;
            // only a CmdGetChlView is processed further.
            CmdToSvr cmd = SendNextCmd((DevType.type)packet.DevType, packet.DevID, CmdToSvr.CmdType.GetChlView, (uint)(packet.Result));
            // Anything else, including null, falls through to the queue error log at the bottom.
            if (cmd is CmdGetChlView)
            {
                CmdGetChlView cmdGetChlVie = cmd as CmdGetChlView;

                // On failure, only a command with a Parent raises failedGetChlView; a failed
                // request with no Parent ends at the debug log above.
                if (!ResultSuccess((int)packet.Result))
                {
                    if (cmdGetChlVie.Parent != null)
                    {
                        //发送失败消息让上级走自己的流程
                        SendMsgToParent((OnLine)this, NetEvent.type.failedGetChlView, packet.DevType, packet.DevID, 0, packet.Result, 0, 0);
                    }
                }
                else
                {
                    //发送消息
                    if (cmdGetChlVie.Parent != null)
                    {
                        // With a Parent, the raw view goes back together with the Parent object,
                        // and the local cache update below is skipped entirely.
                        SendMsgToParent((OnLine)this, NetEvent.type.GetChlView, packet.DevType, packet.DevID, 0, cmdGetChlVie.Parent, packet.ChlView, 0);
                        return;
                    }

                    //处理取到的通道视图 
                    uint uUid = ValueValidate.MakeDevUid(packet.DevType, (int)packet.DevID);

                    // bFind stays false unless the view is walked and contains a CAIL_TOOL entry,
                    // so a device missing from _dicChlReal is recorded as having no tool online.
                    bool bFind = false;
                    if (_dicChlReal.ContainsKey(uUid))
                    {
                        // Each index i in the view is used as the device's real channel number and
                        // is the key passed to LookForChlByRealChlID; CHL_NULL entries mark
                        // nothing.
                        for (int i = 0; i < packet.ChlView.Count(); i++)
                        {
                            ChlType.type eChlType = (ChlType.type)packet.ChlView[i];

                            // A CAIL_TOOL entry sets bFind and then also reaches the final else
                            // branch, where the channel at that index is looked up like any other
                            // non-CHL_CHG type.
                            if (eChlType == ChlType.type.CAIL_TOOL)
                            {
                                //标记采集工装在线
                                bFind = true;
                            }

                            //查找缓存的通道信息
                            if (eChlType == ChlType.type.CHL_NULL) { }
                            else if (eChlType == ChlType.type.CHL_CHG)
                            {
                                // A CHL_CHG entry marks a cached channel only when that channel's
                                // own type is also CHL_CHG; a cached type mismatch leaves
                                // IsXwjOnline untouched.
                                ChlBase chl = LookForChlByRealChlID(packet.DevType, packet.DevID, i);
                                if (chl != null && chl.ChlType == Common.ChlType.type.CHL_CHG)
                                {
                                    chl.IsXwjOnline = true;
                                }
                            }
                            else
                            {
                                // Every remaining type marks the cached channel only when that
                                // channel is not CHL_CHG, which mirrors the branch above.
                                ChlBase chl = LookForChlByRealChlID(packet.DevType, packet.DevID, i);
                                if (chl != null && chl.ChlType != Common.ChlType.type.CHL_CHG )
                                {
                                    chl.IsXwjOnline = true;
                                }
                            }
                        }
                    }

                    // The indexer writes the flag whether or not the key exists, so each response
                    // overwrites the previous tool status for this device.
                    _dicCailTool[uUid] = bFind;

                    // This runs after the dictionary write, so the parent sees the updated tool
                    // status when it handles the event.
                    SendMsgToParent((OnLine)this, NetEvent.type.UpdateDevCailToolStatus, packet.DevType, packet.DevID, 0, 0, 0, 0);

                    //巡线仪查询这里改为一次查询一路巡线仪的信息，不然包太大 会导致上位机和83通信错乱 
                    if (Version == Common.Version.ClientVersion.ClientV1 || Version == Common.Version.ClientVersion.ClientV2|| Version == Common.Version.ClientVersion.ClientV3)
                    {
                        // Only the first entry of each group of eight view entries is checked, for
                        // up to 32 groups, and a nonzero entry triggers a separate version query
                        // with a 1-based group number. Example: with 20 entries, i = 0, 1 and 2
                        // test indices 0, 8 and 16, and i = 3 is skipped because 20 is not greater
                        // than 24; if index 8 is nonzero, group 2 is queried.
                        for (int i=0; i < 32; i++)
                        {
                            if (packet.ChlView.Count() > (i * 8) && packet.ChlView[i* 8] != 0)
                            {
                                SendGetXwjVer((Common.DevType.type)packet.DevType, (UInt16)packet.DevID, (byte)(i+1));
                            }
                        }
                    }
                }
            }
            else
            {
                // Reached when SendNextCmd returned no CmdGetChlView for this device, so the
                // response is dropped after logging.
                LogErr(string.Format("消息队列异常"));
            }
        }

        /// <summary>
        /// 发送设置映射关系到数据库
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="listMapOld"></param>
        /// <param name="listMapNew"></param>
        public void  SendSetChlMapDb(DevType.type devType, ushort sDevID, List<PacketDelChlMap.ChlMap> listMapOld, List<PacketSetChlMapDb.ChlMap> listMapNew)
        {
            // Old and new maps travel in one queued command: the delete part carries listMapOld
            // and the set part carries listMapNew, and both address the same device.
            CmdSetMapToDb cmd = new CmdSetMapToDb(this);

            cmd.CmdDelMap.DevType  =(byte)devType;
            cmd.CmdDelMap.DevID = sDevID;
            cmd.CmdDelMap.ListChlMap = listMapOld;

            cmd.CmdSetMap.DevType = (byte)devType;
            cmd.CmdSetMap.DevID = sDevID;
            cmd.CmdSetMap.ListChlMap = listMapNew;

            // The command is queued rather than sent, and both OnRespDelMapDb and OnRespSetMapDb
            // call SendNextCmd with SetMapTodb when their responses arrive.
            SaveCmd(devType, sDevID, cmd);
        }


        /// <summary>
        /// 重置映射删除映射回应
        /// </summary>
        /// <param name="data"></param>
        void OnRespDelMapDb(List<byte> data)
        {
            PacketDelChlMapResp packet = new PacketDelChlMapResp();

            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("删除原有映射回应解包失败"));
                return;
            }

            LogDebug(string.Format("设备{0}-{1}删除原有映射回应回应:{2}", (DevType.type)packet.DevType, packet.DevID, packet.Result));
            

            // The delete result is only logged, and SendNextCmd gets 0 whatever the device
            // answered, so the set part follows even after a failed delete.
            SendNextCmd((DevType.type)packet.DevType, packet.DevID, CmdToSvr.CmdType.SetMapTodb, 0);

        }

        /// <summary>
        /// 重置映射回应
        /// </summary>
        /// <param name="data"></param>
        void OnRespSetMapDb(List<byte> data)
        {
            PacketSetChlMapDbResp packet = new PacketSetChlMapDbResp();

            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("重置映射回应解包失败"));
                return;
            }

            LogDebug(string.Format("设备{0}-{1}重置映射回应回应:{2}", (DevType.type)packet.DevType, packet.DevID, packet.Result));

            //结束命令
            SendNextCmd((DevType.type)packet.DevType, packet.DevID, CmdToSvr.CmdType.SetMapTodb, (uint)(packet.Result));
            // The real result has already gone to SendNextCmd; a failure additionally raises
            // failedSetMapDb to the parent.
            if (!ResultSuccess((int)packet.Result))
            {
                SendMsgToParent((OnLine)this, NetEvent.type.failedSetMapDb, packet.DevType, packet.DevID, 0, packet.Result, 0, 0);
            }

            // UpdateDevice runs on success and on failure alike.
            UpdateDevice(packet.DevType, packet.DevID);
        }

        /// <summary>
        /// 发送设置映射关系到数据库_新协议
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="listChlMap"></param>
        public void SendSetMapDbEx(DevType.type devType, ushort sDevID, List<ProtocSetMapToDBEx.Types.ChlMap> listChlMap)
        {
            // Message number 221 is started from the protobuf default instance and edited through
            // a builder, because built messages are immutable; the rebuilt message then replaces
            // Proto before sending.
            PacketProto packetProto = new PacketProto(221, ProtocSetMapToDBEx.DefaultInstance);

            ProtocSetMapToDBEx.Builder devMapINfo = (packetProto.Proto as ProtocSetMapToDBEx).ToBuilder();

            devMapINfo.DevType = (int)devType;
            devMapINfo.DevID = (int)sDevID;
            devMapINfo.AddRangeChlMapInfo(listChlMap);

            packetProto.Proto = (devMapINfo.Build());

            LogHit("发送映射信息到数据库");

            // The packet goes directly through SendCmd and is not stored with SaveCmd, which
            // matches OnRespSetMapDbEx not calling SendNextCmd.
            SendCmd(packetProto);
        }

        /// <summary>
        /// 设备发送设置映射关系到数据库 回应 
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSetMapDbEx(List<byte> data)
        {
            PacketProtoResp packet = new PacketProtoResp(0, null);
            // The response packet starts with no message; ParseProto is given the parser for the
            // expected response type so that Decode can read the payload into it.
            packet.ParseProto += ProtocSetMapToDBExResp.ParseFrom;


            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("重置映射回应解包失败"));
                return;
            }

            LogDebug(string.Format("设备{0}-{1}重置映射回应回应:{2}", (DevType.type)packet.DevType, packet.DevID, packet.Result));

            // Outcome handling matches OnRespSetMapDb without the queue call: a failure is
            // reported to the parent, and UpdateDevice runs in both cases.
            if (!ResultSuccess((int)packet.Result))
            {
                SendMsgToParent((OnLine)this, NetEvent.type.failedSetMapDb, packet.DevType, packet.DevID, 0, packet.Result, 0, 0);
            }

            UpdateDevice(packet.DevType, packet.DevID);
        }

        /// <summary>
        /// 发送停止命令
        /// </summary>
        /// <param name="listChl"></param>
        public override void SendStop(List<Channel> listChl, bool bAllowStopWhenPause)
        {
            // Channels are grouped per device first, because the sending path depends on device
            // type, which is read from each group's first channel.
            List<List<Channel>> listListDev = SplitByDev(listChl);

            foreach (var listDev in listListDev)
            {
                // This relies on enum order: every type numbered at or above TYPE_5V100A takes
                // SendPlusStop with the whole device list.
                if ((int)listDev[0].DevType >= (int)Common.DevType.type.TYPE_5V100A)
                {
                    SendPlusStop(listDev);
                }
                else
                {
                    // Older types get one PacketStop per unit, since the packet carries a single
                    // UnitID.
                    List<List<Channel>> listListUint = SplitByUnit(listDev);
                    foreach (var listUnit in listListUint)
                    {
                        //防止反复发送停止
                        ulong qwChannel = GetStopChl(listUnit, bAllowStopWhenPause);
                        // GetStopChl returns 0 when no channel in the unit should be stopped, and
                        // no packet is built for that unit.
                        if (qwChannel == 0)
                        {
                            continue;
                        }
                        PacketStop packet = new PacketStop();
                        packet.DevType = (byte)listUnit[0].DevType;
                        packet.DevID = listUnit[0].DevID;
                        packet.UnitID = (byte)listUnit[0].UnitID;
                        packet.ChannelID = qwChannel;

                        // Stop packets bypass SaveCmd; their response is tied back to a queued
                        // Move command in OnRespStop.
                        SendCmd(packet);

                        LogHit(string.Format("发送停止命令，{0}-{1}-{2}-0x{3:X}", listUnit[0].DevType, listUnit[0].DevID, listUnit[0].UnitID, qwChannel));

                    }
                }
            }

        }

        /// <summary>
        /// 发送整柜停止命令
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        public void SendStopAll(Common.DevType.type devType, ushort sDevID, bool bAllowStopWhenPause)
        {
            // For the newer types no whole-cabinet packet is built: the device's channels are
            // filtered with WorkType.AllowStop and sent as an ordinary channel stop.
            if ((int)devType >= (int)DevType.type.TYPE_5V100A)
            {
                List<Channel> listChls = LookForChls(devType, (ushort)sDevID);
                List<Channel> listSend = new List<Channel>();
                foreach (Channel chl in listChls)
                {
                    if (WorkType.AllowStop(chl.WorkTypee, chl.DevType, bAllowStopWhenPause))
                    {
                        listSend.Add(chl);
                    }
                }

                // An empty filter result ends the call with a log and sends nothing.
                if (listSend.Count <= 0)
                {
                    LogHit(string.Format("设备{0}-{1}无可停止的通道", devType, sDevID));
                    return;
                }

                SendPlusStop(listSend);
                return;
            }

            PacketStop packet = new PacketStop();
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;
            // bAllowStopWhenPause selects the UnitID: 0xfd when it is false and 0x00 when it is
            // true; ChannelID is 0 in both cases.
            if (!bAllowStopWhenPause)
            {
                packet.UnitID = 0xfd;
            }
            else
            {
                packet.UnitID = 0x00;
            }

            packet.ChannelID = 0;

            SendCmd(packet);

            LogHit(string.Format("发送整柜停止命令，{0}-{1}-{2}", devType, sDevID, packet.UnitID));
        }

        /// <summary>
        /// 停止回应
        /// </summary>
        /// <param name="data"></param>
        void OnRespStop(List<byte> data)
        {
            PacketStopResp packet = new PacketStopResp();

            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("停止测试回应解包失败"));
                return;
            }

            LogDebug(string.Format("停止测试回应，{0}-{1}-{2}-0x{3:X}，result:{4}", (DevType.type)packet.DevType, packet.DevID, packet.UnitID, packet.ChannelID, packet.Result));

            //不记录停止命令的回应的，停止可以由移动命令回应进行
            CmdToSvr cmd = GetLastCmd((DevType.type)packet.DevType, packet.DevID);
            // The stop response advances the queue only when the device's last command is a
            // CmdMove, passing Move as the type and 0 as the result; otherwise the response is
            // just logged.
            if (cmd is CmdMove)
            {
                //运行结束
                SendNextCmd((DevType.type)packet.DevType, packet.DevID, CmdToSvr.CmdType.Move, 0);

                // The real result only decides whether failedMove is raised, and that message
                // carries the UnitID from the response.
                if (!ResultSuccess((int)packet.Result))
                {
                    SendMsgToParent((OnLine)this, NetEvent.type.failedMove,
                        packet.DevType, packet.DevID, packet.UnitID,
                        packet.Result, 0, 0);
                }
            }


        }

        /// <summary>
        /// 发送接续命令
        /// </summary>
        /// <param name="listChl"></param>
        public void SendContinue(List<Channel> listChl)
        {
            List<List<Channel>> listListDev = SplitByDev(listChl);

            foreach (var listDev in listListDev)
            {
                if ((int)listDev[0].DevType >= (int)Common.DevType.type.TYPE_5V100A)
                {
                    SendPlusContinue(listDev);
                }
                else
                {
                    List<List<Channel>> listListUint = SplitByUnit(listDev);
                    foreach (var listUnit in listListUint)
                    {
                        //防止反复发送接续
                        ulong qwChannel = GetContinueChl(listUnit);
                        // A return of 0 from GetContinueChl skips the unit, so no empty continue
                        // command is queued.
                        if (qwChannel == 0)
                        {
                            continue;
                        }
                        // Unlike stop, continue is queued with SaveCmd, and OnRespContinue calls
                        // SendNextCmd with the Continue type.
                        CmdContinue cmd = new CmdContinue(this);
                        cmd.Cmd.DevType = (byte)listUnit[0].DevType;
                        cmd.Cmd.DevID = listUnit[0].DevID;
                        cmd.Cmd.UnitID = (byte)listUnit[0].UnitID;
                        cmd.Cmd.ChannelID = qwChannel;

                        SaveCmd(listUnit[0].DevType, listUnit[0].DevID, cmd);

                        LogHit(string.Format("发送接续命令，{0}-{1}-{2}-0x{3:X}", listUnit[0].DevType, listUnit[0].DevID, listUnit[0].UnitID, qwChannel));

                    }
                }
            }
        }

        /// <summary>
        /// 接续命令
        /// </summary>
        /// <param name="data"></param>
        void OnRespContinue(List<byte> data)
        {
            PacketContinueResp packet = new PacketContinueResp();

            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("接续测试回应解包失败"));
                return;
            }

            LogDebug(string.Format("接续测试回应，{0}-{1}-{2}-0x{3:X}，result:{4}", (DevType.type)packet.DevType, packet.DevID, packet.UnitID, packet.ChannelID, packet.Result));

            // The result is logged, but SendNextCmd gets 0 and no failure message goes to the
            // parent.
            SendNextCmd((DevType.type)packet.DevType, packet.DevID, CmdToSvr.CmdType.Continue, 0);
        }

        /// <summary>
        /// 发送跳转命令
        /// </summary>
        /// <param name="listChl">通道列表</param>
        /// <param name="listSubStep">跳转工步列表，有嵌套的话，从大到小进行填充</param>
        public void SendJump(List<Channel> listChl, List<int> listSubStep)
        {
            // An empty step list is rejected up front because the older path reads listSubStep[0].
            if (listSubStep.Count <= 0)
            {
                LogErr(string.Format("跳转工步为空"));
                return;
            }

            List<List<Channel>> listListDev = SplitByDev(listChl);

            foreach (var listDev in listListDev)
            {
                if ((int)listDev[0].DevType >= (int)Common.DevType.type.TYPE_5V100A)
                {
                    // Newer types receive the full nested step list.
                    SendPlusJump(listDev, listSubStep);
                }
                else
                {
                    List<List<Channel>> listListUint = SplitByUnit(listDev);
                    foreach (var listUnit in listListUint)
                    {
                        //防止反复发送继续
                        ulong qwChannel = GetJumpChl(listUnit);
                        if (qwChannel == 0)
                        {
                            continue;
                        }
                        CmdJump cmd = new CmdJump(this);
                        cmd.Cmd.DevType = (byte)listUnit[0].DevType;
                        cmd.Cmd.DevID = listUnit[0].DevID;
                        cmd.Cmd.UnitID = (byte)listUnit[0].UnitID;
                        cmd.Cmd.ChannelID = qwChannel;
                        // Older types carry only one step number, the first list entry, which per
                        // the parameter description is the outermost level. Example: for [12, 3]
                        // the packet carries step 12.
                        cmd.Cmd.StepID = (ushort)listSubStep[0];

                        SaveCmd(listUnit[0].DevType, listUnit[0].DevID, cmd);

                        LogHit(string.Format("发送跳转命令，{0}-{1}-{2}-0x{3:X},跳转工步号:{4}", listUnit[0].DevType, listUnit[0].DevID, listUnit[0].UnitID, qwChannel, listSubStep[0]));

                    }
                }
            }
        }

        /// <summary>
        /// 跳转回应
        /// </summary>
        /// <param name="data"></param>
        void OnRespJump(List<byte> data)
        {
            PacketJumpResp packet = new PacketJumpResp();

            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("跳转测试回应解包失败"));
                return;
            }

            LogDebug(string.Format("跳转测试回应，{0}-{1}-{2}-0x{3:X}，result:{4}", (DevType.type)packet.DevType, packet.DevID, packet.UnitID, packet.ChannelID, packet.Result));

            // As with continue, the result is only logged and SendNextCmd is called with 0.
            SendNextCmd((DevType.type)packet.DevType, packet.DevID, CmdToSvr.CmdType.Jump, 0);
        }

        /// <summary>
        /// 发送通道控制
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="nCtrl"></param>
        public void SendChlCtrl(Channel chl, int nCtrl)
        {
            // Message number 220 is built the same way as message 221 above and sent directly,
            // with one packet per call for a single channel.
            PacketProto packetProto = new PacketProto(220, ProtocSendChlCtrl.DefaultInstance);

            ProtocSendChlCtrl.Builder ctrlInfo = (packetProto.Proto as ProtocSendChlCtrl).ToBuilder();

            ctrlInfo.DevType = (int)chl.DevType;
            ctrlInfo.DevID = (int)chl.DevID;
            ctrlInfo.UnitID =  (int)chl.UnitID;
            ctrlInfo.ChlID = chl.ChlID;
            // nCtrl is passed through unchanged as CtrlType, with no range check here.
            ctrlInfo.CtrlType = nCtrl;

            LogHit(chl.ToString() + "发送通道控制:" + nCtrl);
            packetProto.Proto = (ctrlInfo.Build());

            SendCmd(packetProto);
        }

        /// <summary>
        /// 发送指令回应
        /// </summary>
        /// <param name="data"></param>
        void OnRespChlCtrl(List<byte> data)
        {
            PacketProtoResp packet = new PacketProtoResp(0, null);
            packet.ParseProto += ProtocSendChlCtrlResp.ParseFrom;

            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("通道控制回应解包失败"));
                return;
            }

            // Channel control responses are only logged; no queued command waits on them.
            LogDebug(string.Format("通道控制回应，{0}-{1}-{2}，result:{3}", (DevType.type)packet.DevType, packet.DevID, packet.UnitID, packet.Result));

        }
        /// <summary>
        /// 发送清除标志
        /// 根据 DevType DevID UnitID
        /// </summary>
        /// <param name="listChl"></param>
        public void SendResetChlStatus(List<Channel> listChl, bool bAllow = true)
        {
            List<List<Channel>> llDev = SplitByDev(listChl);
            // An empty split is logged, and the loop below then does nothing.
            if (llDev.Count == 0)
            {
                LogHit(string.Format("按设备ID分割后数据为空"));
            }

            foreach (List<Channel> lDev in llDev)
            {
                Device dev = LookForDev(((ChlBase)lDev[0]).DevType, ((ChlBase)lDev[0]).DevID);
                // Offline or unknown devices are skipped one by one, so the other devices in the
                // list are still cleared.
                if (dev == null || !dev.IsOnline)
                {
                    LogHit(string.Format("设备{0}-{1}离线，对应通道不能清除标记", ((ChlBase)lDev[0]).DevType, ((ChlBase)lDev[0]).DevID));
                    continue;
                }

                // The enum values are compared directly here, with the same TYPE_5V100A threshold
                // that the methods above compare as ints.
                if (lDev[0].DevType >= DevType.type.TYPE_5V100A)
                {
                    SendPlusClear(lDev);
                    continue;
                }

                List<List<Channel>> llUnit = SplitByUnit(lDev);
                foreach (List<Channel> chls in llUnit)
                {
                    // bAllow is passed to GetResetChlStatusChl, which decides which channels
                    // qualify; a return of 0 means the unit has nothing to send, and that case is
                    // logged.
                    ulong qwChannel = GetResetChlStatusChl(chls, bAllow);
                    if (qwChannel == 0)
                    {
                        LogHit(string.Format("当前单元无可发送的通道，{0}-{1}", chls[0].DevID, chls[0].UnitID));
                        continue;
                    }
                    CmdResetChlStatus cmd = new CmdResetChlStatus(this);
                    cmd.Cmd.DevType = (byte)((ChlBase)chls[0]).DevType;
                    cmd.Cmd.DevID = ((ChlBase)chls[0]).DevID;
                    cmd.Cmd.UnitID = (byte)((ChlBase)chls[0]).UnitID;
                    cmd.Cmd.ChannelID = qwChannel;

                    // The command is queued per device, and OnRespResetChlStatus calls SendNextCmd
                    // with the ResetChlStutus type.
                    SaveCmd(((ChlBase)chls[0]).DevType, ((ChlBase)chls[0]).DevID, cmd);
                    LogHit(string.Format("发送清除标记命令，{0}-{1}-{2}-0x{3:X}", ((ChlBase)chls[0]).DevType, ((ChlBase)chls[0]).DevID, ((ChlBase)chls[0]).UnitID, qwChannel));
                }
            }
        }

        /// <summary>
        /// 清除标志回应
        /// </summary>
        /// <param name="data"></param>
        void OnRespResetChlStatus(List<byte> data)
        {
            PacketResetChlStatusResp packet = new PacketResetChlStatusResp();

            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("清除标记回应解包失败"));
                return;
            }

            LogDebug(string.Format("清除标记回应，{0}-{1}-{2}-0x{3:X}，result:{4}", (DevType.type)packet.DevType, packet.DevID, packet.UnitID, packet.ChannelID, packet.Result));

            // The device's result is only logged, and 0 is passed to SendNextCmd.
            SendNextCmd((DevType.type)packet.DevType, packet.DevID, CmdToSvr.CmdType.ResetChlStutus, 0);
        }

        /// <summary>
        /// 发送全局保护参数
        /// </summary>
        public void SendGlobalPrt(SysGlobalPrt prt)
        {
            // LookForAllDev is called with TYPE_NULL, and each returned device is then checked
            // separately.
            List<Device> list = LookForAllDev(Common.DevType.type.TYPE_NULL);
            foreach (var dev in list)
            {
                // Both checks rely on enum order: types at or above TYPE_5V100A take the Plus
                // path, types from TYPE_20V20A_8CHL up to that threshold get message 215, and
                // offline devices or lower types get nothing.
                if (dev.IsOnline && dev.DevType >= Common.DevType.type.TYPE_5V100A
                    )
                {
                    SendGlobalPrtPlus(dev, prt);
                    continue;
                }
                if (dev.IsOnline && dev.DevType >= Common.DevType.type.TYPE_20V20A_8CHL)
                {

                    PacketProto packetProto = new PacketProto(215, ProtocSetGrobalProtect82.DefaultInstance);

                    ProtocSetGrobalProtect82.Builder prtInfo = (packetProto.Proto as ProtocSetGrobalProtect82).ToBuilder();

                    prtInfo.DevType = (int)dev.DevType;
                    prtInfo.DevID = (int)dev.DevID;

                    // The protection settings are encoded per device into a byte list, which is
                    // then copied into a ByteString as the message's data buffer.
                    List<byte> data = new List<byte>();
                    prt.Encode(data, dev);
                    prtInfo.SetDataBuf(Google.ProtocolBuffers.ByteString.CopyFrom(data.ToArray()));


                    packetProto.Proto = (prtInfo.Build());

                    LogDebug(string.Format("设备{0}发送全局保护参数", dev.ToString()));

                    // The packet goes directly through SendCmd, once for each matching device.
                    SendCmd(packetProto);
                }
            }
        }

        /// <summary>
        /// 全局保护参数回应
        /// </summary>
        /// <param name="data"></param>
        void OnRespSendGlobalPrt(List<byte> data)
        {

            PacketProtoResp packet = new PacketProtoResp(0, null);
            packet.ParseProto += ProtocSetGrobalProtect82Resp.ParseFrom;

            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("全局保护参数回应解包失败"));
                return;
            }

            LogDebug(string.Format("设备{0}-{1}全局保护参数回应:{2}", (DevType.type)packet.DevType, packet.DevID, packet.Result));


            //下一条命令
            SendNextCmd((DevType.type)packet.DevType, packet.DevID, CmdToSvr.CmdType.SendGlobalPrt, (uint)packet.Result);

            // SendNextCmd has already received the SendGlobalPrt type and the real result; a
            // failure here is only logged, so following commands keep flowing instead of the whole
            // set being resent.
            if (!ResultSuccess((int)packet.Result))
            {
                LogErr(string.Format("设备{0}-{1}全局保护参数回应失败:{2}", (DevType.type)packet.DevType, packet.DevID, packet.Result));
                //失败也继续往下发，不然后面要全部重发，失败的就设备提示
            }
        }

        /// <summary>
        /// 发送重置工步号
        /// </summary>
        /// <param name="step">工步</param>
        /// <param name="chl">要重置工步的通道</param>
        public void SendResetStep(Channel chl, Step step)
        {
            LogHit(string.Format("通道{0}重置工步", chl.ToString()));

            // Dispatch uses exact device type, not the >= thresholds used elsewhere; any type
            // other than the four listed is only logged.
            if (chl.DevType == Common.DevType.type.TYPE_5V_15A_8chl)
            {
                SendResetStep80(chl, step);
            }
            else if (chl.DevType == Common.DevType.type.TYPE_5V_50A_6chl)
            {
                SendResetStep81(chl, step);
            }
            else if (chl.DevType == Common.DevType.type.TYPE_20V20A_8CHL)
            {
                SendResetStep82(chl, step);
            }
            else if (chl.DevType == Common.DevType.type.TYPE_5V100A)
            {
                SendResetStep85(chl, step);
            }
            else
            {
                LogErr(string.Format("暂不支持设备类型{0}", chl.DevType));
            }
        } 
         
        private void SendResetStep80(Channel chl, Step step)
        {
            // Without the device the step cannot be encoded, so the call ends with only a log.
            Device dev = LookForDev(((ChlBase)chl).DevType, ((ChlBase)chl).DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendResetStep80 查找设备{0}-{1}失败", ((ChlBase)chl).DevType, ((ChlBase)chl).DevID));
                return;
            }
            // 获取一个GUID 
            System.Guid guid = System.Guid.NewGuid();
            // A fresh GUID is generated for each reset command and logged in hex together with the
            // start step number.
            CmdResetStep80 cmd = new CmdResetStep80(this);
            //外层
            cmd.DevType = (byte)((ChlBase)chl).DevType;
            // Device, unit and channel numbers are all narrowed to byte for the command header.
            cmd.DevID = (byte)((ChlBase)chl).DevID;
            cmd.UnitID = (byte)((ChlBase)chl).UnitID;
            cmd.ChlID = (byte)((ChlBase)chl).ChlID;
            cmd.Guid = guid.ToByteArray();
            // The channel's ChgCurrRange is copied into the command as an int.
            cmd.CurrRange = (int)chl.ChgCurrRange;

            // SetStep encodes the step against the device; when it returns false the command is
            // not queued, and EncodeStepFailed carries cmd.ErrCode to the parent.
            if (!cmd.SetStep(step, (Device)dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", ((ChlBase)chl).DevType, ((ChlBase)chl).DevID));
                SendMsgToParent((OnLine)this, NetEvent.type.EncodeStepFailed, (byte)((ChlBase)chl).DevType, ((ChlBase)chl).DevID, 0, cmd.ErrCode, null, null);
                return;
            }

            // Names and sysConfig are filled only after encoding succeeds, just before the command
            // is queued for the device.
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            cmd.sysConfig = this.sysConfig;
            SaveCmd(((ChlBase)chl).DevType, ((ChlBase)chl).DevID, cmd);

            LogHit(string.Format("发送重置命令，{0}, 重置工步号:{1},GUID:{2}", chl.ToString(), step.StartStepID, Common.StrChg.BufToStr16(cmd.Guid)));
        }

        private void SendResetStep81(Channel chl, Step step)
        {
            // The flow is identical to SendResetStep80 but uses CmdResetStep81.
            Device dev = LookForDev(((ChlBase)chl).DevType, ((ChlBase)chl).DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendResetStep81 查找设备{0}-{1}失败", ((ChlBase)chl).DevType, ((ChlBase)chl).DevID));
                return;
            }
            // 获取一个GUID 
            System.Guid guid = System.Guid.NewGuid();
            CmdResetStep81 cmd = new CmdResetStep81(this);
            //外层
            cmd.DevType = (byte)((ChlBase)chl).DevType;
            cmd.DevID = (byte)((ChlBase)chl).DevID;
            cmd.UnitID = (byte)((ChlBase)chl).UnitID;
            cmd.ChlID = (byte)((ChlBase)chl).ChlID;
            cmd.Guid = guid.ToByteArray();
            cmd.CurrRange = (int)chl.ChgCurrRange;

            if (!cmd.SetStep(step, (Device)dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", ((ChlBase)chl).DevType, ((ChlBase)chl).DevID));
                SendMsgToParent((OnLine)this, NetEvent.type.EncodeStepFailed, (byte)((ChlBase)chl).DevType, ((ChlBase)chl).DevID, 0, cmd.ErrCode, null, null);
                return;
            }

            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            cmd.sysConfig = this.sysConfig;
            SaveCmd(((ChlBase)chl).DevType, ((ChlBase)chl).DevID, cmd);

            LogHit(string.Format("发送重置命令，{0}, 重置工步号:{1},GUID:{2}", chl.ToString(), step.StartStepID, Common.StrChg.BufToStr16(cmd.Guid)));
        }
    }
}
