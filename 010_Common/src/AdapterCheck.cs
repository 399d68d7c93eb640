using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The check of an adapter frame: the byte sum, the XOR of the bytes, or a CRC of the
    /// AdapterEnum catalogue, computed over the frame's bytes and given as bytes in the endian order
    /// chosen (little endian: low byte first).
    /// </summary>
    public class AdapterCheck
    {
        public AdapterEnum.CheckTypes CheckType { get; set; } = AdapterEnum.CheckTypes.None;

        public AdapterEnum.EndianTypes EndianType { get; set; } = AdapterEnum.EndianTypes.Little;

        private static ulong Reflect(ulong value, int width)
        {
            ulong result = 0;
            for (int i = 0; i < width; i++)
            {
                if (((value >> i) & 1UL) != 0)
                {
                    result |= 1UL << (width - 1 - i);
                }
            }
            return result;
        }

        /// <summary>
        /// The CRC of the data with the type's catalogue parameters (bit by bit, most significant bit
        /// first, reflecting input bytes and the result where the type says so).
        /// </summary>
        public static ulong GetCrc(AdapterEnum.CheckTypes t, IEnumerable<byte> data)
        {
            int width = AdapterEnum.GetWidth(t);
            ulong poly = AdapterEnum.GetPoly(t);
            ulong mask = width >= 64 ? ulong.MaxValue : (1UL << width) - 1;
            ulong top = 1UL << (width - 1);
            ulong crc = AdapterEnum.GetInit(t) & mask;
            bool refin = AdapterEnum.GetRefin(t);
            foreach (byte b in data)
            {
                ulong value = refin ? Reflect(b, 8) : b;
                for (int i = 7; i >= 0; i--)
                {
                    bool bit = ((value >> i) & 1UL) != 0;
                    bool msb = (crc & top) != 0;
                    crc = (crc << 1) & mask;
                    if (bit ^ msb)
                    {
                        crc ^= poly;
                    }
                }
            }
            if (AdapterEnum.GetRefout(t))
            {
                crc = Reflect(crc, width);
            }
            return (crc ^ AdapterEnum.GetXorOut(t)) & mask;
        }

        private bool IsBigEndian()
        {
            return EndianType == AdapterEnum.EndianTypes.BigEndian;
        }

        /// <summary>
        /// The check bytes of the data: none for no check, one byte for the sum or XOR, the CRC's
        /// width in whole bytes for a CRC.
        /// </summary>
        public List<byte> GetCheckResult(List<byte> data)
        {
            List<byte> result = new List<byte>();
            if (data == null)
            {
                return result;
            }
            ulong value;
            int bytes;
            switch (CheckType)
            {
                case AdapterEnum.CheckTypes.Sum:
                    value = 0;
                    foreach (byte b in data)
                    {
                        value += b;
                    }
                    value &= 0xFF;
                    bytes = 1;
                    break;
                case AdapterEnum.CheckTypes.Xor:
                    value = 0;
                    foreach (byte b in data)
                    {
                        value ^= b;
                    }
                    bytes = 1;
                    break;
                default:
                    if (!AdapterEnum.IsCrc(CheckType))
                    {
                        return result;
                    }
                    value = GetCrc(CheckType, data);
                    bytes = (AdapterEnum.GetWidth(CheckType) + 7) / 8;
                    break;
            }
            for (int i = 0; i < bytes; i++)
            {
                result.Add((byte)(value >> (8 * i)));
            }
            if (IsBigEndian())
            {
                result.Reverse();
            }
            return result;
        }
    }
}
