using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupFP4.
    /// </summary>
    public class SecondGroupFP4
    {
        public int Press { get; set; }

        public uint Time { get; set; }
    }
}
