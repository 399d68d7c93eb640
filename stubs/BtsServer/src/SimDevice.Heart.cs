// Stands in for the BtsServer service: a device whose data files have stopped reaching the
// server, which the server names in its reply to the client's heartbeat.
namespace BtsServer
{
    public partial class SimDevice
    {
        /// <summary>
        /// The device's data has stopped reaching the server (set by whoever runs the stand-in).
        /// </summary>
        public volatile bool NoDataFile;
    }
}
