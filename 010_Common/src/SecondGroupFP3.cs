using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupFP3.
    /// </summary>
    public class SecondGroupFP3
    {
        public string DP { get; set; } = "";

        public int ErrCount { get; set; }

        public string Time { get; set; } = "";
    }
}
