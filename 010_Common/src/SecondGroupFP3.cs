using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupFP3.
    /// </summary>
    public class SecondGroupFP3 : SecondGroupBase
    {
        public int DP { get; set; }

        public int ErrCount { get; set; }

        public uint Time { get; set; }

        /// <summary>
        /// The condition's values as its tip shows them ("name:value", in declared order).
        /// </summary>
        public override string ToolTip()
        {
            return "DP:" + DP + ", " + "ErrCount:" + ErrCount + ", " + "Time:" + Time;
        }
    }
}
