using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupP1.
    /// </summary>
    public class SecondGroupP1 : SecondGroupBase
    {
        public int PressH { get; set; }

        public uint Time { get; set; }

        /// <summary>
        /// The condition's values as its tip shows them ("name:value", in declared order).
        /// </summary>
        public override string ToolTip()
        {
            return "PressH:" + PressH + ", " + "Time:" + Time;
        }
    }
}
