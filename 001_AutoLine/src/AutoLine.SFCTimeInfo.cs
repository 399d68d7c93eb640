namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// One cell (SFC) of an FTS time answer: its code and message (code 0 = good), channel,
        /// barcode and time.
        /// </summary>
        public class SFCTimeInfo
        {
            public int code { get; set; }

            public string message { get; set; }

            public int channel_no { get; set; }

            public string sfc { get; set; }

            public string time { get; set; }
        }
    }
}
