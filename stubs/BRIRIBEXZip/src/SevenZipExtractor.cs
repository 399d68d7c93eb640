// Stand-in for BRIRIBEXZip.SevenZipExtractor (SevenZipSharp's SevenZipExtractor): lists the entries of an archive
// (7z, zip, ...) and writes one entry, by its index, into a stream. SharpCompress reads the archive.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using SharpCompress.Archives;

namespace BRIRIBEXZip
{
    public class SevenZipExtractor : IDisposable
    {
        private readonly IArchive _archive;
        private readonly List<IArchiveEntry> _entries;

        public SevenZipExtractor(string archiveFullName)
        {
            _archive = ArchiveFactory.Open(archiveFullName);
            _entries = _archive.Entries.ToList();
        }

        public ReadOnlyCollection<ArchiveFileInfo> ArchiveFileData
        {
            get
            {
                return _entries.Select((entry, index) => new ArchiveFileInfo
                {
                    Index = index,
                    FileName = entry.Key,
                    Size = (ulong)Math.Max(0, entry.Size),
                    IsDirectory = entry.IsDirectory
                }).ToList().AsReadOnly();
            }
        }

        /// <summary>
        /// Writes the unpacked entry at this index into the stream.
        /// </summary>
        public void ExtractFile(int index, Stream stream)
        {
            if (index < 0 || index >= _entries.Count)
            {
                throw new ArgumentOutOfRangeException("index", index, "no such entry in the archive");
            }
            _entries[index].WriteTo(stream);
        }

        public void Dispose()
        {
            _archive.Dispose();
        }
    }
}
