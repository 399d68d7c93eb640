using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupFT1.
    /// </summary>
    public class SecondGroupFT1 : SecondGroupBase
    {
        public int TempH { get; set; }

        public int TempL { get; set; }

        public uint Time { get; set; }

        /// <summary>
        /// The condition's values as its tip shows them ("name:value", in declared order).
        /// </summary>
        public override string ToolTip()
        {
            return "TempH:" + TempH + ", " + "TempL:" + TempL + ", " + "Time:" + Time;
        }
    }
}
