using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondPrtAuxTempUpper.
    /// </summary>
    public class SecondPrtAuxTempUpper
    {
        public byte ErrorCount { get; set; }

        public byte SmokeCount { get; set; }

        public double TempH { get; set; }
    }
}
