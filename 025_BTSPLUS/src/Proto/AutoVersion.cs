/*
 * Defines one internal compile-time string constant, inlined where referenced.
 */
namespace Proto
{
	internal class AutoVersion
	{		
		public const string BUILD_DATA = "2024.07.10";
	}
}
