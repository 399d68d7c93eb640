namespace AutoLine
{
    using System.Collections.Generic;

    public partial class AutoLine
    {
        /// <summary>
        /// What the channel data export of a fixture writes in its header: the tray, its barcodes and
        /// batch, the times, the formation and step names, the step count and cycles, and the step's
        /// protection and advanced capacity limits (as text).
        /// </summary>
        public class ExportInformation
        {
            public string TrayCode { get; set; }

            public List<string> AllBattercode { get; set; } = new List<string>();

            public string batch { get; set; }

            public int _chlID { get; set; }

            public string Starttime { get; set; }

            public string Endtime { get; set; }

            public string DevType { get; set; }

            public string AuFormationname { get; set; }

            public string stepname { get; set; }

            public int nStepCount { get; set; }

            public uint cycle { get; set; }

            public string Aufilename { get; set; }

            public string AuprtVoltH { get; set; }

            public string AuprtVoltL { get; set; }

            public string AuprtCurrH { get; set; }

            public string AuprtCurrL { get; set; }

            public string AuprtCapH { get; set; }

            public string AuprtCapL { get; set; }

            public string AuatlCap { get; set; }

            public string AuatlCapH { get; set; }

            public string AuatlCapL { get; set; }
        }
    }
}
