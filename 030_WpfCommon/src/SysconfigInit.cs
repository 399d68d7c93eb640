using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Common;
using Newtonsoft.Json;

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

        /// <summary>
        /// Hands the compare curves (RuntimeData.CompareCurveList) to the other running WPF
        /// programs (the client and the data analysis): WM_COPYDATA 9004 with the list as JSON,
        /// which their main windows take in as their own compare curves.
        /// </summary>
        public static void NoticeRefreshConfigCompareCurveList()
        {
            string json = JsonConvert.SerializeObject(RuntimeData.CompareCurveList);
            int currentId = Process.GetCurrentProcess().Id;
            foreach (string name in new[] { "BTS", "BTSDA" })
            {
                foreach (Process process in Process.GetProcessesByName(name))
                {
                    if (process.Id == currentId || process.MainWindowHandle == IntPtr.Zero)
                    {
                        continue;
                    }
                    WndDefine.COPYDATASTRUCT_NDA data;
                    data.dwData = (IntPtr)9004;
                    data.lpData = json;
                    data.cbData = Encoding.Default.GetBytes(json).Length * 2 + 1;
                    WndDefine.SendMessage(process.MainWindowHandle, WndDefine.WM_COPYDATA, 0, ref data);
                }
            }
        }

        /// <summary>
        /// Hands the data analysis settings (RuntimeData.SysConfig.SysDA) to the other running
        /// WPF programs: WM_COPYDATA 9003 with them as JSON, which their main windows take in as
        /// their own (MainWindow.UpdataConfigDA).
        /// </summary>
        public static void NoticeRefreshConfigDA()
        {
            string json = JsonConvert.SerializeObject(RuntimeData.SysConfig.SysDA);
            int currentId = Process.GetCurrentProcess().Id;
            foreach (string name in new[] { "BTS", "BTSDA" })
            {
                foreach (Process process in Process.GetProcessesByName(name))
                {
                    if (process.Id == currentId || process.MainWindowHandle == IntPtr.Zero)
                    {
                        continue;
                    }
                    WndDefine.COPYDATASTRUCT_NDA data;
                    data.dwData = (IntPtr)9003;
                    data.lpData = json;
                    data.cbData = Encoding.Default.GetBytes(json).Length * 2 + 1;
                    WndDefine.SendMessage(process.MainWindowHandle, WndDefine.WM_COPYDATA, 0, ref data);
                }
            }
        }
    }
}
