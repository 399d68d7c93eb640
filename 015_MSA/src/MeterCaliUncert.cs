using System;

namespace MSA
{
    /// <summary>
    /// A certificate value per range. CUncV is read as absolute, ppm or percent according to
    /// MultUncerConfig.UncType.
    /// </summary>
    public class MeterCaliUncert
    {
        /// <summary>
        /// 量程
        /// </summary>
        public double Range { get; set; }
        /// <summary>
        /// U95
        /// </summary>
        public double CUncV { get; set; }
    }
}
