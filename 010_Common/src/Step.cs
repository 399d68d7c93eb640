using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A step file: its header (test name, creator, battery data), its global protection and record, and its list of steps.
    /// </summary>
    public partial class Step
    {
        public string BatteryMass { get; set; } = "";

        public string Creator { get; set; } = "";

        public SysGlobalPrt GlobalPrt { get; set; } = new SysGlobalPrt();

        public Guid GUID { get; set; }

        public bool IsCycleStart { get; set; }

        public List<DBC> ListDbc { get; set; } = new List<DBC>();

        public List<StepItem> ListStep { get; set; } = new List<StepItem>();

        public string MultCap { get; set; } = "";

        public bool RateMode { get; set; }

        public string Remark { get; set; } = "";

        public TelletiaPrtRest Rest { get; set; } = new TelletiaPrtRest();

        public string SN { get; set; } = "";

        public string SpecificCap { get; set; } = "";

        public int StandardCap { get; set; }

        public int StartStepID { get; set; }

        public string StepFileName { get; set; } = "";

        public StepType.type StepType { get; set; }

        public string TestName { get; set; } = "";

        public StepPrtItem WholePrt { get; set; } = new StepPrtItem();

        public enum RateType
        {
            Current = 0,
            CRate = 1,
            Crate = 1,
            Rate = 1,
            MAh = 2,
            SpecificCap_A = 3,
            SpecificCap_g = 4,
            g = 4,
            RateType_P = 5,
            SelfDeveloped1 = 6,
            SelfDeveloped2 = 7,
            Theory1 = 8,
            Theory2 = 9,
            Theory3 = 10,
            Theory4 = 11,
            Theory5 = 12,
            Theory6 = 13,
            Theory7 = 14,
            Theory8 = 15,
            // no step file read yet (a data column's default)
            Column_1_s = 16,
        }

        /// <summary>
        /// Steps given as a rate of the capacity rather than as a current.
        /// </summary>
        public static bool IsRateModee(RateType t)
        {
            return t != RateType.Current;
        }

        /// <summary>
        /// How the steps give their current: as a current outside rate mode; in rate mode as a
        /// specific rate (per gram) when asked for or when the battery mass is given in a mass
        /// unit, else as a C rate.
        /// </summary>
        public static RateType GetRateType(Unit.UnitIndex massUnit, bool rateMode, bool specificCap)
        {
            if (!rateMode)
                return RateType.Current;
            if (specificCap || (int)Unit.GetUnitType(massUnit) == 0x80)
                return RateType.SpecificCap_g;
            return RateType.CRate;
        }

        /// <summary>
        /// How many steps a step file may have on a device: 9S and Plus devices number steps in
        /// two bytes, older devices in one.
        /// </summary>
        public static int MaxStepCount(DevType.type devType)
        {
            if (DevType.Is9S(devType) || DevType.IsPlus(devType))
                return 65535;
            return 255;
        }

        /// <summary>
        /// The SMBus chips and registers the test reads and writes (the step file's SMBus part).
        /// </summary>
        public SMBUS Smbus { get; set; } = new SMBUS();

        /// <summary>
        /// The custom variable groups the test computes from its DBC and SMBus signals.
        /// </summary>
        public Grouping CusVarGroup { get; set; } = new Grouping();
    }
}
