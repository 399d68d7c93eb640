using System.Collections.Generic;

namespace Network
{
    /// <summary>
    /// Login reply (command 0x80); the head names the device the login was queued for.
    /// </summary>
    public class PacketConnectResp : PacketResp
    {
        public const byte CMD_CONNECT_RESP = 0x80;

        public PacketConnectResp()
        {
            _cmd = CMD_CONNECT_RESP;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
