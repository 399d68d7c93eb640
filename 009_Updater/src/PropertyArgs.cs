/*
 * Keeps one cached PropertyChangedEventArgs per bindable property name, so change notifications
 * reuse these instances instead of allocating new event args each time. The string in each entry
 * must equal the property name exactly, since bindings match on that text; renaming a property
 * without updating its entry silently stops its updates. UpdateResultModel takes its CanCellExe,
 * IsSuccess, Message and Result entries from here.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
internal static class PropertyArgs
{
	/// <summary>
	/// Keeps the spelling "CanCellExe" exactly as the property is named in UpdateResultModel.
	/// </summary>
	internal static readonly PropertyChangedEventArgs CanCellExe = new PropertyChangedEventArgs("CanCellExe");

	internal static readonly PropertyChangedEventArgs CanStop = new PropertyChangedEventArgs("CanStop");

	internal static readonly PropertyChangedEventArgs ClientStr = new PropertyChangedEventArgs("ClientStr");

	internal static readonly PropertyChangedEventArgs GettingVersion = new PropertyChangedEventArgs("GettingVersion");

	internal static readonly PropertyChangedEventArgs IsShowSlicer = new PropertyChangedEventArgs("IsShowSlicer");

	internal static readonly PropertyChangedEventArgs IsStart = new PropertyChangedEventArgs("IsStart");

	/// <summary>
	/// Raised by UpdateResultModel.IsSuccess after the Result entry.
	/// </summary>
	internal static readonly PropertyChangedEventArgs IsSuccess = new PropertyChangedEventArgs("IsSuccess");

	internal static readonly PropertyChangedEventArgs IsUpdateClient = new PropertyChangedEventArgs("IsUpdateClient");

	internal static readonly PropertyChangedEventArgs IsUpdateSvr = new PropertyChangedEventArgs("IsUpdateSvr");

	internal static readonly PropertyChangedEventArgs Message = new PropertyChangedEventArgs("Message");

	internal static readonly PropertyChangedEventArgs ProgressValue = new PropertyChangedEventArgs("ProgressValue");

	/// <summary>
	/// Raised from the IsSuccess setter, because Result has no setter of its own.
	/// </summary>
	internal static readonly PropertyChangedEventArgs Result = new PropertyChangedEventArgs("Result");

	internal static readonly PropertyChangedEventArgs ResultModel = new PropertyChangedEventArgs("ResultModel");

	internal static readonly PropertyChangedEventArgs ShowResult = new PropertyChangedEventArgs("ShowResult");

	internal static readonly PropertyChangedEventArgs StartCallExeCmd = new PropertyChangedEventArgs("StartCallExeCmd");

	internal static readonly PropertyChangedEventArgs StatusMsg = new PropertyChangedEventArgs("StatusMsg");

	internal static readonly PropertyChangedEventArgs SvrStr = new PropertyChangedEventArgs("SvrStr");

	internal static readonly PropertyChangedEventArgs SvrVersionHead = new PropertyChangedEventArgs("SvrVersionHead");

	internal static readonly PropertyChangedEventArgs SvrVersionModel = new PropertyChangedEventArgs("SvrVersionModel");

	internal static readonly PropertyChangedEventArgs UpdateCount = new PropertyChangedEventArgs("UpdateCount");

	internal static readonly PropertyChangedEventArgs VcRuntime = new PropertyChangedEventArgs("VcRuntime");

	internal static readonly PropertyChangedEventArgs VersionHead = new PropertyChangedEventArgs("VersionHead");

	internal static readonly PropertyChangedEventArgs VersionModel = new PropertyChangedEventArgs("VersionModel");
}
