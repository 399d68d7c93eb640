namespace Common
{
    /// <summary>
    /// One row of a DBC (CAN DBC / RS485) package as the lists show it: a signal with the
    /// message it belongs to (a message without signals is a row with no signal).
    /// </summary>
    public class DbcViewInfo
    {
        public DBCMessage Message { get; set; }

        public DBCSignal Signal { get; set; }

        public DbcViewInfo(DBCMessage message, DBCSignal signal)
        {
            Message = message;
            Signal = signal;
        }
    }
}
