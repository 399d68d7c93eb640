namespace Common
{
    /// <summary>
    /// How SMBus register data is read or written: a number of times, or over a time.
    /// </summary>
    public class DataProcess
    {
        public enum Mode
        {
            ByNumberValue = 0,
            ByTimeValue = 1,
        }

        public Mode ProcessMode { get; set; } = Mode.ByNumberValue;
        public uint Number { get; set; }
        public uint Interval { get; set; }
    }
}
