using System.Collections.Generic;

namespace Common.BTSJudgOKNG
{
    public partial class PretestJudg
    {
        /// <summary>
        /// The items the pretest page offers (every item but Null).
        /// </summary>
        public static readonly List<PretestJudgType> DefaultType = new List<PretestJudgType> { PretestJudgType.DCIR, PretestJudgType.接触阻抗Vdc };

        /// <summary>
        /// The name an item is shown and saved by.
        /// </summary>
        public static string Text(PretestJudgType t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The item a name shown by Text stands for; Null for a name no item has.
        /// </summary>
        public static PretestJudgType TextToType(string text)
        {
            PretestJudgType t;
            if (!string.IsNullOrWhiteSpace(text) && System.Enum.TryParse(text.Trim(), false, out t))
            {
                return t;
            }
            return PretestJudgType.Null;
        }
    }
}
