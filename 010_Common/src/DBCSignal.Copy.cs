using System.Collections.Generic;

namespace Common
{
    public partial class DBCSignal
    {
        /// <summary>
        /// A copy that shares no list with this signal.
        /// </summary>
        public DBCSignal Clone()
        {
            DBCSignal copy = (DBCSignal)MemberwiseClone();
            copy.Receiver = new List<string>(Receiver);
            copy.ListCustomVar = new List<string>(ListCustomVar);
            return copy;
        }

        /// <summary>
        /// The bits of the frame the signal covers, from its start bit: upwards for Intel, little
        /// endian (Order 1, as the DBC files and the editors give it); for Motorola, big endian
        /// (Order 0) downwards within a byte and on to the top bit of the next byte (start 7,
        /// length 10: 7 6 5 4 3 2 1 0 15 14).
        /// </summary>
        public List<uint> GetBitIndex()
        {
            List<uint> list = new List<uint>();
            uint bit = iStartBit;
            for (uint i = 0; i < iLength; i++)
            {
                list.Add(bit);
                if (Order == 1)
                {
                    bit++;
                }
                else if (bit % 8 == 0)
                {
                    bit += 15;
                }
                else
                {
                    bit--;
                }
            }
            return list;
        }
    }
}
