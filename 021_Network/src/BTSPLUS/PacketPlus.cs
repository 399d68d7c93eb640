using System;
using System.Collections.Generic;
using System.IO;
using Network;

namespace BTSPLUS
{
    /// <summary>
    /// A Plus packet: command byte 127, then after the head the 16-bit command (a reply carries
    /// 0x8000 | the request's), the sub-packet index and flag, and the protobuf message with its
    /// length. A message larger than 3996 bytes goes in several sub-packets with the same command,
    /// SubIndex counting from 0, the last one flagged End.
    /// </summary>
    public class PacketPlus : Packet
    {
        /// <summary>
        /// Sub-packet flag. A whole message, or the last part of a split one, is End: the sender
        /// and the receiver spell it by what they mean (end, End, Ready, Response).
        /// </summary>
        public enum SubFlag : byte
        {
            data = 0,
            Medium = 0,
            end = 1,
            End = 1,
            Ready = 1,
            Response = 1,
            /// <summary>
            /// Reply to an aux map that names its aux channels.
            /// </summary>
            AuxSubFlag = 2,
        }

        public delegate ProtoInterface DelegateParse(byte[] data);

        /// <summary>
        /// Builds Proto from the payload of a whole (not split) message while decoding.
        /// </summary>
        public event DelegateParse ParseProto;

        protected ushort _cmdEx;
        public ushort CmdEx
        {
            get { return _cmdEx; }
            set { _cmdEx = value; }
        }

        private ProtoInterface _proto;
        public ProtoInterface Proto
        {
            get { return _proto; }
            set { _proto = value; }
        }

        private byte[] _protoBuf = new byte[0];
        /// <summary>
        /// The payload bytes: what was received, or a part of a split message to send.
        /// </summary>
        public byte[] ProtoBuf
        {
            get { return _protoBuf; }
            set { _protoBuf = value; }
        }

        private ushort _subIndex;
        public ushort SubIndex
        {
            get { return _subIndex; }
            set { _subIndex = value; }
        }

        private SubFlag _subFlag = SubFlag.End;
        public SubFlag SubFlagg
        {
            get { return _subFlag; }
            set { _subFlag = value; }
        }

        public PacketPlus(ushort sCmdEx)
            : this(sCmdEx, null)
        {
        }

        public PacketPlus(ushort sCmdEx, ProtoInterface proto)
        {
            _cmd = CMD_PLUS;
            _cmdEx = sCmdEx;
            _proto = proto;
        }

        public override string GetRealCmdStr()
        {
            return string.Format("{0:X4}", _cmdEx);
        }

        /// <summary>
        /// The payload to send: the message when there is one, else ProtoBuf.
        /// </summary>
        protected byte[] GetPayload()
        {
            if (_proto != null)
            {
                MemoryStream ms = new MemoryStream();
                _proto.WriteTo(ms);
                return ms.ToArray();
            }
            return _protoBuf ?? new byte[0];
        }

        protected override void EncodeHead(List<byte> data)
        {
            base.EncodeHead(data);
            EncodeValue(data, _cmdEx, false);
            EncodeValue(data, _subIndex, false);
            EncodeValue(data, (byte)_subFlag);
        }

        protected override int DecodeHead(byte[] data)
        {
            int iPos = base.DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _cmdEx, false);
            iPos += DecodeValue(data, iPos, ref _subIndex, false);
            byte btFlag = 0;
            iPos += DecodeValue(data, iPos, ref btFlag);
            _subFlag = (SubFlag)btFlag;
            return iPos;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, GetPayload(), true);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            int iRead = DecodeValue(data, iPos, ref _protoBuf, true);
            if (iRead == 0)
            {
                return -1;
            }
            iPos += iRead;
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            if (!ParseWhole())
            {
                return -1;
            }
            return iPos;
        }

        /// <summary>
        /// Parses the payload into Proto when it holds a whole message: SubIndex 0 flagged End.
        /// The parts of a split message are left to the caller to join.
        /// </summary>
        protected bool ParseWhole()
        {
            if (ParseProto == null || _subIndex != 0 || _subFlag != SubFlag.End)
            {
                return true;
            }
            try
            {
                _proto = ParseProto(_protoBuf);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
