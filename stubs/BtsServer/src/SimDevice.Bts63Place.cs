// Stands in for the BtsServer service: where a channel's test rows stand in its database, as its channel map
// gives the channel: a BTS8H200A cabinet's by its lower machine (unit, from 1) and its place on it (from 1), every
// other device's on unit 0 by the channel's number.
using Common;

namespace BtsServer
{
    public partial class SimDevice
    {
        public uint DbUnitID(SimChannel c)
        {
            return DevType == (byte)Common.DevType.type.BTS8H200A ? c.RealChlID / ChannelsPerUnit + 1 : 0;
        }

        public uint DbChlID(SimChannel c)
        {
            return DevType == (byte)Common.DevType.type.BTS8H200A ? c.RealChlID % ChannelsPerUnit + 1 : c.ChlID;
        }
    }
}
