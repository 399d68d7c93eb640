using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Settings of a step file: FollowStep.
    /// </summary>
    public class FollowStep
    {
        public string Cutoff { get; set; } = "";

        public string CutoffDeviation { get; set; } = "";

        public string FolType { get; set; } = "";

        public string OutputMax { get; set; } = "";

        public string OutputMin { get; set; } = "";

        public uint SigGlobal { get; set; }

        public int UnitIndex { get; set; }
    }
}
