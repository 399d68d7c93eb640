using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaVoltSectionPrt.
    /// </summary>
    public class TelletiaVoltSectionPrt
    {
        public TelletiaCurrSectionPrt.CompareType Compare { get; set; }

        public string Interval { get; set; } = "";

        public double Low { get; set; }

        public double Upper { get; set; }

        public string Value { get; set; } = "";

        public enum CompareType
        {
            LessAndEq = 0,
            ccEqualGreatThan = 1,
            ccLessThanEqual = 2,
        }
    }
}
