namespace NetworkBase
{
    /// <summary>
    /// Continues paused channels (command 0x0304).
    /// </summary>
    public class DevContinuePacket : DevChnlPacket
    {
        public const ushort CMD = 0x0304;

        public DevContinuePacket()
        {
            Cmd = CMD;
        }
    }
}
