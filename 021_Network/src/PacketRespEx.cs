using System.Collections.Generic;

namespace Network
{
    /// <summary>
    /// A reply with a 16-bit command: command byte 255, then the command (0x8000 | the request's)
    /// and the result code (0 is success) after the head.
    /// </summary>
    public abstract class PacketRespEx : PacketResp
    {
        protected ushort _cmdEx;
        public ushort CmdEx
        {
            get { return _cmdEx; }
            set { _cmdEx = value; }
        }

        protected uint _result;
        public uint Result
        {
            get { return _result; }
            set { _result = value; }
        }

        protected PacketRespEx()
        {
            _cmd = CMD_EX_RESP;
        }

        public override string GetRealCmdStr()
        {
            return string.Format("{0:X4}", _cmdEx);
        }

        protected override void EncodeHead(List<byte> data)
        {
            base.EncodeHead(data);
            EncodeValue(data, _cmdEx, false);
            EncodeValue(data, _result, false);
        }

        protected override int DecodeHead(byte[] data)
        {
            int iPos = base.DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _cmdEx, false);
            iPos += DecodeValue(data, iPos, ref _result, false);
            return iPos;
        }
    }
}
