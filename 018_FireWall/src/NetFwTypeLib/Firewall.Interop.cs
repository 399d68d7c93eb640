/*
 * Declares the COM interfaces through which the firewall code reaches the Windows Firewall. A
 * manager's LocalPolicy gives a policy, and that policy's CurrentProfile exposes both the
 * FirewallEnabled switch and the AuthorizedApplications collection. An application entry is filled
 * in through its own properties and then handed to that collection's Add. Placeholder methods keep
 * each declared member at its vtable position, and two enums supply the numeric scope and
 * IP-version values an entry takes.
 */
namespace NetFwTypeLib
{
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Embedded interop type: the Guid binds it to the system type library. The
	/// member order and DispIds must match that library, so do not rename, reorder or renumber
	/// them.
	/// </summary>
	[GuidAttribute("b5e64ffa-c2c5-444e-a301-fb5e00018050"), ComImport]
	public interface INetFwAuthorizedApplication
	{
		[DispIdAttribute(1)]
		string Name
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(1)]
			[return: MarshalAsAttribute(UnmanagedType.BStr)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(1)]
			[param: InAttribute, MarshalAsAttribute(UnmanagedType.BStr)]
			set;
		}
		[DispIdAttribute(2)]
		string ProcessImageFileName
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(2)]
			[return: MarshalAsAttribute(UnmanagedType.BStr)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(2)]
			[param: InAttribute, MarshalAsAttribute(UnmanagedType.BStr)]
			set;
		}
		[DispIdAttribute(3)]
		NET_FW_IP_VERSION_ IpVersion
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(3)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(3)]
			[param: InAttribute]
			set;
		}
		[DispIdAttribute(4)]
		NET_FW_SCOPE_ Scope
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(4)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(4)]
			[param: InAttribute]
			set;
		}
		/// <summary>
		/// Holds two vtable slots between Scope and Enabled (DispId 5 is not declared here);
		/// removing it would route Enabled calls to the wrong slot.
		/// </summary>
		void _VtblGap1_2();
		[DispIdAttribute(6)]
		bool Enabled
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(6)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(6)]
			[param: InAttribute]
			set;
		}
	}

	[GuidAttribute("644efd52-ccf9-486c-97a2-39f352570b30"), ComImport]
	public interface INetFwAuthorizedApplications : IEnumerable
	{
		/// <summary>
		/// Holds the slot before Add so that Add keeps its position in the interface.
		/// </summary>
		void _VtblGap1_1();
		[DispIdAttribute(2), MethodImplAttribute(MethodImplOptions.InternalCall)]
		void Add([InAttribute, MarshalAsAttribute(UnmanagedType.Interface)] INetFwAuthorizedApplication app);
	}

	/// <summary>
	/// Start of the chain: both FireWall methods read LocalPolicy.CurrentProfile from the object
	/// GetFirewallManager returns.
	/// </summary>
	[GuidAttribute("F7898AF5-CAC4-4632-A2EC-DA06E5111AF2"), ComImport]
	public interface INetFwMgr
	{
		[DispIdAttribute(1)]
		INetFwPolicy LocalPolicy
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(1)]
			[return: MarshalAsAttribute(UnmanagedType.Interface)]
			get;
		}
	}

	[GuidAttribute("D46D2478-9AC9-4008-9DC7-5563CE5536CC"), ComImport]
	public interface INetFwPolicy
	{
		[DispIdAttribute(1)]
		INetFwProfile CurrentProfile
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(1)]
			[return: MarshalAsAttribute(UnmanagedType.Interface)]
			get;
		}
	}

	[GuidAttribute("174A0DDA-E9F9-449D-993B-21AB667CA456"), ComImport]
	public interface INetFwProfile
	{
		/// <summary>
		/// Holds the slot before FirewallEnabled so that the getter and setter keep their
		/// positions.
		/// </summary>
		void _VtblGap1_1();
		[DispIdAttribute(2)]
		bool FirewallEnabled
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(2)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(2)]
			[param: InAttribute]
			set;
		}
		/// <summary>
		/// Holds ten slots between FirewallEnabled and AuthorizedApplications, so the collection
		/// getter keeps its position.
		/// </summary>
		void _VtblGap2_10();
		[DispIdAttribute(10)]
		INetFwAuthorizedApplications AuthorizedApplications
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(10)]
			[return: MarshalAsAttribute(UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// Numbered from 0, so the int passed to AuthFireWall maps directly: an ipVersion of 2 becomes
	/// NET_FW_IP_VERSION_ANY. The cast does no range check, so a value of 4 or more passes through
	/// without a name.
	/// </summary>
	public enum NET_FW_IP_VERSION_
	{
		NET_FW_IP_VERSION_V4,
		NET_FW_IP_VERSION_V6,
		NET_FW_IP_VERSION_ANY,
		NET_FW_IP_VERSION_MAX
	}

	/// <summary>
	/// Also numbered from 0: a scope of 1 passed to AuthFireWall becomes NET_FW_SCOPE_LOCAL_SUBNET.
	/// </summary>
	public enum NET_FW_SCOPE_
	{
		NET_FW_SCOPE_ALL,
		NET_FW_SCOPE_LOCAL_SUBNET,
		NET_FW_SCOPE_CUSTOM,
		NET_FW_SCOPE_MAX
	}
}
