namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A step in the ML export: start and end voltage, current, time (s), and whether the end
        /// voltage or the time broke the sorting rule.
        /// </summary>
        public class ExportDataMLStep
        {
            public double StarVol { get; set; }

            public double Vol { get; set; }

            public double Current { get; set; }

            public double Time { get; set; }

            public bool bEndVolErr { get; set; }

            public bool bTimeErr { get; set; }
        }
    }
}
