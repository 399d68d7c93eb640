/*
 * Holds one step's sorting limits, keyed by StepNumbel: capacity, voltage and step-time ranges,
 * each as a max/min pair.
 */
namespace BTS.RigthMenuView.StepEditAndView
{
    /// <summary>
    /// Nothing here checks that each Min is at most its Max.
    /// </summary>
    class SortingContent
    {
        #region 成员属性...

        //工步号
        public int StepNumbel { get; set; }
        //容量区间
        public double CapMax_mAh { get; set; }
        public double CapMin_mAh { get; set; }
        //电压区间
        public double VolMax_V { get; set; }
        public double VolMin_V { get; set; }
        //工步时间区间
        public double TimeMax_min{ get; set; }
        public double TimeMin_min { get; set; }

        #endregion
    }
}
