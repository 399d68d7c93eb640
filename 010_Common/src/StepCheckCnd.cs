using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// What Step.CheckStep checks a step file against: the channel's current ranges (as the device
    /// gives them: ListRange, with the parallel channels added range by range) and its charge range
    /// (CurrRange, the parallel channels' charge ranges added, in A), its voltage range (V), whether
    /// it has aux channels and their voltage and temperature ranges, the client's settings, whether
    /// the file starts a reset (a continuation from StartStepID) and the device.
    /// </summary>
    public class StepCheckCnd
    {
        public List<float> ListRange { get; set; } = new List<float>();

        public float CurrRange { get; set; }

        public int VoltRange { get; set; }

        public bool AuxChl { get; set; }

        public int AuxVoltRange { get; set; }

        public int AuxTempRange { get; set; }

        public SystemSet SysSet { get; set; }

        public bool IsStepReset { get; set; }

        public DevType.type DevType { get; set; }

        public Device Dev { get; set; }

        public StepCheckCnd()
        {
        }

        public StepCheckCnd(List<float> listRange, float currRange, int voltRange, bool auxChl, int auxVoltRange, int auxTempRange,
            SystemSet sysSet, bool isStepReset, DevType.type devType, Device dev)
        {
            ListRange = listRange ?? new List<float>();
            CurrRange = currRange;
            VoltRange = voltRange;
            AuxChl = auxChl;
            AuxVoltRange = auxVoltRange;
            AuxTempRange = auxTempRange;
            SysSet = sysSet;
            IsStepReset = isStepReset;
            DevType = devType;
            Dev = dev;
        }
    }
}
