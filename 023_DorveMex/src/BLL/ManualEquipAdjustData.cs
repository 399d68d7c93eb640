using Common.Cail;

namespace DorveMex.BLL
{
    /// <summary>
    /// The two grid rows of a manual adjustment of one segment: its low point and its high point.
    /// </summary>
    public class ManualEquipAdjustData
    {
        /// <summary>
        /// 低点
        /// </summary>
        public CaliGridDate lowCaliDate { get; set; }

        /// <summary>
        /// 高点
        /// </summary>
        public CaliGridDate highCaliDate { get; set; }
    }
}
