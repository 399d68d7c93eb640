/*
 * Holds a step's protection, record and related settings as plain properties. Numbers are kept as
 * text, each starting as an empty string so an unset value is never null. Properties of other
 * types have no initializer and keep their type's default, except VoltIntervalDiff, which starts
 * as a new object. StepItem's binary step record reads and writes only recordTime, recordVolt,
 * recordCurr, prtVoltH, prtVoltL, prtCurrH, prtCurrL and CurrRange; the remaining settings are not
 * part of that record.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The protection and record settings of a step (or of a whole step file).
    /// </summary>
    public class StepPrtItem
    {
        public string auxDelayTime { get; set; } = "";

        public string auxPrtCurrH { get; set; } = "";

        public string auxPrtCurrL { get; set; } = "";

        public string auxPrtDiffVolt { get; set; } = "";

        public string auxPrtTempH { get; set; } = "";

        public string auxPrtTempL { get; set; } = "";

        public string auxPrtVoltH { get; set; } = "";

        public string auxPrtVoltL { get; set; } = "";

        public string auxRecordCurr { get; set; } = "";

        public string auxRecordTemp { get; set; } = "";

        public string auxRecordTime { get; set; } = "";

        public string auxRecordVolt { get; set; } = "";

        public string auxTempContinueH { get; set; } = "";

        public string auxTempContinueL { get; set; } = "";

        public CapCountEnableType CapCountEnable { get; set; }

        public string ChgDchgStartVoltRate { get; set; } = "";

        public string ChgDchgStartVoltRateVolt { get; set; } = "";

        public string ChgDchgTimePrt { get; set; } = "";

        /// <summary>
        /// Holds the range number as text. StepItem.DecodeBts writes a nonzero range byte here,
        /// e.g. 3 as "3", and leaves the value untouched for 0.
        /// </summary>
        public string CurrRange { get; set; } = "";

        public CycleCapEnableType CycleCapEnable { get; set; }

        public string CycleCCapChange { get; set; } = "";

        public string CycleDCapChange { get; set; } = "";

        public string CycleEndCCap { get; set; } = "";

        public string CycleIR { get; set; } = "";

        public CycleIRCurrSection CycleIrCurrSectionn { get; set; }

        public string CycleIRDelay { get; set; } = "";

        public string CycleIrDiffCurr { get; set; } = "";

        public string CycleIRDiffVolt { get; set; } = "";

        public string CycleIRMainAuxDiffVolt { get; set; } = "";

        public string delayContinue { get; set; } = "";

        public string delayMainAux { get; set; } = "";

        public string delayStep { get; set; } = "";

        public string delayTime { get; set; } = "";

        public string DeltaILower { get; set; } = "";

        public string DeltaIUpper { get; set; } = "";

        public string DeltaVLower { get; set; } = "";

        public string DeltaVUpper { get; set; } = "";

        public string DTemp { get; set; } = "";

        public string DTime { get; set; } = "";

        public string platVolt1 { get; set; } = "";

        public string platVolt2 { get; set; } = "";

        public string platVolt3 { get; set; } = "";

        public string PresetReserveTimePause { get; set; } = "";

        public ConditionRate PressRate { get; set; }

        public string prtBfgsTime { get; set; } = "";

        public string prtBfgsVolt { get; set; } = "";

        public string prtCapH { get; set; } = "";

        public string prtCapL { get; set; } = "";

        public string prtCurrH { get; set; } = "";

        public string prtCurrL { get; set; } = "";

        public string prtCVDeltaIDelay { get; set; } = "";

        public string prtEndVoltH { get; set; } = "";

        public string prtEndVoltL { get; set; } = "";

        public string prtPowerH { get; set; } = "";

        public string prtPowerL { get; set; } = "";

        public string prtTempH { get; set; } = "";

        public string prtTempL { get; set; } = "";

        /// <summary>
        /// Values packed into the step record must parse as invariant-culture numbers. Text that
        /// does not parse is left out of the record rather than raising an error.
        /// </summary>
        public string prtVoltH { get; set; } = "";

        public string prtVoltL { get; set; } = "";

        public string prtVoltLContinueDelayTime { get; set; } = "";

        public string recordCurr { get; set; } = "";

        public string recordTemp { get; set; } = "";

        /// <summary>
        /// Decoded values come back as the shortest text that round-trips the float, so a stored
        /// "0.10" reads "0.1" after encoding and decoding.
        /// </summary>
        public string recordTime { get; set; } = "";

        public string recordVolt { get; set; } = "";

        public string Remark { get; set; } = "";

        public string StepStartCurrDelay { get; set; } = "";

        public string StepStartCurrLowerDelay { get; set; } = "";

        public string StepStartVoltDelay { get; set; } = "";

        public string SwitchAuxElectrode { get; set; } = "";

        public string TempBoxPressH { get; set; } = "";

        public string TempBoxPressL { get; set; } = "";

        public string TempBoxTempH { get; set; } = "";

        public string TempBoxTempL { get; set; } = "";

        public TempFlow TempFloww { get; set; }

        public string voltInspect { get; set; } = "";

        public string voltInspectCnd { get; set; } = "";

        /// <summary>
        /// The only nested object created with the setting, so it is never null on a new instance.
        /// </summary>
        public VoltIntervalDiffParam VoltIntervalDiff { get; set; } = new VoltIntervalDiffParam();

        public string VoltJumpDiff { get; set; } = "";

        public string voltJumpValue { get; set; } = "";

        public string VoltWiringPrt { get; set; } = "";
    }
}
