using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SlopeStepItem.
    /// </summary>
    public class SlopeStepItem
    {
        public double EndValue { get; set; }

        public double StartValue { get; set; }

        public uint Time { get; set; }
    }
}
