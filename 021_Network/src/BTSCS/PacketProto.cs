using System.Collections.Generic;
using System.IO;
using Network;

namespace BTSCS
{
    /// <summary>
    /// An extended request (command byte 254) whose payload is a protobuf message; the head takes
    /// the device type, ID and unit from the message. The reply carries 0x8000 | CmdEx.
    /// </summary>
    public class PacketProto : PacketSendEx
    {
        private ProtoInterface _proto;
        public ProtoInterface Proto
        {
            get { return _proto; }
            set { _proto = value; }
        }

        private byte[] _protoBuf = new byte[0];
        /// <summary>
        /// The payload bytes as received.
        /// </summary>
        public byte[] ProtoBuf
        {
            get { return _protoBuf; }
            set { _protoBuf = value; }
        }

        public delegate ProtoInterface DelegateParse(byte[] data);

        /// <summary>
        /// Builds Proto from the payload while decoding (on the receiving side).
        /// </summary>
        public event DelegateParse ParseProto;

        public PacketProto(ushort sCmdEx, ProtoInterface proto)
        {
            _cmdEx = sCmdEx;
            _proto = proto;
        }

        public override void Encode(List<byte> data)
        {
            byte[] payload = _protoBuf ?? new byte[0];
            if (_proto != null)
            {
                _devType = (byte)_proto.DevType;
                _devID = (ushort)_proto.DevID;
                _unitID = (byte)_proto.UnitID;
                MemoryStream ms = new MemoryStream();
                _proto.WriteTo(ms);
                payload = ms.ToArray();
            }
            EncodeHead(data);
            EncodeValue(data, payload, true);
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
            if (ParseProto != null)
            {
                try
                {
                    _proto = ParseProto(_protoBuf);
                }
                catch (System.Exception)
                {
                    return -1;
                }
            }
            return iPos;
        }
    }
}
