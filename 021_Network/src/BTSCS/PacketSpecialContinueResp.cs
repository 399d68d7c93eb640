/*
 * The reply repeats the request's layout of head, 16-byte _guid, 64-bit channel, one-byte continue
 * type and tail. It reuses PacketSpecialContinue.Type, so both sides decode the type the same way.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to a special continue.
    /// </summary>
    public class PacketSpecialContinueResp : PacketRespEx
    {
        public const ushort CMD = 0x80B3;

        private ulong _channel;
        public ulong Channel
        {
            get { return _channel; }
            set { _channel = value; }
        }

        /// <summary>
        /// Because this shares the request's enum, the aliased names apply here too.
        /// </summary>
        private PacketSpecialContinue.Type _continueType;
        public PacketSpecialContinue.Type ContinueType
        {
            get { return _continueType; }
            set { _continueType = value; }
        }

        public PacketSpecialContinueResp()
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
            // The array is allocated at 16 bytes before the read, as in the request, so each
            // decode gets its own array.
            _guid = new byte[16];
            iPos += DecodeValue(data, iPos, ref _guid, false);
            iPos += DecodeValue(data, iPos, ref _channel, false);
            byte vContinuetype = 0;
            iPos += DecodeValue(data, iPos, ref vContinuetype);
            // The cast accepts any byte; values outside 0 to 3 have no name.
            _continueType = (PacketSpecialContinue.Type)vContinuetype;
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
