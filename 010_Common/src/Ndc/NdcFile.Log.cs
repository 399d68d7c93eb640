using System;
using System.IO;

namespace Common.Ndc
{
    public partial class NdcFile
    {
        // The log entry Seek(-1, n, ...) went to: the data record it belongs to, its code and time.
        private bool _onLog;
        private uint _logSeq;
        private uint _logCode;
        private long _logTime;

        /// <summary>
        /// Entries of the log kept beside the data file (16 bytes each, see NdcFile.Bus.cs).
        /// </summary>
        uint LogCount()
        {
            string path = FullFilePathMain;
            if (string.IsNullOrWhiteSpace(path) || !File.Exists(LogFilePath(path)))
            {
                return 0;
            }
            return (uint)(new FileInfo(LogFilePath(path)).Length / 16);
        }

        /// <summary>
        /// Reads the n-th log entry (from 1); false when the log has no such entry.
        /// </summary>
        bool SeekLog(uint nSeq)
        {
            _logSeq = 0;
            _logCode = 0;
            _logTime = 0;
            string path = FullFilePathMain;
            if (nSeq == 0 || string.IsNullOrWhiteSpace(path) || !File.Exists(LogFilePath(path)))
            {
                return false;
            }
            using (BinaryReader r = new BinaryReader(File.OpenRead(LogFilePath(path))))
            {
                long pos = (long)(nSeq - 1) * 16;
                if (r.BaseStream.Length - pos < 16)
                {
                    return false;
                }
                r.BaseStream.Position = pos;
                _logSeq = r.ReadUInt32();
                _logCode = r.ReadUInt32();
                _logTime = r.ReadInt64();
                return true;
            }
        }

        /// <summary>
        /// Opens the file to read it.
        /// </summary>
        public bool OpenFile()
        {
            return OpenFile(true);
        }

        /// <summary>
        /// The sequence number of the record at the cursor (of a log entry: of the data record it
        /// belongs to).
        /// </summary>
        public uint SeqID()
        {
            return SeqID(true);
        }
    }
}
