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
    

        /// <summary>
        /// The parameter as one line of text: interval time, voltage difference and record time.
        /// </summary>
        public string Text()
        {
            return string.Format("IntervalTime:{0} DiffVolt:{1} RecordTime:{2}", IntervalTime, DiffVolt, RecordTime);
        }
    }
}
