/*
 * Holds the build date that RunCmd puts into the client version string.
 */
namespace BTSDAExReport
{
    class AutoVersion
    {

        public const string BUILD_DATA = "2021.07.02";

        /// <summary>
        /// 构造函数
        /// </summary>
        public AutoVersion()
        {
        }
    }
}
