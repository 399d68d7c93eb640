using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One BMS signal limit of a charge or discharge step (BmsChgDchgLimitParam): the kind of value
    /// the signal limits, whether it is the upper or the lower limit (the negative ones for discharge,
    /// whose output is negative), the signal's name and unit, and whether its absolute value counts.
    /// </summary>
    public class ChgDchgSigLimit
    {
        public enum LimitModes
        {
            None = 0,
            UpperLimit = 1,
            LowerLimit = 2,
            UpperLimitNegative = 3,
            LowerLimitNegative = 4,
        }

        /// <summary>
        /// The modes offered to a step that is neither a charge nor a discharge step.
        /// </summary>
        public static readonly List<LimitModes> DefaultLimitModes = new List<LimitModes>
        {
            LimitModes.UpperLimit, LimitModes.LowerLimit, LimitModes.UpperLimitNegative, LimitModes.LowerLimitNegative,
        };

        public FollowStep.FollowType LimitType { get; set; }

        public LimitModes LimitMode { get; set; }

        public string SigName { get; set; } = "";

        public string SigUnit { get; set; } = "";

        /// <summary>
        /// SigUnit's place in the units the limit kind is read in, -1 when the kind has no such unit.
        /// </summary>
        public int UnitIndex { get; set; }

        /// <summary>
        /// 1: the signal's absolute value is compared; 0: the value as it is.
        /// </summary>
        public byte AbsCmp { get; set; }

        public static string Text(LimitModes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The mode a text from Text stands for; other text gives None.
        /// </summary>
        public static LimitModes TextToLimitModes(string text)
        {
            LimitModes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t) && Enum.IsDefined(typeof(LimitModes), t))
                return t;
            return LimitModes.None;
        }

        /// <summary>
        /// The text of AbsCmp the limit editor's column shows (yes / no).
        /// </summary>
        public string GetAbsCompare()
        {
            return AbsCmp != 0 ? Resource.Resource.yes : Resource.Resource.no;
        }

        /// <summary>
        /// Sets UnitIndex from SigUnit, matched lower-cased among FollowStep.GetUnitStr of the kind.
        /// </summary>
        public void SetUnitIndex()
        {
            string strUnit = SigUnit == null ? "" : SigUnit.Trim().ToLower();
            UnitIndex = FollowStep.GetUnitStr(LimitType, true).IndexOf(strUnit);
        }
    }
}
