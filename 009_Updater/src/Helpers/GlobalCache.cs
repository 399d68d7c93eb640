using System.IO;
using Updater.Models;

namespace Updater.Helpers
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public static class GlobalCache
    {
        #region Constant

        /// <summary>
        /// 更新文件目录
        /// </summary>
        public static readonly string UpdateCatalog = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "_UpdateCatalog");
        /// <summary>
        /// 备份文件目录
        /// </summary>
        public static readonly string BackupCatalog = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "_BackupCatalog");
        /// <summary>
        /// 解压文件目录
        /// </summary>
        public static readonly string UnZipCatalog = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "_Temp");
        /// <summary>
        /// 版本检测Api:
        /// </summary>
        public static string VersionUrl => "http://" + GlobalCache.ServerHost + "/api/Version";
        /// <summary>
        /// 版本检测（日期）Api
        /// </summary>
        public static string VersionByDateUrl => "http://" + GlobalCache.ServerHost + "/api/Version/App";
        /// <summary>
        /// 文件下载Api
        /// </summary>
        public static string DownloadUrl => "http://" + GlobalCache.ServerHost + "/api/Version/Download";

        #endregion

        /// <summary>
        /// 客户端名称
        /// </summary>
        public static string ClientName { get; set; }
        /// <summary>
        /// 客户端根目录
        /// </summary>
        public static string ClientRootDir { get; set; }
        /// <summary>
        /// 服务器主机
        /// </summary>
        public static string ServerHost { get; set; }
        /// <summary>
        /// 客户端类型
        /// </summary>
        public static string AppType { get; set; }
        /// <summary>
        /// 调用客户端路径
        /// </summary>
        public static string CallExe { get; set; }
        /// <summary>
        /// 客户端版本信息
        /// </summary>
        public static string CurrVersion { get; set; }
        /// <summary>
        /// 客户端版本时间
        /// </summary>
        public static string CurrVersionDate { get; set; }

        /// <summary>
        /// 服务名称
        /// </summary>
        public static string BTSSvrName { get; set; }
        /// <summary>
        /// 服务信息
        /// </summary>
        public static BTSServerModel BTSServerInfo { get; set; }
    }
}
