using System.IO;

namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// The log code of the log entry at the cursor: Seek(-1, n, ...) names the n-th entry (from 1)
        /// of the log kept beside the data file (see NdcFile.Bus.cs); 0 when there is no such entry.
        /// </summary>
        public uint LogCode()
        {
            string path = FullFilePathMain;
            if (_seekSeq == 0 || string.IsNullOrWhiteSpace(path) || !File.Exists(LogFilePath(path)))
            {
                return 0;
            }
            using (BinaryReader r = new BinaryReader(File.OpenRead(LogFilePath(path))))
            {
                long pos = (long)(_seekSeq - 1) * 16;
                if (r.BaseStream.Length - pos < 16)
                {
                    return 0;
                }
                r.BaseStream.Position = pos + 4;
                return r.ReadUInt32();
            }
        }
    }
}
