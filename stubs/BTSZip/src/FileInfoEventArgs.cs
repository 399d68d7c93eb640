// Stand-in for BTSZip.FileInfoEventArgs (SevenZipSharp's): the arguments of the event an extractor raises when it
// starts on an entry: the entry and how far the extraction has come.
using System;

namespace BTSZip
{
    public class FileInfoEventArgs : EventArgs
    {
        public FileInfoEventArgs(ArchiveFileInfo fileInfo, byte percentDone)
        {
            FileInfo = fileInfo;
            PercentDone = percentDone;
        }

        public ArchiveFileInfo FileInfo { get; private set; }

        public byte PercentDone { get; private set; }
    }
}
