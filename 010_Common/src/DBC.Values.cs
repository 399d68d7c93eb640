using System;
using System.Collections.Generic;

namespace Common
{
    public partial class DBC
    {
        /// <summary>
        /// How a signal's value is shown, numbered as BitRegister.FormatType (an SMBus bit field's
        /// nFormat): a string field holds text, not a number.
        /// </summary>
        public enum DataFormat
        {
            dec = 0,
            hex = 1,
            bin = 2,
            Float = 3,
            STRING = 10,
        }

        /// <summary>
        /// The signal data types DBCSignal.DataType holds: an integer of the signal's length,
        /// or an IEEE float (32 bits) or double (64 bits).
        /// </summary>
        public const byte DataTypeInt = 0;
        public const byte DataTypeFloat = 1;
        public const byte DataTypeDouble = 2;

        /// <summary>
        /// The raw value of a field of a virtual aux channel's data: the whole bytes that hold
        /// nLength bits, from byte nPos on, little-endian (as 005's ServerManager reads its thrown
        /// parameters); 0 when the data is shorter.
        /// </summary>
        public static ulong GetRawValue(List<byte> listData, int nPos, int nLength)
        {
            int nByteLen = Math.Min(((Math.Max(nLength, 1) - 1) / 8) + 1, 8);
            if (listData == null || nPos < 0 || nPos + nByteLen > listData.Count)
            {
                return 0;
            }
            ulong nRaw = 0;
            for (int i = nByteLen; i > 0; i--)
            {
                nRaw = (nRaw << 8) + listData[nPos + i - 1];
            }
            return nRaw;
        }

        /// <summary>
        /// The physical value of a signal's raw value: a float or double taken as it is stored,
        /// else the integer of nLength bits (sign-extended when signed); then raw * factor +
        /// offset. strValue is the value as the format shows it (hex and binary show the raw value).
        /// </summary>
        public static double GetValue(ulong nRaw, double dFactor, double dOffset, bool bSigned, int nLength, out string strValue, byte btDataType, DataFormat format)
        {
            double dRaw;
            if (btDataType == DataTypeFloat)
            {
                dRaw = BitConverter.ToSingle(BitConverter.GetBytes((uint)nRaw), 0);
            }
            else if (btDataType == DataTypeDouble)
            {
                dRaw = BitConverter.Int64BitsToDouble((long)nRaw);
            }
            else
            {
                dRaw = ToInteger(nRaw, nLength, bSigned);
            }
            double dValue = dRaw * dFactor + dOffset;
            if (format == DataFormat.hex)
            {
                strValue = "0x" + nRaw.ToString("X");
            }
            else if (format == DataFormat.bin)
            {
                strValue = Convert.ToString((long)nRaw, 2);
            }
            else
            {
                strValue = dValue.ToString();
            }
            return dValue;
        }

        /// <summary>
        /// The physical value of an SMBus bit field (nFormat as BitRegister.FormatType): a float
        /// field is taken as stored, any other as an unsigned integer; then raw * factor + offset.
        /// </summary>
        public static double GetValue(ulong nRaw, uint nFormat, int nLength, double dFactor, double dOffset)
        {
            double dRaw = nFormat == (uint)DataFormat.Float
                ? BitConverter.ToSingle(BitConverter.GetBytes((uint)nRaw), 0)
                : ToInteger(nRaw, nLength, false);
            return dRaw * dFactor + dOffset;
        }

        private static double ToInteger(ulong nRaw, int nLength, bool bSigned)
        {
            if (nLength <= 0 || nLength >= 64)
            {
                return bSigned ? (double)(long)nRaw : (double)nRaw;
            }
            ulong mask = (1UL << nLength) - 1;
            nRaw &= mask;
            if (bSigned && (nRaw & (1UL << (nLength - 1))) != 0)
            {
                return (double)(long)(nRaw | ~mask);
            }
            return nRaw;
        }
    }
}
