using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtCCChg.
    /// </summary>
    public class AtlPrtCCChg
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
        public AtlPrtCCChg Clone()
        {
            return StepXml.FromElement<AtlPrtCCChg>(StepXml.ToElement("AtlPrtCCChg", this));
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
