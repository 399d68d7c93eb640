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

        public string Low { get; set; } = "";

        public string TimeInterval { get; set; } = "";

        public string Upper { get; set; } = "";

        public string Value { get; set; } = "";
    }
}
