namespace Common
{
    public partial class DevType
    {
        /// <summary>
        /// The fixture capacity devices of the auto line and the types after them: they speak the
        /// Plus protocol, so their logs are read from the Plus log list (DevLog.DicLogsPlus), as
        /// AutoLineLog does. They start at the first Plus type.
        /// </summary>
        public const type DevFixturesCap = type.DevTypeMin;
    }
}
