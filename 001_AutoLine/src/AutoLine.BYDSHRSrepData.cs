namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A step row of the BYD report: device, fixture, cell, step, barcode, start time and the step's measured values (as text).
        /// </summary>
        public class BYDSHRSrepData
        {
            public string Dev { get; set; }

            public string Fix { get; set; }

            public string CellNo { get; set; }

            public int StepID { get; set; }

            public string StepName { get; set; }

            public string MI { get; set; }

            public string BarCode { get; set; }

            public string StartTime { get; set; }

            public string OpenVol { get; set; }

            public string EndVol { get; set; }

            public string EndCurrent { get; set; }

            public string Time { get; set; }

            public string Cap { get; set; }

            public string Energy { get; set; }

            public string Temp { get; set; }

            public string Press { get; set; }
        }
    }
}
