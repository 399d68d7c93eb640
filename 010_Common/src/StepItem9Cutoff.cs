using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: StepItem9Cutoff.
    /// </summary>
    public class StepItem9Cutoff
    {
        public List<CutoffValueItem> ListCutoff { get; set; } = new List<CutoffValueItem>();
    }
}
