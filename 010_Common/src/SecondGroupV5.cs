using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupV5.
    /// </summary>
    public class SecondGroupV5 : SecondGroupBase
    {
        public uint Delay { get; set; }

        public uint Map { get; set; }

        public uint TimeInterval { get; set; }

        public int VoltDrop { get; set; }

        public int VoltRise { get; set; }

        /// <summary>
        /// The condition's values as its tip shows them ("name:value", in declared order).
        /// </summary>
        public override string ToolTip()
        {
            return "Delay:" + Delay + ", " + "Map:" + Map + ", " + "TimeInterval:" + TimeInterval + ", " + "VoltDrop:" + VoltDrop + ", " + "VoltRise:" + VoltRise;
        }
    }
}
