using System;
using System.IO;
using System.Text;

namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// The mark that ends the saved-state section.
        /// </summary>
        public static readonly byte[] EsMark = Encoding.ASCII.GetBytes("BTSNDAES");

        /// <summary>
        /// What follows the saved state: its step index, its CRC-32 and its length (uint each),
        /// then EsMark.
        /// </summary>
        public static readonly int EsTailSize = 3 * sizeof(uint) + 8;

        /// <summary>
        /// The place (from 1, as StepIndex counts) of the step the saved state was taken in; 0 when
        /// the file has no saved state.
        /// </summary>
        public uint EsStepIndex
        {
            get
            {
                uint stepIndex, crc32, len;
                return ReadEsTail(out stepIndex, out crc32, out len) ? stepIndex : 0;
            }
        }

        /// <summary>
        /// The CRC-32 (Common.Crc32) the saved state was stored with; 0 when there is none.
        /// </summary>
        public uint EsCrc32
        {
            get
            {
                uint stepIndex, crc32, len;
                return ReadEsTail(out stepIndex, out crc32, out len) ? crc32 : 0;
            }
        }

        /// <summary>
        /// The saved state of the channel's test (the state a history continue hands back to the
        /// device); null when the file has none.
        /// </summary>
        public byte[] ReadEs()
        {
            uint stepIndex, crc32, len;
            if (!ReadEsTail(out stepIndex, out crc32, out len))
            {
                return null;
            }
            FileStream fs = _file.FileStream;
            fs.Seek(fs.Length - EsTailSize - len, SeekOrigin.Begin);
            byte[] buf = new byte[len];
            int read = 0;
            while (read < buf.Length)
            {
                int n = fs.Read(buf, read, buf.Length - read);
                if (n <= 0)
                {
                    return null;
                }
                read += n;
            }
            return buf;
        }

        /// <summary>
        /// The saved-state section is the last one of the data file: when the server saves a
        /// channel's state it appends the state, then its step index, CRC-32 and length, then
        /// EsMark, after the records. False when the file is not open or does not end with it.
        /// </summary>
        private bool ReadEsTail(out uint stepIndex, out uint crc32, out uint len)
        {
            stepIndex = 0;
            crc32 = 0;
            len = 0;
            if (_file == null || _file.FileStream == null)
            {
                return false;
            }
            FileStream fs = _file.FileStream;
            if (fs.Length < EsTailSize)
            {
                return false;
            }
            fs.Seek(fs.Length - EsTailSize, SeekOrigin.Begin);
            byte[] tail = new byte[EsTailSize];
            int read = 0;
            while (read < tail.Length)
            {
                int n = fs.Read(tail, read, tail.Length - read);
                if (n <= 0)
                {
                    return false;
                }
                read += n;
            }
            for (int i = 0; i < EsMark.Length; i++)
            {
                if (tail[3 * sizeof(uint) + i] != EsMark[i])
                {
                    return false;
                }
            }
            stepIndex = BitConverter.ToUInt32(tail, 0);
            crc32 = BitConverter.ToUInt32(tail, sizeof(uint));
            len = BitConverter.ToUInt32(tail, 2 * sizeof(uint));
            if (len > fs.Length - EsTailSize)
            {
                return false;
            }
            return true;
        }
    }
}
