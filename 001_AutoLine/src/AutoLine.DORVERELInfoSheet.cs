namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A channel's row of the DORVEREL info sheet (as text): device, unit, channel, battery lot,
        /// remark, start and end time.
        /// </summary>
        public class DORVERELInfoSheet
        {
            public string DevID { get; set; }

            public string Unit { get; set; }

            public string Chl { get; set; }

            public string BatteryLotNumber { get; set; }

            public string Remark { get; set; }

            public string startTime { get; set; }

            public string EndTime { get; set; }
        }
    }
}
