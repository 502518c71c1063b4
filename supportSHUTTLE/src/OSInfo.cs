using System;
using System.Runtime.InteropServices;

namespace supportSHUTTLE
{
	/// <summary>
	/// The processor architecture and the name and version of the operating system.
	/// </summary>
	internal class OSInfo
	{
		public enum Platform
		{
			Unknown,
			X86,
			X64,
			IA64
		}

		/// <summary>
		/// The architecture of the operating system, not of this process; any other than x86 or
		/// x64 is Unknown.
		/// </summary>
		public static OSInfo.Platform GetPlatform()
		{
			switch (RuntimeInformation.OSArchitecture)
			{
				case Architecture.X64:
					return OSInfo.Platform.X64;
				case Architecture.X86:
					return OSInfo.Platform.X86;
				default:
					return OSInfo.Platform.Unknown;
			}
		}

		public static string GetVersion()
		{
			return string.Concat(RuntimeInformation.OSDescription, " (", OSInfo.GetPlatform().ToString(), ")");
		}
	}
}
