using System.Collections.Generic;

namespace Common
{
    public partial class SysConfigParam
    {
        /// <summary>
        /// The formation and capacity process flows (by name) the protection windows offer, the
        /// old and the new ones.
        /// </summary>
        [IniConventionalAttributes]
        public List<string> ListFormFlow { get; set; } = new List<string>();

        [IniConventionalAttributes]
        public List<string> ListCapFlow { get; set; } = new List<string>();

        [IniConventionalAttributes]
        public List<string> ListFormNewFlow { get; set; } = new List<string>();

        [IniConventionalAttributes]
        public List<string> ListCapNewFlow { get; set; } = new List<string>();

        /// <summary>
        /// The client is the 8.1 one: its channel cells are laid out at a fixed row height scaled
        /// by the battery size.
        /// </summary>
        [IniConventionalAttributes]
        public bool IsClient81 { get; set; }
    }
}
