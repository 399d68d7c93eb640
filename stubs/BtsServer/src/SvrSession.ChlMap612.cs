// Stands in for the BtsServer service: the channel map of an older (612-protocol) device, which the
// client asks for (0x62) for the device types below the 8.3 ones (CBTS24 ...): every channel of the
// device as a main channel on unit 0, as the data files number them.
using BTSCS;

namespace BtsServer
{
    public partial class SvrSession
    {
        private bool OnChlMap612(ushort cmdEx, byte[] data)
        {
            if (cmdEx != PacketGetMap612.CMD)
            {
                return false;
            }
            PacketGetMap612 req = new PacketGetMap612();
            if (req.Decode(data) < 0)
            {
                return true;
            }
            PacketGetMap612Resp resp = new PacketGetMap612Resp();
            resp.DevType = req.DevType;
            resp.DevID = req.DevID;
            if (req.DevType == Dev.DevType && req.DevID == Dev.DevID)
            {
                foreach (SimChannel c in Dev.Channels)
                {
                    PacketGetMap612Resp.ChlMap map = new PacketGetMap612Resp.ChlMap();
                    map.MainChlMap = (int)c.ChlID;
                    map.RealChlID = c.RealChlID;
                    resp.ListChlMap.Add(map);
                }
            }
            Send(resp);
            return true;
        }
    }
}
