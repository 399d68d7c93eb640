// Stands in for the BtsServer service: the channel maps the client's channel menu sets. The aux
// map (Plus command 525) is taken by the device, acknowledged, and then answered with the aux
// reply the client acts on (sub flag AuxSubFlag), after which the client reads the device
// information again with the new map in it. The combined devices' maps (extended commands
// 0x64-0x67) are kept as they are set, read and deleted, and so is the channel map of a device of
// the 8.3 protocol (0x6B delete, 0x6A set), which its device information reports.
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
        /// <summary>
        /// The channel map of a device of the 8.3 protocol, saved as the client sends it: the
        /// old map deleted (0x6B), then the new one set (0x6A). False: not one of them.
        /// </summary>
        private bool OnChlMapDb(ushort cmdEx, byte[] data)
        {
            switch (cmdEx)
            {
                case BTSCS.PacketDelChlMap.CMD:
                    {
                        BTSCS.PacketDelChlMap req = new BTSCS.PacketDelChlMap();
                        if (req.Decode(data) < 0) return false;
                        BTSCS.PacketDelChlMapResp resp = new BTSCS.PacketDelChlMapResp();
                        resp.DevType = req.DevType;
                        resp.DevID = req.DevID;
                        if (!IsOurs(req))
                        {
                            resp.Result = (uint)Packet.TError.DevOffline;
                        }
                        _server.Log("channel map of {0} entries deleted", req.ListChlMap.Count);
                        Send(resp);
                        return true;
                    }
                case BTSCS.PacketSetChlMapDb.CMD:
                    {
                        BTSCS.PacketSetChlMapDb req = new BTSCS.PacketSetChlMapDb();
                        if (req.Decode(data) < 0) return false;
                        BTSCS.PacketSetChlMapDbResp resp = new BTSCS.PacketSetChlMapDbResp();
                        resp.DevType = req.DevType;
                        resp.DevID = req.DevID;
                        if (IsOurs(req))
                        {
                            Dev.SetChlMap83(req.ListChlMap);
                        }
                        else
                        {
                            resp.Result = (uint)Packet.TError.DevOffline;
                        }
                        List<string> entries = req.ListChlMap.ConvertAll(m => string.Format("{0}-{1}-{2}-{3}", m.UnitIDMap, m.ChlIDMap, m.AuxChlIDMap, m.RealChlID));
                        _server.Log("channel map of {0} entries set (unit-channel-aux-real): {1}", entries.Count, string.Join(" ", entries));
                        Send(resp);
                        return true;
                    }
                default:
                    return false;
            }
        }
    }
}
