/*
 * Holds the project's build date string as a compile-time constant.
 */
namespace AutoLineProject
{
    class AutoVersion
    {
        public const string BUILD_DATA = "2021.07.02";
    }
}
