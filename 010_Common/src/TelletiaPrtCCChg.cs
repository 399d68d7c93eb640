/*
 * Holds a smaller set of step settings: text values, three fixed voltage sections, three fixed
 * wave sections, one error counter and a variable-length list of wave sections. Strings start
 * empty and every object or list is created at construction, so a new instance is fully non-null
 * until a caller assigns null.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCCChg.
    /// </summary>
    public class TelletiaPrtCCChg
    {
        public string auxDiffVolt { get; set; } = "";

        public string chg_time { get; set; } = "";

        public TelletiaVoltSectionPrt chgVoltRiseSpeed1 { get; set; } = new TelletiaVoltSectionPrt();

        public TelletiaVoltSectionPrt chgVoltRiseSpeed2 { get; set; } = new TelletiaVoltSectionPrt();

        public TelletiaVoltSectionPrt chgVoltRiseSpeed3 { get; set; } = new TelletiaVoltSectionPrt();

        public string cycleIR { get; set; } = "";

        public string delayMainAux { get; set; } = "";

        public string delayStep { get; set; } = "";

        public string fristDelayEnable { get; set; } = "";

        /// <summary>
        /// Unlike the numbered slots, this list starts empty and can hold any number of sections.
        /// Code that reads it must handle a count of zero, and adding entries goes through the list
        /// itself, since the property already holds an instance.
        /// </summary>
        public List<TelletiaWaveSectionPrt> ListAdjacentVoltDrop { get; set; } = new List<TelletiaWaveSectionPrt>();

        public string mainAuxDiffVolt { get; set; } = "";

        /// <summary>
        /// The byte defaults to 0, as it does in TelletiaPrtCCCVChg.
        /// </summary>
        public byte OpenNeedleBedWhenVoltChange { get; set; }

        public string P2Press { get; set; } = "";

        public string prtCurrAbs { get; set; } = "";

        public string prtCurrPercent { get; set; } = "";

        public string PrtCurrSafe { get; set; } = "";

        public string prtTelletiaVoltH { get; set; } = "";

        public string prtTelletiaVoltL { get; set; } = "";

        public string prtVoltDrop { get; set; } = "";

        public string T4Temp { get; set; } = "";

        public string VoltChange { get; set; } = "";

        public ErrorCount VoltDropErrCount { get; set; } = new ErrorCount();

        public TelletiaWaveSectionPrt voltWaveBias1 { get; set; } = new TelletiaWaveSectionPrt();

        public TelletiaWaveSectionPrt voltWaveBias2 { get; set; } = new TelletiaWaveSectionPrt();

        public TelletiaWaveSectionPrt voltWaveBias3 { get; set; } = new TelletiaWaveSectionPrt();
    }
}
