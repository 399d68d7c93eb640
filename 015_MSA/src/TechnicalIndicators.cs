namespace MSA
{
    /// <summary>
    /// 技术指标
    /// </summary>
    public class TechnicalIndicators
    {
        /// <summary>
        /// 量程
        /// </summary>
        public double dvRange { get; set; }
        /// <summary>
        /// 最小分辨率
        /// </summary>
        public int Resolution { get; set; }
        /// <summary>
        /// 读数的值
        /// </summary>
        public double dReadValue { get; set; }
        /// <summary>
        /// 量程的值
        /// </summary>
        public double dRangeValue { get; set; }
        /// <summary>
        /// 固定值
        /// </summary>
        public double Fixation { get; set; }
        /// <summary>
        /// 温度影响时读数的值
        /// </summary>
        public double dTempReadValue { get; set; }
        /// <summary>
        /// 温度影响时量程的值
        /// </summary>
        public double dTempRangeValue { get; set; }

        /// <summary>
        /// 校正后天时保证指标示值值
        /// </summary>
        public double ReadingT_ACAL { get; set; }
        /// <summary>
        /// 校正后天时保证指标量程值
        /// </summary>
        public double RangeT_ACAL { get; set; }


        /// <summary>
        /// x[温度5度影响值]
        /// </summary>
        public double DeltaTCal { get; set; } = 5;

        /// <summary>
        /// 自动标定后温度范围
        /// </summary>
        public double DeltaTCal_Cur { get; set; } = 5;

        /// <summary>
        /// 技术指标单位是否为ppm
        /// </summary>
        public bool UnitIsPPM { get; set; }
    }
}
