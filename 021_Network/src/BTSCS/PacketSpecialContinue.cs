/*
 * Sends a continue request for one channel. After the head come the 16-byte _guid, the 64-bit
 * channel and the continue type as one byte, then the tail. Decode reads the same three fields in
 * the same order.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Continues a test after a step reset (ResetContinue/LeftContinue resumes it, ResetUnContinue/RightContinue leaves it paused) or a move (Left resumes, Right leaves paused) (reply 0x80B3).
    /// </summary>
    public class PacketSpecialContinue : PacketSendEx
    {
        public const ushort CMD = 0xB3;

        /// <summary>
        /// The aliases share values, so LeftContinue equals ResetContinue (0) and RightContinue
        /// equals ResetUnContinue (1); a decoded 0 compares equal to both names.
        /// </summary>
        public enum Type
        {
            ResetContinue = 0,
            LeftContinue = ResetContinue,
            ResetUnContinue = 1,
            RightContinue = ResetUnContinue,
            Left = 2,
            Right = 3,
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
            // Only one byte is sent; every defined value fits in it.
            EncodeValue(data, (byte)_continueType);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            // A fresh 16-byte array is passed by ref, the same pattern SnTime.DecodeFixed uses for
            // fixed-size byte fields.
            _guid = new byte[16];
            iPos += DecodeValue(data, iPos, ref _guid, false);
            iPos += DecodeValue(data, iPos, ref _channel, false);
            byte vContinuetype = 0;
            iPos += DecodeValue(data, iPos, ref vContinuetype);
            // Bytes above 3 are cast without a check and yield an unnamed Type.
            _continueType = (Type)vContinuetype;
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
