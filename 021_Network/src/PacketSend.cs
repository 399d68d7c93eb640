namespace Network
{
    /// <summary>
    /// A request packet with a plain (8-bit) command; its reply carries 0x80 | Cmd.
    /// </summary>
    public abstract class PacketSend : Packet
    {
    }
}
