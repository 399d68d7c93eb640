using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One BMS signal limit of a step (StepLimitItem.BmsLimit): which kind of limit the signal sets,
    /// the signal (its GARRAVEX global ID, name, unit and message unit), and how it compares.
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
    }
}
