using System;
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// A calibration frame relayed through the server to a device. Two layouts, each closed by the
    /// CRC32 (network order) of every byte before it:
    /// version 0: [length u16][type][session u32][body...][crc32];
    /// version 1: [1][type][length u16][session u32][body...][crc32].
    /// length is the whole frame, CRC included. The body of a relay frame is one board (XWJ) message.
    /// </summary>
    public class CaliZWJPacket
    {
        public const int CrcSize = 4;

        public const int HeaderSize = 7;

        protected CaliXWJPacket _xwjMsg;

        public CaliZWJPacket(CailEnum.CaliPacketZWJType type)
        {
            CmdIDEx2 = (int)type;
        }

        /// <summary>
        /// 0 or 1, the frame layout (see the class).
        /// </summary>
        public byte ProtocolVersion { get; set; }

        /// <summary>
        /// The frame type (CailEnum.CaliPacketZWJType).
        /// </summary>
        public int CmdIDEx2 { get; set; }

        public uint SessionID { get; set; }

        public void SetXWJMsg(CaliXWJPacket xwjMsg)
        {
            _xwjMsg = xwjMsg;
        }

        protected virtual void EncodeBody(List<byte> data)
        {
            if (_xwjMsg != null)
            {
                _xwjMsg.Encode(data);
            }
        }

        /// <summary>
        /// Reads the body, which ends at nEnd (the CRC); returns a negative value on an error.
        /// </summary>
        protected virtual int DecodeBody(List<byte> data, ref int index, int nEnd)
        {
            return 0;
        }

        public void Encode(List<byte> data)
        {
            int nStart = data.Count;
            int nLenPos;
            if (ProtocolVersion == 1)
            {
                EncodeDecodeBase.EncodeValue(data, (byte)1);
                EncodeDecodeBase.EncodeValue(data, (byte)CmdIDEx2);
                nLenPos = data.Count;
                EncodeDecodeBase.EncodeValue(data, (ushort)0);
            }
            else
            {
                nLenPos = data.Count;
                EncodeDecodeBase.EncodeValue(data, (ushort)0);
                EncodeDecodeBase.EncodeValue(data, (byte)CmdIDEx2);
            }
            EncodeDecodeBase.EncodeValue(data, SessionID);
            EncodeBody(data);

            ushort len = (ushort)(data.Count - nStart + CrcSize);
            data[nLenPos] = (byte)(len >> 8);
            data[nLenPos + 1] = (byte)len;

            Crc32 crc = new Crc32();
            crc.CalcCrc32(data, nStart);
            EncodeDecodeBase.EncodeValue(data, crc.Get());
        }

        /// <summary>
        /// Reads a whole frame in the layout of ProtocolVersion; returns a negative value when it is
        /// too short or its body cannot be read.
        /// </summary>
        public int Decode(byte[] buf)
        {
            if (buf == null || buf.Length < HeaderSize + CrcSize)
            {
                return -1;
            }
            List<byte> data = new List<byte>(buf);
            int index;
            if (ProtocolVersion == 1)
            {
                CmdIDEx2 = data[1];
                index = 4;
            }
            else
            {
                CmdIDEx2 = data[2];
                index = 3;
            }
            try
            {
                SessionID = EncodeDecodeBase.DecodeUInt32(data, ref index);
                return DecodeBody(data, ref index, data.Count - CrcSize);
            }
            catch (ArgumentOutOfRangeException)
            {
                return -1;
            }
        }

        /// <summary>
        /// A version 0 frame: its length field is the frame's length.
        /// </summary>
        public static bool CheckHeader_V0(byte[] buf)
        {
            if (buf == null || buf.Length < HeaderSize + CrcSize)
            {
                return false;
            }
            return ((buf[0] << 8) | buf[1]) == buf.Length;
        }

        /// <summary>
        /// A version 1 frame: it starts with the version 1 and its length field is the frame's length.
        /// </summary>
        public static bool CheckHeader_V1(byte[] buf)
        {
            if (buf == null || buf.Length < HeaderSize + CrcSize)
            {
                return false;
            }
            return buf[0] == 1 && ((buf[2] << 8) | buf[3]) == buf.Length;
        }

        /// <summary>
        /// The last four bytes are the CRC32 of all bytes before them.
        /// </summary>
        public static bool CheckCRC32(byte[] buf)
        {
            if (buf == null || buf.Length < CrcSize)
            {
                return false;
            }
            int nEnd = buf.Length - CrcSize;
            Crc32 crc = new Crc32();
            byte[] body = new byte[nEnd];
            Array.Copy(buf, body, nEnd);
            crc.CalcCrc32(body, 0);
            List<byte> data = new List<byte>(buf);
            return EncodeDecodeBase.DecodeUInt32(data, ref nEnd) == crc.Get();
        }
    }
}
