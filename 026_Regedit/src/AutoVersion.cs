namespace Regedit
{
    /// <summary>
    /// 自动更新版本号
    /// </summary>
    public class AutoVersion
    {
        /// <summary>
        /// 构建日期
        /// </summary>
        public static string BUILD_DATA = "2019.12.05";
    }
}
