namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A sorting rule of the ML sorting file: the step and its capacity (mAh), end voltage (V)
        /// and time (min) limits.
        /// </summary>
        public class SortingInfo
        {
            public int StepNumbel { get; set; }

            public double CapMax_mAh { get; set; }

            public double CapMin_mAh { get; set; }

            public double VolMax_V { get; set; }

            public double VolMin_V { get; set; }

            public double TimeMax_min { get; set; }

            public double TimeMin_min { get; set; }
        }
    }
}
