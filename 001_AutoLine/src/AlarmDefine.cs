namespace AutoLine
{
    /// <summary>
    /// Settings of the line's fire alarm.
    /// </summary>
    public class AlarmDefine
    {
        /// <summary>
        /// How the alarm is started (AutoLineSysConfig.AlarmMode).
        /// </summary>
        public enum AlarmStartMode
        {
        }
    }
}
