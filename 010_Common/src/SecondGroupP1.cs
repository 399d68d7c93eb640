using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupP1.
    /// </summary>
    public class SecondGroupP1
    {
        public int PressH { get; set; }

        public uint Time { get; set; }
    }
}
