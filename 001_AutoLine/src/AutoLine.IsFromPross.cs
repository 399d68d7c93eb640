using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// MerryStackIn: whether the tray being stored comes from the ageing (formation) process,
        /// by the process the fixture's tray was given (fix.Ops: "0" formation, "1" capacity, as
        /// the fixture keeps and restores it). A tray with no process recorded counts as not from
        /// the process. bShowTip: the answer is also shown to the operator.
        /// </summary>
        private bool IsFromPross(FixtureStatus fix, bool bShowTip)
        {
            string strOps = (fix.Ops ?? string.Empty).Trim();
            bool bFromPross = strOps == "0";
            LogFile.LogHit(string.Format("夹具{0}托盘工序[{1}],{2}老化线入库", fix.FixtureID, strOps, bFromPross ? "是" : "不是"));
            if (bShowTip)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.AutoLine, string.Format("托盘工序[{0}],{1}老化线入库", strOps, bFromPross ? "是" : "不是"));
            }
            return bFromPross;
        }
    }
}
