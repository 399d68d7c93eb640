using System;

namespace WCFManager
{
    [Serializable]
    public enum btsTrayType { Normal, Calibration, Clean }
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
        DischargeResistance = 109
    }
    [Serializable]
    public enum btsCaliStepType { CC = 1, CV = 2, DV = 3, DC = 4 }
    /// <summary>
    /// OK is fixed at 0, so Failed is 1 and NA is 2 by implicit numbering.
    /// </summary>
    [Serializable]
    public enum btsChannelStatus { OK = 0, Failed, NA }
}
