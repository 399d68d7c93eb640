/*
 * Holds a build-date string constant for the BuildTest program.
 */
namespace BuildTest
{
    class AutoVersion
    {
        public const string BUILD_DATA = "2021.07.02";
    }
}
