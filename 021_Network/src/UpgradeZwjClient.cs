/*
 * Runs a TCP client session, built on OnLineEx, for the ANDROID_UPGRADE_ZWJ_TOP_5043_TCP device
 * type. When the base class reports a connection, the client sends a login packet and answers
 * base-class heartbeat requests with its own heartbeat packets. Each incoming frame reaches
 * OnResp, which switches on the command byte to a handler for that response. Each handler decodes
 * one UPGRADE_ZWJ response packet and passes it to the parent through SendMsgToParent. OnResp and
 * OnRespEx both remove the handled frame from the front of the shared receive buffer. Connection
 * state reaches the parent as svrOnline and svrOffline events.
 */
using Common;
using System;
using System.Collections.Generic;

namespace Network
{
    public class UpgradeZwjClient : OnLineEx
    {
        /// <summary>
        /// The same DevType value passed to the base constructor is also sent as ClientType in the
        /// login packet, so the two must stay in step.
        /// </summary>
        public UpgradeZwjClient(string strIP, Object parent, UInt16 version)
            : base(strIP, DevType.type.ANDROID_UPGRADE_ZWJ_TOP_5043_TCP, parent, version, true)
        {
        }

        /// <summary>
        /// The body is empty, so this client resends no command when the base class calls
        /// ResendCmd.
        /// </summary>
        protected override void ResendCmd()
        {
        }

        protected override void OnConnectSuccess()
        {
            // Login is sent as soon as the connection is up. The parent gets svrOnline only later,
            // when the login response decodes.
            LogHit("连接成功");
            SendLogin();
        }

        protected override void OnDisconnet()
        {
            // The parent is told the server is offline. The client itself is passed as the last
            // argument of SendMsgToParent, which the offline event sent on a failed login does not
            // do.
            LogNetwork.GetInstance().WriteLine(Common.Log.Leaver.Middle, string.Format("断开连接"));
            SendMsgToParent(this, NetEvent.type.svrOffline, 0, 0, 0, this);
        }

        protected override void OnResp(byte btCmd, List<Byte> listRecBuf)
        {
            // Each recognised response command goes to its own handler, which reads the frame from
            // the buffer but does not remove it. An unknown command byte is only logged in
            // hexadecimal, so its frame is still trimmed below.
            switch (btCmd)
            {
                case PacketConnectResp.CMD_CONNECT_RESP:
                    OnRespSendLogin(listRecBuf);
                    break;
                case UPGRADE_ZWJ.PacketType.CMD_HEART_BEAT_RESP:
                    OnRespHeartBeat(listRecBuf);
                    break;
                case UPGRADE_ZWJ.PacketType.CMD_SET_DEV_INFO_RESP:
                    OnRespSetDevInfo(listRecBuf);
                    break;
                case UPGRADE_ZWJ.PacketType.CMD_GET_ZWJ_SN_RESP:
                    OnRespGetZwjSn(listRecBuf);
                    break;
                case UPGRADE_ZWJ.PacketType.CMD_GET_ZWJ_BACKUP_FILENAME_RESP:
                    OnRespGetBackupFileName(listRecBuf);
                    break;
                case UPGRADE_ZWJ.PacketType.CMD_GET_ZWJ_BACKUP_FILE_RESP:
                    OnRespGetZwjBackupFile(listRecBuf);
                    break;
                case UPGRADE_ZWJ.PacketType.CMD_SET_ZWJ_UPGRADE_FILE_RESP:
                    OnRespSetUpgradeFile(listRecBuf);
                    break;
                case UPGRADE_ZWJ.PacketType.CMD_GET_SVR_BACKUP_FILE_FROM_SVR_RESP:
                    OnRespGetSvrBaclupFile(listRecBuf);
                    break;
                case UPGRADE_ZWJ.PacketType.CMD_SET_ZWJ_BACKUP_FILE_RESP:
                    OnRespSetZwjBackupFile(listRecBuf);
                    break;
                case UPGRADE_ZWJ.PacketType.CMD_SYNC_TEST_ID_RESP:
                    OnRespSyncTestID(listRecBuf);
                    break;
                case UPGRADE_ZWJ.PacketType.CMD_GET_SVR_FILE_VERSION_RESP:
                    OnRespGetSvrFileVersion(listRecBuf);
                    break;
                case UPGRADE_ZWJ.PacketType.CMD_SET_CUR_SVR_FILE_VERSION_RESP:
                    OnRespSetCurSvrFileVersion(listRecBuf);
                    break;
                case UPGRADE_ZWJ.PacketType.CMD_GET_SVR_BACKUP_FILENAME_RESP:
                    OnRespGetSvrBackupFileName(listRecBuf);
                    break;

                case UPGRADE_ZWJ.PacketType.CMD_SET_REMARK_INFO_RESP:
                    OnRespSetRemarkInfo(listRecBuf);
                    break;

                case UPGRADE_ZWJ.PacketType.CMD_SET_CHL_MOVE_RESP:
                    OnRespSetChlMove(listRecBuf);
                    break;
                
                default:
                    LogErr(string.Format("不识别命令：0x{0:x}", btCmd));
                    break;
            }
            // The frame length is read from the buffer's header. If the buffer holds at least that
            // many bytes, exactly one frame is removed and any bytes after it move to the front of
            // the list. For example, a 30-byte buffer with a length of 12 keeps 18 bytes. A length
            // of 40 in that buffer exceeds the 30 bytes held, so the whole buffer is cleared.
            UInt16 nLen = Packet.GetMsgLenFromData(listRecBuf);
            if (nLen <= listRecBuf.Count)
                listRecBuf.RemoveRange(0, nLen);
            else
                listRecBuf.Clear();
        }

