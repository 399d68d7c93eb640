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

        public List<string> ListPulse { get; set; } = new List<string>();

        public string PulseType { get; set; } = "";

        public PulseStepType type { get; set; } = new PulseStepType();

        public string VoltH { get; set; } = "";

        public string VoltL { get; set; } = "";
    }
}
