using System.Collections.Generic;

namespace Common
{
    public partial class BitRegister
    {
        /// <summary>
        /// The bits the field covers, from its start bit: upwards for Intel order (Order 1); for
        /// Motorola order (0) downwards within a byte and on to the top bit of the next byte
        /// (start 7, length 10: 7 6 5 4 3 2 1 0 15 14).
        /// </summary>
        public List<uint> GetBitIndex()
        {
            List<uint> list = new List<uint>();
            uint bit = StartBit;
            for (uint i = 0; i < Length; i++)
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
