using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One step of a 9S step file.
    /// </summary>
    public class StepItem9
    {
        public StepItem9Cutoff Cutoff { get; set; } = new StepItem9Cutoff();

        public uint CycleLayer { get; set; }

        public List<string> CycleStackID { get; set; } = new List<string>();

        public StepItem9Prt Prt { get; set; } = new StepItem9Prt();

        public int StepID { get; set; }

        public StepItem9StepValuee StepValuee { get; set; } = new StepItem9StepValuee();

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public StepItem9 Clone()
        {
            return StepXml.FromElement<StepItem9>(StepXml.ToElement("StepItem9", this));
        }
    }
}
