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

        public List<string> ListSlopeItem { get; set; } = new List<string>();

        public string SlopeType { get; set; } = "";

        public SlopeStepType type { get; set; } = new SlopeStepType();
    }
}
