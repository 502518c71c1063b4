/*
 * Lists the .NET Framework versions found as subkeys of the NDP setup key in the local-machine
 * registry. It returns "Not Installed" when that key is missing, or the error text on failure.
 */
using Microsoft.Win32;
using supportSHUTTLE.Properties;
using System;

namespace supportSHUTTLE
{
	internal class MSDotNet
	{
		public MSDotNet()
		{
		}

		public static string GetVersion()
		{
			string result;
			string installed = "Installed: ";
			try
			{
				RegistryKey localMachine = Registry.LocalMachine;
				RegistryKey registryKey = localMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\");
				if (registryKey == null)
				{
					result = "Not Installed";
				}
				else
				{
					string[] subKeyNames = registryKey.GetSubKeyNames();
					if (subKeyNames == null)
					{
						result = "Not Installed";
					}
					else
					{
						// Only the five exact subkey names below are recognised and others are
						// ignored, so a key holding only unknown names returns just "Installed: ".
						// Example: subkeys v2.0.50727 and v4 give "Installed: [.Net Framework 2.0]
						// [.Net Framework 4.0] ".
						for (int i = 0; i < subKeyNames.Length; i++)
						{
							string subKeyName = subKeyNames[i];
							if (subKeyName == "v1.1.4322")
							{
								installed = string.Concat(installed, "[.Net Framework 1.1] ");
							}
							else if (subKeyName == "v2.0.50727")
							{
								installed = string.Concat(installed, "[.Net Framework 2.0] ");
							}
							else if (subKeyName == "v3.0")
							{
								installed = string.Concat(installed, "[.Net Framework 3.0] ");
							}
							else if (subKeyName == "v3.5")
							{
								installed = string.Concat(installed, "[.Net Framework 3.5] ");
							}
							else if (subKeyName == "v4")
							{
								installed = string.Concat(installed, "[.Net Framework 4.0] ");
							}
						}
						result = installed;
					}
				}
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
				result = Resources.IDM_ErrText;
			}
			return result;
		}
	}
}
