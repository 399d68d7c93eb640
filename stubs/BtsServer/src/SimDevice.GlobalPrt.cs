// Stands in for the BtsServer service: the global protection the client last set on the device
// (fire temperature, fixture error voltages, air-pressure release, record-zero time ...).
using BTSPLUS;

namespace BtsServer
{
    public partial class SimDevice
    {
        /// <summary>
        /// The global protection last set (null: none yet).
        /// </summary>
        public volatile TPacketGlobalPrt GlobalPrt;
    }
}
