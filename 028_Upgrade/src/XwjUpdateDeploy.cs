/*
 * Pairs a completion counter with an auto-reset signalling event.
 */
using System.Threading;
namespace Upgrade
{
	internal class XwjUpdateDeploy
	{		
		public uint CompletedCount
		{
			get;
			set;
		}
		
		/// <summary>
		/// Each Set releases one waiting thread, then resets automatically.
		/// </summary>
		public AutoResetEvent AutoReset
		{
			get;
			set;
		}

	}
}
