/*
 * Holds step settings that are mostly text, plus one error counter, three fixed current wave
 * sections and a growable list of current sections. Every default is an empty string or a new
 * object.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCVChg.
    /// </summary>
    public class TelletiaPrtCVChg
    {
        public string auxDiffVolt { get; set; } = "";

        public ErrorCount CurrRiseErrCount { get; set; } = new ErrorCount();

        public TelletiaWaveSectionPrt currWaveBias1 { get; set; } = new TelletiaWaveSectionPrt();

        public TelletiaWaveSectionPrt currWaveBias2 { get; set; } = new TelletiaWaveSectionPrt();

        public TelletiaWaveSectionPrt currWaveBias3 { get; set; } = new TelletiaWaveSectionPrt();

        public string cycleIR { get; set; } = "";

        public string delayMainAux { get; set; } = "";

        public string delayStep { get; set; } = "";

        public string fristDelayEnable { get; set; } = "";

        /// <summary>
        /// This is a list of TelletiaCurrSectionPrt, not three fixed TelletiaVoltSectionPrt slots.
        /// It starts empty, so readers must allow zero entries.
        /// </summary>
        public List<TelletiaCurrSectionPrt> ListCurrRiseSpeed { get; set; } = new List<TelletiaCurrSectionPrt>();

        public string mainAuxDiffVolt { get; set; } = "";

        public string P2Press { get; set; } = "";

        public string prtCurrRise { get; set; } = "";

        public string prtCurrRisePer { get; set; } = "";

        public string PrtCurrSafe { get; set; } = "";

        public string prtVoltAbs { get; set; } = "";

        public string prtVoltPercent { get; set; } = "";

        public string T4Temp { get; set; } = "";
    }
}
