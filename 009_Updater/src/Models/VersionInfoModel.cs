namespace Updater.Models
{
    /// <summary>
    /// 版本信息类
    /// </summary>
    public class VersionInfoModel
    {
        /// <summary>
        /// 版本类型（Client/Server）
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 版本日期
        /// </summary>
        public string VersionDate { get; set; }
        /// <summary>
        /// 更新内容
        /// </summary>
        public string UpdateInfo { get; set; }
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 是否强制更新
        /// </summary>
        public bool IsMustUpdate { get; set; }
    }
}
