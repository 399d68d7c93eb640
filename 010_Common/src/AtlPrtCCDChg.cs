using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtCCDChg.
    /// </summary>
    public class AtlPrtCCDChg
    {
        public string P2Press { get; set; } = "";

        public string PrtCurrSafe { get; set; } = "";

        public string T4Temp { get; set; } = "";

        public TelletiaWaveSectionPrt voltWaveBias1 { get; set; } = new TelletiaWaveSectionPrt();

        public TelletiaWaveSectionPrt voltWaveBias2 { get; set; } = new TelletiaWaveSectionPrt();

        public TelletiaWaveSectionPrt voltWaveBias3 { get; set; } = new TelletiaWaveSectionPrt();

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AtlPrtCCDChg Clone()
        {
            return StepXml.FromElement<AtlPrtCCDChg>(StepXml.ToElement("AtlPrtCCDChg", this));
        }
    }
}
