using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtCCCVChg.
    /// </summary>
    public class AtlPrtCCCVChg
    {
        public TelletiaWaveSectionPrt currWaveBias1 { get; set; } = new TelletiaWaveSectionPrt();

        public TelletiaWaveSectionPrt currWaveBias2 { get; set; } = new TelletiaWaveSectionPrt();

        public TelletiaWaveSectionPrt currWaveBias3 { get; set; } = new TelletiaWaveSectionPrt();

        public string P2Press { get; set; } = "";

        public string PrtCurrSafe { get; set; } = "";

        public string T4Temp { get; set; } = "";

        public TelletiaWaveSectionPrt voltWaveBias1 { get; set; } = new TelletiaWaveSectionPrt();

        public TelletiaWaveSectionPrt voltWaveBias2 { get; set; } = new TelletiaWaveSectionPrt();

        public TelletiaWaveSectionPrt voltWaveBias3 { get; set; } = new TelletiaWaveSectionPrt();

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AtlPrtCCCVChg Clone()
        {
            return StepXml.FromElement<AtlPrtCCCVChg>(StepXml.ToElement("AtlPrtCCCVChg", this));
        }

        public string prtAtlVoltH { get; set; } = "";

        public string prtAtlVoltL { get; set; } = "";

        public string chg_time { get; set; } = "";

        /// <summary>
        /// The voltage rise-speed check; none until a test setting asks for one.
        /// </summary>
        public AtlVoltSectionPrt chgVoltRiseSpeed1 { get; set; }
    }
}
