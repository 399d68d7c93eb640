using System;
using System.Collections.Generic;
using System.Text;
using Network;

namespace NetworkBase
{
    /// <summary>
    /// A message of the TCP API that other programs reach the client by (Network.ServerSocket):
    /// the payload ServerSocket frames (8 x 0xEF, 0x00, index, UInt16 length, part count, part
    /// number ... 0xEE 0xEE) and hands on through SocketBase.actionDealResp. It starts with its
    /// 16-bit command (in network order, as ServerManager reads it), then the fields of the
    /// message (little-endian); a reply is the request's
    /// message with its results filled in, under the same command.
    /// </summary>
    public abstract class PacketFC
    {
        private ushort _cmd;
        public ushort Cmd
        {
            get { return _cmd; }
            protected set { _cmd = value; }
        }

        /// <summary>
        /// Writes the message (without ServerSocket's frame) to data.
        /// </summary>
        public abstract void Encode(List<byte> data);

        /// <summary>
        /// Reads the message from a payload that starts with its command; returns the bytes read,
        /// or -1 when the payload is too short.
        /// </summary>
        public int Decode(List<byte> data)
        {
            byte[] buf = data.ToArray();
            int iPos = 0;
            ushort cmd = 0;
            int iRead = Packet.DecodeValue(buf, iPos, ref cmd, true);
            if (iRead == 0)
            {
                return -1;
            }
            _cmd = cmd;
            iPos += iRead;
            return DecodeBody(buf, iPos);
        }

        /// <summary>
        /// Reads the fields after the command, from iPos; returns where they end, or -1.
        /// </summary>
        protected abstract int DecodeBody(byte[] data, int iPos);

        protected void EncodeCmd(List<byte> data)
        {
            Packet.EncodeValue(data, _cmd, true);
        }

        /// <summary>
        /// Text fields go as their UTF-8 bytes with a UInt16 length.
        /// </summary>
        protected static void EncodeText(List<byte> data, char[] value)
        {
            Packet.EncodeValue(data, Encoding.UTF8.GetBytes(value ?? new char[0]), true);
        }

        protected static int DecodeText(byte[] data, int iPos, ref char[] value)
        {
            byte[] bytes = null;
            int iRead = Packet.DecodeValue(data, iPos, ref bytes, true);
            if (iRead == 0)
            {
                return 0;
            }
            value = Encoding.UTF8.GetChars(bytes);
            return iRead;
        }
    }
}
