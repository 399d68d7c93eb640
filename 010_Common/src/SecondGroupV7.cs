using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupV7.
    /// </summary>
    public class SecondGroupV7 : SecondGroupBase
    {
        public uint Time { get; set; }

        public uint VoltDiffAbs { get; set; }

        public uint VoltDiffPercent { get; set; }

        /// <summary>
        /// The condition's values as its tip shows them ("name:value", in declared order).
        /// </summary>
        public override string ToolTip()
        {
            return "Time:" + Time + ", " + "VoltDiffAbs:" + VoltDiffAbs + ", " + "VoltDiffPercent:" + VoltDiffPercent;
        }
    }
}
