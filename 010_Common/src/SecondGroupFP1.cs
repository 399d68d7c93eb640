using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupFP1.
    /// </summary>
    public class SecondGroupFP1 : SecondGroupBase
    {
        public int PressH { get; set; }

        public int PressL { get; set; }

        public uint Time { get; set; }

        /// <summary>
        /// The condition's values as its tip shows them ("name:value", in declared order).
        /// </summary>
        public override string ToolTip()
        {
            return "PressH:" + PressH + ", " + "PressL:" + PressL + ", " + "Time:" + Time;
        }
    }
}
