namespace Common.Cail
{
    /// <summary>
    /// An accuracy check point of a step kind and range (1-based): as a ratio of the range (%) and
    /// as an absolute value (V, or mA for currents).
    /// </summary>
    public class PrecisionPoint
    {
        public CaliType.eStepType CaliStepType { get; set; }

        public bool IsSelect { get; set; }

        public int nRangeID { get; set; }

        public double dProportion { get; set; }

        public double dValue { get; set; }
    }
}
