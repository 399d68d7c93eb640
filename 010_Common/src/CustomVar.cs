using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// A custom variable: a value computed (CusType) from a group of bus signals. The signals are
    /// named by their interface strings (ListSignalStr) and, on the wire, by their global
    /// numbers (ListSignalGlobal) sent as a bit mask.
    /// </summary>
    public partial class CustomVar
    {
        public string Name { get; set; } = "";
        public byte CusType { get; set; }
        public string Unit { get; set; } = "";
        public int DataPos { get; set; }
        public uint AuxID { get; set; }
        public uint GlobalVar { get; set; }
        public List<uint> ListSignalGlobal { get; set; } = new List<uint>();
        public List<string> ListSignalStr { get; set; } = new List<string>();

        /// <summary>
        /// Reads the global numbers from the bit mask param: bit i of byte i / 8 set means global
        /// number i. False when there are no bytes.
        /// </summary>
        public bool SetListSignalGlobal(byte[] param)
        {
            if (param == null || param.Length == 0)
            {
                return false;
            }
            ListSignalGlobal = new List<uint>();
            for (int i = 0; i < param.Length * 8; i++)
            {
                if ((param[i / 8] & (1 << (i % 8))) != 0)
                {
                    ListSignalGlobal.Add((uint)i);
                }
            }
            return true;
        }

        /// <summary>
        /// The bit mask of the global numbers, the inverse of SetListSignalGlobal.
        /// </summary>
        public bool GetParamArray(ref List<byte> listData)
        {
            listData = new List<byte>();
            if (ListSignalGlobal == null || ListSignalGlobal.Count == 0)
            {
                return false;
            }
            int nBytes = (int)(ListSignalGlobal.Max() / 8) + 1;
            byte[] mask = new byte[nBytes];
            foreach (uint nGlobal in ListSignalGlobal)
            {
                mask[nGlobal / 8] |= (byte)(1 << (int)(nGlobal % 8));
            }
            listData.AddRange(mask);
            return true;
        }

        /// <summary>
        /// The interface the variable is computed on, from the prefix of its first signal:
        /// CANn gives n, RS485n gives n + 8 and SMBUSn gives n + 16, as these buses are numbered
        /// on the wire. False when no signal names a bus.
        /// </summary>
        public bool GetInterfaceID(ref uint nInterfaceID)
        {
            if (ListSignalStr == null || ListSignalStr.Count == 0)
            {
                return false;
            }
            string strSig = ListSignalStr[0];
            int nEnd = strSig.IndexOf('_');
            string strPrefix = nEnd < 0 ? strSig : strSig.Substring(0, nEnd);
            string[] buses = { "SMBUS", "RS485", "CAN" };
            uint[] offsets = { 16, 8, 0 };
            for (int i = 0; i < buses.Length; i++)
            {
                uint nID;
                if (strPrefix.StartsWith(buses[i], StringComparison.Ordinal)
                    && uint.TryParse(strPrefix.Substring(buses[i].Length), out nID))
                {
                    nInterfaceID = nID + offsets[i];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The name of a calculation type (1 maximum, 2 minimum, 3 average, 4 sum, 5 maximum minus
        /// minimum of the group's signals); 0 and others have none.
        /// </summary>
        public static string GetCusType(byte nType)
        {
            switch (nType)
            {
                case 1: return "Max";
                case 2: return "Min";
                case 3: return "Average";
                case 4: return "Sum";
                case 5: return "Max-Min";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// The calculation type a name gives (0 when none).
        /// </summary>
        public static byte GetCusType(string strType)
        {
            for (byte i = 1; i < 6; i++)
            {
                if (GetCusType(i) == strType)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Takes a cell of the custom variable grid (name, calculation type name, unit).
        /// </summary>
        public void SetParamValue(Grouping.ColType colType, object value)
        {
            string strValue = null == value ? string.Empty : value.ToString();
            switch (colType)
            {
                case Grouping.ColType.Name:
                    Name = strValue.Trim();
                    break;
                case Grouping.ColType.Type:
                    CusType = GetCusType(strValue);
                    break;
                case Grouping.ColType.Unit:
                    Unit = strValue;
                    break;
            }
        }
    }
}
