/*
 * Variant of DownloadClient that logs in with a different client type and default version, and
 * adds two request and reply exchanges for DF data. Each Send method fills a MISC request packet
 * and sends it; the base class later delivers the reply to OnRespEx, whose 0x8044 and 0x8045
 * handlers decode it and report to the parent through NetEvent msg1 to msg4. Login replies on 0x80
 * are still handled by the inherited OnResp.
 */
using System;
using System.Collections.Generic;
using Common;

namespace Network
{
    public class DownloadClient80 : DownloadClient
    {
        /// <summary>
        /// Only the default version differs from the base class, 0x108 instead of 0x102; it is
        /// passed through as _version and sent in the login packet.
        /// </summary>
        public DownloadClient80(string strIP, object parent, ushort version = 0x108)
            : base(strIP, parent, version)
        {
        }

        protected override void SendLogin()
        {
            LogHit("DownloadClient80 发送登录命令");
            PacketConnect msg = new PacketConnect();
            // The base class sends 10 here; this override sends 26 and is called from the
            // inherited OnConnectSuccess.
            msg.ClientType = 26;//应用程序类型
            msg.Version = _version;
            SendCmd(msg);
        }

        protected override void OnRespEx(ushort sCmd, List<byte> listRecBuf)
        {
            try
            {
                // This override replaces the base one, so 0x8030 is no longer silently accepted:
                // it now reaches the default branch and is logged as unrecognised.
                switch (sCmd)
                {
                    case 0x8044:
                        {
                            OnRespGetDataInfo(listRecBuf);
                            break;
                        }
                    case 0x8045:
                        {
                            OnRespGetData(listRecBuf);
                            break;
                        }
                    default:
                        {
                            LogErr(string.Format("不识别命令：0x{0:x}", sCmd));
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("解析回应扩展包异常2:{0}", ex.ToString()));
            }
            //实现返回解析数据包忘记清理状况
            ushort wMsgLen = Packet.GetMsgLenFromData(listRecBuf);
            if (wMsgLen <= listRecBuf.Count)
                listRecBuf.RemoveRange(0, wMsgLen);
            else
                listRecBuf.Clear();
        }

        //获取DF数据信息
        public void SendGetDataInfo(byte btDevType, ushort sDevID, byte btUnitID,
                                    int nChlID, uint nTestID, uint nStartPos)
        {
            LogHit(string.Format("获取DF数据信息，{0}-{1}-{2}-{3}, StartPos:{4}", ValueValidate.MakeDevUid(btDevType, sDevID),
                    btUnitID, nChlID, nTestID, nStartPos));
            MISC.PacketGetDfDataInfo msg = new MISC.PacketGetDfDataInfo();
            msg.DevType = btDevType;
            msg.DevID = sDevID;
            msg.UnitID = btUnitID;
            // nChlID is an int but is sent as a byte, so only 0–255 arrive unchanged; 256 would be
            // sent as 0.
            msg.ChlID = (byte)nChlID;
            msg.TestID = nTestID;
            msg.StartPos = nStartPos;
            SendCmd(msg);
        }

        private void OnRespGetDataInfo(List<byte> data)
        {
            MISC.PacketGetDfDataInfoResp resp = new MISC.PacketGetDfDataInfoResp();
            // A decode failure reports msg1 with no data; a success reports msg2 carrying Result,
            // DfLen and PackageCount in the trailing arguments.
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取DF数据信息回应解包失败"));
                SendMsgToParent(this, NetEvent.type.msg1);
                return;
            }
            LogHit(string.Format("获取DF数据信息回应，dfLen:{0}, packCount:{1},result:{2}", resp.DfLen, resp.PackageCount, resp.Result));
            SendMsgToParent(this, NetEvent.type.msg2, 0, 0, 0, resp.Result, resp.DfLen, resp.PackageCount);
        }

        //获取DF数据
        public void SendGetData(byte btDevType, ushort sDevID, byte btUnitID,
                                int nChlID, byte btAuxID, uint nTestID, uint nStartPos)
        {
            LogHit(string.Format("获取DF数据，{0}-{1}-{2}-{3}, AuxID:{4} StartPos:{5}", ValueValidate.MakeDevUid(btDevType, sDevID),
                    btUnitID, nChlID, nTestID, btAuxID, nStartPos));
            MISC.PacketGetDfData msg = new MISC.PacketGetDfData();
            msg.DevType = btDevType;
            msg.DevID = sDevID;
            msg.UnitID = btUnitID;
            msg.ChlID = (byte)nChlID;
            msg.TestID = nTestID;
            msg.StartPos = nStartPos;
            msg.AuxID = btAuxID;
            SendCmd(msg);
        }

        private void OnRespGetData(List<byte> data)
        {
            MISC.PacketGetDfDataResp resp = new MISC.PacketGetDfDataResp();
            // A decode failure reports msg3; a success reports msg4 with Result and the decoded
            // ListData, plus a null final argument.
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取DF数据回应解包失败"));
                SendMsgToParent(this, NetEvent.type.msg3);
                return;
            }
            SendMsgToParent(this, NetEvent.type.msg4, 0, 0, 0, resp.Result, resp.ListData, null);
        }
    }
}
