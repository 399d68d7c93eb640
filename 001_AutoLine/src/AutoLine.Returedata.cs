namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A DCR row returned to the MES (all as text): tray, channel, voltages, currents, resistance, time, DCR, temperature and operator.
        /// </summary>
        public class Returedata
        {
            public string PALLET { get; set; }

            public string CARD { get; set; }

            public string VOLTAGE1 { get; set; }

            public string CURRENT1 { get; set; }

            public string VOLTAGE2 { get; set; }

            public string CURRENT2 { get; set; }

            public string RESISTANCE { get; set; }

            public string DATE_TIME { get; set; }

            public string DCR { get; set; }

            public string TEMPERATURE { get; set; }

            public string OPERATOR { get; set; }
        }
    }
}
