using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A running CRC-32 (IEEE 802.3, the zip polynomial) over data given in one or more pieces:
    /// Reset starts again, CalcCrc32 adds a piece, Get gives the CRC of all pieces so far.
    /// </summary>
    public class Crc32
    {
        private static readonly uint[] Table = MakeTable();

        private uint _crc = 0xFFFFFFFF;

        private static uint[] MakeTable()
        {
            uint[] table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                }
                table[i] = c;
            }
            return table;
        }

        public void Reset()
        {
            _crc = 0xFFFFFFFF;
        }

        /// <summary>
        /// Adds buf from nStart to its end.
        /// </summary>
        public void CalcCrc32(byte[] buf, int nStart)
        {
            if (buf == null)
            {
                return;
            }
            for (int i = nStart; i < buf.Length; i++)
            {
                _crc = Table[(_crc ^ buf[i]) & 0xFF] ^ (_crc >> 8);
            }
        }

        public void CalcCrc32(List<byte> buf, int nStart)
        {
            if (buf == null)
            {
                return;
            }
            for (int i = nStart; i < buf.Count; i++)
            {
                _crc = Table[(_crc ^ buf[i]) & 0xFF] ^ (_crc >> 8);
            }
        }

        public uint Get()
        {
            return _crc ^ 0xFFFFFFFF;
        }

        /// <summary>
        /// Adds the whole of buf.
        /// </summary>
        public void CalcCrc32(byte[] buf)
        {
            CalcCrc32(buf, 0);
        }
    }
}
