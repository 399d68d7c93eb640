using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupV3.
    /// </summary>
    public class SecondGroupV3 : SecondGroupBase
    {
        public ulong CapH { get; set; }

        public ulong CapL { get; set; }

        public uint DV { get; set; }

        public ushort ErrCount { get; set; }

        public uint Time { get; set; }

        /// <summary>
        /// The condition's values as its tip shows them ("name:value", in declared order).
        /// </summary>
        public override string ToolTip()
        {
            return "CapH:" + CapH + ", " + "CapL:" + CapL + ", " + "DV:" + DV + ", " + "ErrCount:" + ErrCount + ", " + "Time:" + Time;
        }
    }
}
