namespace NetworkBase
{
    /// <summary>
    /// Clears the alarms of channels (command 0x0310).
    /// </summary>
    public class AlarmClearPacket : DevChnlPacket
    {
        public const ushort CMD = 0x0310;

        public AlarmClearPacket()
        {
            Cmd = CMD;
        }
    }
}
