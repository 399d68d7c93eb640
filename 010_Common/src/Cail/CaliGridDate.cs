namespace Common.Cail
{
    /// <summary>
    /// One calibration reading (a row of the calibration grid): the channel, the type, range and
    /// segment, and the set value, the channel's shown value and the meter's value.
    /// </summary>
    public class CaliGridDate
    {
        public CaliChannel caliChl { get; set; }

        /// <summary>The tool box the reading was taken through.</summary>
        public CailBox toolBox { get; set; }

        public byte byCaliType { get; set; }

        public int nRangeIndex { get; set; }

        public int segIndex { get; set; }

        public CaliType.eStepType RowType { get; set; }

        public double SetValue { get; set; }

        public double ShowValue { get; set; }

        public double MeterValue { get; set; }

        /// <summary>
        /// The reading is out of tolerance (set by the accuracy check).
        /// </summary>
        public bool bError { get; set; }

        /// <summary>
        /// The channel the row belongs to, as text (rows are grouped by it).
        /// </summary>
        public string CaliGridDateText()
        {
            return caliChl == null ? string.Empty : caliChl.ToString();
        }
    }
}
