using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupV6.
    /// </summary>
    public class SecondGroupV6
    {
        public uint Time { get; set; }

        public int VoltJump { get; set; }
    }
}
