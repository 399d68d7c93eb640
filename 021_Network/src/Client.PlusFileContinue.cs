/*
 * Builds and handles the "Plus" protocol exchanges between this client and the server: version
 * info, auxiliary channel mapping, file transfer and slave-unit upgrade, step reset, history
 * continuation, channel moves, heartbeat, TFTP and parallel channels. Outgoing requests either go
 * straight out as a PacketPlus with a numeric packet code, or are built as command objects and
 * queued per device through SaveCmd. Each response handler attaches the matching proto parser to
 * ParseProto, decodes the bytes, and logs then stops if Decode returns a negative value. It then
 * hands the result to SendNextCmd, which returns the pending command (or null), and reports to the
 * parent through SendMsgToParent. The heartbeat handler keeps the last server status values in
 * fields, so it can tell when they change.
 */
using Common;
using Common.Nda;
using NetworkBase;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Proto;
using Google.ProtocolBuffers;
using BTSPLUS;
using System.Reflection.Emit;

namespace Network
{
    public partial class Client : OnLineEx
    {
        /// <summary>
        /// 获取版本信息回应
        /// </summary>
        /// <param name="data"></param>
        private void OnPlusRespGetVersionInfo(List<byte> data)
        {
            // The response is created empty; its header and payload are filled by Decode, which
            // uses the ParseProto delegate added on the next line to turn the body into a
            // TRespGetVersionInfo.
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespGetVersionInfo.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送获取版本信息解包失败"));
                return;
            }

            TRespGetVersionInfo proto = packet.Proto as TRespGetVersionInfo;
            LogDebug(string.Format("发送获取版本信息回应，{0}-{1}-{2}-{3}，result:{4}", (DevType.type)packet.DevType, packet.DevID, proto.ChlID, proto.TestID, packet.ResultStr));
            // The command returned here is checked at the end of the method: if it is a
            // CmdGetVersionInfoPlus, all three events are routed to its Parent.
            CmdToSvr cmd = SendNextCmd((DevType.type)packet.DevType, packet.DevID, CmdToSvr.CmdType.GetVersionInfo, packet.ResultEx);

            #region NdaVersionInfo

            NdaDefine.NdaVersionInfo ndaVersionInfo = new NdaDefine.NdaVersionInfo();
            // The int argument of the ToArray extension sizes each byte field: 50 for the server
            // versions, 30 for slave-unit versions, 32 for the serial and 16 for GUIDs.
            ndaVersionInfo.btServerVer = proto.ServerVer.ToArray().ToArray(50);
            ndaVersionInfo.btCurServerVer = proto.CurServerVer.ToArray().ToArray(50);
            ndaVersionInfo.btZwjVer = proto.ZwjVer.ToArray().ToArray(30);
            ndaVersionInfo.btZwjSN = proto.ZwjSn.ToArray().ToArray(32);
            ndaVersionInfo.btMainXwjVer = proto.MainXwjInfo.SoftVersion.ToArray().ToArray(30);

            ndaVersionInfo.auxXwjVer = new NdaDefine.NdaAuxXwjVer[32];

            // The count is capped at 32 so the loop below never indexes past the 32-slot array.
            // For example, 40 aux entries give a count of 32, and entries 32 to 39 are left out of
            // the version info.
            ndaVersionInfo.btAuxXwjCount = (byte)Math.Min(proto.AuxXwjInfoList.Count, 32);
            for (int i = 0; i < ndaVersionInfo.btAuxXwjCount; i++)
            {
                ndaVersionInfo.auxXwjVer[i].btXwjID = (byte)proto.AuxXwjInfoList[i].XwjNo;
                ndaVersionInfo.auxXwjVer[i].btXwjVer = proto.AuxXwjInfoList[i].SoftVersion.ToArray().ToArray(30);
            }

