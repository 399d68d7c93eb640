/*
 * Holds the program's build label as a compile-time string constant.
 */
namespace AutoLineLogistics
{
    internal class AutoVersion
    {
        public const string BUILD_DATA = "2021.07.02";  // 编译版本修改为当前日期（年月日）也可以加上编译的时间（年月日时分）
    }
}
