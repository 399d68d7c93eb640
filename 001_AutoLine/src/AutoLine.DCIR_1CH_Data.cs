namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A channel's DCIR result row (one-channel DCIR export): channel, index, temperature, charge/discharge DCIR, cell, time, capacity, limit, result, data file and the two voltages and current (as text).
        /// </summary>
        public class DCIR_1CH_Data
        {
            public string CHANNEL { get; set; }

            public string Index { get; set; }

            public string TEMPERATURE { get; set; }

            public string C_DCIR { get; set; }

            public string D_DCIR { get; set; }

            public string CELL_ID { get; set; }

            public string AbsTime { get; set; }

            public string DCIRCap { get; set; }

            public string DCIRLowLimit { get; set; }

            public string DCIR { get; set; }

            public string NG_OK { get; set; }

            public string NdcPath { get; set; }

            public string VT1 { get; set; }

            public string VT2 { get; set; }

            public string CurrentValue { get; set; }
        }
    }
}