            NdaDefine.NdaZwjSn zwjPara = new NdaDefine.NdaZwjSn();
            zwjPara.btGuid = proto.GuidNo.ToArray().ToArray(16);
            // Times arrive as UTF-8 strings in the proto and are converted to system-time
            // structures with ToSystemTime.
            zwjPara.stGuidTime = proto.GuidTime.ToStringUtf8().ToSystemTime();
            zwjPara.btSN = proto.ZwjSn.ToArray();
            zwjPara.stProductionTime = proto.FactoryTime.ToStringUtf8().ToSystemTime();
            zwjPara.dwCnp = proto.CopyCounter;
            zwjPara.stCpnTime = proto.CNPTime.ToStringUtf8().ToSystemTime();
            zwjPara.btCpnLanguate = (byte)proto.CNPLanguage;
            zwjPara.btCompatibility = (byte)proto.CNPCompatib;

            // Unlike the version info above, this list is not capped: it holds the main slave unit
            // first, then one entry per aux entry. With 40 aux entries it has 41 items.
            List<NdaDefine.NdaXwjSn> xwjSn = new List<NdaDefine.NdaXwjSn>();
            NdaDefine.NdaXwjSn subXwjSn = new NdaDefine.NdaXwjSn();
            subXwjSn.btXwjID = (byte)proto.MainXwjInfo.XwjNo;
            subXwjSn.btGuid = proto.MainXwjInfo.GuidNo.ToArray().ToArray(16);
            subXwjSn.stGuidTime = proto.MainXwjInfo.GuidTime.ToStringUtf8().ToSystemTime();
            subXwjSn.btSN = proto.MainXwjInfo.FactorySN.ToArray().ToArray(13);
            subXwjSn.stProductionTime = proto.MainXwjInfo.FactoryTime.ToStringUtf8().ToSystemTime();
            // Only the top bit of the function word is driven here: a non-zero Language gives
            // 0x80000000, and zero gives 0.
            if (proto.MainXwjInfo.Language != 0)
            {
                subXwjSn.dwXwjFuncTion = 0x80000000;
            }
            else
            {
                subXwjSn.dwXwjFuncTion = 0;
            }
            xwjSn.Add(subXwjSn);
            foreach (var aux in proto.AuxXwjInfoList)
            {
                subXwjSn = new NdaDefine.NdaXwjSn();
                subXwjSn.btXwjID = (byte)aux.XwjNo;
                subXwjSn.btGuid = aux.GuidNo.ToArray().ToArray(16);
                subXwjSn.stGuidTime = aux.GuidTime.ToStringUtf8().ToSystemTime();
                subXwjSn.btSN = aux.FactorySN.ToArray().ToArray(13);
                subXwjSn.stProductionTime = aux.FactoryTime.ToStringUtf8().ToSystemTime();
                if (aux.Language != 0)
                {
                    subXwjSn.dwXwjFuncTion = 0x80000000;
                }
                else
                {
                    subXwjSn.dwXwjFuncTion = 0;
                }
                xwjSn.Add(subXwjSn);
            }

            //更新版本
            if (cmd is CmdGetVersionInfoPlus)
            {
                CmdGetVersionInfoPlus plusCmd = (CmdGetVersionInfoPlus)cmd;
                SendMsgToParent(packet, NetEvent.type.GetZwjSnEx, zwjPara, plusCmd.Parent);
                SendMsgToParent(packet, NetEvent.type.GetXwjSn, xwjSn, plusCmd.Parent);
                SendMsgToParent(packet, NetEvent.type.GetVersionInfo, ndaVersionInfo, plusCmd.Parent, (int)proto.ChlID);
            }
            else
            {
                SendMsgToParent(packet, NetEvent.type.GetZwjSnEx, zwjPara);
                SendMsgToParent(packet, NetEvent.type.GetXwjSn, xwjSn);
                SendMsgToParent(packet, NetEvent.type.GetVersionInfo, ndaVersionInfo, null, (int)proto.ChlID);
            }

            #endregion
        }

