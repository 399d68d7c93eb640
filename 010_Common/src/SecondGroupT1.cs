using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupT1.
    /// </summary>
    public class SecondGroupT1
    {
        public int DT { get; set; }

        public ushort ErrCount { get; set; }

        public uint Time { get; set; }
    }
}
