// Stand-in for BRIRIBEXZip.ArchiveFileInfo (SevenZipSharp's ArchiveFileInfo): one entry of an archive.
namespace BRIRIBEXZip
{
    public struct ArchiveFileInfo
    {
        /// <summary>Position of the entry in the archive.</summary>
        public int Index { get; set; }

        /// <summary>Path of the entry inside the archive.</summary>
        public string FileName { get; set; }

        /// <summary>Unpacked size in bytes.</summary>
        public ulong Size { get; set; }

        public bool IsDirectory { get; set; }
    }
}
