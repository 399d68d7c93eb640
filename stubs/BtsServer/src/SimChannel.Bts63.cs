// Stands in for the BtsServer service: the end of a channel's test, which the server records (Bts63Store).
using System;

namespace BtsServer
{
    public partial class SimChannel
    {
        /// <summary>
        /// Called when the test the channel runs reaches its end.
        /// </summary>
        public Action<SimChannel> Ended;
    }
}
