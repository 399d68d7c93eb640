using System;

namespace Common.Nda
{
    /// <summary>
    /// Buffers of the download: record buffers for a batch of records and byte buffers for a
    /// decompressed block. Freeing gives a buffer back; the collector reclaims it.
    /// </summary>
    public static class NdaMemory
    {
        public static NdaFile.NdaData29[] NewNdaData29(int nCount)
        {
            return new NdaFile.NdaData29[Math.Max(nCount, 0)];
        }

        public static void FreeNdaData29(NdaFile.NdaData29[] data)
        {
        }

        public static byte[] NewByte(int nSize)
        {
            return new byte[Math.Max(nSize, 0)];
        }

        public static void FreeByte(byte[] data)
        {
        }
    }
}
