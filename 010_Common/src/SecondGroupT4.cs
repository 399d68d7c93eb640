using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupT4.
    /// </summary>
    public class SecondGroupT4
    {
        public int TempRise { get; set; }

        public uint Time { get; set; }
    }
}
