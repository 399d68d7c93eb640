// Stand-in for BTSZip.ProgressEventArgs (SevenZipSharp's): the arguments of an extractor's progress event: how far it
// has come and by how much since the last event, in percent.
using System;

namespace BTSZip
{
    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(byte percentDone, byte percentDelta)
        {
            PercentDone = percentDone;
            PercentDelta = percentDelta;
        }

        public byte PercentDone { get; private set; }

        public byte PercentDelta { get; private set; }
    }
}
