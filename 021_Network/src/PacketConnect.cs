/*
 * Builds and parses the login request: the client type byte, then the 16-bit version, between the
 * head and tail that PacketSend writes. Encode and Decode walk the fields in the same order, so a
 * field added to one must be added to the other at the same place.
 */
using System.Collections.Generic;

namespace Network
{
    /// <summary>
    /// Login request (command 0x00): the kind of client and its version.
    /// </summary>
    public class PacketConnect : PacketSend
    {
        public const byte CMD_CONNECT = 0x00;

        private byte _clientType;
        public byte ClientType
        {
            get { return _clientType; }
            set { _clientType = value; }
        }

        private ushort _version;
        public ushort Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public PacketConnect()
        {
            // The command must be set before EncodeHead runs, because the head carries it.
            _cmd = CMD_CONNECT;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _clientType);
            EncodeValue(data, _version, false);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _clientType);
            iPos += DecodeValue(data, iPos, ref _version, false);
            int iRet = DecodeTail(data, iPos);
            // A negative tail result is passed up unchanged, so the caller sees a failure as a
            // negative length instead of a position.
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
