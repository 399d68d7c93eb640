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
    }
}
