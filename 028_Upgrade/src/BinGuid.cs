using System;
using System.Runtime.InteropServices;

namespace Upgrade
{
    /// <summary>
    /// The GUID record of a 4S_1 middle-controller image: 27 bytes at offset 4096 of the image
    /// (GUID_OFFSET), left blank by the build (every byte 0xFF or every byte 0x00), which the
    /// upgrade window fills with a new GUID for each device before it sends the image. The record
    /// is the GUID (16 bytes), the time it was made (year as two bytes low first, then month,
    /// day, hour, minute, second) and a CRC32 of those 23 bytes (low byte first).
    /// </summary>
    public class BinGuid
    {
        public const int GUID_OFFSET = 4096;
        public const int GUID_LEN = 27;

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct stBtsGuid
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] btGuid;
            public ushort sYear;
            public byte btMonth;
            public byte btDay;
            public byte btHour;
            public byte btMinute;
            public byte btSecond;
            public uint nCrc32;
        }

        /// <summary>
        /// True when the image holds a blank GUID record to fill: it reaches past the record and
        /// the record's bytes are all 0xFF or all 0x00.
        /// </summary>
        public bool EnableGuid(byte[] buf)
        {
            if (buf == null || buf.Length < GUID_OFFSET + GUID_LEN)
            {
                return false;
            }

            byte first = buf[GUID_OFFSET];
            if (first != 0xFF && first != 0x00)
            {
                return false;
            }

            for (int i = 1; i < GUID_LEN; i++)
            {
                if (buf[GUID_OFFSET + i] != first)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A new record: a fresh GUID, made now.
        /// </summary>
        public stBtsGuid GetGuid()
        {
            DateTime now = DateTime.Now;
            stBtsGuid guid = new stBtsGuid();
            guid.btGuid = Guid.NewGuid().ToByteArray();
            guid.sYear = (ushort)now.Year;
            guid.btMonth = (byte)now.Month;
            guid.btDay = (byte)now.Day;
            guid.btHour = (byte)now.Hour;
            guid.btMinute = (byte)now.Minute;
            guid.btSecond = (byte)now.Second;

            byte[] body = new byte[GUID_LEN - 4];
            Array.Copy(guid.btGuid, body, 16);
            body[16] = (byte)(guid.sYear & 0xFF);
            body[17] = (byte)(guid.sYear >> 8);
            body[18] = guid.btMonth;
            body[19] = guid.btDay;
            body[20] = guid.btHour;
            body[21] = guid.btMinute;
            body[22] = guid.btSecond;
            Common.Crc32 crc = new Common.Crc32();
            crc.CalcCrc32(body, 0);
            guid.nCrc32 = crc.Get();
            return guid;
        }
    }
}
