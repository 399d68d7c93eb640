// Stand-in for BTSZip.FileOverwriteEventArgs (SevenZipSharp's): the arguments of the event an extractor raises before
// it overwrites a file: the file's name, which the handler may change, or Cancel.
using System;

namespace BTSZip
{
    public class FileOverwriteEventArgs : EventArgs
    {
        public FileOverwriteEventArgs(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; set; }

        public bool Cancel { get; set; }
    }
}
