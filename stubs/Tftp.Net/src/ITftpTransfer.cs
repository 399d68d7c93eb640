// Stand-in for Tftp.Net.ITftpTransfer: one read or write request the server hands to its caller.
using System.IO;

namespace Tftp.Net
{
    public interface ITftpTransfer
    {
        event TftpProgressHandler OnProgress;
        event TftpEventHandler OnFinished;
        event TftpErrorHandler OnError;

        /// <summary>The file name the peer asked for.</summary>
        string Filename { get; }

        /// <summary>The stream given to Start: read from for a read request, written to for a write request.</summary>
        Stream InputOutputStream { get; }

        /// <summary>Runs the transfer on the stream (in the background).</summary>
        void Start(Stream data);

        /// <summary>Refuses or stops the transfer, sending the peer the error packet.</summary>
        void Cancel(TftpErrorPacket reason);
    }
}
