namespace MISC
{
    /// <summary>
    /// The download session's heartbeat: the same extended command 0x12 (reply 0x8012) the main
    /// session sends, so it is that packet.
    /// </summary>
    public class PacketHeartBeat : BTSCS.PacketHeartBeat
    {
    }
}
