using System;
using System.IO;

namespace Common
{
    /// <summary>
    /// File checks of the download: whether another program holds a file open, and its length.
    /// </summary>
    public static class MyFile
    {
        /// <summary>
        /// True when the file exists and cannot be opened for writing without sharing, because
        /// another program (the data analysis program ...) has it open.
        /// </summary>
        public static bool IsFileInUse(string strPath)
        {
            if (!File.Exists(strPath))
            {
                return false;
            }
            try
            {
                using (new FileStream(strPath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return true;
            }
        }

        /// <summary>
        /// The file's length in bytes, 0 when it does not exist.
        /// </summary>
        public static long GetFileLength(string strPath)
        {
            FileInfo info = new FileInfo(strPath);
            return info.Exists ? info.Length : 0;
        }
    }
}
