namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A step row of the statistics sheet: row, barcode, channel, step, mode and the start and end values and times.
        /// </summary>
        public class StatisSheetInfo
        {
            public int itemIndex { get; set; }

            public string Barcode { get; set; }

            public string strChlNumbel { get; set; }

            public string StepID { get; set; }

            public string StepMode { get; set; }

            public double StartVoltage { get; set; }

            public double StartCurrent { get; set; }

            public double StartCap { get; set; }

            public double StartEnergy { get; set; }

            public string StartTime { get; set; }

            public double EndVoltage { get; set; }

            public double EndCurrent { get; set; }

            public double EndCap { get; set; }

            public double EndEnergy { get; set; }

            public string EndTime { get; set; }
        }
    }
}
