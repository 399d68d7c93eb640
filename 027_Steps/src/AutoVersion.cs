/*
 * Holds one build-data string constant for the Steps namespace.
 */
namespace Steps
{
    class AutoVersion
    {
        public const string BUILD_DATA = "2021.07.02";
    }
}
