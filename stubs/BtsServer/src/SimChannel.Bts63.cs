// Stands in for the BtsServer service: the end of a channel's test and the protections it stops on, which the
// server records (Bts63Store).
using System;

namespace BtsServer
{
    public partial class SimChannel
    {
        /// <summary>
        /// Called when the test the channel runs reaches its end.
        /// </summary>
        public Action<SimChannel> Ended;

        /// <summary>
        /// Called when the test the channel runs stops protected (LogCode, LogValue).
        /// </summary>
        public Action<SimChannel> Protected;
    }
}
