using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: StepItem9StepValuee.
    /// </summary>
    public class StepItem9StepValuee
    {
        public int CycleCount { get; set; }

        public string CycleStartID { get; set; } = "";

        public List<StepValueItem> ListStepValue { get; set; } = new List<StepValueItem>();

        public StepType.type StepType { get; set; }
    }
}
