using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupV1.
    /// </summary>
    public class SecondGroupV1 : SecondGroupBase
    {
        public int DV { get; set; }

        public ushort ErrCount { get; set; }

        public uint Time { get; set; }

        /// <summary>
        /// The condition's values as its tip shows them ("name:value", in declared order).
        /// </summary>
        public override string ToolTip()
        {
            return "DV:" + DV + ", " + "ErrCount:" + ErrCount + ", " + "Time:" + Time;
        }
    }
}
