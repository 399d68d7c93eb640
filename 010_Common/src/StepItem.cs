using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One step of a step file: its type, values and limits, protections, conditions and sub steps.
    /// </summary>
    public class StepItem
    {
        public List<string> AllEncodeCndMap { get; set; } = new List<string>();

        public StepAtlPrtItem Atl { get; set; } = new StepAtlPrtItem();

        public StepLimitItem Limit { get; set; } = new StepLimitItem();

        public List<string> ListEncodeCndBuf { get; set; } = new List<string>();

        public StepOtherItem Other { get; set; } = new StepOtherItem();

        public StepPrtItem Prt { get; set; } = new StepPrtItem();

        public int StepID { get; set; }

        public StepType.type StepTypee { get; set; }

        public Step SubStep { get; set; }

        public StepTelletiaPrtItem Telletia { get; set; } = new StepTelletiaPrtItem();
    }
}
