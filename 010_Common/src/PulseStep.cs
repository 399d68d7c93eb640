using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: PulseStep.
    /// </summary>
    public class PulseStep
    {
        public uint Cycle { get; set; }

        public List<PulseStepItem> ListPulse { get; set; } = new List<PulseStepItem>();

        public PulseStep.type PulseType { get; set; }

        public string VoltH { get; set; } = "";

        public string VoltL { get; set; } = "";

        public enum type
        {
            ByCurr = 0,
            Current = 1,
            CurrentPulse = 2,
            Power = 3,
            PulseTrain = 4,
        }

        public static string Text(type t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The pulse as its tip shows it: type, cycle count and each pulse's value (current or
        /// power, in the display unit for the current range given) and time.
        /// </summary>
        public string ToolTip(SystemUnit sysUnit, int currRange)
        {
            Unit.type t = PulseType == type.Power ? Unit.type.Power : Unit.type.Cur;
            List<string> list = new List<string>();
            list.Add(Text(PulseType) + ", Cycle:" + Cycle);
            for (int i = 0; i < ListPulse.Count; i++)
            {
                PulseStepItem item = ListPulse[i];
                string value = sysUnit == null ? item.Value.ToString() : sysUnit.ToDisplayValueStr(item.Value, t, currRange) + sysUnit.GetUnitStr(t);
                list.Add(string.Format("{0}: {1}, {2}", i + 1, value, item.PulseTime));
            }
            if (!string.IsNullOrWhiteSpace(VoltH) || !string.IsNullOrWhiteSpace(VoltL))
            {
                list.Add("VoltH:" + VoltH + ", VoltL:" + VoltL);
            }
            return string.Join("; ", list);
        }
    }
}
