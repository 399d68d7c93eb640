using System.Collections.Generic;

namespace Common
{
    public partial class SysConfigParam
    {
        /// <summary>
        /// The sound level set per protection code (the alarm page's level column); codes without
        /// one have level 0.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<uint, int> dicLogGrade_voice { get; set; } = new Dictionary<uint, int>();

        /// <summary>
        /// The sound file played for each level (the default wav for a level without one).
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, string> dicgradePath { get; set; } = new Dictionary<int, string>();
    }
}
