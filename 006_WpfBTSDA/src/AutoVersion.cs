/*
 * Holds the build stamp used in the startup log and version string.
 */
namespace WpfBTSDA
{
    internal class   AutoVersion
    {
        /// <summary>
        /// 自动获取日期
        /// </summary>
        public const string BUILD_DATA = "2024.07.11";
    }
}
