using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A value of a step (current, voltage, rate ...), by kind.
    /// </summary>
    public class StepValueItem
    {
        public string CurrRange { get; set; } = "";

        public string SysUnit { get; set; } = "";

        public string T { get; set; } = "";

        public string Value { get; set; } = "";

        public string ValueStr { get; set; } = "";

        public enum Type
        {
            Unknown = 0,
            AbortType = 1,
            CCRate = 2,
            CURR = 3,
            CYCLE_NUM = 4,
            CYCLE_TIME = 5,
            Curr = 6,
            CurrRate = 7,
            MaxSoCContinueTime = 8,
            RATE = 9,
            Time = 10,
            VOLT = 11,
            Volt = 12,
            VoltLimitBottom = 13,
            VoltLimitSectionTime = 14,
            VoltLimitSectionVolt = 15,
            curr = 16,
            record = 17,
            volt = 18,
        }
    }
}
