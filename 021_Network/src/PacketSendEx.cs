/*
 * Base for requests whose command does not fit a byte. The head carries the fixed extended
 * command, then the 16-bit CmdEx. Subclasses that call EncodeHead and DecodeHead get both without
 * writing either one themselves.
 */
using System.Collections.Generic;

namespace Network
{
    /// <summary>
    /// A request with a 16-bit command: command byte 254, the command itself at offset 17.
    /// </summary>
    public abstract class PacketSendEx : PacketSend
    {
        protected ushort _cmdEx;
        public ushort CmdEx
        {
            get { return _cmdEx; }
            set { _cmdEx = value; }
        }

        protected PacketSendEx()
        {
            _cmd = CMD_EX_SEND;
        }

        public override string GetRealCmdStr()
        {
            // Four upper-case hex digits, zero-padded: CmdEx 0x1A gives "001A".
            return string.Format("{0:X4}", _cmdEx);
        }

        protected override void EncodeHead(List<byte> data)
        {
            base.EncodeHead(data);
            EncodeValue(data, _cmdEx, false);
        }

        protected override int DecodeHead(byte[] data)
        {
            int iPos = base.DecodeHead(data);
            // The returned offset lies past both the base head and CmdEx, so a subclass starts
            // reading its body there.
            iPos += DecodeValue(data, iPos, ref _cmdEx, false);
            return iPos;
        }
    }
}
