namespace Common
{
    public partial class DevType
    {
        /// <summary>
        /// The MiniCell352 device (the auto line's log queries key its channels by it).
        /// </summary>
        public const type M0352 = type.MiniCell352;

        /// <summary>
        /// The first device whose logs are Plus logs (DevLog.DicLogsPlus): the Plus range.
        /// </summary>
        public const type M0355 = type.DevTypeMin;
    }
}
