/*
 * Holds one combined-channel mapping and moves it to and from the packet byte stream. Encode
 * appends the seven fields in a fixed order and Decode reads them back in that same order, so the
 * two methods must change together. Decode returns the number of bytes it consumed, so a caller
 * reading a list can move on to the next entry.
 */
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// One channel of a combined (virtual) device: where it sits in the combined device and the
    /// real device, unit and channel it stands for.
    /// </summary>
    public class CombMap
    {
        public byte DevType { get; set; }
        public ushort DevID { get; set; }
        public byte CombUnitID { get; set; }
        public int CombChlID { get; set; }
        public byte RealDevID { get; set; }
        public byte RealUnitID { get; set; }
        public int RealChlID { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, and every field is a value type, so the copy can
        /// be changed without touching this one.
        /// </summary>
        public CombMap Clone()
        {
            return (CombMap)MemberwiseClone();
        }

        public void Encode(List<byte> data)
        {
            Packet.EncodeValue(data, DevType);
            Packet.EncodeValue(data, DevID, false);
            Packet.EncodeValue(data, CombUnitID);
            Packet.EncodeValue(data, CombChlID, false);
            Packet.EncodeValue(data, RealDevID, false);
            Packet.EncodeValue(data, RealUnitID);
            Packet.EncodeValue(data, RealChlID, false);
        }

        /// <summary>
        /// Values are read into locals first because C# cannot pass a property by ref; the
        /// properties are set only after all seven values have been read.
        /// </summary>
        public int Decode(byte[] data, int iStart)
        {
            int iPos = iStart;
            byte devType = 0, combUnitID = 0, realUnitID = 0;
            ushort devID = 0, realDevID = 0;
            int combChlID = 0, realChlID = 0;
            iPos += Packet.DecodeValue(data, iPos, ref devType);
            iPos += Packet.DecodeValue(data, iPos, ref devID, false);
            iPos += Packet.DecodeValue(data, iPos, ref combUnitID);
            iPos += Packet.DecodeValue(data, iPos, ref combChlID, false);
            iPos += Packet.DecodeValue(data, iPos, ref realDevID, false);
            iPos += Packet.DecodeValue(data, iPos, ref realUnitID);
            iPos += Packet.DecodeValue(data, iPos, ref realChlID, false);
            DevType = devType;
            DevID = devID;
            CombUnitID = combUnitID;
            CombChlID = combChlID;
            RealDevID = (byte)realDevID;
            RealUnitID = realUnitID;
            RealChlID = realChlID;
            return iPos - iStart;
        }

        /// <summary>
        /// The combined device's number (DevID).
        /// </summary>
        public ushort CombDevID
        {
            // CombDevID and DevID share one stored value, so setting either changes both.
            get { return DevID; }
            set { DevID = value; }
        }
    }
}
