using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The Telletia protection of a step (StepItem.Telletia), one section per step type; a step file keeps it under the element "TelletiaPrt".
    /// </summary>
    public class StepTelletiaPrtItem
    {
        public TelletiaPrtCCChg CCChg { get; set; } = new TelletiaPrtCCChg();

        public TelletiaPrtCCCVChg CCCVChg { get; set; } = new TelletiaPrtCCCVChg();

        public TelletiaPrtCCDChg CCDChg { get; set; } = new TelletiaPrtCCDChg();

        public TelletiaPrtCVChg CVChg { get; set; } = new TelletiaPrtCVChg();

        public TelletiaPrtLead Lead { get; set; } = new TelletiaPrtLead();

        public TelletiaPrtRest Rest { get; set; } = new TelletiaPrtRest();

        public TelletiaPrtSafe Safe { get; set; } = new TelletiaPrtSafe();

        public TelletiaPrtWhole Whole { get; set; } = new TelletiaPrtWhole();

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public StepTelletiaPrtItem Clone()
        {
            return StepXml.FromElement<StepTelletiaPrtItem>(StepXml.ToElement("TelletiaPrt", this));
        }
    }
}
