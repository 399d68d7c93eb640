using System;
using System.IO;
using Common;

namespace BTS9
{
    /// <summary>
    /// A 9-series step file (.njob) and a test's step data on the server (bts902_testinfo_h_'s
    /// step_excutedata), which is the same binary. Its layout is the 9-series device's and is not
    /// in the repo: the bytes are kept, nothing is decoded from them, and DecodeStep says so by
    /// returning false (the callers then go on without the step: an empty Step9, or none).
    /// </summary>
    public class NjobFile
    {
        /// <summary>
        /// The file's or the row's bytes as read.
        /// </summary>
        public byte[] Data { get; private set; } = new byte[0];

        /// <summary>
        /// Reads a .njob file and decodes its step; false when it cannot be read or decoded.
        /// </summary>
        public bool LoadStep(string strPath)
        {
            try
            {
                return DecodeStep(File.ReadAllBytes(strPath));
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return false;
            }
        }

        /// <summary>
        /// Decodes a step from its binary; false when there is none or it cannot be decoded (the
        /// 9-series step layout is not in the repo).
        /// </summary>
        public bool DecodeStep(byte[] data)
        {
            Data = data ?? new byte[0];
            return false;
        }
    }
}
