using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaWaveSectionPrt.
    /// </summary>
    public class TelletiaWaveSectionPrt
    {
        public int ErrCount { get; set; }

        public double Low { get; set; }

        public string TimeInterval { get; set; } = "";

        public double Upper { get; set; }

        public double Value { get; set; }
    }
}
