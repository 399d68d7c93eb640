using Common.Log;

namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// The report target of the Plus auto line before a window takes over: every tip and display
    /// line goes to the log file, with its fixture and level.
    /// </summary>
    public class DefaultAutoLogInfo : ILogInfo
    {
        public void SendTip(int nFixID, Leaver leaver, string strMsg)
        {
            LogFile.LogHit(string.Format("Fix{0} [{1}] {2}", nFixID, leaver, strMsg));
        }

        public void SendDpl(int nFixID, Leaver leaver, string strMsg)
        {
            LogFile.LogHit(string.Format("Fix{0} [{1}] {2}", nFixID, leaver, strMsg));
        }
    }
}
