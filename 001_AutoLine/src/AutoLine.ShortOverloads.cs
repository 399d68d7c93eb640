using Common;
using Interface.LeakRate;

namespace AutoLine
{
    /// <summary>
    /// Shorter overloads of engine members that the engine files call with fewer arguments than
    /// the declared member takes, written from those calls.
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// Moves the fixture to a new stage on the normal path: the fixture's error is cleared
        /// (the calls that keep it pass bClearErr false).
        /// </summary>
        public void SaveProgress(FixtureStatus status, FixtureStatus.Progress newProgress)
        {
            SaveProgress(status, newProgress, true);
        }

        /// <summary>
        /// The step (recipe) the channel's current test runs, as the server's database keeps it;
        /// null for a missing channel.
        /// </summary>
        public Step GetStepInfo(Channel chl)
        {
            if (chl == null)
            {
                return null;
            }
            return Common.MySql.GetStepChlInfo(chl);
        }

        /// <summary>
        /// Calibration status with no error text: the calibrating fixture's error is cleared.
        /// </summary>
        public void SetCaliStatus(N2Define.N2CaliStatus status, int nResult, string strCaliPath)
        {
            SetCaliStatus(status, nResult, strCaliPath, string.Empty);
        }
    }
}
