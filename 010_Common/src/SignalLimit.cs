using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One BMS signal limit of a step (StepLimitItem.BmsLimit): which kind of limit the signal sets,
    /// the signal (its DBC global ID, name, unit and message unit), and how it compares.
    /// </summary>
    public partial class SignalLimit
    {
        public FollowStep.FollowType LimitType { get; set; }

        public uint SigGlobal { get; set; }

        public string SigName { get; set; } = "";

        public string SigUnit { get; set; } = "";

        /// <summary>
        /// The message unit, from 0 (the protocol counts from 1).
        /// </summary>
        public int UnitIndex { get; set; }

        /// <summary>
        /// 1: the signal's absolute value is compared; 0: the value as it is.
        /// </summary>
        public byte AbsCmp { get; set; }

        public CompareBase.compareType CmpType { get; set; } = CompareBase.compareType.Larger;

        /// <summary>
        /// The text of AbsCmp the limit editor's column shows (yes / no).
        /// </summary>
        public string GetAbsCompare()
        {
            return AbsCmp != 0 ? Resource.Resource.yes : Resource.Resource.no;
        }

        /// <summary>
        /// Sets UnitIndex from SigUnit: its place in the units the limit kind is read in
        /// (FollowStep.GetUnitStr, matched lower-cased), -1 when the kind has no such unit.
        /// </summary>
        public void SetUnitIndex()
        {
            string strUnit = SigUnit == null ? "" : SigUnit.Trim().ToLower();
            UnitIndex = FollowStep.GetUnitStr(LimitType, true).IndexOf(strUnit);
        }

        /// <summary>
        /// The limit as its operator cell's tip reads: the signal (|signal| when its absolute value is
        /// compared), the operator and the limit kind.
        /// </summary>
        public static string GetToolTipText(byte absCmp, FollowStep.FollowType limitType, CompareBase.compareType cmpType)
        {
            return GetToolTipText(absCmp != 0 ? Resource.Resource.yes : Resource.Resource.no, FollowStep.Text(limitType), CompareBase.Text(cmpType));
        }

        /// <summary>
        /// As above from the cells' texts: the abs column's text (yes / no), the limit kind's and the operator's.
        /// </summary>
        public static string GetToolTipText(string strAbs, string strLimitType, string strOperator)
        {
            string strSignal = strAbs == Resource.Resource.yes ? "|signal|" : "signal";
            return string.Format("{0} {1} {2}", strSignal, strOperator, strLimitType).Trim();
        }
    }
}
