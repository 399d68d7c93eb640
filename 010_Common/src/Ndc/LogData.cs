using System;

namespace Common.Ndc
{
    /// <summary>
    /// One entry of a data file's device log (NdcFile.GetLogData): the data record it belongs to
    /// (SeqID), its code and time, the layout version of the file it came from, and the values
    /// the entry carries (Plus layouts: Value1..Value5; others: the energies, voltage and current
    /// of its data record). RealID is the entry's number across a test's files, given by the view.
    /// </summary>
    public class LogData
    {
        public byte DevType { get; set; }

        public DateTime Time { get; set; }

        public uint SeqID { get; set; }

        public uint LogCode { get; set; }

        public NdcDefine.NdcVer NdcVersion { get; set; }

        public uint RealID { get; set; }

        public uint WorkType { get; set; }

        public uint LogIndex { get; set; }

        public float Value1 { get; set; }

        public float Value2 { get; set; }

        public float Value3 { get; set; }

        public float Value4 { get; set; }

        public float Value5 { get; set; }

        public ulong CEng { get; set; }

        public ulong DEng { get; set; }

        public int Volt { get; set; }

        public int Curr { get; set; }

        public ulong CCap { get; set; }

        public ulong DCap { get; set; }
    }
}
