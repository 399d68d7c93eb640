/*
 * Holds settings for a discharge-style step, using descending voltage sections where the charge
 * classes use rise sections. All strings default to "" and every section and counter is
 * constructed up front, so no member is null on a new instance.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCCDChg.
    /// </summary>
    public class TelletiaPrtCCDChg
    {
        public string auxDiffVolt { get; set; } = "";

        public string cycleIR { get; set; } = "";

        /// <summary>
        /// These three descending-voltage slots are fixed in number and share the
        /// TelletiaVoltSectionPrt type with the charge rise slots, so the same section code can
        /// fill either.
        /// </summary>
        public TelletiaVoltSectionPrt dchgVoltDescend1 { get; set; } = new TelletiaVoltSectionPrt();

        public TelletiaVoltSectionPrt dchgVoltDescend2 { get; set; } = new TelletiaVoltSectionPrt();

        public TelletiaVoltSectionPrt dchgVoltDescend3 { get; set; } = new TelletiaVoltSectionPrt();

        public string delayMainAux { get; set; } = "";

        public string delayStep { get; set; } = "";

        public string fristDelayEnable { get; set; } = "";

        public string mainAuxDiffVolt { get; set; } = "";

        public string P2Press { get; set; } = "";

        public string prtCurrAbs { get; set; } = "";

        public string prtCurrPercent { get; set; } = "";

        public string PrtCurrSafe { get; set; } = "";

        public string prtVoltL { get; set; } = "";

        public string prtVoltRise { get; set; } = "";

        public string T4Temp { get; set; } = "";

        public ErrorCount VoltRiseErrCount { get; set; } = new ErrorCount();

        public TelletiaWaveSectionPrt voltWaveBias1 { get; set; } = new TelletiaWaveSectionPrt();

        public TelletiaWaveSectionPrt voltWaveBias2 { get; set; } = new TelletiaWaveSectionPrt();

        public TelletiaWaveSectionPrt voltWaveBias3 { get; set; } = new TelletiaWaveSectionPrt();
    }
}
