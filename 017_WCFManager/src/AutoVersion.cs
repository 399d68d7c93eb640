/*
 * Holds the build date text as a compile-time constant.
 */
namespace WCFManager
{
    class AutoVersion
    {
        public const string BUILD_DATA = "2021.07.02";
    }
}
