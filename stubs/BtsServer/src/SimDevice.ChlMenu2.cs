// Stands in for the BtsServer service: the step resets under way on the device (channel menu).
using System.Collections.Generic;

namespace BtsServer
{
    public partial class SimDevice
    {
        /// <summary>
        /// The channel of each reset whose steps and continue are still to come, by its GUID.
        /// </summary>
        public Dictionary<string, uint> Resets = new Dictionary<string, uint>();
    }
}
