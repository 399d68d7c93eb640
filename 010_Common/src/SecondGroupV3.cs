using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupV3.
    /// </summary>
    public class SecondGroupV3
    {
        public ulong CapH { get; set; }

        public ulong CapL { get; set; }

        public uint DV { get; set; }

        public ushort ErrCount { get; set; }

        public uint Time { get; set; }
    }
}
