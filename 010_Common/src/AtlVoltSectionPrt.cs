using System;

namespace Common
{
    /// <summary>
    /// An ATL rise-speed section protection: the limit, the interval it is checked over, and how the value compares.
    /// </summary>
    public class AtlVoltSectionPrt
    {
        public AtlVoltSectionPrt.CompareType Compare { get; set; }

        public uint Interval { get; set; }

        public double Low { get; set; }

        public double Upper { get; set; }

        public double Value { get; set; }

        public enum CompareType
        {
            GreaterEqual = 1,
        }
    }
}
