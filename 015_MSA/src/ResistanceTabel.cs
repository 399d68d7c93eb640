namespace MSA
{
    /// <summary>
    /// 电阻表
    /// </summary>
    public class ResistanceTabel
    {
        /// <summary>
        /// 分流电流[A]
        /// </summary>
        public double shutCurrent { get; set; }

        /// <summary>
        /// 稳定性因子
        /// </summary>
        public double stabilityFactor { get; set; }

        /// <summary>
        /// 温度系数
        /// </summary>
        public double temperatureCoefficient { get; set; }

        /// <summary>
        /// 功率系数
        /// </summary>
        public double powerFactor { get; set; }
    }
}
