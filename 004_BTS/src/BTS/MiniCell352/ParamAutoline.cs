namespace BTS.MiniCell352
{
    /// <summary>
    /// The auto line's parameters the fixture grid reads: how the line's channels come in.
    /// </summary>
    public static class ParamAutoline
    {
        /// <summary>
        /// How the channels come in: from the server's channel list, or over a serial port (no
        /// channel list then).
        /// </summary>
        public enum ChlType
        {
            NetworkChl = 0,
            SerialPortChl = 1,
        }

        /// <summary>
        /// How this line's channels come in (from the server unless set otherwise).
        /// </summary>
        public static ChlType ChlNo { get; set; } = ChlType.NetworkChl;
    }
}
