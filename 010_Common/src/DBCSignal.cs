using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// One signal of a DBC message: where it lies in the frame and how its raw value becomes
    /// a physical one.
    /// </summary>
    public partial class DBCSignal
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
        /// <summary>Byte order as a DBC file gives it: 1 Intel (little endian), 0 Motorola (big endian).</summary>
        public byte Order { get; set; }
        public byte DataType { get; set; }
        public uint GlobalVariable { get; set; }
        public uint AuxID { get; set; }
        public uint DataPos { get; set; }
        public DBC.ReadWrite ReadWrite { get; set; } = DBC.ReadWrite.RADOnly;
        /// <summary>Value sent for a write signal, and its raw form.</summary>
        public double dValue { get; set; }
        public ulong nRawValue { get; set; }
        public uint CycleTime { get; set; }
        public int StepLength { get; set; }
        public List<string> Receiver { get; set; } = new List<string>();
        /// <summary>Names of the custom variable groups this signal belongs to.</summary>
        public List<string> ListCustomVar { get; set; } = new List<string>();
        /// <summary>Whether the signal is chosen in an editor's list.</summary>
        public bool Selected { get; set; }

        /// <summary>
        /// The signal's name among all buses: its package prefix and its own name.
        /// </summary>
        public string GetIfStr(string strPrefix)
        {
            return strPrefix + "_" + strName;
        }

        /// <summary>
        /// The physical value as the grids show it.
        /// </summary>
        public string GetValue()
        {
            return dValue.ToString();
        }

        /// <summary>
        /// The raw value of the physical value, in hex, as the grids show it.
        /// </summary>
        public string GetRawValue()
        {
            return DBC.GetRawValue(dValue, dFactor, dOffset, (int)iLength).ToString("X");
        }

        /// <summary>
        /// The custom variable groups the signal belongs to, comma separated.
        /// </summary>
        public string GetCustomVarStr()
        {
            return string.Join(",", ListCustomVar);
        }

        /// <summary>
        /// A grid row (DBCview.Info) names this signal when it gives its name and start bit;
        /// anything else compares as the same object.
        /// </summary>
        public override bool Equals(object obj)
        {
            DBCview.Info info = obj as DBCview.Info;
            if (null != info)
            {
                return strName == info.SignalName && iStartBit.ToString() == info.StartBit;
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// The custom variable groups (of all groups) this signal belongs to.
        /// </summary>
        public Grouping GetGrouping(Grouping groups)
        {
            Grouping grouping = new Grouping();
            foreach (CustomVar cusVar in groups.ListCusGroup)
            {
                if (ListCustomVar.Contains(cusVar.Name))
                {
                    grouping.ListCusGroup.Add(cusVar);
                }
            }
            return grouping;
        }
    }
}
