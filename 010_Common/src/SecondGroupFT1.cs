using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupFT1.
    /// </summary>
    public class SecondGroupFT1
    {
        public int TempH { get; set; }

        public int TempL { get; set; }

        public uint Time { get; set; }
    }
}
