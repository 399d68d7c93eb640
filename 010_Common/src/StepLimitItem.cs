/*
 * Holds the limit settings of a step as plain properties, with no behaviour of its own. Numeric
 * limits such as limitCurr and startStepID are kept as text, where empty means not set; this is
 * how StepItem reads them when packing the step record. The three condition lists feed
 * EncodeConditions in the order ListCondition, ListDBC, ListSmbusCnd. Nested settings start as new
 * objects, except BmsCommTime, BmsPrtValue and Environment, which stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: StepLimitItem.
    /// </summary>
    public class StepLimitItem
    {
        public string auxCycleCount { get; set; } = "";

        public string auxLimitCurrH { get; set; } = "";

        public string auxLimitCurrL { get; set; } = "";

        public string auxLimitTempH { get; set; } = "";

        public string auxLimitTempL { get; set; } = "";

        public string auxLimitTime { get; set; } = "";

        public string auxLimitVolt { get; set; } = "";

        public string auxLimitVoltH { get; set; } = "";

        public string auxLimitVoltL { get; set; } = "";

        public string auxStartStepID { get; set; } = "";

        /// <summary>
        /// Starts null, so code reading it must check for null first; StepXml leaves a null
        /// property out when writing.
        /// </summary>
        public BmsCommTimeParam BmsCommTime { get; set; }

        public BmsLimitParam BmsLimit { get; set; } = new BmsLimitParam();

        public BmsPrtSetValue BmsPrtValue { get; set; }

        public ControlStep ctrlValue { get; set; } = new ControlStep();

        public string CutoffAbsTime { get; set; } = "";

        public string cutoffCurr { get; set; } = "";

        public string cutoffDV { get; set; } = "";

        public string cutoffRate { get; set; } = "";

        public string cutoffSOC { get; set; } = "";

        public string cutoffVolt { get; set; } = "";

        public string cycleCount { get; set; } = "";

        public Dictionary<string, byte[]> DicConditionBuf { get; set; } = new Dictionary<string, byte[]>();

        public string dVdtValue { get; set; } = "";

        public ControlStepEnvironment Environment { get; set; }

        public FollowStep followValue { get; set; } = new FollowStep();

        public string FormationPressure { get; set; } = "";

        public bool Is10000Accuracy { get; set; }

        public string jumpStepID { get; set; } = "";

        public string limitCap { get; set; } = "";

        public string limitCurr { get; set; } = "";

        public string limitEng { get; set; } = "";

        /// <summary>
        /// These two conditions are separate from the three lists that EncodeConditions turns into
        /// condition records, so they are not part of those records.
        /// </summary>
        public ConditionStep LimitExpression1 { get; set; } = new ConditionStep();

        public ConditionStep LimitExpression2 { get; set; } = new ConditionStep();

        public string limitIr { get; set; } = "";

        public string limitPow { get; set; } = "";

        public string limitRate { get; set; } = "";

        public string limitTemp { get; set; } = "";

        public string limitTime { get; set; } = "";

        public string limitVolt { get; set; } = "";

        /// <summary>
        /// A condition here with an empty GUID is given a new one the next time EncodeConditions
        /// runs.
        /// </summary>
        public List<ConditionStep> ListCondition { get; set; } = new List<ConditionStep>();

        public List<DBCcndStep> ListDBC { get; set; } = new List<DBCcndStep>();

        public List<SmbusCnd> ListSmbusCnd { get; set; } = new List<SmbusCnd>();

        public PulseStep pulseValue { get; set; } = new PulseStep();

        public RecordStep record1 { get; set; } = new RecordStep();

        public RecordStep record2 { get; set; } = new RecordStep();

        public RecordStep record3 { get; set; } = new RecordStep();

        public SimStepParam simStep { get; set; } = new SimStepParam();

        public SlopeStep SlopeValue { get; set; } = new SlopeStep();

        public string startStepID { get; set; } = "";

        public string StepMinDuration { get; set; } = "";

        public WaterCoolerParam WaterCooler { get; set; } = new WaterCoolerParam();
    }
}
