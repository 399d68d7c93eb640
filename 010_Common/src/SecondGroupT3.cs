using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: SecondGroupT3.
    /// </summary>
    public class SecondGroupT3 : SecondGroupBase
    {
        public int AuxTempH { get; set; }

        public uint Time { get; set; }

        /// <summary>
        /// The condition's values as its tip shows them ("name:value", in declared order).
        /// </summary>
        public override string ToolTip()
        {
            return "AuxTempH:" + AuxTempH + ", " + "Time:" + Time;
        }
    }
}
