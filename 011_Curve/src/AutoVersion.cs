/*
 * Holds a build-stamp string constant for the rest of the program to read.
 */
namespace Curve
{
    public class AutoVersion
    {
        /// <summary>
        /// 自动版本号
        /// </summary>
        public const string BUILD_DATA = "2021.04.23"; 
    }
}
