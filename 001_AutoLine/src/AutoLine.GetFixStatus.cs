using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Before an ATL export: whether the statuses of the fixtures the line controller reports
        /// (ListFixStatus, the client's auto-line parameter set) are in hand. The export reads the
        /// fixtures by that list; without it (not yet received from the line controller) the
        /// export waits and is tried again.
        /// </summary>
        private bool GetFixStatus()
        {
            if (ListFixStatus == null || ListFixStatus.Count == 0)
            {
                LogFile.LogHit("GetFixStatus() 未获取到线体夹具状态");
                return false;
            }
            return true;
        }
    }
}
