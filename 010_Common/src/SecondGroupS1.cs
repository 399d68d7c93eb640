using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupS1.
    /// </summary>
    public class SecondGroupS1
    {
        public ushort SmokeCount { get; set; }

        public uint Time { get; set; }
    }
}
