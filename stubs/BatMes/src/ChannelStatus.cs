// Stands in for BatMes.Utils.NetworkProtocolAbout.ChannelStatus (BatMes MES client SDK): the state the MES
// holds for a channel of a fixture (usable, in use, being repaired, scrapped).
namespace BatMes.Utils.NetworkProtocolAbout
{
    public enum ChannelStatus
    {
        Normal,
        InUse,
        Repairing,
        Scrapped
    }
}
