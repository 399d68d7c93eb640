using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One signal of a GARRAVEX message: where it lies in the frame and how its raw value becomes
    /// a physical one.
    /// </summary>
    public partial class GARRAVEXSignal
    {
        public string strName { get; set; } = "";
        public string strComment { get; set; } = "";
        public string Unit { get; set; } = "";
        public double dFactor { get; set; } = 1;
        public double dOffset { get; set; }
        public uint iStartBit { get; set; }
        public uint iLength { get; set; } = 1;
        public double dMaxinum { get; set; }
        public double dMininum { get; set; }
        public bool IsSigned { get; set; }
        /// <summary>Byte order (0 little endian, 1 big endian).</summary>
        public byte Order { get; set; }
        public byte DataType { get; set; }
        public uint GlobalVariable { get; set; }
        public uint AuxID { get; set; }
        public uint DataPos { get; set; }
        public GARRAVEX.ReadWrite ReadWrite { get; set; } = GARRAVEX.ReadWrite.RADOnly;
        /// <summary>Value sent for a write signal, and its raw form.</summary>
        public double dValue { get; set; }
        public ulong nRawValue { get; set; }
        public uint CycleTime { get; set; }
        public int StepLength { get; set; }
        public List<string> Receiver { get; set; } = new List<string>();
        /// <summary>Names of the custom variable groups this signal belongs to.</summary>
        public List<string> ListCustomVar { get; set; } = new List<string>();

        /// <summary>
        /// The signal's name among all buses: its package prefix and its own name.
        /// </summary>
        public string GetIfStr(string strPrefix)
        {
            return strPrefix + "_" + strName;
        }
    }
}
