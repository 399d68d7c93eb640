/*
 * Logs in to a device as a download client, then asks it for NDC information and NDC data through
 * protobuf messages carried in packets. Send methods build and send each request, and replies come
 * back through OnRespEx. OnRespEx picks a parser by command code, and each parser decodes the
 * reply and raises a success or failure event on the parent. Requests and replies are not matched
 * to each other here. After each reply, the message just handled is cut from the front of the
 * shared receive buffer, whether or not parsing succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using MISC;

namespace Network
{
    public class DownloadClientNdc : DownloadClient
    {
        /// <summary>
        /// The version defaults to 0x111 and is passed to the base class, which holds it as
        /// _version and sends it in the login packet.
        /// </summary>
        public DownloadClientNdc(string strIP, object parent, ushort version = 0x111)
            : base(strIP, parent, version)
        {
        }

        protected override void SendLogin()
        {
            // The login packet carries client type 0x1a and the version chosen at construction.
            PacketConnect req = new PacketConnect();
            req.ClientType = 0x1a;
            req.Version = _version;

            LogHit("DownloadClientNdc 发送登录命令");

            SendCmd(req);
        }

        protected override void OnRespEx(ushort sCmd, System.Collections.Generic.List<byte> listRecBuf)
        {
            // Any exception from a parser is logged and swallowed here, so the buffer trimming
            // below still runs and the next message is not left behind a bad one.
            try
            {
                switch (sCmd)
                {
                    case (ushort)Common.Command.GET_NDC_INFO_RESP:
                        OnRespGetNdcInfo(listRecBuf);
                        break;
                    case (ushort)Common.Command.GET_NDC_DATA_RESP:
                        OnRespGetNdcData(listRecBuf);
                        break;
                    default:
                        LogErr(string.Format("不识别命令：0x{0:x}", sCmd));
                        break;
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("解析回应扩展包异常2:{0}", ex.ToString()));
            }

            //删除已读数据
            ushort sMsgLen = MISC.Packet.GetMsgLenFromData(listRecBuf);
            if (sMsgLen <= listRecBuf.Count)
            {
                listRecBuf.RemoveRange(0, sMsgLen);
            }
            else
                listRecBuf.Clear();
        }




        public void SendGetNdcInfo(byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID)
        {
            // The request starts from the message's default instance, is copied into a builder,
            // filled in, rebuilt, and stored back into req.Proto.
            PacketProto req = new PacketProto((ushort)Common.Command.GET_NDC_INFO, ProtocGetNdcInfo.DefaultInstance);
            var builder = ((ProtocGetNdcInfo)req.Proto).ToBuilder();
            builder.DevType = btDevType;
            builder.DevID = sDevID;
            builder.UnitID = btUnitID;
            builder.ChlID = nChlID;
            builder.TestID = nTestID;
            req.Proto=builder.Build();

            LogHit(string.Format("获取NDC信息，{0}-{1}-{2}-{3}", Common.ValueValidate.MakeDevUid( btDevType,sDevID), btUnitID, nChlID, nTestID));
            SendCmd(req);
           
        }

        private void OnRespGetNdcInfo(List<byte> data)
        {
            // The parser is hooked to ParseProto before Decode runs. A negative result from Decode
            // means decoding failed, and then only the failure event is raised, with no payload.
            PacketProtoResp recvCmd = new PacketProtoResp(0, null);
            recvCmd.ParseProto += ProtocGetNdcInfoResp.ParseFrom;
            int iDecode = recvCmd.Decode(data.ToArray());
            if (iDecode < 0)
            {
                LogErr(string.Format("获取NDC信息回应解包失败"));
                SendMsgToParent(this, NetEvent.type.GetNdcInfoFailed);
                return;
            }
            ProtocGetNdcInfoResp resp =(ProtocGetNdcInfoResp)recvCmd.Proto;

            LogHit(string.Format("获取NDC信息回应，{0}-{1}-{2}-{3}, result:{4}",  Common.ValueValidate.MakeDevUid((byte)resp.DevType, resp.DevID), resp.UnitID, resp.ChlID, resp.TestID, resp.Result));
            // DevID is passed on as a ushort, keeping all of its bits.
            SendMsgToParent(this, NetEvent.type.GetNdcInfoSuccess, (byte)resp.DevType, (ushort)resp.DevID, (byte)resp.UnitID,resp.Result,resp);
        }

        /// <summary>
        /// The file name and start offset are sent exactly as given. Nothing here tracks which
        /// offset comes next.
        /// </summary>
        public void SendGetNdcData(byte btDevType, ushort sDevID,  string strFileName,ulong nStartPos)
        {
            PacketProto req = new PacketProto((ushort)Common.Command.GET_NDC_DATA, ProtocGetNdcData.DefaultInstance);
            var builder = ((ProtocGetNdcData)req.Proto).ToBuilder();
            builder.DevType = btDevType;
            builder.DevID = sDevID;
            builder.NdcFileName = strFileName;
            builder.StartPos = nStartPos;
            req.Proto = builder.Build();

            LogHit(string.Format("获取NDC数据：{0},startPos:{1}", strFileName,nStartPos));
            SendCmd(req);

        }

        private void OnRespGetNdcData(List<byte> data)
        {
            // Decodes the same way as the info reply, but logs nothing on success. The parent gets
            // the device fields, the result and the whole reply.
            PacketProtoResp recvCmd = new PacketProtoResp(0, null);
            recvCmd.ParseProto += ProtocGetNdcDataResp.ParseFrom;
            int iDecode = recvCmd.Decode(data.ToArray());
            if (iDecode < 0)
            {
                LogErr(string.Format("获取NDC数据回应解包失败"));
                SendMsgToParent(this, NetEvent.type.GetNdcDataFailed);
                return;
            }
            ProtocGetNdcDataResp resp = (ProtocGetNdcDataResp)recvCmd.Proto;
            // DevID is passed on as a ushort, as in the info reply.
            SendMsgToParent(this, NetEvent.type.GetNdcDataSuccess, (byte)resp.DevType, (ushort)resp.DevID, (byte)resp.UnitID, resp.Result, resp);
        }


    }
}
