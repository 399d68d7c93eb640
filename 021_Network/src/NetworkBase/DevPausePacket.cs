namespace NetworkBase
{
    /// <summary>
    /// Pauses channels (command 0x0303).
    /// </summary>
    public class DevPausePacket : DevChnlPacket
    {
        public const ushort CMD = 0x0303;

        public DevPausePacket()
        {
            Cmd = CMD;
        }
    }
}
