using System.Collections.Generic;

namespace BTSDALib.GITT
{
    /// <summary>
    /// What a GITT export writes: which columns (pulse number, sequence numbers, total time, D,
    /// voltages, step types, capacity, lg D), whether the channel's block heads the sheet and
    /// whether the lg D curve is drawn; and the last folders and file names used (newest first).
    /// </summary>
    public class GittExportConfig
    {
        public bool Index = true;

        public bool SeqID = true;

        public bool TotalTime = true;

        public bool D = true;

        public bool Curve = true;

        public bool Volt = true;

        public bool StepType = true;

        public bool CapRate = true;

        public bool LgD = true;

        public bool ChlInfo = true;

        public List<string> ListDir = new List<string>();

        public List<string> ListFileName = new List<string>();
    }
}
