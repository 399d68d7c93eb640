using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupFT1.
    /// </summary>
    public class SecondGroupFT1
    {
        public string TempH { get; set; } = "";

        public string TempL { get; set; } = "";

        public string Time { get; set; } = "";
    }
}
