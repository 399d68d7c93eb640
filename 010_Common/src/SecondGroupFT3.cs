using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupFT3.
    /// </summary>
    public class SecondGroupFT3
    {
        public int DT { get; set; }

        public int ErrCount { get; set; }

        public uint Time { get; set; }
    }
}
