using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupFP1.
    /// </summary>
    public class SecondGroupFP1
    {
        public string PressH { get; set; } = "";

        public string PressL { get; set; } = "";

        public string Time { get; set; } = "";
    }
}
