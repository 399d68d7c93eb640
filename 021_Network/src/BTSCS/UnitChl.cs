using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// A channel named by its unit and channel number, as the parallel maps list them.
    /// </summary>
    public class UnitChl
    {
        public byte UnitID { get; set; }
        public byte ChlID { get; set; }

        public void Encode(List<byte> data)
        {
            Packet.EncodeValue(data, UnitID);
            Packet.EncodeValue(data, ChlID);
        }

        public int Decode(byte[] data, int iStart)
        {
            byte unitID = 0, chlID = 0;
            int iPos = iStart;
            iPos += Packet.DecodeValue(data, iPos, ref unitID);
            iPos += Packet.DecodeValue(data, iPos, ref chlID);
            UnitID = unitID;
            ChlID = chlID;
            return iPos - iStart;
        }
    }
}
