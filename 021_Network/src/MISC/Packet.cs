using System.Collections.Generic;

namespace MISC
{
    /// <summary>
    /// Frame of the download session's packets (DownloadClient and its kinds): the Network frame
    /// with a 16-bit command after the head, command byte 254 for a request and 255 for a reply
    /// (0x8000 | the request's command). Unlike the other extended replies, a reply here carries its
    /// own result field, so the command is all the head adds.
    /// </summary>
    public abstract class Packet : Network.Packet
    {
        protected ushort _cmdEx;
        public ushort CmdEx
        {
            get { return _cmdEx; }
            set { _cmdEx = value; }
        }

        protected Packet(ushort cmdEx)
        {
            _cmdEx = cmdEx;
            _cmd = (cmdEx & 0x8000) != 0 ? CMD_EX_RESP : CMD_EX_SEND;
        }

        public override string GetRealCmdStr()
        {
            return string.Format("{0:X4}", _cmdEx);
        }

        protected override void EncodeHead(List<byte> data)
        {
            base.EncodeHead(data);
            EncodeValue(data, _cmdEx, false);
        }

        /// <summary>
        /// len bytes of data from pos on.
        /// </summary>
        protected static byte[] Take(byte[] data, int pos, int len)
        {
            byte[] buf = new byte[len];
            System.Array.Copy(data, pos, buf, 0, len);
            return buf;
        }

        protected override int DecodeHead(byte[] data)
        {
            int iPos = base.DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _cmdEx, false);
            return iPos;
        }
    }
}
