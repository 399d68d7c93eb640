using System.IO;
using Common;

namespace WpfCommon
{
    /// <summary>
    /// The system settings of the WPF programs: read from and saved into the config folder's
    /// SysConfigParam.iconf, the file the client keeps them in.
    /// </summary>
    public static class SysconfigInit
    {
        /// <summary>
        /// The settings file.
        /// </summary>
        public static string ConfigPath()
        {
            return Path.Combine(BTS.ConfigDir(), "SysConfigParam.iconf");
        }

        /// <summary>
        /// The settings of the file; the defaults for what it does not hold (all of them when
        /// there is no file).
        /// </summary>
        public static SysConfigParam LoadConfig()
        {
            return SysConfigParam.LoadConfigByIni(null, ConfigPath());
        }

        /// <summary>
        /// Saves the settings in use (RuntimeData.SysConfig) into the file.
        /// </summary>
        public static void SaveConfig()
        {
            SysConfigParam.SaveSysConfig(RuntimeData.SysConfig, ConfigPath());
        }
    }
}
