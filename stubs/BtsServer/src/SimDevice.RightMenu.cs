// Stands in for the BtsServer service: the temperature boxes (thermostats) the device's channels
// are mapped to, by box and floor, and the channels run in parallel under a main channel, as the
// client's channel menu sets and frees them.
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

        /// <summary>
        /// The parallel groups: a main channel's members, by the main channel.
        /// </summary>
        public Dictionary<uint, List<uint>> Parallels = new Dictionary<uint, List<uint>>();

        /// <summary>
        /// Operation 1 runs the members in parallel under the main channel, 2 frees the main
        /// channel's group; the group as it was set (or freed) is returned. Null: refused (a
        /// channel not on the device, testing, or in another group).
        /// </summary>
        public List<uint> SetParallel(uint operation, uint mainCh, IList<uint> members)
        {
            List<uint> group;
            if (operation == 2)
            {
                if (!Parallels.TryGetValue(mainCh, out group))
                {
                    return null;
                }
                Parallels.Remove(mainCh);
                return group;
            }
            if (operation != 1 || members.Count == 0)
            {
                return null;
            }
            group = new List<uint>(members);
            foreach (uint ch in new List<uint>(group) { mainCh })
            {
                SimChannel c = FindChannel(ch);
                if (c == null || c.Status == TChStatus.esTesting || InGroup(ch))
                {
                    return null;
                }
            }
            Parallels[mainCh] = group;
            return group;
        }

        private bool InGroup(uint ch)
        {
            foreach (KeyValuePair<uint, List<uint>> pair in Parallels)
            {
                if (pair.Key == ch || pair.Value.Contains(ch))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
