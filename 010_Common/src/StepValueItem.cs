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

        public StepValueItem.Type T { get; set; }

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

        public static string Text(Type t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The Type a text shown by Text stands for; unknown text gives the first one.
        /// </summary>
        public static Type TextToType(string text)
        {
            Type t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return default(Type);
        }

        /// <summary>
        /// Every Type, in number order.
        /// </summary>
        public static List<Type> GetAllType(StepType.type stepType)
        {
            return new List<Type>((Type[])Enum.GetValues(typeof(Type)));
        }
    }
}
