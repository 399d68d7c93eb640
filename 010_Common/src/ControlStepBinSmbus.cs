using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: ControlStepBinSmbus.
    /// </summary>
    public class ControlStepBinSmbus
    {

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public ControlStepBinSmbus Clone()
        {
            return StepXml.FromElement<ControlStepBinSmbus>(StepXml.ToElement("ControlStepBinSmbus", this));
        }
    }
}
