/*
 * Builds the commands this client sends to middle-tier devices and decodes their replies:
 * reserve-pause queries, device info and remarks, DF cache flush, channel lighting, thermostat
 * mapping, TFTP upgrade, BMS frames, RTC setting and the last DF receive time. A typical sender
 * starts from a protobuf DefaultInstance, edits a builder, writes the built proto back into the
 * packet and hands it to SendCmd; the reserve-pause query instead goes through SaveCmd as a
 * command object. Each OnResp handler decodes the raw bytes, logs the result and, depending on the
 * outcome, raises a NetEvent through SendMsgToParent or triggers a follow-up send. Device types at
 * or above MBPlusLow are routed to separate Plus methods, and types below PaLow either use older
 * binary packets or are rejected. AllowFlushDf and AllowGetLastDfTime gate several senders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common;
using BTSCS;
using Google.ProtocolBuffers;

namespace Network
{
    using DBC = Common.DBC;
    #region 中位机连接
    //客户端连接
    public partial class Client : OnLineEx
    {
        #region 接收响应命令
        //S6.59 预约暂停控制
        void OnRespReservePause(List<byte> data)
        {
            // The response is built empty and given the matching ParseFrom through ParseProto so
            // that Decode can parse the protobuf body; a negative Decode result means the bytes
            // could not be unpacked, so the handler logs and stops.
            PacketProtoResp packet = new PacketProtoResp(0, null);
            packet.ParseProto += ProtocReserveStop82Resp.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("预约暂停指令回应解包失败"));
                return;
            }

            LogDebug(string.Format("预约暂停指令回应，{0}-{1}，result:{2}",
                (DevType.type)packet.DevType, packet.DevID, packet.Result));

            // Only a failure raises an event here (failedReservePause with unit 0 and the result
            // code); a successful reply is only logged by this handler.
            if (!ResultSuccess(packet.Result))  //成功在通道预约暂停回应里返回
                SendMsgToParent(this, NetEvent.type.failedReservePause,
                    packet.DevType, packet.DevID, 0, packet.Result, 0, 0);
        }

        #endregion

        #region 发送命令   S6.66 获取预约暂停
        //S6.66 获取预约暂停
        public void SendGetReservePause(Channel chl, object parent = null)
        {
            // The enum is compared as an int: Plus devices are handed to SendGetReservePausePlus
            // and return early, so the builder below only serves lower device types.
            if ((int)chl.DevType >= (int)DevType.type.MBPlusLow)
            {
                SendGetReservePausePlus(chl);
                return;
            }
            // The request is not sent directly; it is wrapped in a CmdGetReservePause and passed
            // to SaveCmd under the channel's device type and ID, and Parent travels with it so
            // OnRespGetReservePause can hand it back with the event.
            CmdGetReservePause cmd = new CmdGetReservePause(this);
            cmd.Parent = parent;
            // Built protos are immutable, so the fields are set on a builder and the result must
            // be assigned back to cmd.Cmd.Proto, or the device, unit and channel IDs would be
            // lost.
            ProtocGetReserveStop82.Builder bu = ((ProtocGetReserveStop82)cmd.Cmd.Proto).ToBuilder();
            bu.DevType = (int)chl.DevType;
            bu.DevID = chl.DevID;
            bu.UnitID = chl.UnitID;
            bu.ChannelID = chl.ChlID;
            bu.Guid = ByteString.CopyFrom(Guid.NewGuid().ToByteArray());    //客户端的下位机唯一ID，加在命令队列的cmd上避免重复

            cmd.Cmd.Proto = bu.Build();
            SaveCmd(chl.DevType, chl.DevID, cmd);
        }
        void OnRespGetReservePause(List<byte> data)
        {
            PacketProtoResp packet = new PacketProtoResp(0, null);
            packet.ParseProto += ProtocGetReserveStop82Resp.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取预约暂停指令回应解包失败"));
                return;
            }

            LogDebug(string.Format("获取预约暂停指令回应，{0}-{1}，result:{2}",
                (DevType.type)packet.DevType, packet.DevID, packet.Result));

            // SendNextCmd is given the command type and the result and returns a CmdBase; the
            // getReservePause event is raised only when that object is a CmdGetReservePause, whose
            // Parent is forwarded together with the decoded proto, so any other return value
            // produces no event.
            CmdBase cmd = SendNextCmd((DevType.type)packet.DevType, packet.DevID,
                CmdToSvr.CmdType.getReservePause, packet.Result);
            if (cmd is CmdGetReservePause)
                SendMsgToParent(this, NetEvent.type.getReservePause,
                     packet.DevType, packet.DevID, packet.UnitID, packet.Result,
                     ((CmdGetReservePause)cmd).Parent, packet.Proto);
        }
        #endregion

        //S6.64 设备信息
        void SendGetDevInfo(DevType.type devType, ushort sDevID)
        {
            // When AllowFlushDf is false the call does nothing and logs nothing; the same flag
            // also gates SendSetDevInfo and SendFlushDf.
            if (!AllowFlushDf)
                return;

            PacketProto packet = new PacketProto(cmdGetDevInfo,
                ProtocGetDevInfo.DefaultInstance);
            // The proto is read back from the packet only to obtain a builder; the packet keeps
            // the default instance until packet.Proto is reassigned below.
            var proto = (ProtocGetDevInfo)packet.Proto;
            ProtocGetDevInfo.Builder bu = proto.ToBuilder();
            bu.DevType = (int)devType;
            bu.DevID = sDevID;
            packet.Proto = bu.Build();

            LogDebug(string.Format("设备{0}-{1}发送获取设备信息",
                devType, sDevID));
            SendCmd(packet);
        }
        void OnRespGetDevInfo(List<byte> data)
        {
            PacketProtoResp packet = new PacketProtoResp(0, null);
            packet.ParseProto += ProtocGetDevInfoResp.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取设备信息回应解包失败"));
                return;
            }

            var proto = (ProtocGetDevInfoResp)packet.Proto;
            // The remark arrives in UTF-8 form and is converted with StrChg before it is logged
            // and passed to the parent as the fifth argument of the event.
            string sRemark = StrChg.Utf8ToUnicode(proto.Remark);

            LogDebug(string.Format("获取设备信息回应，{0}-{1}，result:{2}, remark:{3}",
                (DevType.type)packet.DevType, packet.DevID, packet.Result,
                sRemark));
            // Only a successful reply raises getDevInfo; a failed one is only visible in the debug
            // log.
            if (ResultSuccess(packet.Result))
                SendMsgToParent(this, NetEvent.type.getDevInfo,
                    packet.DevType, packet.DevID, 0, packet.Result, sRemark, 0);
        }

        public void SendSetDevInfo(DevType.type devType, ushort sDevID, string strRemark)
        {
            if (!AllowFlushDf)
                return;

            PacketProto packet = new PacketProto(cmdSetDevInfo,
                ProtocSetDevInfo.DefaultInstance);
            var proto = (ProtocSetDevInfo)packet.Proto;
            ProtocSetDevInfo.Builder bu = proto.ToBuilder();
            bu.DevType = (int)devType;
            bu.DevID = sDevID;
            // The remark goes through the reverse conversion from the one OnRespGetDevInfo
            // applies, so a text written here reads back as the same string.
            bu.Remark = StrChg.UnicodeToUtf8Str(strRemark);
            packet.Proto = bu.Build();

            LogDebug(string.Format("设备{0}-{1}发送获取设备信息",
                devType, sDevID));
            SendCmd(packet);
        }
        void OnRespSetDevInfo(List<byte> data)
        {
            PacketProtoResp packet = new PacketProtoResp(0, null);
            packet.ParseProto += ProtocSetDevInfoResp.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置设备信息回应解包失败"));
                return;
            }

            LogDebug(string.Format("设置设备信息回应，{0}-{1}，result:{2}",
                (DevType.type)packet.DevType, packet.DevID, packet.Result));

            // After a successful set, the device info is read back, so the parent learns the
            // stored remark through the getDevInfo event rather than from this handler; that read
            // is again subject to AllowFlushDf.
            if (ResultSuccess(packet.Result))
                SendGetDevInfo((DevType.type)packet.DevType, packet.DevID);
        }

        //S6.64 设备信息（备注信息）
        public void SendFlushDf(DevType.type devType, ushort sDevID)
        {
            if (!AllowFlushDf)
                return;

            PacketProto packet = new PacketProto(cmdFlushDf,
                ProtocFlushDf.DefaultInstance);
            var proto = (ProtocFlushDf)packet.Proto;
            ProtocFlushDf.Builder bu = proto.ToBuilder();
            bu.DevType = (int)devType;
            bu.DevID = sDevID;
            packet.Proto = bu.Build();

            LogDebug(string.Format("设备{0}-{1}发送DF缓存数据分解保存",
                devType, sDevID));
            SendCmd(packet);
        }
        /// <summary>
        /// The flush reply is only decoded and logged; no event reaches the parent, whatever the
        /// result.
        /// </summary>
        void OnRespFlushDf(List<byte> data)
        {
            PacketProtoResp packet = new PacketProtoResp(0, null);
            packet.ParseProto += ProtocFlushDfResp.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("DF缓存数据分解保存回应解包失败"));
                return;
            }

            LogDebug(string.Format("DF缓存数据分解保存回应，{0}-{1}，result:{2}",
                (DevType.type)packet.DevType, packet.DevID, packet.Result));
        }
        #region 点灯

        //点灯  
        public void SendLight(List<Channel> listChl, bool bLight)
        {
            // SplitByDev groups the channels per device, and the first channel of each group
            // decides the protocol for the whole group: types at or above PaLow use SendLight82,
            // which may divert further to the Plus path, and lower types use SendLight76.
            List<List<Channel>> lists = SplitByDev(listChl);
            foreach (List<Channel> list in lists)
            {
                if (list[0].DevType >= DevType.type.PaLow)
                    SendLight82(list, bLight);
                else
                    SendLight76(list, bLight);
            }
        }

        //点灯  中位上PCS
        void SendLight76(List<Channel> listChl, bool bLight)
        {
            if (listChl.Count <= 0)
                return;

            // Channels are grouped by unit, and each unit contributes one entry: its UnitID and
            // the channel bitmask from GetLightChl, called here with true as the third argument,
            // unlike SendLight82.
            List<List<Channel>> listUlchs = SplitByUnit(listChl);

            PacketLight pktLight = new PacketLight();
            pktLight.DevType = (byte)listChl[0].DevType;
            pktLight.DevID = listChl[0].DevID;
            string strEx = string.Empty;
            foreach (List<Channel> listL in listUlchs)
            {
                ulong ulChl = GetLightChl(listL, bLight, true);
                // In this binary packet the unit ID is narrowed to a byte and the mask is carried
                // as a 64-bit value.
                pktLight.ListChls.Add(new Tuple<byte, ulong>((byte)listL[0].UnitID, ulChl));
                // Each unit adds text such as "3-0x5," for unit 3 with mask 5, and the trailing
                // comma is trimmed before logging.
                strEx += string.Format("{0}-0x{1:X},", listL[0].UnitID, (ulong)ulChl);
            }
            LogHit(string.Format("发送点灯命令:{0},通道:{1}", bLight,
                                  strEx.TrimEnd(',')));
            SendCmd(pktLight);
        }

        //S6.29
        void OnRespLight76(List<byte> data)
        {
            PacketLightResp packet = new PacketLightResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("点灯回应解包失败"));
                return;
            }

            LogDebug(string.Format("点灯回应，{0}-{1}，result:{2}",
                (DevType.type)packet.DevType, packet.DevID, packet.Result));
        }

        //点灯    动点82 中位机
        void SendLight82(List<Channel> listChl, bool bLight)
        {
            if (listChl.Count <= 0)
                return;

            // Plus devices take SendLightPlus and return, so the Lighten81 packet below is built
            // only for types from PaLow up to below MBPlusLow.
            if (listChl[0].DevType >= DevType.type.MBPlusLow)
            {
                SendLightPlus(listChl, bLight);
                return;
            }
            List<List<Channel>> listUlchs = SplitByUnit(listChl);

            var packet = new PacketProto(cmdLighten81, ProtocLighten81.DefaultInstance);
            var proto = (ProtocLighten81)packet.Proto;
            var bu = proto.ToBuilder();
            bu.DevType = (int)listChl[0].DevType;
            bu.DevID = listChl[0].DevID;
            string strEx = string.Empty;
            foreach (List<Channel> listL in listUlchs)
            {
                // The mask is computed with false as the third argument and stored as ChlID;
                // Lighten carries the same mask when lighting and 0 when switching off, so both
                // cases name the same channels and only the on/off value differs.
                ulong ulTmp = GetLightChl(listL, bLight, false);
                var bu2 = new LightenUnitChl.Builder();
                bu2.UnitID = (int)listL[0].UnitID;
                bu2.ChlID = ulTmp;
                if (bLight) bu2.Lighten = ulTmp;
                else bu2.Lighten = 0;
                bu.AddLightenInfo(bu2.Build());

                strEx += string.Format("{0}-0x{1:X},",
                    listL[0].UnitID, ulTmp);
            }
            LogHit(string.Format("发送扩展点灯命令:{0},通道:{1}", bLight,
                                  strEx.TrimEnd(',')));
            // The builder's result must be written back into the packet before SendCmd, otherwise
            // the default instance would be sent.
            packet.Proto = bu.Build();
            SendCmd(packet);
        }
        //S6.29
        void OnRespLight82(List<byte> data)
        {
            PacketProtoResp packet = new PacketProtoResp(0, null);
            packet.ParseProto += ProtocLighten81Resp.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("扩展点灯回应解包失败"));
                return;
            }


            LogDebug(string.Format("扩展点灯回应，{0}-{1}，result:{2}",
                (DevType.type)packet.DevType, packet.DevID, packet.Result));
        }
        #endregion 点灯

        #region 温箱映射
        //发送温箱映射
        public override void SendTempMap(byte btDevType, ushort sDevID, List<TempBoxMapItem> listMap,
            TempBoxMap.Action action)
        {
            // Types below PaLow are refused with an error log, an empty list is ignored without a
            // log, and Plus types go to SendTempMapPlus; only the remaining types build a
            // SetTempMap packet.
            if (btDevType < (int)DevType.type.PaLow)
            {
                LogErr(string.Format(string.Format("中位机类型{0}不支持温箱映射",
                                     (DevType.type)btDevType)));
                return;
            }
            if (listMap.Count <= 0)
                return;

            if (btDevType >= (int)DevType.type.MBPlusLow)
            {
                SendTempMapPlus(btDevType, sDevID, listMap, action);
                return;
            }

            PacketProto packet = new PacketProto(cmdSetTempMap,
                ProtocSetTempMap.DefaultInstance);
            var proto = (ProtocSetTempMap)packet.Proto;
            ProtocSetTempMap.Builder bu = proto.ToBuilder();
            bu.DevType = (byte)btDevType;
            bu.DevID = sDevID;
            bu.Type = (int)action;
            // The thermostat and floor come only from the first item, and the other items
            // contribute only unit and channel. For example, items (thermostat 2, floor 1, unit 0,
            // channel 3) and (unit 0, channel 4) give ThermostatID 2, FloorID 1 and the channel
            // maps 0-3 and 0-4.
            bu.ThermostatID = listMap[0].ThermostatID;
            bu.FloorID = listMap[0].FloorID;
            string strEx = string.Empty;
            foreach (TempBoxMapItem item in listMap)
            {
                StartChlInfo.Builder item2 = new StartChlInfo.Builder();
                item2.UnitID = item.UnitID;
                item2.ChlID = item.ChlID;
                bu.AddChlMaps(item2.Build());
                strEx += string.Format("{0}-{1} ", item.UnitID, item.ChlID);
            }
            LogHit(string.Format("{0}-{1}发送温箱映射信息，命令类型:{2}，温箱号:{3},温箱层号:{4},通道:{5}",
                (DevType.type)btDevType, sDevID, action, listMap[0].ThermostatID, listMap[0].FloorID, strEx));
            packet.Proto = bu.Build();
            SendCmd(packet);
        }
        void OnRespSendTempMap(List<byte> data)
        {
            PacketProtoResp packet = new PacketProtoResp(0, null);
            packet.ParseProto += ProtocSetTempMapResp.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送温箱映射信息解包失败"));
                return;
            }

            var proto = (ProtocSetTempMapResp)packet.Proto;
            var action = (TempBoxMap.Action)proto.Type;

            LogDebug(string.Format("发送设置温箱映射信息回应，{0}-{1}，result:{2},type:{3}",
                (DevType.type)packet.DevType,
                packet.DevID, packet.Result, action));

            // For the inqueire action the reply advances the command handling through SendNextCmd
            // with setTempBoxMap; for any other action the client requests the current mapping, so
            // OnRespGetTempMap refreshes the device's map.
            if (action == TempBoxMap.Action.inqueire)   //读取发送成功再发送读取指令
                SendNextCmd((DevType.type)packet.DevType, packet.DevID,
                    CmdToSvr.CmdType.setTempBoxMap, packet.Result);
            else
                SendGetTempMap(packet.DevType, packet.DevID);

            // A failure is reported whichever branch ran above; a success is signalled later by
            // updateTempBoxMap from the mapping reply.
            if (!ResultSuccess(packet.Result))  //成功在温箱映射回应里返回
                SendMsgToParent(this, NetEvent.type.failedSendTempMap,
                    packet.DevType, packet.DevID, 0, packet.Result, 0, 0);
        }

        //获取温箱映射
        void SendGetTempMap(byte btDevType, ushort sDevID)
        {
            // Types below PaLow are skipped silently here, without the error log that SendTempMap
            // writes.
            if (btDevType < (int)DevType.type.PaLow)
                return;
            PacketProto packet = new PacketProto(cmdGetTempMap,
                ProtocGetTempMap.DefaultInstance);
            var proto = (ProtocGetTempMap)packet.Proto;
            ProtocGetTempMap.Builder bu = proto.ToBuilder();
            bu.DevType = btDevType;
            bu.DevID = sDevID;
            LogDebug(string.Format("{0}-{1}发送获取温箱映射", (DevType.type)btDevType, sDevID));
            packet.Proto = bu.Build();
            SendCmd(packet);
        }
        void OnRespGetTempMap(List<byte> data)
        {
            PacketProtoResp packet = new PacketProtoResp(0, null);
            packet.ParseProto += ProtocGetTempMapResp.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取温箱映射信息解包失败"));
                return;
            }
            var proto = (ProtocGetTempMapResp)packet.Proto;

            LogDebug(string.Format("获取温箱映射信息回应，{0}-{1}，result:{2}",
                (DevType.type)packet.DevType, packet.DevID, packet.Result));
            Device md = LookForDev((DevType.type)packet.DevType,
                                            packet.DevID);
            // bHandleMsg records whether the device had any mapping before it is replaced, so the
            // update event fires when either the old or the new map has entries; clearing a
            // mapping still notifies the parent, while empty followed by empty does not.
            var bHandleMsg = md.TempMap.DicMap.Count > 0;
            // The map is replaced rather than merged, so entries missing from the reply are
            // dropped.
            md.TempMap = new TempBoxMap();  //清除之前温箱映射 再
            foreach (ThermostatMap item in proto.ChlMapsList)
            {
                TempBoxMapItem temp = new TempBoxMapItem();
                temp.ThermostatID = item.ThermostatID;
                temp.FloorID = item.FloorID;
                temp.UnitID = item.UnitID;
                temp.ChlID = item.ChlID;
                md.TempMap.AddMap(temp);
            }
            if (bHandleMsg || md.TempMap.DicMap.Count > 0)
                SendMsgToParent(this, NetEvent.type.updateTempBoxMap,
                    packet.DevType, packet.DevID);
        }

        #endregion    温箱映射

        #region   TFTP升级软件
        public void SendSetTftp(DevType.type devType, ushort sDevID,
            FtpUpgradeType.UpgradeType _FtpUpgradeType, string strFileName, int nPort)
        {
            // Plus devices are handed to SendTftpPlus with the same arguments and return early.
            if ((int)devType >= (int)DevType.type.MBPlusLow)
            {
                SendTftpPlus(devType, sDevID, _FtpUpgradeType, strFileName, nPort);
                return;
            }
            PacketProto packet = new PacketProto(cmdStartTftp,
                ProtocTFTPFile.DefaultInstance);
            var proto = (ProtocTFTPFile)packet.Proto;
            ProtocTFTPFile.Builder bu = proto.ToBuilder();
            bu.DevType = (int)devType;
            bu.DevID = sDevID;
            bu.Type = (int)_FtpUpgradeType;
            // The file name is encoded with the runtime's default encoding, so the bytes the
            // device receives depend on the host system's setting.
            byte[] bt = Encoding.Default.GetBytes(strFileName);
            bu.FileName = ByteString.CopyFrom(bt);
            bu.Port = nPort;

            packet.Proto = bu.Build();

            LogHit(string.Format("设备{0}-{1}发送TFTP指令,type:{2},port:{3}",
                devType, sDevID, (int)_FtpUpgradeType, nPort));
            SendCmd(packet);
        }
        void OnRespSetTftp(List<byte> data)
        {
            PacketProtoResp packet = new PacketProtoResp(0, null);
            packet.ParseProto += ProtocTFTPFileResp.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送TFTP指令回应解包失败"));
                return;
            }

            var proto = (ProtocTFTPFileResp)packet.Proto;
            LogDebug(string.Format("发送TFTP指令回应，{0}-{1}，result:{2},type:{3}",
                (DevType.type)packet.DevType,
                packet.DevID, packet.Result, proto.Type));

            // Only reply types 0x01, 0x02 and 0x03 raise the SetTftp event, with the result passed
            // as a uint; any other type is only logged.
            if (proto.Type == 0x01
                || proto.Type == 0x02 || proto.Type == 0x03)
                SendMsgToParent(this, NetEvent.type.SetTftp,
                    packet.DevType, packet.DevID, 0, (uint)packet.Result, null, null);
        }
        #endregion

        #region 发送BMS信息
        public void SendBmsData(List<Channel> listChl, List<DBC> listdbc, SMBUS smbus = null)
        {
            try
            {
                // CmdSendDBC turns the channels, DBC list, optional SMBUS and SvrIP into ListCmd,
                // and the commands are sent in list order, logged with a 1-based index. An
                // exception while building or sending is written to LogFile and not rethrown, so
                // commands already sent stay sent.
                CmdSendDBC cmdDBC = new CmdSendDBC(listChl, listdbc, smbus, SvrIP);
                for (int i = 0; i < cmdDBC.ListCmd.Count; i++)
                {
                    SendCmd(cmdDBC.ListCmd[i]);
                    LogHit(string.Format("设备{0}-{1}发送BMS数据帧命令{2}", listChl[0].DevType, listChl[0].DevID, i + 1));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        public void StopSendBms(List<Channel> listChl, CmdSendDBC.StopType type)
        {
            try
            {
                // This uses the CmdSendDBC constructor that takes a stop type instead of DBC data,
                // with the same send order and the same exception handling as SendBmsData.
                CmdSendDBC cmdDBC = new CmdSendDBC(listChl, type);
                for (int i = 0; i < cmdDBC.ListCmd.Count; i++)
                {
                    SendCmd(cmdDBC.ListCmd[i]);
                    LogHit(string.Format("设备{0}-{1}发送停止发送BMS数据帧命令{2}", listChl[0].DevType, listChl[0].DevID, i + 1));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        void OnRespSendDBC(List<byte> data)
        {
            PacketProtoResp packet = new PacketProtoResp(0, null);
            packet.ParseProto += ProtocSendDBCResp.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取发送DBC回应解包失败"));
                return;
            }

            var proto = (ProtocSendDBCResp)packet.Proto;
            // Only a successful reply is logged; there is no event in either case, and the decoded
            // proto is not read further.
            if (ResultSuccess(packet.Result))
            {
                LogDebug(string.Format
                    ("写入发送DBC信息回应，{0}-{1}-{2},result:{3}",
                    (DevType.type)packet.DevType, packet.DevID, packet.UnitID, packet.Result));
            }
        }
        #endregion

        #region RTC校时
        public void SendSetRtc(DevType.type devType, ushort sDevID)
        {
            // The log comes before the branch, so both Plus and older devices are recorded.
            LogHit(string.Format("中位机{0}-{1}设置RTC", devType, sDevID));
            if ((int)devType >= (int)DevType.type.MBPlusLow)
            {
                SendSetRtcPlus(devType, sDevID);
                return;
            }
            // Older devices use the fixed binary PacketSetRtc; only the device type and ID are set
            // on it here.
            PacketSetRtc pkt = new PacketSetRtc();
            pkt.DevType = (byte)devType;
            pkt.DevID = sDevID;
            SendCmd(pkt);
        }
        void OnRespSetRtc(List<byte> data)
        {
            PacketSetRtcResp packet = new PacketSetRtcResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置RTC回应解包失败"));
                return;
            }

            LogDebug(string.Format("中位机{0}-{1}设置RTC回应:{2}",
                (DevType.type)packet.DevType,
                packet.DevID, packet.Result));
        }

        public void SendGetLastRecDfTime()
        {
            try
            {
                // When AllowGetLastDfTime is false nothing is sent or logged.
                if (!AllowGetLastDfTime)
                    return;
                List<Device> list = LookForAllDev(0);
                // LookForAllDev(0) is narrowed to online devices; when none are online, the
                // request is not sent.
                list = list.Where((table) => { return table.IsOnline; }).ToList();
                if (list.Count <= 0) return;
                PacketProto packet = new PacketProto(cmdGetLastDfTime,
                         ProtocLastRecDf.DefaultInstance);
                // The request's outer DevType and DevID are 0, and each online device becomes one
                // TZwjLastDfTime entry with its type, its ID and Time 0.
                ProtocLastRecDf.Builder bu = ProtocLastRecDf.CreateBuilder();
                bu.DevType = 0;
                bu.DevID = 0;
                foreach (var item in list)
                {
                    TZwjLastDfTime.Builder dev = TZwjLastDfTime.CreateBuilder();
                    dev.DevType = (int)item.DevType;
                    dev.DevID = (int)item.DevID;
                    dev.Time = 0;
                    bu.DevsList.Add(dev.Build());
                }
                packet.Proto = bu.Build();
                SendCmd(packet);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        void OnRespGetLastRecDfTime(List<byte> data)
        {
            PacketProtoResp packet = new PacketProtoResp(0, null);
            packet.ParseProto += BTSCS.ProtocLastRecDfResp.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取服务器接收中位机DF数据的最后时间回应解包失败"));
                return;
            }

            var proto = (BTSCS.ProtocLastRecDfResp)packet.Proto;

            // On success the event is raised through a different SendMsgToParent overload, with
            // the response packet as the sender and the decoded ProtocLastRecDfResp as the
            // payload; a failure is not logged or reported.
            if (ResultSuccess(packet.Result))
                SendMsgToParent(packet, NetEvent.type.GetLastDfTime, proto);
        }
        #endregion
    }
    #endregion
}
