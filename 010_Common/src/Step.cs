using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A step file: its header (test name, creator, battery data), its global protection and record, and its list of steps.
    /// </summary>
    public class Step
    {
        public string BatteryMass { get; set; } = "";

        public string Creator { get; set; } = "";

        public string GlobalPrt { get; set; } = "";

        public Guid GUID { get; set; }

        public bool IsCycleStart { get; set; }

        public string ListStep { get; set; } = "";

        public string MultCap { get; set; } = "";

        public bool RateMode { get; set; }

        public string Remark { get; set; } = "";

        public TelletiaPrtRest Rest { get; set; }

        public string SN { get; set; } = "";

        public string SpecificCap { get; set; } = "";

        public string StandardCap { get; set; } = "";

        public string StartStepID { get; set; } = "";

        public string StepFileName { get; set; } = "";

        public string StepType { get; set; } = "";

        public string TestName { get; set; } = "";

        public string WholePrt { get; set; } = "";

    }
}
