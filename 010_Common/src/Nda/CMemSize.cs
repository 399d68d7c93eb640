namespace Common.Nda
{
    /// <summary>
    /// Sizes of the download's buffers: a decompressed block of records is at most 2 MB.
    /// </summary>
    public static class CMemSize
    {
        public const int MemSize2M = 2 * 1024 * 1024;
    }
}
