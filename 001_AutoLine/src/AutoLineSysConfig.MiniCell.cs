using System.Linq;

namespace AutoLine
{
    /// <summary>
    /// What the MiniCell window reads of the line's config besides the settings the file holds.
    /// </summary>
    public partial class AutoLineSysConfig
    {
        /// <summary>
        /// The line's device type, as DevType names it.
        /// </summary>
        public global::Common.DevType.type Type
        {
            get { return global::Common.DevType.TextToType(DevType); }
        }

        /// <summary>
        /// Whether the line's fixtures are all of one kind (all formation or all capacity).
        /// </summary>
        public bool IsOneKindFix
        {
            get { return DicFixFormOrCap.Values.Distinct().Count() <= 1; }
        }
    }
}