        protected override void OnRespEx(UInt16 sCmd, List<Byte> listRecBuf)
        {
            // No extended command has a case here, so every extended command is logged as
            // unrecognised. The try block keeps an exception from stopping the trim below.
            try
            {
                switch (sCmd)
                {
                    default:
                        LogErr(string.Format("不识别命令：0x{0:x}", sCmd));
                        break;
                }
            }
            catch (Exception e)
            {
                LogErr(string.Format("解析回应扩展包异常4:{0}", e.ToString()));
            }
            // Trims the buffer in the same way as OnResp, so an extended frame is consumed even
            // when it is not recognised.
            UInt16 nLen = Packet.GetMsgLenFromData(listRecBuf);
            if (nLen <= listRecBuf.Count)
                listRecBuf.RemoveRange(0, nLen);
            else
                listRecBuf.Clear();
        }

        protected override void SendCmdHeartBeat()
        {
            // The heartbeat packet is sent with default field values; no field is set before
            // SendCmd.
            UPGRADE_ZWJ.PacketHeartBeat packet = new UPGRADE_ZWJ.PacketHeartBeat();
            SendCmd(packet);
        }

        // 发送登录
        protected virtual void SendLogin()
        {
            // The method is virtual, so a subclass can send a different login packet.
            // OnConnectSuccess calls it on every successful connection.
            LogHit("UpgradeZwjClient 发送登录");
            PacketConnect packet = new PacketConnect();
            packet.ClientType = (Byte)DevType.type.ANDROID_UPGRADE_ZWJ_TOP_5043_TCP;
            packet.Version = _version;
            SendCmd(packet);
        }

        // 回应登录
        private void OnRespSendLogin(List<Byte> data)
        {
            LogHit("UpgradeZwjClient 登录回应");
            // Only the sign of Decode's result matters here: a negative value means the response
            // failed to decode. In that case svrOffline is reported and svrOnline is never sent.
            // The decoded packet itself is discarded.
            if (new PacketConnectResp().Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("登录回应解包失败"));
                SendMsgToParent(this, NetEvent.type.svrOffline, 0, 0, 0);

                return;
            }
            SendMsgToParent(this, NetEvent.type.svrOnline, 0, 0, 0);
        }

