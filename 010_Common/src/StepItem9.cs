using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One step of a 9S step file: its set values, its jump conditions, protections, and where it
    /// stands in the loops (CycleLayer: how deep; CycleStackID: the loop start of each of the
    /// four layers).
    /// </summary>
    public class StepItem9
    {
        public StepItem9()
        {
        }

        public StepItem9(StepType.type t)
        {
            StepValuee.StepType = t;
        }

        public StepItem9Cutoff Cutoff { get; set; } = new StepItem9Cutoff();

        public uint CycleLayer { get; set; }

        public List<byte> CycleStackID { get; set; } = new List<byte> { 0, 0, 0, 0 };

        public StepItem9Prt Prt { get; set; } = new StepItem9Prt();

        public int StepID { get; set; }

        public StepValue StepValuee { get; set; } = new StepValue();

        /// <summary>
        /// A deep copy: values and conditions copied one by one (they may hold variables),
        /// protections through their step file (XML) form.
        /// </summary>
        public StepItem9 Clone()
        {
            StepItem9 item = (StepItem9)MemberwiseClone();
            item.CycleStackID = new List<byte>(CycleStackID);
            item.StepValuee = StepValuee == null ? new StepValue() : StepValuee.Clone();
            item.Cutoff = new StepItem9Cutoff();
            foreach (CutoffValueItem c in Cutoff.ListCutoff)
                item.Cutoff.ListCutoff.Add(c.Clone());
            item.Prt = StepXml.FromElement<StepItem9Prt>(StepXml.ToElement("Prt", Prt));
            return item;
        }
    }
}
