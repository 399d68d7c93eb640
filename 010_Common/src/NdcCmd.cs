namespace Common
{
    /// <summary>
    /// The record streams of a data file a cursor can read.
    /// </summary>
    public class NdcCmd
    {
        public enum DataType_t
        {
            /// <summary>
            /// The main channel's step records.
            /// </summary>
            MainStep = 0,

            /// <summary>
            /// The temperature records (the first aux channel) beside the main records.
            /// </summary>
            MainPrmTempData = 1,
        }
    }
}
