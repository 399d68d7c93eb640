using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace Common
{
    /// <summary>
    /// Unpacks the compressed blocks the download session sends (records, step and simulation
    /// files), as the native zippack.dll (not in this repository) did for the download clients.
    /// A block is deflate data (RFC 1951).
    /// </summary>
    public static class ZipPack
    {
        /// <summary>
        /// Unpacks the nOriginalFileSize bytes at pCompressBuffer into pUnCompressBuffer, which has
        /// room for nUnCompressBufferSize bytes; nUnCompressBufferSize is set to the bytes written.
        /// Returns 0 when the block cannot be unpacked or does not fit.
        /// </summary>
        public static int UnCompressAndWriteFile(IntPtr pCompressBuffer, uint nOriginalFileSize, IntPtr pUnCompressBuffer, ref uint nUnCompressBufferSize)
        {
            try
            {
                byte[] input = new byte[nOriginalFileSize];
                Marshal.Copy(pCompressBuffer, input, 0, input.Length);
                byte[] output;
                using (DeflateStream ds = new DeflateStream(new MemoryStream(input), CompressionMode.Decompress))
                using (MemoryStream ms = new MemoryStream())
                {
                    ds.CopyTo(ms);
                    output = ms.ToArray();
                }
                if (output.Length > nUnCompressBufferSize)
                {
                    LogFile.LogErr(string.Format("ZipPack: {0} bytes unpacked, room for {1}", output.Length, nUnCompressBufferSize));
                    return 0;
                }
                Marshal.Copy(output, 0, pUnCompressBuffer, output.Length);
                nUnCompressBufferSize = (uint)output.Length;
                return 1;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ZipPack.UnCompressAndWriteFile " + ex.Message);
                return 0;
            }
        }
    }
}
