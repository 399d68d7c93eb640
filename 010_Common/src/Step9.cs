using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A 9S step file (.xmlx): header, global protection and record, variables, and its steps.
    /// </summary>
    public partial class Step9
    {
        public string BackupParam { get; set; } = "";

        public string BatteryMass { get; set; } = "";

        public string BatteryStyle { get; set; } = "";

        public string Creator { get; set; } = "";

        public string Df { get; set; } = "";

        public string DicVarTypeItem { get; set; } = "";

        public StepPrtAndRecord GlobalPrt { get; set; } = new StepPrtAndRecord();

        public List<string> ListCheckErr { get; set; } = new List<string>();

        public List<string> ListCheckWarning { get; set; } = new List<string>();

        public List<VarItem> ListCutom { get; set; } = new List<VarItem>();

        public List<StepItem9> ListStep { get; set; } = new List<StepItem9>();

        public string NominalCapacity { get; set; } = "";

        public RtCustom Rt { get; set; } = new RtCustom();

        public string SN { get; set; } = "";

        public int StartStepID { get; set; }

        public string StepName { get; set; } = "";

        public string TestName { get; set; } = "";

        public string VoltLimit { get; set; } = "";
    }
}
