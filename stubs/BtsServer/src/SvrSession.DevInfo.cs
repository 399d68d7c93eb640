// Stands in for the BtsServer service: the client's requests about a device besides its channels: the
// versions of its middle and lower machines (the Plus version request 524, as device tree -> version
// info sends it), its remark (set 0xE0, read back 0xE1), when its data last reached the server
// (0xEA, which the upgrade window asks every 2 s), and the upgrade of the lower machines of a device
// below the Plus types (0x96: ask, the image in blocks, end; then each lower machine reports its
// progress, 0x80C0).
using System;
using System.Collections.Generic;
using BTSCS;
using BTSPLUS;
using Google.ProtocolBuffers;
using Network;

namespace BtsServer
{
    public partial class SvrSession
    {
        /// <summary>
        /// The Plus version request: the server's, the middle machine's and the channel's lower
        /// machines' versions and serial numbers (null: not this request).
        /// </summary>
        private BTSPLUS.ProtoInterface OnPlusDevInfoMessage(PacketPlus req, ushort cmd, byte[] payload, ref uint result)
        {
            if ((NetSvrCmd)cmd != NetSvrCmd.TPlusCmdGetVersion)
            {
                return null;
            }
            TPacketGetVersionInfo get = TPacketGetVersionInfo.ParseFrom(payload);
            SimChannel c = Dev.FindChannel(get.ChlID);
            if (!IsOurs(req) || c == null)
            {
                result = (uint)Packet.TError.DevOffline;
                return TRespGetVersionInfo.CreateBuilder().SetChlID(get.ChlID).SetTestID(get.TestID).Build();
            }
            string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            TRespGetVersionInfo.Builder resp = TRespGetVersionInfo.CreateBuilder();
            resp.ChlID = get.ChlID;
            resp.TestID = get.TestID;
            resp.ServerVer = ByteString.CopyFromUtf8(SvrVersionText);
            resp.CurServerVer = ByteString.CopyFromUtf8(SvrVersionText);
            resp.ZwjVer = ByteString.CopyFromUtf8(Dev.SoftVersion);
            resp.ZwjSn = ByteString.CopyFromUtf8(Dev.SN);
            resp.GuidNo = ByteString.CopyFrom(Dev.Guid(0));
            resp.GuidTime = ByteString.CopyFromUtf8(time);
            resp.FactoryTime = ByteString.CopyFromUtf8(time);
            resp.MainXwjInfo = XwjVersion(c.XwjNo, time);
            if (Dev.AuxTempCount > 0)
            {
                resp.AddAuxXwjInfo(XwjVersion(Dev.AuxXwjNo, time));
            }
            _server.Log("version info of channel {0}", get.ChlID);
            return resp.Build();
        }

        private TProtoXwjInfo XwjVersion(uint xwjNo, string time)
        {
            TProtoXwjInfo.Builder x = TProtoXwjInfo.CreateBuilder();
            x.XwjNo = xwjNo;
            x.GuidNo = ByteString.CopyFrom(Dev.Guid((int)xwjNo));
            x.GuidTime = ByteString.CopyFromUtf8(time);
            x.FactorySN = ByteString.CopyFromUtf8(string.Format("X{0:D3}{1:D3}{2:D2}", Dev.DevType, Dev.DevID, xwjNo));
            x.FactoryTime = ByteString.CopyFromUtf8(time);
            x.SoftVersion = ByteString.CopyFromUtf8(SimDevice.XwjSoftVersion);
            return x.Build();
        }

