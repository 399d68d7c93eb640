using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupT1.
    /// </summary>
    public class SecondGroupT1 : SecondGroupBase
    {
        public int DT { get; set; }

        public ushort ErrCount { get; set; }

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
