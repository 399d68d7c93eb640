// Stands in for the BtsServer service: the temperature boxes (thermostats) the device's channels
// are mapped to, by box and floor, as the client's channel menu sets and frees them.
using System.Collections.Generic;
using BTSPLUS;

namespace BtsServer
{
    public partial class SimDevice
    {
        /// <summary>
        /// The channels mapped to each box and floor, by "box-floor".
        /// </summary>
        public Dictionary<string, TThermostatMap> TempBoxes = new Dictionary<string, TThermostatMap>();

        /// <summary>
        /// Operation 1 maps the channels named to the box and floor (in place of what it held),
        /// 2 frees the box and floor. False: an operation not known or a channel not on the device.
        /// </summary>
        public bool SetTempBox(uint operation, TThermostatMap map)
        {
            string key = string.Format("{0}-{1}", map.ThermostatID, map.FloorID);
            if (operation == 2)
            {
                TempBoxes.Remove(key);
                return true;
            }
            if (operation != 1)
            {
                return false;
            }
            foreach (uint ch in map.ChsList)
            {
                if (FindChannel(ch) == null)
                {
                    return false;
                }
            }
            TempBoxes[key] = map;
            return true;
        }
    }
}
