namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A channel's row of the DFD export by time: barcode, start and end time, start and end
        /// voltage, capacity, current and discharge DCR.
        /// </summary>
        public class DFDdcrExportByTime
        {
            public string BarCode { get; set; }

            public string StartTime { get; set; }

            public string EndTime { get; set; }

            public double StartVol { get; set; }

            public double EndVol { get; set; }

            public double Cap { get; set; }

            public double Current { get; set; }

            public double DChgDcr { get; set; }
        }
    }
}
