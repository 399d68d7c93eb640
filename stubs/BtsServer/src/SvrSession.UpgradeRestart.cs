// Stands in for the BtsServer service: a device's status change (offline, online) pushed to the
// client (TPlusCmdUpdateDevStatue, read by the client as a Plus reply).
using BTSPLUS;
using Network;

namespace BtsServer
{
    public partial class SvrSession
    {
        public void SendDevStatus(byte devType, ushort devID, uint status)
        {
            PacketPlusResp packet = new PacketPlusResp((ushort)NetSvrCmd.TPlusCmdUpdateDevStatue, TRespUpdateDevStatus.CreateBuilder().SetStatus(status).Build());
            packet.DevType = devType;
            packet.DevID = devID;
            packet.SubFlagg = PacketPlus.SubFlag.End;
            Send(packet);
        }
    }
}
