namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A cell's result in the ML sorting upload: barcode, channel, result code and message, and
        /// the recorded capacities (joined as text).
        /// </summary>
        public class BatteryResultList
        {
            public string BarCode { get; set; }

            public ChlInfo chlInfo { get; set; }

            public MLNgCode mlNgCode { get; set; }

            public string strNgMsg { get; set; }

            public string strRecordingCapacity { get; set; }
        }
    }
}
