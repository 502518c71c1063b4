/*
 * Declares COM interop interfaces, each bound by GUID, that lead from a manager to its local
 * policy and then to the current profile. The profile's enabled flag can be read or set, and it
 * exposes an authorized-applications object.
 */
namespace NetFwTypeLib {

	using System.Runtime.InteropServices;

	[Guid("F7898AF5-CAC4-4632-A2EC-DA06E5111AF2"), ComImport]
	public interface INetFwMgr {
		INetFwPolicy LocalPolicy {[DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get;}
	}

	[Guid("D46D2478-9AC9-4008-9DC7-5563CE5536CC"), ComImport]
	public interface INetFwPolicy {
		INetFwProfile CurrentProfile {[DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get;}
	}

	[Guid("174A0DDA-E9F9-449D-993B-21AB667CA456"), ComImport]
	public interface INetFwProfile {
		bool FirewallEnabled {[DispId(2)] get; [DispId(2)] [param: In] set;}
		INetFwAuthorizedApplications AuthorizedApplications {[DispId(10)] [return: MarshalAs(UnmanagedType.Interface)] get;}
	}

	[Guid("644EFD52-CCF9-486C-97A2-39F352570B30"), ComImport]
	public interface INetFwAuthorizedApplications {
	}
}
