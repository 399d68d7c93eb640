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

        public string Low { get; set; } = "";

        public RecordStep.type RecordType { get; set; }

        public RecordStepItem TimeRecord { get; set; } = new RecordStepItem();

        public string Upper { get; set; } = "";

        public RecordStepItem VoltRecord { get; set; } = new RecordStepItem();

        public enum type
        {
            Curr = 0,
            DetalCurr = 1,
            DetalVolt = 2,
            Time = 3,
            Volt = 4,
            比例温度测试 = 5,
            // The record window's other two choices (recordType), so its text reads back as a type.
            分档MLC取整 = 6,
            无 = 7,
        }

        public static string Text(type t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The type a text shown by Text stands for; unknown text gives the first one.
        /// </summary>
        public static type TextToType(string text)
        {
            type t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return default(type);
        }

        public enum recordType
        {

            分档MLC取整 = 1,

            无 = 2,

            比例温度测试 = 3,

        }

        /// <summary>
        /// The unit family a record condition's change is given in.
        /// </summary>
        public static Unit.type UnitType(type t)
        {
            switch (t)
            {
                case type.Volt:
                case type.DetalVolt:
                    return Unit.GetUnitType(Unit.UnitIndex.V);
                case type.Curr:
                case type.DetalCurr:
                    return Unit.GetUnitType(Unit.UnitIndex.A);
                case type.Time:
                    return Unit.GetUnitType(Unit.UnitIndex.s);
            }
            return Unit.GetUnitType(Unit.UnitIndex.NONE);
        }

        /// <summary>
        /// The text of a record window choice; TextToType reads it back as the type of the same name.
        /// </summary>
        public static string Text(recordType t)
        {
            return t.ToString();
        }
    }
}
