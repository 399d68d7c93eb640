using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtSafeV4.
    /// </summary>
    public class AtlPrtSafeV4
    {
        public uint Time { get; set; }

        public int VoltDrop { get; set; }
    }
}
