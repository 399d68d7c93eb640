// Stand-in for BTSZip.ArchiveFileInfo (SevenZipSharp's ArchiveFileInfo): one entry of an archive, by its index.
namespace BTSZip
{
    public struct ArchiveFileInfo
    {
        /// <summary>Position of the entry in the archive.</summary>
        public int Index { get; set; }
    }
}
