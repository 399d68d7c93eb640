// Stand-in for BTSZip.ArchiveFileInfo (SevenZipSharp's ArchiveFileInfo): one entry of an archive, by its index.
namespace BTSZip
{
    public struct ArchiveFileInfo
    {
        /// <summary>Position of the entry in the archive.</summary>
        public int Index { get; set; }

        /// <summary>The entry's path in the archive, folders separated by '\' (as 7-zip gives it on Windows).</summary>
        public string FileName { get; set; }

        /// <summary>Whether the entry is a folder.</summary>
        public bool IsDirectory { get; set; }
    }
}
