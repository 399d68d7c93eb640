using System;
using System.Collections.Generic;
using System.Linq;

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
        /// <summary>Byte order as a DBC file gives it: 1 Intel (little endian), 0 Motorola (big endian).</summary>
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
            return GARRAVEX.GetRawValue(dValue, dFactor, dOffset, (int)iLength).ToString("X");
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
        /// The bits the signal covers, least significant first.
        /// </summary>
        public List<int> GetBitPositions()
        {
            List<int> list = GetBitIndex().ConvertAll(p => (int)p);
            if (Order != 1)
            {
                list.Reverse();
            }
            return list;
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

        /// <summary>
        /// Writes the raw value of the physical value dValue into the frame's bytes.
        /// </summary>
        public void Encode(byte[] data)
        {
            ulong nRaw = GARRAVEX.GetRawValue(dValue, dFactor, dOffset, (int)iLength);
            nRawValue = nRaw;
            List<int> listBit = GetBitPositions();
            for (int i = 0; i < listBit.Count; i++)
            {
                int nPos = listBit[i];
                if (nPos / 8 >= data.Length)
                {
                    continue;
                }
                if (((nRaw >> i) & 1) == 1)
                {
                    data[nPos / 8] |= (byte)(1 << (nPos % 8));
                }
                else
                {
                    data[nPos / 8] &= (byte)~(1 << (nPos % 8));
                }
            }
        }

        /// <summary>
        /// Reads the signal's raw value from the frame's bytes and sets nRawValue and the
        /// physical value dValue (raw * factor + offset; a signed raw value in two's complement).
        /// </summary>
        public double Decode(byte[] data)
        {
            List<int> listBit = GetBitPositions();
            ulong nRaw = 0;
            for (int i = 0; i < listBit.Count; i++)
            {
                int nPos = listBit[i];
                if (nPos / 8 < data.Length && ((data[nPos / 8] >> (nPos % 8)) & 1) == 1)
                {
                    nRaw |= 1UL << i;
                }
            }
            nRawValue = nRaw;
            double dRaw = nRaw;
            if (IsSigned && iLength > 0 && iLength < 64 && ((nRaw >> ((int)iLength - 1)) & 1) == 1)
            {
                dRaw = (long)nRaw - (long)(1UL << (int)iLength);
            }
            else if (IsSigned && iLength == 64)
            {
                dRaw = (long)nRaw;
            }
            dValue = dRaw * dFactor + dOffset;
            return dValue;
        }
    }
}
