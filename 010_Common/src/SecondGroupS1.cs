using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupS1.
    /// </summary>
    public class SecondGroupS1 : SecondGroupBase
    {
        public ushort SmokeCount { get; set; }

        public uint Time { get; set; }

        /// <summary>
        /// The condition's values as its tip shows them ("name:value", in declared order).
        /// </summary>
        public override string ToolTip()
        {
            return "SmokeCount:" + SmokeCount + ", " + "Time:" + Time;
        }
    }
}
