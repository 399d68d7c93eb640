using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One step of a step file: its type, values and limits, protections, conditions and sub steps.
    /// </summary>
    public class StepItem
    {
        public StepAtlPrt Atl { get; set; }

        public StepLimitItem Limit { get; set; }

        public List<string> ListEncodeCndBuf { get; set; } = new List<string>();

        public StepOtherItem Other { get; set; }

        public StepPrtItem Prt { get; set; }

        public string StepID { get; set; } = "";

        public string StepTypee { get; set; } = "";

        public string SubStep { get; set; } = "";

        public TelletiaPrt Telletia { get; set; }
    }
}
