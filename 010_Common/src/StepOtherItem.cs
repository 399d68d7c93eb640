using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: StepOtherItem.
    /// </summary>
    public class StepOtherItem
    {
        public bool SplitCCCV { get; set; }
    }
}
