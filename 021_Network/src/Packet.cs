using System;
using System.Collections.Generic;

namespace Network
{
    /// <summary>
    /// Frame of every packet between the client and the server (what OnLineEx.CheckPacket checks):
    /// <code>
    /// offset 0-7   eight 0xFF bytes
    /// offset 8     protocol version
    /// offset 9     reserved (0)
    /// offset 10-11 total length of the packet, little-endian Int16, head and tail included
    /// offset 12    command byte: 254 extended request, 255 extended reply, 127 Plus, else a plain command
    /// offset 13    device type
    /// offset 14-15 device ID, little-endian
    /// offset 16    unit ID
    /// offset 17-18 16-bit command, only when the command byte is 254, 255 or 127
    /// ...          payload
    /// last byte    0x5A
    /// </code>
    /// A reply's command is the request's with the high bit set: 0x80 | cmd for a plain command,
    /// 0x8000 | cmd for an extended one (0x5E gives 0x805E).
    /// </summary>
    public abstract class Packet
    {
        public const byte HEAD_FLAG = 0xFF;
        public const int HEAD_FLAG_COUNT = 8;
        public const byte TAIL_FLAG = 0x5A;
        public const byte PROTOCOL_VERSION = 0x01;
        public const int POS_LEN = 10;
        public const int POS_CMD = 12;
        public const int POS_CMD_EX = 17;
        public const int HEAD_SIZE = 17;
        public const int MIN_SIZE = 15;

        public const byte CMD_EX_SEND = 254;
        public const byte CMD_EX_RESP = 255;
        public const byte CMD_PLUS = 127;

        /// <summary>
        /// Result codes of a reply.
        /// </summary>
        public enum TError
        {
            OK = 0,
            Failed = 1,
            Unsupported = 2,
            DevOffline = 3,
            Busy = 4,
        }

        protected byte _cmd;
        protected byte _devType;
        protected ushort _devID;
        protected byte _unitID;
        protected byte[] _guid = new byte[16];

        /// <summary>
        /// Start of this packet in the list being encoded; EncodeTail writes the length there.
        /// </summary>
        private int _headPos;

        public byte Cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        public byte DevType
        {
            get { return _devType; }
            set { _devType = value; }
        }

        public virtual ushort DevID
        {
            get { return _devID; }
            set { _devID = value; }
        }

        public byte UnitID
        {
            get { return _unitID; }
            set { _unitID = value; }
        }

        public byte[] Guid
        {
            get { return _guid; }
            set
            {
                if (value != null && value.Length == 16)
                {
                    _guid = value;
                }
            }
        }

        public abstract void Encode(List<byte> data);

        /// <summary>
        /// Decodes a whole packet; returns the bytes read, or a negative value when the packet is
        /// not well formed.
        /// </summary>
        public abstract int Decode(byte[] data);

        /// <summary>
        /// The command as it is logged: the 16-bit command for extended and Plus packets.
        /// </summary>
        public virtual string GetRealCmdStr()
        {
            return string.Format("{0:X2}", _cmd);
        }

        #region head and tail
        protected virtual void EncodeHead(List<byte> data)
        {
            _headPos = data.Count;
            for (int i = 0; i < HEAD_FLAG_COUNT; i++)
            {
                data.Add(HEAD_FLAG);
            }
            data.Add(PROTOCOL_VERSION);
            data.Add(0);
            // length, written by EncodeTail
            data.Add(0);
            data.Add(0);
            data.Add(_cmd);
            data.Add(_devType);
            EncodeValue(data, _devID, false);
            data.Add(_unitID);
        }

        protected virtual void EncodeTail(List<byte> data)
        {
            data.Add(TAIL_FLAG);
            short len = (short)(data.Count - _headPos);
            data[_headPos + POS_LEN] = (byte)(len & 0xFF);
            data[_headPos + POS_LEN + 1] = (byte)((len >> 8) & 0xFF);
        }

