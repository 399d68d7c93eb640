using Common.Log;

namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// Where the Plus auto line's process steps report: a tip for a fixture's log view and a line
    /// for the display (the MiniCell window implements it).
    /// </summary>
    public interface ILogInfo
    {
        void SendTip(int nFixID, Leaver leaver, string strMsg);

        void SendDpl(int nFixID, Leaver leaver, string strMsg);
    }
}
