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
            /// The channel's 1-based position in its fixture (fix_chl_id of step_vol_data1_*).
            /// </summary>
            public int FixChlID { get; set; }

            public int UnitID { get; set; }

            public int ChlID { get; set; }

            /// <summary>
            /// The channel's test count for the cell's MI (its last count plus this test).
            /// </summary>
            public int TestCount { get; set; }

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
