namespace Common
{
    public partial class DevType
    {
        /// <summary>
        /// Monitor boxes and the types after them: their alarms open the channel's data at once
        /// (AlarmWnd). They start at the monitor device type.
        /// </summary>
        public const type Dev_MonitorBox = type.DEV_MONITOR;

        /// <summary>
        /// Bounds of device kinds in type order, as the channel map compares them.
        /// </summary>
        public static class EnumDevType
        {
            /// <summary>
            /// The aging cabinets and the types after them: their map cells show the channel's
            /// type number and a tall text box; the same bound from which the map panel lays out
            /// the high-density cabinets (MapPanel's high_dense_236).
            /// </summary>
            public const type AGINGCABINET = type.high_dense_236;
        }
    }
}
