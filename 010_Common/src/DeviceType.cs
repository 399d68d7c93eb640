namespace Common
{
    /// <summary>
    /// The device-type bounds the channel menu compares a channel's or node's DevType with under
    /// this name, in DevType's numbering: PFC opens the 8.3 types (the 9S series: the 32-channel
    /// map), PFCPlus the Plus types (the Plus alarm packet and channel map), and ITECHBUFFERBOX
    /// the types whose continue takes the sub-step path and whose move matches aux channels by
    /// type alone, which the WPF menu checks at the same places with DevType.IsPlus.
    /// </summary>
    public static class DeviceType
    {
        public static class type
        {
            public const DevType.type PFC = DevType.type.DevType83;

            public const DevType.type PFCPlus = DevType.type.DevTypeMin;

            public const DevType.type BTS4000 = DevType.type.BTS4000;
        }

        public const DevType.type ITECHBUFFERBOX = DevType.type.DevTypeMin;
    }
}
