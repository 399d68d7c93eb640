namespace Network
{
    /// <summary>
    /// Extended commands named by the message they carry.
    /// </summary>
    public class NetEventMsg
    {
        public enum msg : ushort
        {
            /// <summary>Reserve a pause (ProtocReserveStop82); reply 0x80D2.</summary>
            ReserveStop = 0xD2,
            /// <summary>The lower machines' upgrade versions (ProtocXwjVerEx); reply 0x80E8.</summary>
            GetVersionEx = 0xE8,
        }
    }
}
