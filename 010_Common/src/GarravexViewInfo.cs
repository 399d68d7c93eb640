namespace Common
{
    /// <summary>
    /// One row of a GARRAVEX (CAN DBC / RS485) package as the lists show it: a signal with the
    /// message it belongs to (a message without signals is a row with no signal).
    /// </summary>
    public class GarravexViewInfo
    {
        public GARRAVEXMessage Message { get; set; }

        public GARRAVEXSignal Signal { get; set; }

        public GarravexViewInfo(GARRAVEXMessage message, GARRAVEXSignal signal)
        {
            Message = message;
            Signal = signal;
        }
    }
}
