using System;
using System.Runtime.InteropServices;
using Common.Nda;

namespace Common.Ndc
{
    /// <summary>
    /// Reads a server data file's records into the client's record buffer, as the native reader
    /// of the server's data (NdcReader.dll, not in this repository) did for DownloadTaskItem: the
    /// records of one channel from a sequence number on, numbered on by dwSeqAdd, each marked with
    /// the aux channel it belongs to.
    /// </summary>
    public static class NdcReader
    {
        /// <summary>
        /// Copies up to dwMaxDataCount records of the aux channel btAuxID (0 = main channel, 255 =
        /// the log stream, which has none) of the file at pSrcPath (Unicode), from the
        /// dwFirstSeqID-th record on (from 1), into pDataBuf as version-29 records; returns how
        /// many it copied.
        /// </summary>
        public static int NdcToNda(IntPtr pSrcPath, uint dwFirstSeqID, IntPtr pDataBuf, uint dwMaxDataCount, uint dwSeqAdd, byte btAuxID)
        {
            string strPath = Marshal.PtrToStringUni(pSrcPath);
            int nAuxID = btAuxID == 255 ? -1 : btAuxID;
            int size = Marshal.SizeOf(typeof(NdaFile.NdaData29));
            int nCount = 0;
            using (NdcFile ndc = new NdcFile())
            {
                ndc.FilePathMain = strPath;
                if (!ndc.OpenFile(true))
                {
                    return 0;
                }
                uint uTotal = ndc.DataCount(nAuxID, 0, 0, 0);
                for (uint seq = Math.Max(dwFirstSeqID, 1); seq <= uTotal && nCount < dwMaxDataCount; seq++)
                {
                    ndc.Seek(nAuxID, seq, 0, 0);
                    if (!ndc.IsOK())
                    {
                        break;
                    }
                    NdaFile.NdaData29 d = ndc.Record();
                    d.nSeq += dwSeqAdd;
                    d.btAuxChlID = btAuxID;
                    Marshal.StructureToPtr(d, pDataBuf + nCount * size, false);
                    nCount++;
                }
            }
            return nCount;
        }
    }
}
