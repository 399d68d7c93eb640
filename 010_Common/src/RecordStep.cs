using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A record condition of a step: record when a value changes by the set amount.
    /// </summary>
    public class RecordStep
    {
        public RecordStepItem CurrRecord { get; set; }

        public string Low { get; set; } = "";

        public RecordStep.type RecordType { get; set; }

        public RecordStepItem TimeRecord { get; set; }

        public string Upper { get; set; } = "";

        public RecordStepItem VoltRecord { get; set; }

        public enum type
        {
            Curr = 0,
            DetalCurr = 1,
            DetalVolt = 2,
            Time = 3,
            Volt = 4,
        }
    }
}
