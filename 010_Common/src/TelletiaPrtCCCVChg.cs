/*
 * Holds one step's settings as a flat set of public properties with no logic of its own. Most
 * values are strings, and related values are grouped into nested setting objects, voltage and wave
 * section objects and error counters. Every string starts empty, and every nested object is built
 * when the instance is constructed, so a new instance can be read or filled in any order without
 * null checks. Nothing here parses, validates or links values. Setters accept any text, including
 * null, so the defaults hold only until a caller overwrites them.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: TelletiaPrtCCCVChg.
    /// </summary>
    public class TelletiaPrtCCCVChg
    {
        /// <summary>
        /// Like every string property here, this stores raw text with no parsing or range check. A
        /// value such as "abc" is kept as readily as "4.2", and turning it into a number is up to
        /// the reader.
        /// </summary>
        public string auxDiffVolt { get; set; } = "";

        /// <summary>
        /// The checkBox flags are strings rather than booleans, so what counts as checked is
        /// whatever text is assigned. OpenNeedleBedWhenVoltChange, by contrast, is a byte.
        /// </summary>
        public string checkBoxCCChgOpenBed { get; set; } = "";

        public string checkBoxCurrSave { get; set; } = "";

        public string checkBoxFirstStepEnable { get; set; } = "";

        public string chg_time { get; set; } = "";

        /// <summary>
        /// There are always exactly three numbered rise-speed slots, each built at construction, so
        /// callers can set members such as chgVoltRiseSpeed2 directly. A fourth slot would need a
        /// new property, unlike the list-based sections in the sibling step classes.
        /// </summary>
        public TelletiaVoltSectionPrt chgVoltRiseSpeed1 { get; set; } = new TelletiaVoltSectionPrt();

        public TelletiaVoltSectionPrt chgVoltRiseSpeed2 { get; set; } = new TelletiaVoltSectionPrt();

        public TelletiaVoltSectionPrt chgVoltRiseSpeed3 { get; set; } = new TelletiaVoltSectionPrt();

        /// <summary>
        /// The col… strings for rise, wave and current are independent values. The class does not
        /// tie them to the section objects, the counters or the dataGridView… strings, so keeping
        /// them consistent is the caller's job.
        /// </summary>
        public string colCCChgVoltRiseDV { get; set; } = "";

        public string colCCChgVoltRiseFill { get; set; } = "";

        public string colCCChgVoltRiseH { get; set; } = "";

        public string colCCChgVoltRiseIndex { get; set; } = "";

        public string colCCChgVoltRiseL { get; set; } = "";

        public string colCCChgVoltRiseOperator { get; set; } = "";

        public string colCCChgVoltRiseTime { get; set; } = "";

        public string colCCChgVoltWaveAbs { get; set; } = "";

        public string colCCChgVoltWaveErrCount { get; set; } = "";

        public string colCCChgVoltWaveFill { get; set; } = "";

        public string colCCChgVoltWaveH { get; set; } = "";

        public string colCCChgVoltWaveIndex { get; set; } = "";

        public string colCCChgVoltWaveL { get; set; } = "";

        public string colCCChgVoltWaveTime { get; set; } = "";

        public string colCVChgCurrWaveAbs { get; set; } = "";

        public string colCVChgCurrWaveCapH { get; set; } = "";

        public string colCVChgCurrWaveCapL { get; set; } = "";

        public string colCVChgCurrWaveErrCount { get; set; } = "";

        public string colCVChgCurrWaveFill { get; set; } = "";

        public string colCVChgCurrWaveIndex { get; set; } = "";

        public string colCVChgCurrWaveTime { get; set; } = "";

        public string components { get; set; } = "";

        /// <summary>
        /// A fresh ErrorCount is created per instance, so two settings objects share a counter only
        /// if a caller assigns the same object to both.
        /// </summary>
        public ErrorCount CurrRiseErrCount { get; set; } = new ErrorCount();

        /// <summary>
        /// Like the rise-speed slots, the current wave sections are a fixed set of three pre-built
        /// objects rather than a list.
        /// </summary>
        public TelletiaWaveSectionPrt currWaveBias1 { get; set; } = new TelletiaWaveSectionPrt();

        public TelletiaWaveSectionPrt currWaveBias2 { get; set; } = new TelletiaWaveSectionPrt();

        public TelletiaWaveSectionPrt currWaveBias3 { get; set; } = new TelletiaWaveSectionPrt();

        public string cycleIR { get; set; } = "";

        public string dataGridViewCCChgVoltRise { get; set; } = "";

        public string dataGridViewCCChgVoltWave { get; set; } = "";

        public string dataGridViewCVChgCurrWave { get; set; } = "";

        public string delayMainAux { get; set; } = "";

        public string delayStep { get; set; } = "";

        public string fristDelayEnable { get; set; } = "";

        public string groupCCChgCurr { get; set; } = "";

        public string groupCCChgVolt { get; set; } = "";

        /// <summary>
        /// Each group… property has its own dedicated type and is created with that type's
        /// parameterless constructor. On a new instance, a chain such as groupCCChgVoltPrt.Member
        /// therefore does not fail on the first step.
        /// </summary>
        public TelletiaPrtCCCVChgGroupCCChgVoltPrt groupCCChgVoltPrt { get; set; } = new TelletiaPrtCCCVChgGroupCCChgVoltPrt();

        public TelletiaPrtCCCVChgGroupCCChgVoltPrtFloor groupCCChgVoltPrtFloor { get; set; } = new TelletiaPrtCCCVChgGroupCCChgVoltPrtFloor();

        public TelletiaPrtCCCVChgGroupCCChgVoltRise groupCCChgVoltRise { get; set; } = new TelletiaPrtCCCVChgGroupCCChgVoltRise();

        public TelletiaPrtCCCVChgGroupCCChgVoltWave groupCCChgVoltWave { get; set; } = new TelletiaPrtCCCVChgGroupCCChgVoltWave();

        public TelletiaPrtCCCVChgGroupCVChgCurrPrt groupCVChgCurrPrt { get; set; } = new TelletiaPrtCCCVChgGroupCVChgCurrPrt();

        public TelletiaPrtCCCVChgGroupCVChgCurrWave groupCVChgCurrWave { get; set; } = new TelletiaPrtCCCVChgGroupCVChgCurrWave();

        public TelletiaPrtCCCVChgGroupCVChgVoltPrt groupCVChgVoltPrt { get; set; } = new TelletiaPrtCCCVChgGroupCVChgVoltPrt();

        public TelletiaPrtCCCVChgGroupPanelCurrSafe groupPanelCurrSafe { get; set; } = new TelletiaPrtCCCVChgGroupPanelCurrSafe();

        public TelletiaPrtCCCVChgGroupPanelCycleIR groupPanelCycleIR { get; set; } = new TelletiaPrtCCCVChgGroupPanelCycleIR();

        /// <summary>
        /// This and groupTempWorkRise are plain strings, although most neighbouring group…
        /// properties are objects. Code that handles the groups generically must treat these two
        /// separately.
        /// </summary>
        public string groupPressWorkRise { get; set; } = "";

        public string groupTempWorkRise { get; set; } = "";

        public TelletiaPrtCCCVChgGrpDelayProtection grpDelayProtection { get; set; } = new TelletiaPrtCCCVChgGrpDelayProtection();

        public string labAuxDiffVoltUnit { get; set; } = "";

        public string labCycleIR { get; set; } = "";

        public string labCycleIRUnit { get; set; } = "";

        public string label1 { get; set; } = "";

        public string lblAuxDiffVolt { get; set; } = "";

        public string lblCCChgCurr { get; set; } = "";

        public string lblCCChgCurrAbs { get; set; } = "";

        public string lblCCChgCurrPercent { get; set; } = "";

        public string lblCCChgMin { get; set; } = "";

        public string lblCCChgSec { get; set; } = "";

        public string lblCCChgTime { get; set; } = "";

        public string lblCCChgUnitCurrAbs { get; set; } = "";

        public string lblCCChgUnitCurrPercent { get; set; } = "";

        public string lblCCChgUnitVolt { get; set; } = "";

        /// <summary>
        /// This is the one lbl… property whose type is an object rather than a string, so it starts
        /// as a constructed instance, not as "".
        /// </summary>
        public TelletiaPrtCCCVChgLblCCChgUnitVoltFLoor lblCCChgUnitVoltFLoor { get; set; } = new TelletiaPrtCCCVChgLblCCChgUnitVoltFLoor();

        public string lblCCChgUnitVoltH { get; set; } = "";

        public string lblCCChgUnitVoltL { get; set; } = "";

        public string lblCCChgVolt { get; set; } = "";

        public string lblCCChgVoltAbsFloor { get; set; } = "";

        public string lblCCChgVoltH { get; set; } = "";

        public string lblCCChgVoltL { get; set; } = "";

        public string lblCCChgVoltPrt { get; set; } = "";

        public string lblCCChgVoltPrtAbs { get; set; } = "";

        public string lblCCChgVoltPrtFloor { get; set; } = "";

        public string lblCCChgVoltRise { get; set; } = "";

        public string lblCCChgVoltWave { get; set; } = "";

        public string lblCurrSave { get; set; } = "";

        public string lblCVChgCurrAbs { get; set; } = "";

        public string lblCVChgCurrPrt { get; set; } = "";

        public string lblCVChgCurrWave { get; set; } = "";

        public string lblCVChgUnitCurrAbs { get; set; } = "";

        public string lblCVChgUnitVoltAbs { get; set; } = "";

        public string lblCVChgUnitVoltPercent { get; set; } = "";

        public string lblCVChgVoltPercent { get; set; } = "";

        public string lblCVChgVoltPrt { get; set; } = "";

        public string lblCVChgVoltPrtAbs { get; set; } = "";

        public string lblCycleIRValue { get; set; } = "";

        public string lbldelayMainAux { get; set; } = "";

        public string lbldelayMainAuxL { get; set; } = "";

        public string lblDelayProtection { get; set; } = "";

        public string lbldelayStep { get; set; } = "";

        public string lbldelayStepL { get; set; } = "";

        public string lblMainAuxDiffVolt { get; set; } = "";

        public string lblMainAuxDiffVoltUnit { get; set; } = "";

        public string lblPressRise { get; set; } = "";

        public string lblPressRiseUnit { get; set; } = "";

        public string lblPressWorkRise { get; set; } = "";

        public string lblTempRise { get; set; } = "";

        public string lblTempRiseUnit { get; set; } = "";

        public string lblTempWorkRise { get; set; } = "";

        public string mainAuxDiffVolt { get; set; } = "";

        /// <summary>
        /// This byte defaults to 0 and can hold only 0 to 255. Storing an int requires an explicit
        /// cast, which with the default unchecked arithmetic wraps, so 256 becomes 0.
        /// </summary>
        public byte OpenNeedleBedWhenVoltChange { get; set; }

        public string P2Press { get; set; } = "";

        public TelletiaPrtCCCVChgPanelCCCV panelCCCV { get; set; } = new TelletiaPrtCCCVChgPanelCCCV();

        public string prtCurrAbs { get; set; } = "";

        public string prtCurrPercent { get; set; } = "";

        public string prtCurrRise { get; set; } = "";

        public string PrtCurrSafe { get; set; } = "";

        public string prtTelletiaVoltH { get; set; } = "";

        public string prtTelletiaVoltL { get; set; } = "";

        public string prtVoltAbs { get; set; } = "";

        public string prtVoltDrop { get; set; } = "";

        public string prtVoltPercent { get; set; } = "";

        public string T4Temp { get; set; } = "";

        public string toolTip1 { get; set; } = "";

        public string txtAuxDiffVolt { get; set; } = "";

        public string txtCCChgCurrAbs { get; set; } = "";

        public string txtCCChgCurrPercent { get; set; } = "";

        public string txtCCChgMin { get; set; } = "";

        public string txtCCChgSec { get; set; } = "";

        public string txtCCChgVoltH { get; set; } = "";

        public string txtCCChgVoltL { get; set; } = "";

        public string txtCCChgVoltPrt { get; set; } = "";

        /// <summary>
        /// Like lblCCChgUnitVoltFLoor, this txt… entry is an object, not a string, and is non-null
        /// on a fresh instance.
        /// </summary>
        public TelletiaPrtCCCVChgTxtCCChgVoltPrtFloor txtCCChgVoltPrtFloor { get; set; } = new TelletiaPrtCCCVChgTxtCCChgVoltPrtFloor();

        public string txtCVChgCurrAbs { get; set; } = "";

        public string txtCVChgVoltAbs { get; set; } = "";

        public string txtCVChgVoltPercent { get; set; } = "";

        public string txtCycleIR { get; set; } = "";

        public string txtdelayMainAux { get; set; } = "";

        public string txtdelayStep { get; set; } = "";

        public string txtMainAuxDiffVolt { get; set; } = "";

        public string txtPressRise { get; set; } = "";

        public string txtTempRise { get; set; } = "";

        public string VoltChange { get; set; } = "";

        /// <summary>
        /// This counter is a separate instance from CurrRiseErrCount, so updating one never changes
        /// the other.
        /// </summary>
        public ErrorCount VoltDropErrCount { get; set; } = new ErrorCount();

        /// <summary>
        /// These three voltage wave sections mirror currWaveBias1 to 3 and are likewise pre-built,
        /// fixed in number and independent of each other.
        /// </summary>
        public TelletiaWaveSectionPrt voltWaveBias1 { get; set; } = new TelletiaWaveSectionPrt();

        public TelletiaWaveSectionPrt voltWaveBias2 { get; set; } = new TelletiaWaveSectionPrt();

        public TelletiaWaveSectionPrt voltWaveBias3 { get; set; } = new TelletiaWaveSectionPrt();
    }
}
