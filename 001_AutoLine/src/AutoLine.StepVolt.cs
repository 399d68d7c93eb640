namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The highest and lowest voltage of a step, tracked while a channel's records are read.
        /// </summary>
        public class StepVolt
        {
            public int MaxVol { get; set; }

            public int MinVol { get; set; }

            /// <summary>
            /// A copy to keep when the step ends (the tracker is then reset for the next step).
            /// </summary>
            public StepVolt Clone()
            {
                return (StepVolt)MemberwiseClone();
            }
        }
    }
}
