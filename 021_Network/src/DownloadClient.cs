/*
 * Client connection, built on OnLineEx, that logs in as soon as the base class reports a
 * connection, then handles replies until disconnect. The base class calls the overrides:
 * OnConnectSuccess sends the login, OnResp handles the 0x80 login reply, OnRespEx handles extended
 * replies, and SendCmdHeartBeat supplies the keep-alive packet. Both reply handlers finish by
 * dropping one message from the shared receive buffer, so later data stays aligned whatever the
 * command was.
 */
using System;
using System.Collections.Generic;
using Common;

namespace Network
{
    public class DownloadClient : OnLineEx
    {
        /// <summary>
        /// Set to true when a 0x80 login reply arrives; whether it decoded is reported to the
        /// parent separately as svrOnline or svrOffline.
        /// </summary>
        public bool Logined { get; set; }

        public DownloadClient(string strIP, object parent, ushort version = 0x102)
            : base(strIP, DevType.type.WlCali, parent, version, true)
        {
        }
        
        /// <summary>
        /// Empty override, so this client resends nothing when the base class asks for a resend.
        /// </summary>
        protected override void ResendCmd()
        {
        }

        protected override void OnConnectSuccess()
        {
            LogHit("连接成功");
            // The login goes out on every successful connect, so a reconnect logs in again.
            SendLogin();
        }

        protected override void OnDisconnet()
        {
            LogHit(string.Format("断开连接"));
        }

        protected override void OnResp(byte btCmd, List<byte> listRecBuf)
        {
            // 0x80 is the only basic command handled; it is passed to the login reply decoder.
            if (btCmd == (byte)'\x80')
            {
                OnRespSendLogin(listRecBuf);
            }
            else
            {
                LogErr(string.Format("不识别命令：0x{0:x}", btCmd));
            }

            //实现返回解析数据包忘记清理状况
            ushort wMsgLen = Packet.GetMsgLenFromData(listRecBuf);
            if (wMsgLen <= listRecBuf.Count)
                listRecBuf.RemoveRange(0, wMsgLen);
            else
                listRecBuf.Clear();
        }

        protected override void OnRespEx(ushort sCmd, List<byte> listRecBuf)
        {
            try
            {
                // 0x8030 is accepted and ignored without a log entry, but its bytes are still
                // removed below.
                if (0x8030 == sCmd)
                { }
                else
                {
                    LogErr(string.Format("不识别命令：0x{0:x}", sCmd));
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("解析回应扩展包异常1:{0}", ex.ToString()));
            }
            //实现返回解析数据包忘记清理状况
            ushort wMsgLen = Packet.GetMsgLenFromData(listRecBuf);
            if (wMsgLen <= listRecBuf.Count)
                listRecBuf.RemoveRange(0, wMsgLen);
            else
                listRecBuf.Clear();
        }

        protected override void SendCmdHeartBeat()
        {
            MISC.PacketHeartBeat msg = new MISC.PacketHeartBeat();
            SendCmd(msg);
        }

        protected virtual void SendLogin()
        {
            PacketConnect msg = new PacketConnect();
            msg.ClientType = 10;
            msg.Version = _version;
            LogHit("DownloadClient 发送登录命令");
            SendCmd(msg);
        }

        /// <summary>
        /// Decodes a copy of the buffer; a negative Decode result means failure and sends
        /// svrOffline to the parent, otherwise svrOnline.
        /// </summary>
        private void OnRespSendLogin(List<byte> data)
        {
            Logined = true;
            LogHit("DownloadClient 登录回应");
            //解回应包,通知主窗口登录结果
            PacketConnectResp resp = new PacketConnectResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("登录回应解包失败"));
                SendMsgToParent(this, NetEvent.type.svrOffline);
                return;
            }
            SendMsgToParent(this, NetEvent.type.svrOnline);
        }
    }
}
