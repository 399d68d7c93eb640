/*
 * Holds the program's build date as a compile-time string constant.
 */
namespace DorveMex
{
    internal class AutoVersion
    {
        /// <summary>BUILD_DATA</summary>
        public const string BUILD_DATA = "2020.09.30";
    }
}
