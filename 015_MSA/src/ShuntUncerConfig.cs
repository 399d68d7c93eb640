using System;
using System.Collections.Generic;

namespace MSA
{
    /// <summary>
    /// 分流器配置
    /// </summary>
    public class ShuntUncerConfig
    {
        /// <summary>
        /// 稳定性分量包含因子k(无量纲)
        /// </summary>
        public double K1 { get; set; } = 2;

        /// <summary>
        /// 校准分量
        /// </summary>
        public double K2 { get; set; } = 2;

        /// <summary>
        /// 合成包含因子k (无量纲)
        /// </summary>
        public double K3 { get; set; } = 2;

        /// <summary>
        /// 扩展不确定度接受方式
        /// </summary>
        public string UncType { get; set; } = "Relative";

        /// <summary>
        /// 标准温度
        /// </summary>
        public double StandardTemp { get; set; }

        /// <summary>
        /// 均匀分布系数(无量纲)
        /// </summary>
        public double UniformK { get; set; } = Math.Sqrt(3);

        /// <summary>
        /// 校准证书数值[ohm]
        /// </summary>
        public double CalibrationVlue { get; set; } = 0.800019;
        /// <summary>
        /// 校准[C]
        /// </summary>
        public double CaliTempe { get; set; } = 21.9;

        /// <summary>
        /// x[温度5度影响值]
        /// </summary>
        public double DeltaTCal { get; set; } = 5;

        /// <summary>
        /// 标称电流[A]
        /// </summary>
        public double NominalCurrent { get; set; } = 1;

        /// <summary>
        /// 测量电流[A]
        /// </summary>
        public double MeasureCurrent { get; set; } = 0.8;

        /// <summary>
        /// 电阻列表
        /// </summary>
        public List<ResistanceTabel> listResistanceTabel { get; set; } = new List<ResistanceTabel>();

        /// <summary>
        /// [%]
        /// </summary>
        public double humidity { get; set; }
        /// <summary>
        /// 功率系数方法
        /// </summary>
        public MSAEnum.ePowerFactor msaPowerFactor { get; set; }
        /// <summary>
        /// 扩展不确定度
        /// </summary>
        public double ExtendedUncertainty { get; set; }

    }
}
