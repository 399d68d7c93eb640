using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: RecordStepItem.
    /// </summary>
    public class RecordStepItem
    {
        public double Value { get; set; }
    }
}
