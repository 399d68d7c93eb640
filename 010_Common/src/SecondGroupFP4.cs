using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupFP4.
    /// </summary>
    public class SecondGroupFP4 : SecondGroupBase
    {
        public int Press { get; set; }

        public uint Time { get; set; }

        /// <summary>
        /// The condition's values as its tip shows them ("name:value", in declared order).
        /// </summary>
        public override string ToolTip()
        {
            return "Press:" + Press + ", " + "Time:" + Time;
        }
    }
}
