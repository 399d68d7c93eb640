namespace Common
{
    /// <summary>
    /// Choices of the auto-line settings (fire alarm, L52 link, advanced protection).
    /// </summary>
    public static class AutoLineConfigEnum
    {
        /// <summary>
        /// Where the advanced protection parameters are read from.
        /// </summary>
        public enum AdvancedProtectionParamPath
        {
            Default,
            Specified,
            // The engine reads the same two choices by these names.
            defaultPath = Default,
            SpecifyPath = Specified,
        }

        /// <summary>
        /// How the line's heartbeat to the PLC is sent.
        /// </summary>
        public enum HeartbeatFunctionSelection
        {
            HeartbeatPackage,
            CylinderValue,
        }

        /// <summary>
        /// How the L52 line's PLC is reached.
        /// </summary>
        public enum L52SelectMode
        {
            ModBus_52,
            TCP,
            TCP_52,
        }
    }
}
