using System.IO;
using Common;
using Common.Ndc;

namespace BTSDALib
{
    /// <summary>
    /// A test's .ndax file as a channel's data file (NdcFile): here the .ndax holds the records
    /// in the data file's own layout, so nothing is unpacked and the NdcFile reads the .ndax
    /// itself; it is handed back not yet opened (NdcFile.OpenFile).
    /// </summary>
    public static class Ndax
    {
        /// <summary>
        /// The channel's data file of the .ndax at strPath, null when there is no such file.
        /// </summary>
        public static NdcFile OpenFile(string strPath, NdcFile.LoadDataProgress progress)
        {
            string strErrCode = string.Empty;
            return OpenFile(strPath, progress, ref strErrCode);
        }

        /// <summary>
        /// As OpenFile, with why it failed in strErrCode.
        /// </summary>
        public static NdcFile OpenFile(string strPath, NdcFile.LoadDataProgress progress, ref string strErrCode)
        {
            if (string.IsNullOrWhiteSpace(strPath) || !File.Exists(strPath))
            {
                strErrCode = "file not found: " + strPath;
                LogFile.LogErr("Ndax.OpenFile " + strErrCode);
                return null;
            }
            NdcFile file = new NdcFile();
            file.FilePathMain = strPath;
            return file;
        }

        /// <summary>
        /// Closes the data file OpenFile gave for strPath.
        /// </summary>
        public static void CloseFile(string strPath, NdcFile file)
        {
            if (file != null)
            {
                file.CloseFile();
            }
        }
    }
}
