using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: AtlPrtCVChg.
    /// </summary>
    public class AtlPrtCVChg
    {
        public TelletiaWaveSectionPrt currWaveBias1 { get; set; } = new TelletiaWaveSectionPrt();

        public TelletiaWaveSectionPrt currWaveBias2 { get; set; } = new TelletiaWaveSectionPrt();

        public TelletiaWaveSectionPrt currWaveBias3 { get; set; } = new TelletiaWaveSectionPrt();

        public List<AtlCurrSectionPrt> ListCurrRiseSpeed { get; set; } = new List<AtlCurrSectionPrt>();

        public string P2Press { get; set; } = "";

        public string PrtCurrSafe { get; set; } = "";

        public string T4Temp { get; set; } = "";

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public AtlPrtCVChg Clone()
        {
            return StepXml.FromElement<AtlPrtCVChg>(StepXml.ToElement("AtlPrtCVChg", this));
        }
    }
}
