using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// The accuracy check points of one task other than calibration; a default entry leaves the
    /// task on the general points.
    /// </summary>
    public class SubPrecisionPoint
    {
        public int TaskId { get; set; }

        public bool IsDefault { get; set; } = true;

        public CailEnum.SelectType precisionSelectType { get; set; } = CailEnum.SelectType.Default;

        public CailEnum.SelectValueWay precisionSelectValueWayCustom { get; set; } = CailEnum.SelectValueWay.Ratio;

        public List<PrecisionPoint> listPrecisionPointCustom { get; set; } = new List<PrecisionPoint>();
    }
}
