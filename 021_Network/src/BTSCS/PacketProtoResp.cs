/*
 * Reply that carries a protobuf message as its body. When Proto is set, Encode copies its device,
 * unit and result into the head fields and serializes it; otherwise it sends ProtoBuf as it is.
 * Decode always keeps the raw bytes in ProtoBuf and turns them into Proto only if a ParseProto
 * handler is attached.
 */
using System.Collections.Generic;
using System.IO;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Reply to a PacketProto (command byte 255, 0x8000 | the request's command, result code),
    /// with a protobuf message as payload.
    /// </summary>
    public class PacketProtoResp : PacketRespEx
    {
        private ProtoRespInterface _proto;
        public ProtoRespInterface Proto
        {
            get { return _proto; }
            set { _proto = value; }
        }

        private byte[] _protoBuf = new byte[0];
        public byte[] ProtoBuf
        {
            get { return _protoBuf; }
            set { _protoBuf = value; }
        }

        public delegate ProtoRespInterface DelegateParse(byte[] data);

        /// <summary>
        /// Builds Proto from the payload while decoding; attach it before Decode.
        /// </summary>
        public event DelegateParse ParseProto;

        /// <summary>
        /// Leaves the extended command at 0 and Proto null.
        /// </summary>
        public PacketProtoResp()
            : this(0, null)
        {
        }

        /// <summary>
        /// A reply of the command whose message Decode builds (ParseProto).
        /// </summary>
        public PacketProtoResp(ushort sCmdEx)
            : this(sCmdEx, null)
        {
        }

        public PacketProtoResp(ushort sCmdEx, ProtoRespInterface proto)
        {
            _cmdEx = sCmdEx;
            _proto = proto;
        }

        public override void Encode(List<byte> data)
        {
            // A null ProtoBuf is sent as an empty body.
            byte[] payload = _protoBuf ?? new byte[0];
            if (_proto != null)
            {
                // The narrowing casts keep only the low bits: a DevID of 70000 becomes 4464 as a
                // ushort. These fields are assigned before EncodeHead runs, so the head written
                // next can use them.
                _devType = (byte)_proto.DevType;
                _devID = (ushort)_proto.DevID;
                _unitID = (byte)_proto.UnitID;
                _result = (uint)_proto.Result;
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
            // Reading no bytes for the body is treated as failure, and -1 is returned before the
            // tail is looked at.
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
                    // A parser that throws makes Decode return -1; ProtoBuf still holds the
                    // payload and Proto keeps its earlier value.
                    return -1;
                }
            }
            return iPos;
        }
    }
}
