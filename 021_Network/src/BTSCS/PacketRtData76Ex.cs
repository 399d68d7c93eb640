namespace BTSCS
{
    /// <summary>
    /// Real-time data of a 76-series (extended) device (pushed, extended command 0x80A2): the same readings as PacketRtData76
    /// under its own command.
    /// </summary>
    public class PacketRtData76Ex : PacketRtData76
    {
        public new const ushort CMD = 0x80A2;

        public PacketRtData76Ex()
        {
            _cmdEx = CMD;
        }
    }
}
