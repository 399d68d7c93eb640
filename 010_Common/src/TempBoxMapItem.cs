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

        public DevType.type DevType { get; set; }

        /// <summary>
        /// The kind of device the channel is bound to (a temperature box unless said otherwise).
        /// </summary>
        public OtherDev.type OtherDevType { get; set; } = OtherDev.type.temp;

        /// <summary>
        /// Unit and channel numbers as users count them (from 1).
        /// </summary>
        public int UnitIDDisplay
        {
            get { return UnitID + 1; }
        }

        public int ChlIDDisplay
        {
            get { return ChlID + 1; }
        }

        public override string ToString()
        {
            return string.Format("{0}-{1}-{2}", DevID, UnitID, ChlID);
        }
    }
}
