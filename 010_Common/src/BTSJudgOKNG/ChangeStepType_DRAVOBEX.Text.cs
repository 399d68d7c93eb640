using System.Collections.Generic;

namespace Common.BTSJudgOKNG
{
    public partial class ChangeStepType_DRAVOBEX
    {
        /// <summary>
        /// The step change modes the page offers.
        /// </summary>
        public static readonly List<type> DefaultType = new List<type> { type.NoNeed, type.Manual, type.Timing, type.TimingPause, type.TimingEnd };

        /// <summary>
        /// The name a mode is shown and saved by.
        /// </summary>
        public static string Text(type t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The mode a name shown by Text stands for; NoNeed for a name no mode has.
        /// </summary>
        public static type TextToType(string text)
        {
            type t;
            if (!string.IsNullOrWhiteSpace(text) && System.Enum.TryParse(text.Trim(), false, out t))
            {
                return t;
            }
            return type.NoNeed;
        }
    }
}
