namespace Common
{
    public partial class Device
    {
        /// <summary>
        /// The device types the channel views draw by under this name: from BAC up a channel's
        /// aux values are drawn in the Plus layout, from MPG up the end time of a rest is shown;
        /// both are the first Plus type.
        /// </summary>
        public static class Type
        {
            public const Common.DevType.type BAC = Common.DevType.type.DevTypeMin;
            public const Common.DevType.type MPG = Common.DevType.type.DevTypeMin;
        }

        /// <summary>
        /// The device records data while idle (free measurement): the channel view marks an idle
        /// channel whose recording bit is set.
        /// </summary>
        public bool EnableFreeData { get; set; }
    }
}
