namespace BTSCS
{
    /// <summary>
    /// Real-time data of a 70-series (extended) device (pushed, extended command 0x80A1): the same readings as PacketRtData70
    /// under its own command.
    /// </summary>
    public class PacketRtData70Ex : PacketRtData70
    {
        public new const ushort CMD = 0x80A1;

        public PacketRtData70Ex()
        {
            _cmdEx = CMD;
        }
    }
}
