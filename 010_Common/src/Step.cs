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

        public SysGlobalPrt GlobalPrt { get; set; } = new SysGlobalPrt();

        public Guid GUID { get; set; }

        public bool IsCycleStart { get; set; }

        public string ListGarravex { get; set; } = "";

        public List<StepItem> ListStep { get; set; } = new List<StepItem>();

        public string MultCap { get; set; } = "";

        public bool RateMode { get; set; }

        public string Remark { get; set; } = "";

        public TelletiaPrtRest Rest { get; set; } = new TelletiaPrtRest();

        public string SN { get; set; } = "";

        public string SpecificCap { get; set; } = "";

        public string StandardCap { get; set; } = "";

        public int StartStepID { get; set; }

        public string StepFileName { get; set; } = "";

        public StepType.type StepType { get; set; }

        public string TestName { get; set; } = "";

        public StepPrtItem WholePrt { get; set; } = new StepPrtItem();

        public enum RateType
        {
            CRate = 0,
            Crate = 1,
            Current = 2,
            MAh = 3,
            Rate = 4,
            RateType_P = 5,
            SelfDeveloped1 = 6,
            SelfDeveloped2 = 7,
            SpecificCap_A = 8,
            SpecificCap_g = 9,
            Theory1 = 10,
            Theory2 = 11,
            Theory3 = 12,
            Theory4 = 13,
            Theory5 = 14,
            Theory6 = 15,
            Theory7 = 16,
            Theory8 = 17,
            g = 18,
        }
    }
}
