/*
 * Handles the processes and registry around an update: it starts the calling program named in
 * GlobalCache.CallExe, records the installed version under the current user's registry hive, and
 * kills processes by name. Each method logs its exceptions and returns normally, so callers never
 * see a failure.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using log4net;
using Microsoft.Win32;

namespace Updater.Helpers
{
    internal class ProcessHelper
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 打开调用的主程序
        /// </summary>
        /// <param name="arg"></param>
        public static void StartCallExe(string arg)
        {
            try
            {
                // With no CallExe configured, nothing is started.
                if (!string.IsNullOrEmpty(GlobalCache.CallExe))
                {
                    Process.Start(GlobalCache.CallExe, arg);
                }
            }
            catch (Exception ex)
            {
                Log.Error("打开主程序异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 版本信息写入注册表
        /// </summary>
        /// <param name="VersionNo"></param>
        public static void WriteRegeditConfig(string VersionNo)
        {
            try
            {
                var keyValueName = "Version";
                RegistryKey driversKey = Registry.CurrentUser;
                // CreateSubKey opens the key when it already exists and creates it otherwise; each
                // call overwrites the Version value.
                RegistryKey regKeyAppRoot = driversKey.CreateSubKey("SOFTWARE\\BRIRIBEXClient");
                regKeyAppRoot?.SetValue(keyValueName, VersionNo);
                driversKey.Close();
            }
            catch (Exception ex)
            {
                Log.Error("版本信息写入注册表出现异常:" + ex.Message);
            }
        }

        /// <summary>
        /// 根据进程名杀进程
        /// </summary>
        /// <param name="name"></param>
        public static void KillProcess(string name)
        {
            try
            {
                // ProcessName carries no ".exe" suffix and the match is exact and case-sensitive,
                // so name must be the bare process name.
                var processes = Process.GetProcesses().Where(p => p.ProcessName.Equals(name));
                if (processes != null && processes.Any())
                {
                    // The try wraps the whole loop, so one process that cannot be killed stops the
                    // attempt on the processes after it.
                    foreach (var temp in processes)
                    {
                        temp.Kill();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("结束" + name + "进程异常：" + ex.Message);
            }
        }
    }
}
