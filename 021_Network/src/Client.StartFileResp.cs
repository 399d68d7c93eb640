/*
 * Handlers for responses to file sends, start confirmation and DBC settings, each decoding the raw
 * bytes into a packet and returning early with a log line if decoding reports a negative value.
 * The two file handlers and the DBC handler pass the device type, device ID, response result and a
 * fixed pair of command types to SendNextCmd. Both file handlers then feed SendNextCmd's return
 * value to GetStartChl, GetStartStep and GetStartParent, and report a step event to the parent.
 * The start-confirm handler reports a start event that carries the confirmed channels.
 */
using BTSCS;
using BTSPLUS;
using Common;
using Newtonsoft.Json;
using NetworkBase;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace Network
{
    public partial class Client : OnLineEx
    {
        /// <summary>
        /// 发送中位机文件回应
        /// </summary>
        /// <param name="data"></param>
        void OnRespSendZwjFile(List<byte> data)
        {
            PacketSendZwjFileResp packetResp = new PacketSendZwjFileResp();
            if (packetResp.Decode(data.ToArray()) < 0)
            {
                this.LogErr(string.Format("发送中位机文件回应解包失败"));
                return;
            }

            var cmds = new List<CmdToSvr.CmdType> { CmdToSvr.CmdType.INVALID_HARD_VERSION, CmdToSvr.CmdType.NOT_SUPPORT_CONFIG_FILE_TYPE };
            // SendNextCmd runs before the result is checked, so it is called on failure as well as
            // success, and both outcomes use the same nextCmd when reporting to the parent.
            var nextCmd = SendNextCmd((DevType.type)packetResp.DevType, packetResp.DevID, cmds, (uint)packetResp.Result);

            // The cast to int gives ResultSuccess the result code, which decides whether
            // failedSendStep or successSendStep goes to the parent.
            if (!ResultSuccess((int)packetResp.Result))
            {
                this.LogErr(string.Format("发送GUID文件失败,失败原因：{0}, cmdType:{1}", packetResp.Result, packetResp.CmdTypee));
                this.SendMsgToParent(this, NetEvent.type.failedSendStep, packetResp.DevType, packetResp.DevID, 0, packetResp.Result, this.GetStartChl(nextCmd), this.GetStartStep(nextCmd), this.GetStartParent(nextCmd));
                return;
            }
            this.SendMsgToParent(this, NetEvent.type.successSendStep, packetResp.DevType, packetResp.DevID, 0, packetResp.Result, this.GetStartChl(nextCmd), this.GetStartStep(nextCmd), this.GetStartParent(nextCmd));
        }

        /// <summary>
        /// 发送SIM文件回应
        /// </summary>
        /// <param name="data"></param>
        void OnRespSendSimFile(List<byte> data)
        {
            PacketSendSimFileResp packetResp = new PacketSendSimFileResp();
            if (packetResp.Decode(data.ToArray()) < 0)
            {
                this.LogErr(string.Format("发送SIM文件回应解包失败"));
                return;
            }
            this.LogDebug(string.Format("SIM回应:{0}", packetResp.CmdTypee));

            var cmds = new List<CmdToSvr.CmdType> { CmdToSvr.CmdType.INVALID_HARD_VERSION, CmdToSvr.CmdType.NOT_SUPPORT_CONFIG_FILE_TYPE };
            // This matches the other file handler: the next command is taken before the success
            // check, so a failed SIM send still reaches SendNextCmd.
            var nextCmd = SendNextCmd((DevType.type)packetResp.DevType, packetResp.DevID, cmds, (uint)packetResp.Result);

            if (!ResultSuccess((int)packetResp.Result))
            {
                this.LogErr(string.Format("发送SIM文件失败,失败原因：{0}, cmdType:{1}", packetResp.Result, packetResp.CmdTypee));
                this.SendMsgToParent(this, NetEvent.type.failedSendStep, packetResp.DevType, packetResp.DevID, 0, packetResp.Result, this.GetStartChl(nextCmd), this.GetStartStep(nextCmd), this.GetStartParent(nextCmd));
                return;
            }
            this.SendMsgToParent(this, NetEvent.type.successSendStep, packetResp.DevType, packetResp.DevID, 0, packetResp.Result, this.GetStartChl(nextCmd), this.GetStartStep(nextCmd), this.GetStartParent(nextCmd));
        }

        /// <summary>
        /// 启动确认回应
        /// </summary>
        /// <param name="data"></param>
        void OnRespStartConfirm(List<byte> data)
        {
            PacketProtoResp packetResp = new PacketProtoResp((ushort)0, null);
            // The parser has to be attached before Decode, because the protobuf payload is turned
            // into Proto through this handler while decoding.
            packetResp.ParseProto += ProtocStartConfirmResp.ParseFrom;
            if (packetResp.Decode(data.ToArray()) < 0)
            {
                this.LogErr(string.Format("启动确认回应解包失败"));
                return;
            }
            // The cast depends on the parser attached above, which makes Proto a
            // ProtocStartConfirmResp.
            ProtocStartConfirmResp resp = (ProtocStartConfirmResp)packetResp.Proto;

            if (!ResultSuccess((int)packetResp.Result))
            {
                // On failure the parent gets the device's result code and a null channel list, so
                // no channels are reported.
                this.SendMsgToParent(this, NetEvent.type.failedSendStart, packetResp.DevType, packetResp.DevID, packetResp.UnitID, packetResp.Result, null, null);
                return;
            }

            List<Channel> chls = new List<Channel>();
            foreach (var chl in resp.ChlsList)
            {
                Channel channel = new Channel();
                channel.UnitID = (byte)chl.UnitID;
                // The double cast keeps only the low 8 bits of the channel ID before widening to
                // int. For example, 300 becomes 44.
                channel.ChlID = (int)(byte)chl.ChlID;
                chls.Add(channel);
            }
            // On success the result is sent as 0 instead of packetResp.Result, together with the
            // channel list built above.
            this.SendMsgToParent(this, NetEvent.type.successSendStart, packetResp.DevType, packetResp.DevID, packetResp.UnitID, 0, chls, null);
        }

        /// <summary>
        /// 发送DBC信息回应
        /// </summary>
        /// <param name="data"></param>
        void OnRespSetDBC(List<byte> data)
        {
            PacketProtoResp packetResp = new PacketProtoResp((ushort)0, null);
            packetResp.ParseProto += ProtocSetDBCResp.ParseFrom;
            if (packetResp.Decode(data.ToArray()) < 0)
            {
                this.LogErr(string.Format("发送DBC或SMBUS信息回应解包失败"));
                return;
            }

            this.LogDebug(string.Format("发送DBC信息回应，{0}-{1}-{2},result:{3}", (DevType.type)packetResp.DevType, packetResp.DevID, packetResp.UnitID, packetResp.Result));
            //->中位机回应后，发送下一个命令
            var cmds = new List<CmdToSvr.CmdType> { CmdToSvr.CmdType.INVALID_HARD_VERSION, CmdToSvr.CmdType.NOT_SUPPORT_CONFIG_FILE_TYPE };
            // This handler only logs the result and calls SendNextCmd. It ignores SendNextCmd's
            // return value and sends no event to the parent.
            this.SendNextCmd((DevType.type)packetResp.DevType, packetResp.DevID, cmds, (uint)packetResp.Result);
        }

        /// <summary>
        /// A small holder that pairs a device type and ID with a flag named cailResult.
        /// </summary>
        private class CaliResult
        {
            public byte DevType { get; set; }
            public ushort DevID { get; set; }
            public bool cailResult { get; set; }
        }
    }
}
