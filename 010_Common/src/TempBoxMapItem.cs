using System;

namespace Common
{
    /// <summary>
    /// One channel bound to a floor of a temperature box (thermostat).
    /// </summary>
    public class TempBoxMapItem
    {
        public int DevID { get; set; }

        public int UnitID { get; set; }

        public int ChlID { get; set; }

        public int ThermostatID { get; set; }

        public int FloorID { get; set; }

        /// <summary>
        /// The box floor the channel is bound to, as "thermostat-floor" (box 3 floor 2: "3-2").
        /// </summary>
        public string Key
        {
            get { return TempBoxMap.MakeKey(ThermostatID, FloorID); }
        }

        public override string ToString()
        {
            return string.Format("{0}-{1}-{2}", DevID, UnitID, ChlID);
        }
    }
}
