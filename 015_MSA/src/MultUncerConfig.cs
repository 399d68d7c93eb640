using System.Collections.Generic;

namespace MSA
{
    /// <summary>
    /// 多功能校准仪配置
    /// </summary>
    public class MultUncerConfig
    {
        /// <summary>
        /// 标准电压[V]
        /// </summary>
        public double SetValues { get; set; } = 2.5;

        /// <summary>
        /// 实际电压
        /// </summary>
        public double RealValues { get; set; } = 2.5;

        /// <summary>
        /// PNLC数值
        /// </summary>
        public double nPLC { get; set; }

        /// <summary>
        /// 当前环境温度[°C]
        /// </summary>
        public double currTemp { get; set; }

        /// <summary>
        /// 标准温度[°C]
        /// </summary>
        public double StandardTemp { get; set; }

        /// <summary>
        /// 稳定性分量K因子[无量纲]
        /// </summary>
        public double K1 { get; set; } = 2;

        /// <summary>
        /// 数据分量K因子[无量纲]
        /// </summary>
        public double K2 { get; set; } = 2;

        /// <summary>
        /// 合成K因子[无量纲]
        /// </summary>
        public double K3 { get; set; } = 2;

        /// <summary>
        /// 多功能校准仪技术指标差[年]
        /// </summary>
        public List<TechnicalIndicators> listTechnicalIndicators { get; set; } = new List<TechnicalIndicators>();

        /// <summary>
        /// NPLC[]
        /// </summary>
        public List<NPLCErrorValue> listNPLCErrorValue { get; set; } = new List<NPLCErrorValue>();

        /// <summary>
        /// 绝对误差(直连电压)
        /// </summary>
        public List<MeterCaliUncert> mUncDCV { get; set; } = new List<MeterCaliUncert>();

        /// <summary>
        /// 绝对误差(电流)
        /// </summary>
        public List<MeterCaliUncert> mUncDCI { get; set; } = new List<MeterCaliUncert>();

        /// <summary>
        /// 不确定度类型
        /// </summary>
        public string UncType { get; set; } = "Relative_%";
    }
}
