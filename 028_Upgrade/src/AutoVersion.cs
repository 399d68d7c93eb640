namespace Upgrade
{
    /// <summary>
    /// 自动化生成的版本信息
    /// </summary>
    public class AutoVersion
    {
        /// <summary>
        /// 生成该exe文件的日期
        /// </summary>
        public const string BUILD_DATA = "2021.07.02";
    }
}
