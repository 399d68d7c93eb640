namespace Common
{
    /// <summary>
    /// What the BMS limit editor needs of a signal limit: the tip of its operator cell and the
    /// unit index from its unit.
    /// </summary>
    public partial class SignalLimit
    {
        /// <summary>
        /// The limit in words: the signal (its absolute value when absCmp is 1), the operator and
        /// the limit kind the signal is compared with, e.g. "|Signal| > FixedInput".
        /// </summary>
        public static string GetToolTipText(byte absCmp, FollowStep.FollowType limitType, CompareBase.compareType cmpType)
        {
            string strSignal = absCmp != 0 ? "|Signal|" : "Signal";
            return string.Format("{0} {1} {2}", strSignal, CompareBase.Text(cmpType), FollowStep.Text(limitType));
        }

        /// <summary>
        /// As GetToolTipText, from the texts of the grid's cells: the abs column (yes / no), the
        /// limit kind and the operator.
        /// </summary>
        public static string GetToolTipText(string strAbs, string strLimitType, string strCmpType)
        {
            byte absCmp = (byte)(strAbs == Resource.Resource.yes ? 1 : 0);
            return GetToolTipText(absCmp, FollowStep.TextToFollowType(strLimitType), CompareBase.TextToCompareType(strCmpType));
        }

        /// <summary>
        /// Sets UnitIndex from SigUnit: its place (lower-cased) among the units of the limit kind,
        /// -1 when the kind has no such unit.
        /// </summary>
        public void SetUnitIndex()
        {
            string strUnit = SigUnit == null ? "" : SigUnit.Trim().ToLower();
            UnitIndex = FollowStep.GetUnitStr(LimitType, true).IndexOf(strUnit);
        }
    }
}
