using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One step of a step file: its type, values and limits, protections, conditions and sub steps.
    /// </summary>
    public partial class StepItem
    {
        public uint[] AllEncodeCndMap { get; set; } = new uint[5];

        public StepAtlPrtItem Atl { get; set; } = new StepAtlPrtItem();

        public StepLimitItem Limit { get; set; } = new StepLimitItem();

        public List<byte> ListEncodeCndBuf { get; set; } = new List<byte>();

        public StepOtherItem Other { get; set; } = new StepOtherItem();

        public StepPrtItem Prt { get; set; } = new StepPrtItem();

        public int StepID { get; set; }

        public StepType.type StepTypee { get; set; }

        public Step SubStep { get; set; }

        public StepTelletiaPrtItem Telletia { get; set; } = new StepTelletiaPrtItem();

        public StepItem()
        {
        }

        /// <summary>
        /// A new step of the given type.
        /// </summary>
        public StepItem(StepType.type t)
        {
            StepTypee = t;
        }
    }
}
