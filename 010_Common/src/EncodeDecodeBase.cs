/*
 * Turns numbers into bytes appended to a List<byte> and reads them back from a running index. A
 * message is built by successive EncodeValue calls and parsed by successive Decode calls that
 * share one ref index. Every multi-byte value goes through BitConverter, whose bytes are in
 * machine order. AddBytes and TakeBytes reverse those bytes when the wanted order differs from the
 * machine's. Decoders throw ArgumentOutOfRangeException when the list ends before the value, and
 * the byte[] overloads copy the array into a new list and decode from that.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Values written to and read from a byte list at a running offset. bNetOrder: true puts the
    /// most significant byte first (network order), false the least significant first.
    /// </summary>
    public class EncodeDecodeBase
    {
        /// <summary>
        /// BitConverter gives machine order, so the bytes are reversed exactly when the requested
        /// order is the other one. On a little-endian machine, bNetOrder true reverses the bytes,
        /// so int 0x01020304 goes out as 01 02 03 04, while false leaves them as 04 03 02 01.
        /// </summary>
        private static void AddBytes(List<byte> data, byte[] bytes, bool bNetOrder)
        {
            if (bNetOrder == BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            data.AddRange(bytes);
        }

        /// <summary>
        /// size bytes at index in machine order, index moved past them.
        /// </summary>
        private static byte[] TakeBytes(List<byte> data, ref int index, int size, bool bNetOrder)
        {
            // The check comes before anything is taken, so a list that is too short throws and
            // leaves index where it was; a negative index throws too.
            if (index < 0 || index + size > data.Count)
            {
                throw new ArgumentOutOfRangeException("index", "the data ends before the value");
            }
            byte[] bytes = data.GetRange(index, size).ToArray();
            // The index moves before any reordering, so the caller's next decode starts right
            // after this value.
            index += size;
            // This undoes the reversal AddBytes made, so BitConverter gets the bytes in machine
            // order again.
            if (bNetOrder == BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return bytes;
        }

        public static void EncodeValue(List<byte> data, byte value)
        {
            data.Add(value);
        }

        public static void EncodeValue(List<byte> data, short value, bool bNetOrder = true)
        {
            AddBytes(data, BitConverter.GetBytes(value), bNetOrder);
        }

        public static void EncodeValue(List<byte> data, ushort value, bool bNetOrder = true)
        {
            AddBytes(data, BitConverter.GetBytes(value), bNetOrder);
        }

        public static void EncodeValue(List<byte> data, int value, bool bNetOrder = true)
        {
            AddBytes(data, BitConverter.GetBytes(value), bNetOrder);
        }

        public static void EncodeValue(List<byte> data, uint value, bool bNetOrder = true)
        {
            AddBytes(data, BitConverter.GetBytes(value), bNetOrder);
        }

        public static void EncodeValue(List<byte> data, long value, bool bNetOrder = true)
        {
            AddBytes(data, BitConverter.GetBytes(value), bNetOrder);
        }

        public static void EncodeValue(List<byte> data, ulong value, bool bNetOrder = true)
        {
            AddBytes(data, BitConverter.GetBytes(value), bNetOrder);
        }

        public static void EncodeValue(List<byte> data, float value, bool bNetOrder = true)
        {
            AddBytes(data, BitConverter.GetBytes(value), bNetOrder);
        }

        public static void EncodeValue(List<byte> data, double value, bool bNetOrder = true)
        {
            AddBytes(data, BitConverter.GetBytes(value), bNetOrder);
        }

        /// <summary>
        /// The bytes of value from nStart on, as they are.
        /// </summary>
        public static void EncodeValue(List<byte> data, byte[] value, int nStart)
        {
            // Starting at nStart skips a prefix of the array; an nStart at or past its length
            // appends nothing.
            for (int i = nStart; i < value.Length; i++)
            {
                data.Add(value[i]);
            }
        }

        public static byte DecodeByte(List<byte> data, ref int index)
        {
            // One byte has no order, so the flag passed here changes nothing.
            return TakeBytes(data, ref index, 1, false)[0];
        }

        public static ushort DecodeUInt16(List<byte> data, ref int index, bool bNetOrder = true)
        {
            return BitConverter.ToUInt16(TakeBytes(data, ref index, 2, bNetOrder), 0);
        }

        public static int DecodeInt32(List<byte> data, ref int index, bool bNetOrder = true)
        {
            return BitConverter.ToInt32(TakeBytes(data, ref index, 4, bNetOrder), 0);
        }

        public static uint DecodeUInt32(List<byte> data, ref int index, bool bNetOrder = true)
        {
            return BitConverter.ToUInt32(TakeBytes(data, ref index, 4, bNetOrder), 0);
        }

        public static float DecodeFloat(List<byte> data, ref int index, bool bNetOrder = true)
        {
            return BitConverter.ToSingle(TakeBytes(data, ref index, 4, bNetOrder), 0);
        }

        public static double DecodeDouble(List<byte> data, ref int index, bool bNetOrder = true)
        {
            return BitConverter.ToDouble(TakeBytes(data, ref index, 8, bNetOrder), 0);
        }

        /// <summary>
        /// nLen bytes at index as they are, index moved past them.
        /// </summary>
        public static byte[] DecodeBuf(List<byte> data, ref int index, int nLen)
        {
            // Asking for more bytes than remain throws before index moves, as for every other
            // decode.
            return TakeBytes(data, ref index, nLen, false);
        }

        public static ushort DecodeUInt16(byte[] data, ref int index, bool bNetOrder = true)
        {
            // The array is copied into a new list on each call, and index counts positions in the
            // array the same way it does in the list.
            return DecodeUInt16(new List<byte>(data), ref index, bNetOrder);
        }

        public static int DecodeInt32(byte[] data, ref int index, bool bNetOrder = true)
        {
            return DecodeInt32(new List<byte>(data), ref index, bNetOrder);
        }

        public static float DecodeFloat(byte[] data, ref int index, bool bNetOrder = true)
        {
            return DecodeFloat(new List<byte>(data), ref index, bNetOrder);
        }

        public static uint DecodeUInt32(byte[] data, ref int index, bool bNetOrder = true)
        {
            return DecodeUInt32(new List<byte>(data), ref index, bNetOrder);
        }
    }
}
