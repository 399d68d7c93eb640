using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: VoltIntervalDiffParam.
    /// </summary>
    public class VoltIntervalDiffParam
    {
        public string DiffVolt { get; set; } = "";

        public string IntervalTime { get; set; } = "";

        public string RecordTime { get; set; } = "";
    }
}
