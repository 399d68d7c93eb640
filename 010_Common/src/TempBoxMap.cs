using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Which channels of a device are bound to which temperature box floor, by box floor key
    /// "thermostat-floor". A channel is bound to one floor at most.
    /// </summary>
    public class TempBoxMap
    {
        public enum Action
        {
            inqueire = 0,
            Set = 1,
            add = 1,
            Del = 2,
            del = 2,
            Remove = 2,
            Send = 1,
        }

        public Dictionary<string, List<TempBoxMapItem>> DicMap { get; set; } = new Dictionary<string, List<TempBoxMapItem>>();

        public static string MakeKey(int thermostatID, int floorID)
        {
            return string.Format("{0}-{1}", thermostatID, floorID);
        }

        /// <summary>
        /// Binds the item's channel to its box floor; a binding the channel had before is
        /// dropped.
        /// </summary>
        public void AddMap(TempBoxMapItem item)
        {
            if (item == null)
                return;
            RemoveChl(item.UnitID, item.ChlID);
            List<TempBoxMapItem> list;
            if (!DicMap.TryGetValue(item.Key, out list))
            {
                list = new List<TempBoxMapItem>();
                DicMap[item.Key] = list;
            }
            list.Add(item);
        }

        /// <summary>
        /// Unbinds every channel of a box floor.
        /// </summary>
        public void DelMap(int thermostatID, int floorID)
        {
            DicMap.Remove(MakeKey(thermostatID, floorID));
        }

        /// <summary>
        /// The binding of a channel, or null.
        /// </summary>
        public TempBoxMapItem LookForChl(int unitID, int chlID)
        {
            foreach (List<TempBoxMapItem> list in DicMap.Values)
            {
                foreach (TempBoxMapItem item in list)
                {
                    if (item.UnitID == unitID && item.ChlID == chlID)
                        return item;
                }
            }
            return null;
        }

        void RemoveChl(int unitID, int chlID)
        {
            foreach (KeyValuePair<string, List<TempBoxMapItem>> pair in new List<KeyValuePair<string, List<TempBoxMapItem>>>(DicMap))
            {
                pair.Value.RemoveAll(p => p.UnitID == unitID && p.ChlID == chlID);
                if (pair.Value.Count == 0)
                    DicMap.Remove(pair.Key);
            }
        }

        /// <summary>
        /// The channels bound to the same box floor as the channel (itself among them), or null
        /// when it is bound to none.
        /// </summary>
        public List<TempBoxMapItem> LookForTempBox(int unitID, int chlID)
        {
            TempBoxMapItem item = LookForChl(unitID, chlID);
            if (item == null)
            {
                return null;
            }
            List<TempBoxMapItem> list;
            return DicMap.TryGetValue(item.Key, out list) ? list : null;
        }
    }
}
