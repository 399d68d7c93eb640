namespace Common.BTSJudgOKNG
{
    /// <summary>
    /// How a running fixture's step is changed (AutoLineSysConfig.changeStepConfig).
    /// </summary>
    public partial class ChangeStepType_DRAVOBEX
    {
        /// <summary>
        /// Step change mode.
        /// </summary>
        public enum type
        {
            NoNeed,
            Manual,
            Timing,
            TimingPause,
            TimingEnd,
        }
    }
}
