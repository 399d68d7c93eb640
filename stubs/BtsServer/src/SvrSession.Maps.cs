// Stands in for the BtsServer service: the channel maps the client's channel menu sets. The aux
// map (Plus command 525) is taken by the device, acknowledged, and then answered with the aux
// reply the client acts on (sub flag AuxSubFlag), after which the client reads the device
// information again with the new map in it.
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
    }
}
