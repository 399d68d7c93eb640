using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: PulseStepItem.
    /// </summary>
    public class PulseStepItem
    {
        public int PulseTime { get; set; }

        public double Value { get; set; }
    }
}
