namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A channel's DCR row of the DFD export: barcode, channel, time, charge and discharge DCR and their results.
        /// </summary>
        public class DFDdcrExport
        {
            public string BraCode { get; set; }

            public string DevChl { get; set; }

            public string AbsTime { get; set; }

            public double ChgDcr { get; set; }

            public string ChgResult { get; set; }

            public double DChgDcr { get; set; }

            public string DChgResult { get; set; }
        }
    }
}