        // 回应客户端发送的心跳
        private void OnRespHeartBeat(List<Byte> data)
        {
            // A heartbeat response that fails to decode is only logged. It does not change the
            // connection state or notify the parent.
            if (new UPGRADE_ZWJ.PacketHeartBeatResp().Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("心跳回应解包失败"));
            }
        }

        private void OnRespSetDevInfo(List<Byte> data)
        {
            // This handler and all the handlers below follow one pattern: create the matching
            // response packet, decode the frame into it, log if Decode returns a negative value,
            // then send the packet to the parent as a msg1 event. The packet is sent whether or
            // not decoding succeeded. The parent tells the responses apart by the packet's type,
            // because every one arrives as msg1 with zero numeric arguments.
            UPGRADE_ZWJ.PacketSetDevInfoResp packet = new UPGRADE_ZWJ.PacketSetDevInfoResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置设备信息回应解包失败"));
            }
            SendMsgToParent(this, NetEvent.type.msg1, 0, 0, 0, packet);
        }

        private void OnRespGetZwjSn(List<Byte> data)
        {
            UPGRADE_ZWJ.PacketGetZwjSnResp packet = new UPGRADE_ZWJ.PacketGetZwjSnResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取中位机序列号回应解包失败"));
            }
            SendMsgToParent(this, NetEvent.type.msg1, 0, 0, 0, packet);
        }

        private void OnRespGetBackupFileName(List<Byte> data)
        {
            UPGRADE_ZWJ.PacketGetBackupFileNameResp packet = new UPGRADE_ZWJ.PacketGetBackupFileNameResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取中位机文件名称回应解包失败"));
            }
            SendMsgToParent(this, NetEvent.type.msg1, 0, 0, 0, packet);
        }

        private void OnRespGetZwjBackupFile(List<Byte> data)
        {
            UPGRADE_ZWJ.PacketGetZwjBackupFileResp packet = new UPGRADE_ZWJ.PacketGetZwjBackupFileResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取中位机文件回应解包失败"));
            }
            SendMsgToParent(this, NetEvent.type.msg1, 0, 0, 0, packet);
        }

        private void OnRespSetUpgradeFile(List<Byte> data)
        {
            UPGRADE_ZWJ.PacketSetUpgradeFileResp packet = new UPGRADE_ZWJ.PacketSetUpgradeFileResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送升级文件回应解包失败"));
            }
            SendMsgToParent(this, NetEvent.type.msg1, 0, 0, 0, packet);
        }

        private void OnRespGetSvrBaclupFile(List<Byte> data)
        {
            UPGRADE_ZWJ.PacketGetSvrBackupFileResp packet = new UPGRADE_ZWJ.PacketGetSvrBackupFileResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("客户端从服务器获取备份文件回应解包失败"));
            }
            SendMsgToParent(this, NetEvent.type.msg1, 0, 0, 0, packet);
        }

        private void OnRespSetZwjBackupFile(List<Byte> data)
        {
            UPGRADE_ZWJ.PacketSetZwjBackupFileResp packet = new UPGRADE_ZWJ.PacketSetZwjBackupFileResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("将备份文件结构转换后发送到中位机回应解包失败"));
            }
            SendMsgToParent(this, NetEvent.type.msg1, 0, 0, 0, packet);
        }

        private void OnRespSyncTestID(List<Byte> data)
        {
            UPGRADE_ZWJ.PacketSyncTestIDResp packet = new UPGRADE_ZWJ.PacketSyncTestIDResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("同步测试ID回应解包失败"));
            }
            SendMsgToParent(this, NetEvent.type.msg1, 0, 0, 0, packet);
        }
        
        private void OnRespGetSvrFileVersion(List<Byte> data)
        {
            UPGRADE_ZWJ.PacketGetSvrFileVersionResp packet = new UPGRADE_ZWJ.PacketGetSvrFileVersionResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("从服务器中获取备份文件的版本回应解包失败"));
            }
            SendMsgToParent(this, NetEvent.type.msg1, 0, 0, 0, packet);
        }

        private void OnRespSetCurSvrFileVersion(List<Byte> data)
        {
            UPGRADE_ZWJ.PacketSetCurSvrFileVersionResp packet = new UPGRADE_ZWJ.PacketSetCurSvrFileVersionResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置当前要恢复的文件版本回应解包失败"));
            }
            SendMsgToParent(this, NetEvent.type.msg1, 0, 0, 0, packet);
        }

        private void OnRespGetSvrBackupFileName(List<Byte> data)
        {
            UPGRADE_ZWJ.PacketGetSvrBackupFileNameResp packet = new UPGRADE_ZWJ.PacketGetSvrBackupFileNameResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("从服务器获取备份文件的名称回应解包失败"));
            }
            SendMsgToParent(this, NetEvent.type.msg1, 0, 0, 0, packet);
        }
        private void OnRespSetRemarkInfo(List<Byte> data)
        {
            UPGRADE_ZWJ.PacketSetRemarkInfoResp packet = new UPGRADE_ZWJ.PacketSetRemarkInfoResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送升级备注信息回应解包失败"));
            }
            SendMsgToParent(this, NetEvent.type.msg1, 0, 0, 0, packet);
       
        }

        /// <summary>
        /// Unlike the other handlers, this response type has no Get or Set prefix. It follows the
        /// same decode, log and msg1 steps.
        /// </summary>
        private void OnRespSetChlMove(List<Byte> data)
        {
            UPGRADE_ZWJ.PacketSetChlMoveResp packet = new UPGRADE_ZWJ.PacketSetChlMoveResp();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("客户端通知服务器做迁移操作回应解包失败"));
            }
            SendMsgToParent(this, NetEvent.type.msg1, 0, 0, 0, packet);
        }

    }
}
