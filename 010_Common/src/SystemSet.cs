using System;

namespace Common
{
    /// <summary>
    /// The system settings of the client (start mode, step editing, display ...), held by
    /// SysConfigParam.sysSet.
    /// </summary>
    [Serializable]
    public partial class SystemSet
    {
        /// <summary>
        /// The start mode the client runs in.
        /// </summary>
        [IniConventionalAttributes]
        public StartMode StartModee { get; set; } = StartMode.Normal;
    }
}
