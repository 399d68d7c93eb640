using System.IO;

namespace Common.IoDirFile
{
    /// <summary>
    /// Directory helpers shared by the export and auto-line code.
    /// </summary>
    public static class DirComUse
    {
        /// <summary>
        /// The directory without separators at its right end ("D:\data\" -> "D:\data"), so a file
        /// name can be joined with one backslash. Null or blank stays as it is.
        /// </summary>
        public static string GetDir_LessSR(string strDir)
        {
            if (string.IsNullOrWhiteSpace(strDir))
            {
                return strDir;
            }
            return strDir.Trim().TrimEnd('\\', '/');
        }

        /// <summary>
        /// The files of one directory (not its sub-directories) that match the search pattern.
        /// </summary>
        public static FileInfo[] GetFiles(string strDir, string searchPattern)
        {
            DirectoryInfo di = new DirectoryInfo(GetDir_LessSR(strDir));
            return di.GetFiles(searchPattern, SearchOption.TopDirectoryOnly);
        }
    }
}
