using System.Collections.Generic;
using Network;

namespace NetworkBase
{
    /// <summary>
    /// Sets the client computer's clock (command 0x0001): Time in seconds since 1970; the reply
    /// carries Code 0 when it was set, -1 when not.
    /// </summary>
    public class PacketTimeSync : PacketFC
    {
        public const ushort CMD = 0x0001;

        private long _time;
        public long Time
        {
            get { return _time; }
            set { _time = value; }
        }

        private int _code = -1;
        public int Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public PacketTimeSync()
        {
            Cmd = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeCmd(data);
            Packet.EncodeValue(data, _time, false);
            Packet.EncodeValue(data, _code, false);
        }

        protected override int DecodeBody(byte[] data, int iPos)
        {
            int iRead = Packet.DecodeValue(data, iPos, ref _time, false);
            if (iRead == 0) return -1;
            iPos += iRead;
            // A request may stop after the time; the code belongs to the reply.
            iPos += Packet.DecodeValue(data, iPos, ref _code, false);
            return iPos;
        }
    }
}
