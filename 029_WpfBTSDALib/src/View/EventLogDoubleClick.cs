using System;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// A log entry double-clicked in WinShowLog: the data record (SeqID, with the offsets of the
    /// merged files) the frame goes to.
    /// </summary>
    public class EventLogDoubleClick : EventArgs
    {
        public EventLogDoubleClick(uint seqID)
        {
            SeqID = seqID;
        }

        public uint SeqID { get; private set; }
    }
}
