/*
 * Holds the build date as a constant in year.month.day text.
 */
namespace ZwjList
{
    class AutoVersion
    {
        /// <summary>
        /// 生成日期,每次生成请修改，此处采用格式：年.月.日
        /// </summary>
        public const string BUILD_DATA = "2021.07.02";
    }
}
