using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SlopeStep.
    /// </summary>
    public class SlopeStep
    {
        public uint Cycle { get; set; }

        public List<SlopeStepItem> ListSlopeItem { get; set; } = new List<SlopeStepItem>();

        public SlopeStep.type SlopeType { get; set; }

        public enum type
        {
            Current = 0,
            CurrentSlope = 1,
            Volt = 2,
            Voltage = 3,
            current = 4,
        }

        public static string Text(type t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The slope as its tip shows it: type, cycle count and each segment's start and end value
        /// (current or voltage, in the display unit for the current range given) and time.
        /// </summary>
        public string ToolTip(SystemUnit sysUnit, int currRange)
        {
            Unit.type t = (SlopeType == type.Volt || SlopeType == type.Voltage) ? Unit.type.Volt : Unit.type.Cur;
            List<string> list = new List<string>();
            list.Add(Text(SlopeType) + ", Cycle:" + Cycle);
            for (int i = 0; i < ListSlopeItem.Count; i++)
            {
                SlopeStepItem item = ListSlopeItem[i];
                string start = sysUnit == null ? item.StartValue.ToString() : sysUnit.ToDisplayValueStr(item.StartValue, t, currRange) + sysUnit.GetUnitStr(t);
                string end = sysUnit == null ? item.EndValue.ToString() : sysUnit.ToDisplayValueStr(item.EndValue, t, currRange) + sysUnit.GetUnitStr(t);
                list.Add(string.Format("{0}: {1} - {2}, {3}", i + 1, start, end, item.Time));
            }
            return string.Join("; ", list);
        }
    }
}
