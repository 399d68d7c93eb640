using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Continues a test after a step reset or a move, as ContinueType says (reply 0x80B3).
    /// </summary>
    public class PacketSpecialContinue : PacketSendEx
    {
        public const ushort CMD = 0xB3;

        public enum Type
        {
            ResetContinue = 0,
            ResetUnContinue = 1,
            LeftContinue = 2,
            RightContinue = 3,
            Left = 4,
            Right = 5,
        }

        private ulong _channel;
        public ulong Channel
        {
            get { return _channel; }
            set { _channel = value; }
        }

        private Type _continueType;
        public Type ContinueType
        {
            get { return _continueType; }
            set { _continueType = value; }
        }

        public PacketSpecialContinue()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _guid, false);
            EncodeValue(data, _channel, false);
            EncodeValue(data, (byte)_continueType);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            _guid = new byte[16];
            iPos += DecodeValue(data, iPos, ref _guid, false);
            iPos += DecodeValue(data, iPos, ref _channel, false);
            byte vContinuetype = 0;
            iPos += DecodeValue(data, iPos, ref vContinuetype);
            _continueType = (Type)vContinuetype;
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
