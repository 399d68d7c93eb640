/*
 * Holds the build date as a single compile-time string constant.
 */
namespace BTS
{
    class AutoVersion
    {
        public const string BUILD_DATA = "2021.07.02";
    }
}
