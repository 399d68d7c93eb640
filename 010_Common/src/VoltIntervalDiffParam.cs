using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: VoltIntervalDiffParam.
    /// </summary>
    public class VoltIntervalDiffParam
    {
        public double DiffVolt { get; set; }

        public double IntervalTime { get; set; }

        public double RecordTime { get; set; }
    }
}
