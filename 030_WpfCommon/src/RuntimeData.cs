using Common;
using Infrastructure.Core;
using Regedit;
using System.Windows.Controls;
using WpfCommon.Models.Config;
using System.Windows;

namespace WpfCommon
{
    /// <summary>
    /// Holds the loaded settings as static fields, shared by every caller in the process; both are
    /// null until something assigns them.
    /// </summary>
    public partial class RuntimeData
    {
        #region 注册表相关
        /// <summary>
        /// 注册表属性
        /// </summary>
        public static SysConfigParam SysConfig;
        /// <summary>
        /// 注册表属性
        /// </summary>
        public static BTSRegedit BTSRegedit;
        #endregion
        
    }
}