        /// <summary>
        /// 设置辅通道映射
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="proto"></param>
        public void SendSetMapPlus(DevType.type devType, ushort sDevID, TPacketSetAuxMap proto)
        {
            // Packet code 525 carries the caller's mapping proto unchanged; only the device header
            // fields are set here before it is sent through SendPlusCmd.
            PacketPlus packet = new PacketPlus(525, proto);
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;

            LogHit(string.Format("设备{0}-{1}发送设置辅助通道映射", devType, sDevID));
            SendPlusCmd(packet);
        }

        /// <summary>
        /// 设置辅通道映射回应
        /// </summary>
        /// <param name="data"></param>
        private void OnPlusRespSetMap(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespSetAuxMap.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送设置辅助通道映射回应解包失败"));
                return;
            }

            //明确辅通道
            if (packet.SubFlagg == PacketPlus.SubFlag.AuxSubFlag)
            {
                TRespSetAuxMap proto = packet.Proto as TRespSetAuxMap;
                LogFile.LogHit(string.Format("设置{0}-{1}辅助通道映射回应，result:{2}", (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
                // The queue for this device is advanced with the Move command type and the result
                // code, whether or not the mapping succeeded.
                CmdToSvr cmd = SendNextCmd((DevType.type)packet.DevType, packet.DevID, CmdToSvr.CmdType.Move, packet.ResultEx);
                if (ResultSuccess(packet.ResultEx) == false)
                {
                    SendMsgToParent(packet, NetEvent.type.failedSendMap);
                    return;
                }

                // A null return means there is no queued command to continue with, so the device
                // info is requested again after a successful mapping.
                if (cmd == null)
                {
                    SendGetPlusDevInfo((DevType.type)packet.DevType, packet.DevID);
                }

                if (ResultSuccess(packet.ResultEx))
                {
                    SendMsgToParent(packet, NetEvent.type.successSendMap);
                }
            }
        }

        /// <summary>
        /// 发送文件响应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespPutFile(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespPutFile.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送文件信息回应解包失败"));
                return;
            }

            // A put-file response can answer any of these four queued command kinds, so
            // SendNextCmd is given all of them to match against.
            List<CmdToSvr.CmdType> cmdTypes = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.PutFileStart, CmdToSvr.CmdType.ResetStep,
                        CmdToSvr.CmdType.UpgradeMove, CmdToSvr.CmdType.GetUpgradeStatus };
            CmdToSvr cmd = SendNextCmd((DevType.type)packet.DevType, packet.DevID, cmdTypes, packet.ResultEx);
            if (ResultSuccess(packet.ResultEx) == false)
            {
                LogErr(string.Format("{0}-{1}发送文件数据回应:{2}", (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));

                //用于GetUpgradeStatus查询执行不等于Upgrade状态不返回失败
                if (cmd == null || cmd.CurrCmdType != CmdToSvr.CmdType.GetUpgradeStatus)
                {
                    // A null command still gets failedSendStep; the start channel, start step and
                    // parent are then derived from a null command by the GetStart helpers.
                    SendMsgToParent(packet, NetEvent.type.failedSendStep, packet.ResultEx,
                        GetStartChl(cmd), GetStartStep(cmd), GetStartParent(cmd));
                    // An upgrade move also reports failedUpgradeMove, with the destination channel
                    // ID and the channel index taken from the CmdUpgradeMovePlus.
                    if (cmd != null && cmd.CurrCmdType == CmdToSvr.CmdType.UpgradeMove)
                    {
                        SendMsgToParent(packet, NetEvent.type.failedUpgradeMove, packet.ResultEx,
                            (ulong)((CmdUpgradeMovePlus)cmd).MoveToChl.ChlID, ((CmdUpgradeMovePlus)cmd).ChlIndex);
                    }
                }
                return;
            }

            // On success, only a status poll that belongs to a CmdUpdateXwjPlus raises an event,
            // carrying the packet index and count as upgrade progress; every other successful
            // response is silent.
            if (cmd != null && cmd.CurrCmdType == CmdToSvr.CmdType.GetUpgradeStatus)
            {
                if (cmd != null && cmd is CmdUpdateXwjPlus)
                {
                    CmdUpdateXwjPlus cmd2 = (CmdUpdateXwjPlus)cmd;
                    SendMsgToParent(packet, NetEvent.type.SendUpdateXwj, packet.ResultEx, cmd2.PacketIndex, cmd2.PacketCount);
                }
            }
        }

