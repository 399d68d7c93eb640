using System.Collections.Generic;

namespace Common
{
    public partial class SystemSet
    {
        /// <summary>
        /// The area (as the data upload names it) each device stands in, by device ID.
        /// </summary>
        [IniConventionalAttributes]
        public Dictionary<int, string> DictDSDev2Location { get; set; } = new Dictionary<int, string>();
    }
}
