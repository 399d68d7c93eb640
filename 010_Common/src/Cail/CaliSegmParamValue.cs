namespace Common.Cail
{
    /// <summary>
    /// A segment's low and high calibration points in base units.
    /// </summary>
    public class CaliSegmParamValue
    {
        public int SegmID { get; set; }

        public double Low { get; set; }

        public double High { get; set; }
    }
}
