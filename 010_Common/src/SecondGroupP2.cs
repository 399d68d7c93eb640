using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupP2.
    /// </summary>
    public class SecondGroupP2 : SecondGroupBase
    {
        public uint PressRise { get; set; }

        public uint Time { get; set; }

        /// <summary>
        /// The condition's values as its tip shows them ("name:value", in declared order).
        /// </summary>
        public override string ToolTip()
        {
            return "PressRise:" + PressRise + ", " + "Time:" + Time;
        }
    }
}
