/*
 * Lays out the shared body of channel commands: the command, then Ip, then ListChnl and
 * ListErrChnl, each as a UInt16 count followed by that many Int16 values, and finally whatever
 * EncodeMore writes. DecodeBody reads the same order and hands the position to DecodeMore. A
 * subclass's two hooks must therefore write and read their fields alike.
 */
using System.Collections.Generic;
using Network;

namespace NetworkBase
{
    /// <summary>
    /// A command for channels of the transfer board at Ip (unit * 1000 + channel each); the reply
    /// lists in ListErrChnl the channels it could not carry out.
    /// </summary>
    public abstract class DevChnlPacket : PacketFC
    {
        public uint Ip { get; set; }
        public List<short> ListChnl { get; set; } = new List<short>();
        public List<short> ListErrChnl { get; set; } = new List<short>();

        public override void Encode(List<byte> data)
        {
            EncodeCmd(data);
            Packet.EncodeValue(data, Ip, false);
            EncodeShorts(data, ListChnl);
            EncodeShorts(data, ListErrChnl);
            EncodeMore(data);
        }

        protected override int DecodeBody(byte[] data, int iPos)
        {
            uint ip = 0;
            int iRead = Packet.DecodeValue(data, iPos, ref ip, false);
            // Only a missing Ip fails the decode with -1. The lists and extra fields are read
            // without checks.
            if (iRead == 0) return -1;
            iPos += iRead;
            Ip = ip;
            iPos = DecodeShorts(data, iPos, ListChnl);
            iPos = DecodeShorts(data, iPos, ListErrChnl);
            return DecodeMore(data, iPos);
        }

        /// <summary>
        /// Fields a command adds after the channel lists.
        /// </summary>
        protected virtual void EncodeMore(List<byte> data)
        {
        }

        protected virtual int DecodeMore(byte[] data, int iPos)
        {
            return iPos;
        }

        /// <summary>
        /// Channels 1003 and 2001 (unit 1 channel 3, unit 2 channel 1) go out as count 2, then
        /// 1003, then 2001.
        /// </summary>
        private static void EncodeShorts(List<byte> data, List<short> list)
        {
            Packet.EncodeValue(data, (ushort)list.Count, false);
            foreach (short value in list)
            {
                Packet.EncodeValue(data, value, false);
            }
        }

        private static int DecodeShorts(byte[] data, int iPos, List<short> list)
        {
            // Cleared first, so decoding into a reused packet replaces the list instead of adding
            // to it.
            list.Clear();
            ushort count = 0;
            iPos += Packet.DecodeValue(data, iPos, ref count, false);
            for (int i = 0; i < count; i++)
            {
                short value = 0;
                iPos += Packet.DecodeValue(data, iPos, ref value, false);
                list.Add(value);
            }
            return iPos;
        }
    }
}
