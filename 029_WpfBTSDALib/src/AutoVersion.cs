/*
 * Holds the library's build-date string as an internal constant.
 */
namespace WpfBTSDALib
{
	internal class AutoVersion
	{
		public const string BUILD_DATA = "2024.07.11";
	}
}
