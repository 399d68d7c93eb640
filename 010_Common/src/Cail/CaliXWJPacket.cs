using System;
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// A message to or from a calibration board, carried in the body of a relay frame:
    /// [board][channel][command][fields...], padded with zeros to MaxMsgSize bytes. Multi-byte
    /// fields are in network order.
    /// </summary>
    public class CaliXWJPacket
    {
        /// <summary>
        /// The length of a message; a reply shorter than this is not read.
        /// </summary>
        public const int MaxMsgSize = 128;

        public const int HeaderSize = 3;

        public CaliXWJPacket(CailEnum.CaliXWJPacketType type)
        {
            XwjCmdID = (byte)type;
        }

        public byte BoardAddr { get; set; }

        public byte ChannelAddr { get; set; }

        /// <summary>
        /// The command (CailEnum.CaliXWJPacketType), byte 2 of the message.
        /// </summary>
        public byte XwjCmdID { get; set; }

        public void Encode(List<byte> data)
        {
            int nStart = data.Count;
            EncodeDecodeBase.EncodeValue(data, BoardAddr);
            EncodeDecodeBase.EncodeValue(data, ChannelAddr);
            EncodeDecodeBase.EncodeValue(data, XwjCmdID);
            EncodeBody(data);
            while (data.Count - nStart < MaxMsgSize)
            {
                data.Add(0);
            }
        }

        /// <summary>
        /// Reads a message; returns a negative value when it is shorter than MaxMsgSize or its fields
        /// run past its end.
        /// </summary>
        public int Decode(byte[] buf)
        {
            if (buf == null || buf.Length < MaxMsgSize)
            {
                return -1;
            }
            List<byte> data = new List<byte>(buf);
            int index = 0;
            BoardAddr = EncodeDecodeBase.DecodeByte(data, ref index);
            ChannelAddr = EncodeDecodeBase.DecodeByte(data, ref index);
            XwjCmdID = EncodeDecodeBase.DecodeByte(data, ref index);
            try
            {
                DecodeBody(data, ref index);
            }
            catch (ArgumentOutOfRangeException)
            {
                return -1;
            }
            return index;
        }

        /// <summary>
        /// The command's own fields after the three header bytes.
        /// </summary>
        protected virtual void EncodeBody(List<byte> data)
        {
        }

        protected virtual void DecodeBody(List<byte> data, ref int index)
        {
        }

        /// <summary>
        /// A field of len bytes: value's first len bytes, zeros after a shorter (or no) value.
        /// </summary>
        protected static void EncodeFixed(List<byte> data, byte[] value, int len)
        {
            for (int i = 0; i < len; i++)
            {
                data.Add(value != null && i < value.Length ? value[i] : (byte)0);
            }
        }
    }
}
