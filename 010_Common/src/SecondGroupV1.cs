using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupV1.
    /// </summary>
    public class SecondGroupV1
    {
        public int DV { get; set; }

        public ushort ErrCount { get; set; }

        public uint Time { get; set; }
    }
}
