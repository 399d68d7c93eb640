using System.Collections.Generic;

namespace MISC
{
    /// <summary>
    /// Asks for the contents of the step file of a GUID; they come in the pieces of
    /// PacketGetZwjFileDataResp.
    /// </summary>
    public class PacketGetZwjFileData : Packet
    {
        public PacketGetZwjFileData()
            : base((ushort)Common.Command.GET_GUIDFILE_DATA)
        {
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            data.AddRange(_guid);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            if (data == null || iPos + 16 > data.Length) return -1;
            _guid = Take(data, iPos, 16);
            iPos += 16;
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            return iPos + iRet;
        }
    }
}
