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

        public List<string> ListSimData { get; set; } = new List<string>();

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
    }
}
