using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: StepLimitItem.
    /// </summary>
    public class StepLimitItem
    {
        public string auxLimitTempH { get; set; } = "";

        public string auxLimitTempL { get; set; } = "";

        public string auxLimitVolt { get; set; } = "";

        public string auxLimitVoltH { get; set; } = "";

        public string auxLimitVoltL { get; set; } = "";

        public BmsLimitParam BmsLimit { get; set; }

        public string BmsPrtValue { get; set; } = "";

        public ControlStep ctrlValue { get; set; }

        public string cutoffCurr { get; set; } = "";

        public string cutoffDV { get; set; } = "";

        public string cutoffSOC { get; set; } = "";

        public string cutoffVolt { get; set; } = "";

        public string cycleCount { get; set; } = "";

        public FollowStep followValue { get; set; }

        public string FormationPressure { get; set; } = "";

        public bool Is10000Accuracy { get; set; }

        public string jumpStepID { get; set; } = "";

        public string limitCap { get; set; } = "";

        public string limitCurr { get; set; } = "";

        public string limitEng { get; set; } = "";

        public ConditionStep LimitExpression1 { get; set; }

        public ConditionStep LimitExpression2 { get; set; }

        public string limitIr { get; set; } = "";

        public string limitPow { get; set; } = "";

        public string limitTime { get; set; } = "";

        public string limitVolt { get; set; } = "";

        public string ListCondition { get; set; } = "";

        public List<string> ListGARRAVEX { get; set; } = new List<string>();

        public List<string> ListSmbusCnd { get; set; } = new List<string>();

        public PulseStep pulseValue { get; set; }

        public RecordStep record1 { get; set; }

        public RecordStep record2 { get; set; }

        public RecordStep record3 { get; set; }

        public SimStepParam simStep { get; set; }

        public SlopeStep SlopeValue { get; set; }

        public string startStepID { get; set; } = "";

        public WaterCoolerParam WaterCooler { get; set; }
    }
}
