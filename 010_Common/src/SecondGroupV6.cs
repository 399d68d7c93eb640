using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupV6.
    /// </summary>
    public class SecondGroupV6 : SecondGroupBase
    {
        public uint Time { get; set; }

        public int VoltJump { get; set; }

        /// <summary>
        /// The condition's values as its tip shows them ("name:value", in declared order).
        /// </summary>
        public override string ToolTip()
        {
            return "Time:" + Time + ", " + "VoltJump:" + VoltJump;
        }
    }
}
