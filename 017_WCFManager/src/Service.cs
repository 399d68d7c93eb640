using System;

namespace WCFManager
{
    [Serializable]
    public enum btsTrayType { Normal, Calibration, Clean, 整盘 }
    [Serializable]
    public enum btsStepType
    {
        /// <summary>
        /// Values 0 to 3 are single operations; charge and discharge kinds start at 100 in pairs,
        /// even values charging and odd values discharging.
        /// </summary>
        Unknow = 0,
        Rest = 1,
        Ocv = 2,
        Dcir = 3,

        ChargeCurrent = 100,
        DischargeCurrent = 101,

        ChargeVoltage = 102,
        DischargeVoltage = 103,

        ChargeCurrentVoltage = 104,
        DischargeCurrentVoltage = 105,

        ChargePower = 106,
        DischargePower = 107,

        ChargeResistance = 108,
        DischargeResistance = 109,

        // The names the engine's step builder (AutoLine.CreateStep) reads; the values are those the
        // service's StepType sends (014), 110 its charge shelving; the two the service has no
        // value for follow its last one (118).
        静置步 = Rest,
        电压检测工步 = Ocv,
        主通道直流内阻法恒流放电 = Dcir,
        主通道恒流充电 = ChargeCurrent,
        主通道恒流放电 = DischargeCurrent,
        主通道恒压充电 = ChargeVoltage,
        主通道恒压放电 = DischargeVoltage,
        主通道恒流恒压充电 = ChargeCurrentVoltage,
        主通道恒功率充电 = ChargePower,
        主通道恒功率放电 = DischargePower,
        主通道恒阻放电 = DischargeResistance,
        主通道搁置步 = 110,
        静置时间保护步 = 119,
        主通道直流内阻法恒流充电 = 120
    }
    [Serializable]
    public enum btsCaliStepType { CC = 1, CV = 2, DV = 3, DC = 4 }
    /// <summary>
    /// OK is fixed at 0, so Failed is 1 and NA is 2 by implicit numbering.
    /// </summary>
    [Serializable]
    public enum btsChannelStatus { OK = 0, Failed, NA }
}
