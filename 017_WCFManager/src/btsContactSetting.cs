/*
 * Contact-check settings filled by btsTestSetting. The int voltages are parsed from unit-converted
 * text, and ReverseVoltage is stored negated.
 */
using System;

namespace WCFManager
{
    [Serializable]
    public class btsContactSetting
    {
        public string ChargeCurrent { get; set; }
        public string ChargeTime { get; set; }
        public int NGNum { get; set; }
        public int ResultVoltageMax { get; set; }
        public int ResultVoltageMin { get; set; }
        public int ReverseVoltage { get; set; }
    }
}
