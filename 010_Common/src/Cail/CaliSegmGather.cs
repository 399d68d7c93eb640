using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// The calibration segments of a range, given as ratios of the range or as absolute values.
    /// </summary>
    public class CaliSegmGather
    {
        public CailEnum.SelectValueWay selectValueWay { get; set; } = CailEnum.SelectValueWay.Ratio;

        public List<CaliSegm> listCaliSegm { get; set; } = new List<CaliSegm>();
    }
}
