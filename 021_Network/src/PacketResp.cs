namespace Network
{
    /// <summary>
    /// A reply packet with a plain (8-bit) command: 0x80 | the request's command.
    /// </summary>
    public abstract class PacketResp : Packet
    {
    }
}
