namespace Interface.LeakRate
{
    /// <summary>
    /// 漏率参数配置
    /// </summary>
    public class LeakRateConfig
    {
        /// <summary>
        /// 微泄判定上限值 单位:pa (Kpa)
        /// </summary>
        public string SlightH { get; set; }
        /// <summary>
        /// 微泄判定下限值 单位:kpa(Kpa)
        /// </summary>
        public string SlightL { get; set; }
        /// <summary>
        /// 漏率判定上限值 单位: pa / min / kpa
        /// </summary>
        public string LeakRateValue { get; set; }
        /// <summary>
        /// 抽真空(合格)判定区域上限 单位:Kpa
        /// </summary>
        public string HighVacummH { get; set; }
        /// <summary>
        /// 抽真空(合格)判定区域下限 单位:Kpa
        /// </summary>
        public string HighVacummL { get; set; }
        /// <summary>
        /// 初检的压力上限值 单位:Kpa
        /// </summary>
        public string LeakRatePressH { get; set; }
        /// <summary>
        /// 初检的压力下限值 单位:Kpa
        /// </summary>
        public string LeakRatePressL { get; set; }
        /// <summary>
        /// 测堵压力判定为气密异常的最高压力限值 单位:Kpa
        /// </summary>
        public string BlockUpValue { get; set; }
        /// <summary>
        /// 测堵阶段进入保压的测试压力维持时间 单位:min
        /// </summary>
        public string BlockUpSteadyTime { get; set; }
        /// <summary>
        /// 抽真空阶段进入保压的测试压力维持时间 单位:min
        /// </summary>
        public string BlockUpTime { get; set; }
        /// <summary>
        /// 测漏阶段进入保压的测试压力维持时间 单位:min
        /// </summary>
        public string LeakRateSteadyTime { get; set; }
        /// <summary>
        /// 抽真空压力维持时间 单位:min
        /// </summary>
        public string LeakRateVacuumTime { get; set; }
        /// <summary>
        ///趋于稳态前的延时时间 单位:s
        /// </summary>
        public string LeakRateDelayTime { get; set; }
        /// <summary>
        /// 保压测试时间 单位:min
        /// </summary>
        public string LeakRateMaintainTime { get; set; }
    }

}
