using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupT2.
    /// </summary>
    public class SecondGroupT2 : SecondGroupBase
    {
        public int TempRise { get; set; }

        public uint Time { get; set; }

        /// <summary>
        /// The condition's values as its tip shows them ("name:value", in declared order).
        /// </summary>
        public override string ToolTip()
        {
            return "TempRise:" + TempRise + ", " + "Time:" + Time;
        }
    }
}
