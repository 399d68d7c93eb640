using Common.Log;

namespace Common
{
    /// <summary>
    /// Receives the tips a long-running job (calibration, auto line) shows the user.
    /// </summary>
    public interface ITipLog
    {
        void SendTip(Leaver leaver, string strMsg);
    }
}
