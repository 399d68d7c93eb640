using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A section protection: a value range, the interval it is checked over, and how the value compares.
    /// </summary>
    public class TelletiaVoltSectionPrt
    {
        public TelletiaVoltSectionPrt.CompareType Compare { get; set; }

        public uint Interval { get; set; }

        public double Low { get; set; }

        public double Upper { get; set; }

        public double Value { get; set; }

        public enum CompareType
        {
            LessAndEq = 0,
            ccEqualGreatThan = 1,
            ccLessThanEqual = 2,
        }
    }
}
