using Common;
using Common.Log;

namespace DorveMex.BLL
{
    /// <summary>
    /// The log a calibration class writes to until it is given one: its tips go to the calibration
    /// log (LogNC), errors as errors, the others as hints.
    /// </summary>
    public class DefaultCaliInfo : ITipLog
    {
        public void SendTip(Leaver leaver, string strMsg)
        {
            if (leaver == Leaver.Error)
            {
                LogNC.LogErr(strMsg);
            }
            else
            {
                LogNC.LogHit(strMsg);
            }
        }
    }
}
