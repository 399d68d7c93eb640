namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The fire-alarm connection the engine keeps (_FactoryFireAlarmTcp); the spray windows
        /// map its alarms to fixtures through it.
        /// </summary>
        public partial class FireAlarmBase
        {
            /// <summary>
            /// The line configuration the alarm maps its devices to fixtures by.
            /// </summary>
            public AutoLineSysConfig Config { get; set; }

            /// <summary>
            /// The fixture (1-based) of a device's unit, where each device carries
            /// FixCountEachDev fixtures, one a unit: (device - 1) * FixCountEachDev + unit.
            /// </summary>
            public int GetFixID(int nDevID, int nUnitID)
            {
                return (nDevID - 1) * Config.FixCountEachDev + nUnitID;
            }
        }
    }
}
