/*
 * Holds the build date string as a compile-time constant.
 */
using System.Windows.Forms;

namespace AutoLine
{
    class AutoVersion
    {
        public const string BUILD_DATA = "2021.07.02";
    }
}
