using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrt.
    /// </summary>
    public class TelletiaPrt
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
        public TelletiaPrt Clone()
        {
            return StepXml.FromElement<TelletiaPrt>(StepXml.ToElement("TelletiaPrt", this));
        }
    }
}
