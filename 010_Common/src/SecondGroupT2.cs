using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupT2.
    /// </summary>
    public class SecondGroupT2
    {
        public int TempRise { get; set; }

        public uint Time { get; set; }
    }
}
