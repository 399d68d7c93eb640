using System;

namespace Updater.Models
{
    /// <summary>
    /// 服务实体
    /// </summary>
    public class BTSServerModel
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public string ServiceName { get; set; }
        /// <summary>
        /// 根目录
        /// </summary>
        public string RootDir { get; set; }
        /// <summary>
        /// 版本
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 版本日期
        /// </summary>
        public string VersionDate { get; set; }
        /// <summary>
        /// 服务类型
        /// </summary>
        public string ServiceType { get; set; }
    }
}
