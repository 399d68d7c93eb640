using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupV5.
    /// </summary>
    public class SecondGroupV5
    {
        public uint Delay { get; set; }

        public uint Map { get; set; }

        public uint TimeInterval { get; set; }

        public int VoltDrop { get; set; }

        public int VoltRise { get; set; }
    }
}
