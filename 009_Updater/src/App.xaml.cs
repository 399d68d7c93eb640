/*
 * Startup copies exactly five command-line arguments into GlobalCache: app type, current version
 * date, server host, caller executable path and a service name. It also derives the client
 * directory and name from the executable path. With any other argument count, only the server host
 * is set, to a fixed address. A named service is looked up through its registry entry and
 * executable version resource. The main window is created only after GlobalCache is filled.
 */
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Updater.Helpers;
using Updater.Models;

namespace Updater
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            if (e.Args != null && e.Args.Length == 5)
            {
                Log.Info("Args:" + e.Args[0] + "|" + e.Args[1] + "|" + e.Args[2]+"|" + e.Args[3]+"|" + e.Args[4]);
                GlobalCache.AppType = e.Args[0];
                GlobalCache.CurrVersionDate = e.Args[1];
                GlobalCache.ServerHost = e.Args[2];
                GlobalCache.CallExe = e.Args[3];
                GlobalCache.BTSSvrName = e.Args[4];
                // A caller path of C:\App\Client.exe gives ClientRootDir C:\App and ClientName
                // Client.
                GlobalCache.ClientRootDir = Path.GetDirectoryName(GlobalCache.CallExe);
                GlobalCache.ClientName = Path.GetFileNameWithoutExtension(GlobalCache.CallExe);
                // Null when the name is empty, the service is not registered, or the lookup
                // throws.
                GlobalCache.BTSServerInfo = GetBTSServerInfo(GlobalCache.BTSSvrName);
            }
            else
                GlobalCache.ServerHost = "192.168.0.234:9001";
            var mw = new MainWindow();
            mw.Show();
        }
        private BTSServerModel GetBTSServerInfo(string serviceName)
        {
            try
            {
                if (string.IsNullOrEmpty(serviceName))
                    return null;

                // 通过注册表获取服务路径
                string keyPath = @"SYSTEM\CurrentControlSet\Services\" + serviceName;
                var svr = Registry.LocalMachine.OpenSubKey(keyPath);
                var exePath = svr?.GetValue("ImagePath")?.ToString();

                if (string.IsNullOrEmpty(exePath))
                    return null;

                // Quotes are stripped because ImagePath may hold a quoted path.
                exePath = exePath.Replace("\"", string.Empty);
                var exe = new FileInfo(exePath);
                var versionInfo = FileVersionInfo.GetVersionInfo(exePath);
                var dircStr = exe.Directory.ToString();

                // 根据版本信息格式化返回数据
                return new BTSServerModel
                {
                    ServiceName = serviceName,
                    RootDir = dircStr,
                    Version = versionInfo.FileVersion,
                    VersionDate = GetServerVersionDate(versionInfo.ProductVersion),
                    ServiceType = "BTSServer-" + versionInfo.FileVersion.Substring(0, 3)
                };
            }
            catch (System.Exception ex)
            {
                // Any failure, including a short version string, is logged and yields null rather
                // than stopping startup.
                Log.Error("查找BTSServer服务异常", ex);
                return null;
            }
        }
        private string GetServerVersionDate(string str)
        {
            var tempArr = str.Split('.');
            var year = tempArr[2];
            var date = tempArr[3];
            
            // A three-digit part is padded so the dot at index 2 splits it into two two-digit
            // halves.
            if (date.Length == 3)
                date = date.Insert(0, "0");
            date = date.Insert(2, ".");
            return year + "." + date;
        }
    }
}
