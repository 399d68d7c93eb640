using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A record condition of a step: record when a value changes by the set amount.
    /// </summary>
    public class RecordStep
    {
        public RecordStepItem CurrRecord { get; set; } = new RecordStepItem();

        public double Low { get; set; }

        public RecordStep.type RecordType { get; set; }

        public RecordStepRecordType recordType { get; set; } = new RecordStepRecordType();

        public RecordStepItem TimeRecord { get; set; } = new RecordStepItem();

        public double Upper { get; set; }

        public RecordStepItem VoltRecord { get; set; } = new RecordStepItem();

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