        /// <summary>
        /// Reads the head; returns the position of the first payload byte.
        /// </summary>
        protected virtual int DecodeHead(byte[] data)
        {
            if (data == null || data.Length < HEAD_SIZE)
            {
                return HEAD_SIZE;
            }
            _cmd = data[POS_CMD];
            _devType = data[POS_CMD + 1];
            _devID = BitConverter.ToUInt16(data, POS_CMD + 2);
            _unitID = data[POS_CMD + 4];
            return HEAD_SIZE;
        }

        /// <summary>
        /// Checks the tail at iPos: the packet must end there with 0x5A and its length field must
        /// agree. Returns the tail size, or -1.
        /// </summary>
        protected int DecodeTail(byte[] data, int iPos)
        {
            if (data == null || iPos < HEAD_SIZE || iPos >= data.Length)
            {
                return -1;
            }
            if (data[iPos] != TAIL_FLAG)
            {
                return -1;
            }
            if (GetMsgLenFromData(data) != iPos + 1)
            {
                return -1;
            }
            return 1;
        }
        #endregion

        #region reading a received buffer
        public static byte GetCmdFromData(byte[] data)
        {
            if (data == null || data.Length <= POS_CMD)
            {
                return 0;
            }
            return data[POS_CMD];
        }

        public static ushort GetCmdExFromData(byte[] data)
        {
            if (data == null || data.Length < POS_CMD_EX + 2)
            {
                return 0;
            }
            return BitConverter.ToUInt16(data, POS_CMD_EX);
        }

        /// <summary>
        /// The command of a Plus packet without the reply bit: a reply to 0x201 (0x8201) gives
        /// 0x201, the number both sides name the command by.
        /// </summary>
        public static ushort GetCmdPlusExFromData(byte[] data)
        {
            return (ushort)(GetCmdExFromData(data) & 0x7FFF);
        }

        public static ushort GetMsgLenFromData(byte[] data)
        {
            if (data == null || data.Length < POS_LEN + 2)
            {
                return 0;
            }
            return BitConverter.ToUInt16(data, POS_LEN);
        }

        public static ushort GetMsgLenFromData(List<byte> data)
        {
            if (data == null || data.Count < POS_LEN + 2)
            {
                return 0;
            }
            return (ushort)(data[POS_LEN] | (data[POS_LEN + 1] << 8));
        }
        #endregion

        #region values
        // bNetOrder: true writes the most significant byte first, false the least significant first.
        public static void EncodeValue(List<byte> data, byte value)
        {
            data.Add(value);
        }

        public static void EncodeValue(List<byte> data, sbyte value)
        {
            data.Add((byte)value);
        }