        /// <summary>
        /// The older (extended) requests about a device (false: not one of them).
        /// </summary>
        private bool OnDevInfo(ushort cmdEx, byte[] data)
        {
            switch (cmdEx)
            {
                case 0xE0:
                    {
                        PacketProto req = new PacketProto(cmdEx, null);
                        req.ParseProto += ProtocSetDevInfo.ParseFrom;
                        if (req.Decode(data) < 0) return true;
                        ProtocSetDevInfo set = (ProtocSetDevInfo)req.Proto;
                        bool ours = set.DevType == Dev.DevType && set.DevID == Dev.DevID;
                        if (ours)
                        {
                            Dev.Remark = set.Remark;
                            _server.Log("remark of device {0}-{1}: {2}", set.DevType, set.DevID, Common.StrChg.Utf8ToUnicode(set.Remark));
                        }
                        Send(new PacketProtoResp((ushort)(0x8000 | cmdEx), ProtocSetDevInfoResp.CreateBuilder()
                            .SetDevType(set.DevType).SetDevID(set.DevID).SetUnitID(set.UnitID)
                            .SetResult(ours ? 0 : (int)Packet.TError.DevOffline).Build()));
                        return true;
                    }
                case 0xE1:
                    {
                        PacketProto req = new PacketProto(cmdEx, null);
                        req.ParseProto += ProtocGetDevInfo.ParseFrom;
                        if (req.Decode(data) < 0) return true;
                        ProtocGetDevInfo get = (ProtocGetDevInfo)req.Proto;
                        bool ours = get.DevType == Dev.DevType && get.DevID == Dev.DevID;
                        Send(new PacketProtoResp((ushort)(0x8000 | cmdEx), ProtocGetDevInfoResp.CreateBuilder()
                            .SetDevType(get.DevType).SetDevID(get.DevID).SetUnitID(get.UnitID)
                            .SetResult(ours ? 0 : (int)Packet.TError.DevOffline).SetRemark(ours ? Dev.Remark : string.Empty).Build()));
                        return true;
                    }
                case 0xEA:
                    {
                        // Each device asked about gets its time; others' are left at 0.
                        PacketProto req = new PacketProto(cmdEx, null);
                        req.ParseProto += ProtocLastRecDf.ParseFrom;
                        if (req.Decode(data) < 0) return true;
                        ProtocLastRecDf get = (ProtocLastRecDf)req.Proto;
                        ProtocLastRecDfResp.Builder resp = ProtocLastRecDfResp.CreateBuilder()
                            .SetDevType(get.DevType).SetDevID(get.DevID).SetUnitID(get.UnitID).SetResult(0);
                        foreach (TZwjLastDfTime dev in get.DevsList)
                        {
                            bool ours = dev.DevType == Dev.DevType && dev.DevID == Dev.DevID;
                            resp.AddDevs(dev.ToBuilder().SetTime(ours ? Dev.LastDfTime() : 0).Build());
                        }
                        Send(new PacketProtoResp((ushort)(0x8000 | cmdEx), resp.Build()));
                        return true;
                    }
                case PacketUpdateXwj.CMD:
                    OnUpdateXwj(data);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The lower machines' image as it comes in blocks (0x96), and the lower machines it is for.
        /// </summary>
        private readonly List<byte> _xwjImage = new List<byte>();
        private int _xwjNextBlock;

        /// <summary>
        /// Each packet of the old lower-machine upgrade is answered (0x8096) with its step and block;
        /// a block out of order fails. The end, with every block in, gives the image to the lower
        /// machines named, which report their progress one after the other.
        /// </summary>
        private void OnUpdateXwj(byte[] data)
        {
            PacketUpdateXwj req = new PacketUpdateXwj();
            if (req.Decode(data) < 0)
            {
                _server.Log("lower machine upgrade packet refused");
                return;
            }
            PacketUpdateXwjResp resp = new PacketUpdateXwjResp();
            resp.DevType = req.DevType;
            resp.DevID = req.DevID;
            resp.XwjID = req.XwjID.Count > 0 ? req.XwjID[0] : (byte)0;
            resp.UpdateCmdType = req.UpdateCmdType;
            resp.PacketIndex = req.PacketIndex;
            List<byte> xwjs = new List<byte>(req.XwjID);
            bool done = false;
            if (!IsOurs(req))
            {
                resp.Result = (uint)Packet.TError.DevOffline;
            }
            else if (req.UpdateCmdType == PacketUpdateXwj.type.requestUpdate)
            {
                _xwjImage.Clear();
                _xwjNextBlock = 0;
                _server.Log("lower machines {0}: upgrade of {1} blocks", string.Join(",", xwjs), req.PacketCount);
            }
            else if (req.UpdateCmdType == PacketUpdateXwj.type.updateData)
            {
                if (req.PacketIndex != _xwjNextBlock)
                {
                    resp.Result = (uint)Packet.TError.Failed;
                }
                else
                {
                    _xwjImage.AddRange(req.Data);
                    _xwjNextBlock++;
                }
            }
            else if (_xwjNextBlock != req.PacketCount || _xwjImage.Count == 0)
            {
                resp.Result = (uint)Packet.TError.Failed;
            }
            else
            {
                done = true;
                _server.Log("lower machines {0} upgraded ({1} bytes)", string.Join(",", xwjs), _xwjImage.Count);
            }
            Send(resp);
            if (!done) return;
            for (int i = 0; i < xwjs.Count; i++)
            {
                for (int progress = 50; progress <= 100; progress += 50)
                {
                    PacketUpdateXwjProgressResp p = new PacketUpdateXwjProgressResp();
                    p.DevType = Dev.DevType;
                    p.DevID = Dev.DevID;
                    p.XwjCount = (byte)xwjs.Count;
                    p.CurrXwjIndex = (byte)i;
                    p.Progress = (byte)progress;
                    Send(p);
                }
            }
        }
    }
}
