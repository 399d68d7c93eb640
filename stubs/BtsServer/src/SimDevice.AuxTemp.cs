// Stands in for the BtsServer service: the temperature at each aux channel's probe, by board and
// channel (from 0) as "board-channel"; a probe not given is at the room's 25 degrees C.
using System.Collections.Generic;

namespace BtsServer
{
    public partial class SimDevice
    {
        public Dictionary<string, double> AuxTemps = new Dictionary<string, double>();

        public double AuxTemp(string key)
        {
            lock (AuxTemps)
            {
                double temp;
                return AuxTemps.TryGetValue(key, out temp) ? temp : 25.0;
            }
        }
    }
}
