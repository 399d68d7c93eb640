using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// The PLC conditions of a fixture on its way into the given stage (e.g. while it waits
        /// for NegaPressCali): read as the other stage checks of the line read them,
        /// GetProgressCnd(status, 1).
        /// </summary>
        public ProgressCnd GetProgressCnd(FixtureStatus status, FixtureStatus.Progress progress)
        {
            ProgressCnd cnd = GetProgressCnd(status, 1);
            if (cnd == null)
            {
                LogFile.LogHit(string.Format("夹具{0}进入{1}阶段的条件未读到", status.FixtureID, progress));
            }
            return cnd;
        }
    }
}