        public static void EncodeValue(List<byte> data, bool value)
        {
            data.Add(value ? (byte)1 : (byte)0);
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
        /// bWithLen: true writes the array length first (UInt16, little-endian).
        /// </summary>
        public static void EncodeValue(List<byte> data, byte[] value, bool bWithLen = true)
        {
            if (value == null)
            {
                value = new byte[0];
            }
            if (bWithLen)
            {
                EncodeValue(data, (ushort)value.Length, false);
            }
            data.AddRange(value);
        }

        /// <summary>
        /// A fixed-size field: value cut or padded with zeros to size bytes.
        /// </summary>
        public static byte[] Fixed(byte[] value, int size)
        {
            byte[] field = new byte[size];
            if (value != null)
            {
                Array.Copy(value, field, Math.Min(value.Length, size));
            }
            return field;
        }

        private static void AddBytes(List<byte> data, byte[] bytes, bool bNetOrder)
        {
            // BitConverter gives the machine order, which is little-endian here.
            if (bNetOrder == BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            data.AddRange(bytes);
        }

        /// <summary>
        /// Takes size bytes at iPos in the order asked for, or null past the end of the data.
        /// </summary>
        private static byte[] TakeBytes(byte[] data, int iPos, int size, bool bNetOrder)
        {
            if (data == null || iPos < 0 || iPos + size > data.Length)
            {
                return null;
            }
            byte[] bytes = new byte[size];
            Array.Copy(data, iPos, bytes, 0, size);
            if (bNetOrder == BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return bytes;
        }

        // Each DecodeValue returns the bytes read; past the end of the data it reads nothing and
        // returns 0, so the following DecodeTail fails.
        public static int DecodeValue(byte[] data, int iPos, ref byte value)
        {
            byte[] b = TakeBytes(data, iPos, 1, false);
            if (b == null) return 0;
            value = b[0];
            return 1;
        }

        public static int DecodeValue(byte[] data, int iPos, ref sbyte value)
        {
            byte[] b = TakeBytes(data, iPos, 1, false);
            if (b == null) return 0;
            value = (sbyte)b[0];
            return 1;
        }

        public static int DecodeValue(byte[] data, int iPos, ref bool value)
        {
            byte[] b = TakeBytes(data, iPos, 1, false);
            if (b == null) return 0;
            value = b[0] != 0;
            return 1;
        }

        public static int DecodeValue(byte[] data, int iPos, ref short value, bool bNetOrder = true)
        {
            byte[] b = TakeBytes(data, iPos, 2, bNetOrder);
            if (b == null) return 0;
            value = BitConverter.ToInt16(b, 0);
            return 2;
        }

        public static int DecodeValue(byte[] data, int iPos, ref ushort value, bool bNetOrder = true)
        {
            byte[] b = TakeBytes(data, iPos, 2, bNetOrder);
            if (b == null) return 0;
            value = BitConverter.ToUInt16(b, 0);
            return 2;
        }

        public static int DecodeValue(byte[] data, int iPos, ref int value, bool bNetOrder = true)
        {
            byte[] b = TakeBytes(data, iPos, 4, bNetOrder);
            if (b == null) return 0;
            value = BitConverter.ToInt32(b, 0);
            return 4;
        }

        public static int DecodeValue(byte[] data, int iPos, ref uint value, bool bNetOrder = true)
        {
            byte[] b = TakeBytes(data, iPos, 4, bNetOrder);
            if (b == null) return 0;
            value = BitConverter.ToUInt32(b, 0);
            return 4;
        }

        public static int DecodeValue(byte[] data, int iPos, ref long value, bool bNetOrder = true)
        {
            byte[] b = TakeBytes(data, iPos, 8, bNetOrder);
            if (b == null) return 0;
            value = BitConverter.ToInt64(b, 0);
            return 8;
        }

        public static int DecodeValue(byte[] data, int iPos, ref ulong value, bool bNetOrder = true)
        {
            byte[] b = TakeBytes(data, iPos, 8, bNetOrder);
            if (b == null) return 0;
            value = BitConverter.ToUInt64(b, 0);
            return 8;
        }

        public static int DecodeValue(byte[] data, int iPos, ref float value, bool bNetOrder = true)
        {
            byte[] b = TakeBytes(data, iPos, 4, bNetOrder);
            if (b == null) return 0;
            value = BitConverter.ToSingle(b, 0);
            return 4;
        }

        public static int DecodeValue(byte[] data, int iPos, ref double value, bool bNetOrder = true)
        {
            byte[] b = TakeBytes(data, iPos, 8, bNetOrder);
            if (b == null) return 0;
            value = BitConverter.ToDouble(b, 0);
            return 8;
        }

        /// <summary>
        /// bWithLen: true reads the length first (UInt16, little-endian) and makes a new array;
        /// false fills the array given, value.Length bytes.
        /// </summary>
        public static int DecodeValue(byte[] data, int iPos, ref byte[] value, bool bWithLen = true)
        {
            int iRead = 0;
            int len;
            if (bWithLen)
            {
                ushort sLen = 0;
                if (DecodeValue(data, iPos, ref sLen, false) == 0) return 0;
                iRead = 2;
                len = sLen;
            }
            else
            {
                len = value == null ? 0 : value.Length;
            }
            if (data == null || iPos + iRead + len > data.Length)
            {
                return 0;
            }
            byte[] bytes = new byte[len];
            Array.Copy(data, iPos + iRead, bytes, 0, len);
            value = bytes;
            return iRead + len;
        }
        #endregion
    }
}
