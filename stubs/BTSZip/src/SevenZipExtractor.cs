// Stand-in for BTSZip.SevenZipExtractor (SevenZipSharp's SevenZipExtractor): lists the entries of an archive
// (7z, zip, ...) and extracts them by index into a folder, keeping their paths. SharpCompress reads the archive.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using SharpCompress.Archives;
using SharpCompress.Common;

namespace BTSZip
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
                return _entries.Select((entry, index) => new ArchiveFileInfo { Index = index, FileName = (entry.Key ?? string.Empty).Replace('/', '\\'), IsDirectory = entry.IsDirectory }).ToList().AsReadOnly();
            }
        }

        /// <summary>
        /// Extracts the entries at these indexes under directory, with their folders.
        /// </summary>
        public void ExtractFiles(string directory, params int[] indexes)
        {
            Directory.CreateDirectory(directory);
            foreach (int index in indexes)
            {
                if (index < 0 || index >= _entries.Count)
                {
                    throw new ArgumentOutOfRangeException("indexes", index, "no such entry in the archive");
                }
                IArchiveEntry entry = _entries[index];
                if (entry.IsDirectory)
                {
                    Directory.CreateDirectory(Path.Combine(directory, entry.Key));
                    continue;
                }
                entry.WriteToDirectory(directory, new ExtractionOptions { ExtractFullPath = true, Overwrite = true });
            }
        }

        public void Dispose()
        {
            _archive.Dispose();
        }
    }
}
