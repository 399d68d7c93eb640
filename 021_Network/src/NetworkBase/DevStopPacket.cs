namespace NetworkBase
{
    /// <summary>
    /// Stops channels (command 0x0302).
    /// </summary>
    public class DevStopPacket : DevChnlPacket
    {
        public const ushort CMD = 0x0302;

        public DevStopPacket()
        {
            Cmd = CMD;
        }
    }
}
