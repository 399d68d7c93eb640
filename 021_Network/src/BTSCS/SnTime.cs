/*
 * Writes and reads a SYSTEMTIME as eight consecutive 16-bit fields through Packet's static
 * helpers, and also reads fixed-length byte fields. Encode and Decode walk the fields in the same
 * order. Decode returns how many bytes it consumed, so callers can advance their own position.
 */
using System.Collections.Generic;
using Common.Nda;
using Network;

namespace BTSCS
{
    /// <summary>
    /// A device time inside the serial and version replies: the eight 16-bit fields of
    /// SYSTEMTIME, little-endian.
    /// </summary>
    public static class SnTime
    {
        /// <summary>
        /// Eight fields of two bytes each give 16.
        /// </summary>
        public const int Size = 16;

        public static void Encode(List<byte> data, NdaDefine.SYSTEMTIME time)
        {
            Packet.EncodeValue(data, time.wYear, false);
            Packet.EncodeValue(data, time.wMonth, false);
            // Day of week sits between month and day, following the SYSTEMTIME field order; Decode
            // must keep the same order.
            Packet.EncodeValue(data, time.wDayOfWeek, false);
            Packet.EncodeValue(data, time.wDay, false);
            Packet.EncodeValue(data, time.wHour, false);
            Packet.EncodeValue(data, time.wMinute, false);
            Packet.EncodeValue(data, time.wSecond, false);
            Packet.EncodeValue(data, time.wMilliseconds, false);
        }

        public static int Decode(byte[] data, int iPos, ref NdaDefine.SYSTEMTIME time)
        {
            int iStart = iPos;
            iPos += Packet.DecodeValue(data, iPos, ref time.wYear, false);
            iPos += Packet.DecodeValue(data, iPos, ref time.wMonth, false);
            iPos += Packet.DecodeValue(data, iPos, ref time.wDayOfWeek, false);
            iPos += Packet.DecodeValue(data, iPos, ref time.wDay, false);
            iPos += Packet.DecodeValue(data, iPos, ref time.wHour, false);
            iPos += Packet.DecodeValue(data, iPos, ref time.wMinute, false);
            iPos += Packet.DecodeValue(data, iPos, ref time.wSecond, false);
            iPos += Packet.DecodeValue(data, iPos, ref time.wMilliseconds, false);
            // Returns the bytes used, which for eight 16-bit fields is 16, matching Size.
            return iPos - iStart;
        }

        /// <summary>
        /// A fixed-size byte field.
        /// </summary>
        public static int DecodeFixed(byte[] data, int iPos, ref byte[] value, int nSize)
        {
            // A new array of nSize bytes replaces whatever the caller passed in, and the count
            // from DecodeValue is returned; an nSize of zero yields an empty array.
            value = new byte[nSize];
            return Packet.DecodeValue(data, iPos, ref value, false);
        }
    }
}
