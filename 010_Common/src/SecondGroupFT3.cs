using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupFT3.
    /// </summary>
    public class SecondGroupFT3 : SecondGroupBase
    {
        public int DT { get; set; }

        public int ErrCount { get; set; }

        public uint Time { get; set; }

        /// <summary>
        /// The condition's values as its tip shows them ("name:value", in declared order).
        /// </summary>
        public override string ToolTip()
        {
            return "DT:" + DT + ", " + "ErrCount:" + ErrCount + ", " + "Time:" + Time;
        }
    }
}