        /// <summary>
        /// listXwjID is a bitmap in which bit j of byte i selects slave unit i*8+j. For example,
        /// bytes [0x05, 0x80] give IDs 0, 2 and 15.
        /// </summary>
        private void SendUpdateXwjPlus(byte devType, ushort devID, List<byte> listXwjID, byte[] zwjBuf)
        {
            CmdUpdateXwjPlus cmd = new CmdUpdateXwjPlus(this);
            cmd.DeviceType = (DevType.type)devType;
            cmd.DevID = devID;
            for (int i = 0; i < listXwjID.Count; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    if ((listXwjID[i] & (1 << j)) != 0)
                    {
                        cmd.ListXwjID.Add((uint)(i * 8 + j));
                    }
                }
            }
            // The main-unit buffer is handed to the command before it is queued, so the command
            // holds its data when SaveCmd stores it under the device.
            cmd.SetBuf(zwjBuf);

            SaveCmd((DevType.type)devType, devID, cmd);
        }

        /// <summary>
        /// 下位机升级进度
        /// </summary>
        /// <param name="data"></param>
        private void OnCmdUpdateXwjProgress(List<byte> data)
        {
            PacketPlus packet = new PacketPlus(0, null);
            packet.ParseProto += TPacketXwjUpdateState.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("下位机升级进度解包失败"));
                return;
            }

            TPacketXwjUpdateState proto = packet.Proto as TPacketXwjUpdateState;

            // The progress event carries the device type and ID, a fixed zero byte, the number of
            // slave units, the current index and the percentage. It is sent with this client as
            // the source, not the packet.
            SendMsgToParent(this, NetEvent.type.updateXwjProgress, packet.DevType, packet.DevID, (byte)0, proto.XwjCount, proto.CurrXwjIndex, proto.ProcessPercent);
        }

       /// <summary>
        /// 发送重置步骤
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="step"></param>
        private void SendResetStep85(Channel chl, Step step)
        {
            // A fresh GUID is made for each reset and logged in hex, so a logged send can be
            // matched with its command.
            Guid guid = Guid.NewGuid();

            CmdResetStep85 cmd = new CmdResetStep85(this);
            cmd.DevType = (byte)chl.DevType;
            cmd.DevID = chl.DevID;
            cmd.ChlID = (uint)chl.ChlID;
            cmd.Guid = guid.ToByteArray();
            cmd.Step = step;
            cmd.sysConfig = sysConfig;
            // SetCmds is called only after every field, sysConfig included, has been assigned;
            // SaveCmd then queues the command under the channel's device.
            cmd.SetCmds();

            SaveCmd(chl.DevType, chl.DevID, cmd);
            LogHit(string.Format("发送重置命令，{0}, 重置工步号:{1},GUID:{2}", chl.ToString(), step.StartStepID, StrChg.BufToStr16(cmd.Guid, false)));
        }

        /// <summary>
        /// 重置响应
        /// </summary>
        /// <param name="data"></param>
        private void OnPlusRespResetStep(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespStepReset.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("重置工步回应解包失败"));
                return;
            }

            List<CmdToSvr.CmdType> cmdType = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.ResetStep };
            // A successful reset produces no event; only failure is reported, as failedResetStep
            // with the result code.
            SendNextCmd((DevType.type)packet.DevType, packet.DevID, cmdType, packet.ResultEx);
            if (ResultSuccess(packet.ResultEx) == false)
            {
                LogErr(string.Format("{0}-{1}重置工步回应:{2}", (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
                SendMsgToParent(packet, NetEvent.type.failedResetStep, packet.ResultEx);
                return;
            }
        }

        /// <summary>
        /// 发送历史数据接续
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="nTestID"></param>
        /// <param name="hisChl"></param>
        /// <param name="nHisTestID"></param>
        /// <param name="esBuf"></param>
        /// <param name="lastDf"></param>
        /// <param name="step"></param>
        public void SendHisContinue(Channel chl, UInt32 nTestID, Channel hisChl, UInt32 nHisTestID, byte[] esBuf, TProtoOneDf.Builder lastDf, Step step)
        {
            // Any work type other than None means the channel is in use, so its status is reset
            // first, before the continuation command is queued behind it.
            if (chl.WorkTypee != Common.WorkType.type.None)
            {
                //需要重置状态
                SendResetChlStatus(new List<Channel>() { chl }, true);
            }

            Guid guid = Guid.NewGuid();
            CmdHisContinue cmd = new CmdHisContinue(this);
            cmd.DevType = (byte)chl.DevType;
            cmd.DevID = chl.DevID;
            cmd.ChlID = (uint)chl.ChlID;
            cmd.HisContinueChl = hisChl;
            cmd.HisContinueTestID = nHisTestID;
            cmd.Guid = guid.ToByteArray();
            cmd.Step = step;

            // EsBuf, LastDf and TestID hold the data the continuation starts from, and
            // hisChl/nHisTestID name the test being continued.
            cmd.EsBuf = esBuf;
            cmd.LastDf = lastDf;
            cmd.TestID = nTestID;
            cmd.sysConfig = sysConfig;

            cmd.SetCmds();

            SaveCmd(chl.DevType, chl.DevID, cmd);
            LogHit(string.Format("发送历史数据接续命令，{0}, 测试ID:{1},GUID:{2}", chl.ToString(), nTestID, StrChg.BufToStr16(cmd.Guid, false)));
        }

        /// <summary>
        /// 历史数据接续响应
        /// </summary>
        /// <param name="data"></param>
        private void OnPlusRespHisConginue(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespESFileInfo.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("历史数据接续回应解包失败"));
                return;
            }

            List<CmdToSvr.CmdType> cmdType = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.HisContinue };
            // On failure the parent receives failedHisContinue without a result code, unlike
            // failedResetStep, which carries one.
            SendNextCmd((DevType.type)packet.DevType, packet.DevID, cmdType, packet.ResultEx);
            if (ResultSuccess(packet.ResultEx) == false)
            {
                LogErr(string.Format("{0}-{1}历史数据接续回应:{2}", (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
                SendMsgToParent(packet, NetEvent.type.failedHisContinue);
                return;
            }
        }

        /// <summary>
        /// 迁移
        /// </summary>
        /// <param name="chlMoveFrom"></param>
        /// <param name="chlMoveTo"></param>
        /// <param name="bMoveAux"></param>
        private void SendMoveChlPlus(Channel chlMoveFrom, Channel chlMoveTo, bool bMoveAux)
        {
            CmdMovePlus cmd = new CmdMovePlus(this, chlMoveFrom, chlMoveTo);
            cmd.IsMoveAux = bMoveAux;
            Guid guid = Guid.NewGuid();
            cmd.Guid = guid.ToByteArray();
            // The move command is queued under the destination channel's device, not the source's.
            SaveCmd(chlMoveTo.DevType, chlMoveTo.DevID, cmd);
        }

        /// <summary>
        /// 迁移响应
        /// </summary>
        /// <param name="data"></param>
        private void OnPlusRespMove(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespMove.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("迁移回应解包失败"));
                return;
            }

            List<CmdToSvr.CmdType> cmdTypes = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.Move, CmdToSvr.CmdType.UpgradeMove };
            // Both move kinds are matched. A failed plain move is only logged; a failed upgrade
            // move also reports failedUpgradeMove with the destination channel and index.
            CmdToSvr cmd = SendNextCmd((DevType.type)packet.DevType, packet.DevID, cmdTypes, packet.ResultEx);
            if (ResultSuccess(packet.ResultEx) == false)
            {
                LogErr(string.Format("{0}-{1}迁移回应:{2}", (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));

                if (cmd != null && cmd.CurrCmdType == CmdToSvr.CmdType.UpgradeMove)
                {
                    SendMsgToParent(packet, NetEvent.type.failedUpgradeMove, packet.ResultEx,
                        (ulong)((CmdUpgradeMovePlus)cmd).MoveToChl.ChlID, ((CmdUpgradeMovePlus)cmd).ChlIndex);
                }
            }
        }

        /// <summary>
        /// 发送心跳
        /// </summary>
        private void SendCmdHeartBeatPlus()
        {
            // Packet code 529 starts from the default message; because protobuf messages are
            // immutable, the counter is set on a builder and the rebuilt message replaces the
            // proto.
            PacketPlus packet = new PacketPlus(529, TPacketClientHeart.DefaultInstance);
            TPacketClientHeart.Builder builder = ((TPacketClientHeart)packet.Proto).ToBuilder();
            // Post-increment: the current _heartIndex is sent and the field moves on, so
            // consecutive heartbeats carry increasing counters.
            builder.Counter = _heartIndex++;
            packet.Proto = builder.Build();
            SendPlusCmd(packet);
        }

        /// <summary>
        /// 解析心跳回应
        /// </summary>
        /// <param name="data"></param>
        private void OnPlusRespHeartBeat(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespClientHeart.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("心跳回应解包失败"));
                return;
            }

            TRespClientHeart proto = packet.Proto as TRespClientHeart;

            // Each status is compared with the value stored by the previous heartbeat, so an error
            // is logged only on a change. For example, disk status 0→1 logs, 1→1 stays silent, and
            // 1→0 logs again.
            if (_svrDiskStatus != proto.DiskStatus)
            {
                LogErr(string.Format("服务器磁盘空间不足:{0}", proto.DiskStatus));
            }
            _svrDiskStatus = proto.DiskStatus;

            if (_svrMemoryStatus != proto.MemoryStatus)
            {
                LogErr(string.Format("服务器内存不足:{0}", proto.MemoryStatus));
            }
            _svrMemoryStatus = proto.MemoryStatus;

            if (_svrThreadStatus != proto.ThreadStatus)
            {
                LogErr(string.Format("服务器繁忙:{0}", proto.ThreadStatus));
            }
            _svrThreadStatus = proto.ThreadStatus;

            if (_svrMysqlStatus != proto.MysqlStatus)
            {
                LogErr(string.Format("服务器数据库异常:{0}", proto.MysqlStatus));

            }
            _svrMysqlStatus = proto.MysqlStatus;

            // Root paths and disk figures are overwritten on every heartbeat; the free and total
            // disk values are cast to int.
            _dbRoot = proto.DbRoot;
            _dbFreeDisk = (int)proto.DbRootFreeDisk;
            _dbTotalDisk = (int)proto.DbRootTotalDisk;

            _ndcRoot = proto.NdcRoot;
            _ndcFreeDisk = (int)proto.NdcRootFreeDisk;
            _ndcTotalDisk = (int)proto.NdcRootTotalDisk;

            // ServiceStatus is raised with this client as the source after the fields are updated,
            // so listeners read fresh values; the raw proto follows in ClientHeartBeatResp.
            SendMsgToParent(this, NetEvent.type.ServiceStatus);
            SendMsgToParent(packet, NetEvent.type.ClientHeartBeatResp, proto);
        }

        /// <summary>
        /// 发送tftp命令
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="tftpUpgradeType"></param>
        /// <param name="strFileName"></param>
        /// <param name="nPort"></param>
        public void SendTftpPlus(DevType.type devType, ushort sDevID, FtpUpgradeType.UpgradeType tftpUpgradeType, string strFileName, int nPort)
        {
            // Packet code 530 is built from the default message via a builder; the file name is
            // sent as UTF-8 bytes, and the packet goes out through SendCmd, not SendPlusCmd.
            PacketPlus packet = new PacketPlus(530, TPacketTftpFile.DefaultInstance);
            TPacketTftpFile.Builder builder = ((TPacketTftpFile)packet.Proto).ToBuilder();
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;
            builder.FileType = (UInt32)tftpUpgradeType;
            builder.FileName = ByteString.CopyFromUtf8(strFileName);
            builder.TftpPort = (UInt32)nPort;
            packet.Proto = builder.Build();

            LogHit(string.Format("设备{0}-{1}发送TFTP指令,type:{2},port:{3}", devType, sDevID, (int)tftpUpgradeType, nPort));
            SendCmd(packet);
        }

        /// <summary>
        /// tftp命令响应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendTftpPlus(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespTftpFile.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送TFTP指令回应解包失败"));
                return;
            }

            TRespTftpFile proto = packet.Proto as TRespTftpFile;
            LogDebug(string.Format("发送TFTP指令回应，{0}-{1}，result:{2},type:{3}", (DevType.type)packet.DevType, packet.DevID, packet.ResultEx, proto.FileType));
            // Only file types 1 and 2 raise SetTftp; responses with other file types are only
            // logged.
            if (proto.FileType == 1 || proto.FileType == 2)
            {
                SendMsgToParent(packet, NetEvent.type.SetTftp);
            }
        }

        /// <summary>
        /// 设置并联命令
        /// </summary>
        /// <param name="listChl"></param>
        /// <param name="bSet"></param>
        private void OnSetParalDBPlus(List<Channel> listChl, bool bSet)
        {
            // Packet code 531 takes its device type and ID from the first channel, so listChl must
            // hold at least one channel.
            PacketPlus packet = new PacketPlus(531, TPacketParallel.DefaultInstance);
            TPacketParallel.Builder builder = ((TPacketParallel)packet.Proto).ToBuilder();
            packet.DevType = (byte)listChl[0].DevType;
            packet.DevID = listChl[0].DevID;
            if (bSet)
            {
                // Operation 1 sets up parallel channels and 2 removes them; no other values are
                // sent.
                builder.Operation = 1;
            }
            else
            {
                builder.Operation = 2;
            }
            TParallelMap.Builder parallBuilder = TParallelMap.CreateBuilder();
            string strCh = string.Empty;
            for (int i = 0; i < listChl.Count; i++)
            {
                Channel chl = listChl[i];
                // The first channel becomes the main channel and every later one is added as a
                // parallel channel. For channels 3, 4 and 5, the main channel is 3 and the
                // parallel channels are 4 and 5.
                if (i == 0)
                {
                    parallBuilder.MainCh = (uint)chl.ChlID;
                }
                else
                {
                    parallBuilder.ParallelChList.Add((uint)chl.ChlID);
                }

                // The separator is added before every ID except the first, so the log text for
                // channels 3, 4 and 5 reads "3、4、5".
                if (string.IsNullOrWhiteSpace(strCh) == false)
                {
                    strCh += "、";
                }
                strCh += chl.ChlID.ToString();
            }
            builder.Parallel = parallBuilder.Build();
            packet.Proto = builder.Build();

            if (bSet)
            {
                LogHit(string.Format("设备{0}-{1}通道{2}设置并联", listChl[0].DevType, listChl[0].DevID, strCh));
            }
            else
            {
                LogHit(string.Format("设备{0}-{1}通道{2}解除并联", listChl[0].DevType, listChl[0].DevID, strCh));
            }
            SendCmd(packet);
        }
    }
}
