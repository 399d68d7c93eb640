// Own code for the TCP server TCPApiManager listens with (no library in the repository or the
// registry provides it): what one read from a client brought.
using System;

namespace BTS.PipeAPI
{
    public class TcpServerReceviceaEventArgs : EventArgs
    {
        public TcpServerReceviceaEventArgs(TClient client, byte[] data)
        {
            TClient = client;
            Data = data;
        }

        /// <summary>
        /// The client the bytes came from; answers go back to it.
        /// </summary>
        public TClient TClient { get; private set; }

        /// <summary>
        /// The bytes of one read.
        /// </summary>
        public byte[] Data { get; private set; }
    }
}
