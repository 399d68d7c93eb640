using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The simulation (profile) a simulation step runs: its source and value kind.
    /// </summary>
    public class SimStepParam
    {
        public int EndRow { get; set; }

        public Guid GUID { get; set; }

        public int IndexLenth { get; set; }

        public List<SimDataItem> ListSimData { get; set; } = new List<SimDataItem>();

        public string OldSimPath { get; set; } = "";

        public SimStepParam.ResourceType ResourceTypee { get; set; }

        public string SimData { get; set; } = "";

        public SimStepParam.type SimMode { get; set; }

        public string SimModeStr { get; set; } = "";

        public uint SimMult { get; set; }

        public string SimPath { get; set; } = "";

        public string SimSheet { get; set; } = "";

        public int StartRow { get; set; }

        public int TimeCol { get; set; }

        public int TimeLenth { get; set; }

        public Unit.UnitIndex TimeUnit { get; set; }

        public int ValueCol { get; set; }

        public int ValueLenth { get; set; }

        public Unit.UnitIndex ValueUnit { get; set; }

        public enum ResourceType
        {
            File = 0,
            GUID = 1,
            InnerData = 2,
            ListInsert = 3,
        }

        public enum type
        {
            Unknown = 0,
            CC = 1,
            Load = 2,
            curr = 3,
            pow = 4,
        }

        /// <summary>
        /// The base (A, V, W ...) unit of the value's family; a value without a family counts as
        /// current. The milli unit follows the base unit.
        /// </summary>
        Unit.UnitIndex ValueBaseUnit()
        {
            int family = (int)Unit.GetUnitType(ValueUnit);
            if (family < 0x10 || family > 0x50)
                family = 0x20;
            return (Unit.UnitIndex)(family + (family == 0x50 ? 3 : 2));
        }

        /// <summary>
        /// The time unit as the simulation file header numbers it: 0 milliseconds, otherwise
        /// seconds.
        /// </summary>
        public void SetTimeUnit(int code)
        {
            TimeUnit = code == 0 ? Unit.UnitIndex.ms : Unit.UnitIndex.s;
        }

        public int GetTimeUnit()
        {
            return TimeUnit == Unit.UnitIndex.ms ? 0 : 1;
        }

        /// <summary>
        /// The value unit as the simulation file header numbers it: 0 the milli unit (mA, mV,
        /// mW), 1 the base unit.
        /// </summary>
        public void SetValueUnit(int code)
        {
            Unit.UnitIndex baseUnit = ValueBaseUnit();
            ValueUnit = code == 0 ? (Unit.UnitIndex)((int)baseUnit + 1) : baseUnit;
        }

        public int GetValueUnit()
        {
            return (int)ValueUnit == (int)ValueBaseUnit() + 1 ? 0 : 1;
        }
    }
}
