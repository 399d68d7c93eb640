using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupFT4.
    /// </summary>
    public class SecondGroupFT4 : SecondGroupBase
    {
        public double Temp { get; set; }

        public uint Time { get; set; }

        /// <summary>
        /// The condition's values as its tip shows them ("name:value", in declared order).
        /// </summary>
        public override string ToolTip()
        {
            return "Temp:" + Temp + ", " + "Time:" + Time;
        }
    }
}
