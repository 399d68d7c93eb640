/*
 * Protection limits for the tested part, filled by btsTestSetting. The string fields hold the text
 * from fnCheckValueIsNull, unit-converted when not blank. They are empty when the source was null
 * or of an unhandled type. The int fields hold int.TryParse results, which are 0 when the source
 * is null or the converted text is not a whole number. The uint fields take that int result
 * through a cast.
 */
using System;

namespace WCFManager
{
    /// <summary>
    /// 被测件保护设置
    /// </summary>
    [Serializable]
    public class btsProtectSetting
    {
        public string ChargeCapacityMax { get; set; }
        public string ChargeCapacityMin { get; set; }
        public int ChargeConstantCurrentCheckMax { get; set; }
        public uint ChargeConstantCurrentCheckTime { get; set; }
        public uint ChargeConstantCurrentDeltaV { get; set; }
        public int ChargeConstantVoltageCheckMax { get; set; }
        public uint ChargeConstantVoltageCheckTime { get; set; }
        public uint ChargeConstantVoltageDeltaA { get; set; }
        public string ChargeConstantVoltageDeltaADelay { get; set; }
        public string ChargeCurrentMax { get; set; }
        public string ChargeCurrentMin { get; set; }
        public string ChargeVoltageCheckMax { get; set; }
        public string ChargeVoltageCheckMin { get; set; }
        public string ChargeVoltageCheckTime { get; set; }
        public string ChargeVoltageMax { get; set; }
        public string ChargeVoltageMin { get; set; }
        public string DischargeCapacityMax { get; set; }
        public string DischargeCapacityMin { get; set; }
        public string DischargeCurrentMax { get; set; }
        public string DischargeCurrentMin { get; set; }
        public string DischargeVoltageMax { get; set; }
        public string DischargeVoltageMin { get; set; }
        public string FirstOcvMax { get; set; }
        public string FirstOcvMin { get; set; }
    }
}
