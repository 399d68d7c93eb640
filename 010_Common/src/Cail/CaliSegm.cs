namespace Common.Cail
{
    /// <summary>
    /// One calibration segment of a set: its low and high points as ratios of the range (%) and
    /// as absolute values (V, or mA for currents).
    /// </summary>
    public class CaliSegm
    {
        public int SegmID { get; set; }

        public CailEnum.CaliStype sType { get; set; }

        public bool IsSelect { get; set; }

        public double lowValueRatio { get; set; }

        public double HighValueRatio { get; set; }

        public double lowValue { get; set; }

        public double HighValue { get; set; }
    }
}
