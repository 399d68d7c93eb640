using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: FollowStep.
    /// </summary>
    public class FollowStep
    {
        public string CurrFollow { get; set; } = "";

        public string Cutoff { get; set; } = "";

        public string CutoffDeviation { get; set; } = "";

        public string DefaultBmsLimitType { get; set; } = "";

        public string DefaultFollowType { get; set; } = "";

        public FollowStepFollowType FollowType { get; set; } = new FollowStepFollowType();

        public string FolType { get; set; } = "";

        public bool HasCurrFollow { get; set; }

        public bool HasPowerFollow { get; set; }

        public bool HasVoltFollow { get; set; }

        public string InitialValue { get; set; } = "";

        public string LimitCurr { get; set; } = "";

        public string LimitTime { get; set; } = "";

        public string LimitVolt { get; set; } = "";

        public string OutputMax { get; set; } = "";

        public string OutputMin { get; set; } = "";

        public string PowerFollow { get; set; } = "";

        public uint SigGlobal { get; set; }

        public string SigName { get; set; } = "";

        public string SigType { get; set; } = "";

        public string SigUnit { get; set; } = "";

        public int UnitIndex { get; set; }

        public string VoltFollow { get; set; } = "";

        public class FollowStepItem
        {
        }
    }
}
