/*
 * Settings for one test step, built by btsTestSetting. Most limits are unit-converted text that
 * keeps zeros, while StepNo, MaxDuration and DcirResistanceRate are whole numbers.
 */
using System;

namespace WCFManager
{
    /// <summary>
    /// 测试步骤设置
    /// </summary>
    [Serializable]
    public class btsStepSetting
    {
        public string Current { get; set; }
        public string DcirResistanceMax { get; set; }
        public string DcirResistanceMin { get; set; }
        /// <summary>
        /// Filled through the int-returning overload, so it only ever holds a whole number or null.
        /// </summary>
        public decimal? DcirResistanceRate { get; set; }
        public string DcirTemp { get; set; }
        /// <summary>
        /// Empty when the source duration was zero, because it is built with isDeal true.
        /// </summary>
        public string Duration { get; set; }
        /// <summary>
        /// 当前步骤最大运行时间,单位秒
        /// </summary>
        public int MaxDuration { get; set; }
        public string MinusDeltaA { get; set; }
        public string MinusDeltaV { get; set; }
        public string PlusDeltaA { get; set; }
        public string PlusDeltaV { get; set; }
        public string Power { get; set; }
        public string Resistance { get; set; }
        public string SOC { get; set; }
        public int StepNo { get; set; }
        public btsStepType StepType { get; set; }
        public string StopCapacity { get; set; }
        public string StopCurrent { get; set; }
        public string StopVoltage { get; set; }
        public string Voltage { get; set; }
    }
}
