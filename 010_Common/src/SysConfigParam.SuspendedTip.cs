using System.Collections.Generic;

namespace Common
{
    public partial class SysConfigParam
    {
        /// <summary>
        /// The rows the channel view's hover tip shows (channel ID, remark, battery mass, test
        /// name, backup directory); none until chosen.
        /// </summary>
        [IniConventionalAttributes]
        public List<SuspendedTip.type> ListSuspendedType { get; set; } = new List<SuspendedTip.type>();
    }
}
