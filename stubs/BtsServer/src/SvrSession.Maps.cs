// Stands in for the BtsServer service: the channel maps the client's channel menu sets. The aux
// map (Plus command 525) is taken by the device, acknowledged, and then answered with the aux
// reply the client acts on (sub flag AuxSubFlag), after which the client reads the device
// information again with the new map in it. The combined devices' maps (extended commands
// 0x64-0x67) are kept as they are set, read and deleted.
using System.Collections.Generic;
using BTSPLUS;
using Network;

namespace BtsServer
{
    public partial class SvrSession
    {
        private BTSPLUS.ProtoInterface OnSetAuxMap(PacketPlus req, byte[] payload, ref uint result)
        {
            TPacketSetAuxMap map = TPacketSetAuxMap.ParseFrom(payload);
            uint auxResult = IsOurs(req) && Dev.SetAuxMap(map) ? 0 : (uint)Packet.TError.Failed;
            _server.Log("aux map of {0} channels: {1}", map.AuxMapSetCount, auxResult == 0 ? "set" : "refused");
            ushort cmd = (ushort)NetSvrCmd.TPlusCmdSetChlNameMap;
            _afterReply = () =>
            {
                PacketPlusResp resp = NewResp(req, cmd, TRespSetAuxMap.DefaultInstance, auxResult);
                resp.SubFlagg = PacketPlus.SubFlag.AuxSubFlag;
                Send(resp);
            };
            return null;
        }

        /// <summary>
        /// The set, read and delete of a combined device's map. False: not one of them.
        /// </summary>
        private bool OnCombMap(ushort cmdEx, byte[] data)
        {
            switch (cmdEx)
            {
                case BTSCS.PacketSetCombMap.CMD:
                    {
                        BTSCS.PacketSetCombMap req = new BTSCS.PacketSetCombMap();
                        if (req.Decode(data) < 0) return false;
                        BTSCS.PacketSetCombMapResp resp = new BTSCS.PacketSetCombMapResp();
                        resp.DevType = req.DevType;
                        resp.DevID = req.DevID;
                        if (req.DevType == Dev.DevType)
                        {
                            Dev.CombMaps[req.DevID] = req.ListCombMap;
                        }
                        else
                        {
                            resp.Result = (uint)Packet.TError.DevOffline;
                        }
                        _server.Log("combined device {0}: {1} channels mapped", req.DevID, req.ListCombMap.Count);
                        Send(resp);
                        return true;
                    }
                case BTSCS.PacketGetCombMap.CMD:
                    {
                        BTSCS.PacketGetCombMap req = new BTSCS.PacketGetCombMap();
                        if (req.Decode(data) < 0) return false;
                        BTSCS.PacketGetCombMapResp resp = new BTSCS.PacketGetCombMapResp();
                        resp.DevType = req.DevType;
                        resp.DevID = req.DevID;
                        List<BTSCS.CombMap> map;
                        if (req.DevType == Dev.DevType && Dev.CombMaps.TryGetValue(req.DevID, out map))
                        {
                            resp.ListCombMap = map;
                        }
                        Send(resp);
                        return true;
                    }
                case BTSCS.PacketDelCombMap.CMD:
                    {
                        BTSCS.PacketDelCombMap req = new BTSCS.PacketDelCombMap();
                        if (req.Decode(data) < 0) return false;
                        BTSCS.PacketDelCombMapResp resp = new BTSCS.PacketDelCombMapResp();
                        resp.DevType = req.DevType;
                        resp.DevID = req.DevID;
                        if (req.DevType != Dev.DevType || !Dev.CombMaps.Remove(req.DevID))
                        {
                            resp.Result = (uint)Packet.TError.Failed;
                        }
                        _server.Log("combined device {0} deleted", req.DevID);
                        Send(resp);
                        return true;
                    }
                default:
                    return false;
            }
        }
    }
}
