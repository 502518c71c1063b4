/*
 * Reads one registry value given as a single path such as HKEY_CURRENT_USER\Software\App\Name.
 * GetKeys splits the path into hive, subkey and value name. GetKeyValue then opens the subkey and
 * returns the value as text, a not-found message or, after logging a failure, the error text.
 */
using Microsoft.Win32;
using supportSHUTTLE.Properties;
using System;

namespace supportSHUTTLE
{
	internal class MyRegistry
	{
		public MyRegistry()
		{
		}

		public static string GetKeyValue(string pstrKey)
		{
			string result;
			try
			{
				string subKey;
				string valueName;
				RegistryKey baseKey;
				GetKeys(pstrKey, out baseKey, out subKey, out valueName);
				RegistryKey key = baseKey.OpenSubKey(subKey);
				if (key == null)
				{
					result = "Registry key does not exist.";
				}
				else
				{
					string[] valueNames = key.GetValueNames();
					// Value names are matched case-insensitively against the trimmed requested
					// name; no match gives the same message as a missing key.
					for (int i = 0; i < valueNames.Length; i++)
					{
						string name = valueNames[i];
						if (name.ToUpper() == valueName.Trim().ToUpper())
						{
							result = key.GetValue(valueName).ToString();
							return result;
						}
					}
					result = "Registry key does not exist.";
				}
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
				result = Resources.IDM_ErrText;
			}
			return result;
		}

		private static void GetKeys(string pstrFullPath, out RegistryKey pRegKeyBase, out string pstrSubKey, out string pstrValueName)
		{
			// The hive name is parsed case-insensitively, and an unknown name throws, which
			// reaches GetKeyValue's catch.
			string baseName = pstrFullPath.Substring(0, pstrFullPath.IndexOf("\\"));
			MyRegistry.BaseRegKeyName baseRegKeyName = (MyRegistry.BaseRegKeyName)Enum.Parse(typeof(MyRegistry.BaseRegKeyName), baseName.Trim(), true);
			switch (baseRegKeyName)
			{
				case MyRegistry.BaseRegKeyName.HKEY_CLASSES_ROOT:
				{
					pRegKeyBase = Registry.ClassesRoot;
					break;
				}
				case MyRegistry.BaseRegKeyName.HKEY_CURRENT_USER:
				{
					pRegKeyBase = Registry.CurrentUser;
					break;
				}
				case MyRegistry.BaseRegKeyName.HKEY_LOCAL_MACHINE:
				{
					pRegKeyBase = Registry.LocalMachine;
					break;
				}
				case MyRegistry.BaseRegKeyName.HKEY_USERS:
				{
					pRegKeyBase = Registry.Users;
					break;
				}
				case MyRegistry.BaseRegKeyName.HKEY_CURRENT_CONFIG:
				{
					pRegKeyBase = Registry.CurrentConfig;
					break;
				}
				default:
				{
					pRegKeyBase = Registry.LocalMachine;
					break;
				}
			}
			// Example: "HKEY_USERS\A\B\Val" gives subkey "A\B" and value name "Val". A path with a
			// single backslash gives a negative length and throws.
			pstrSubKey = pstrFullPath.Substring(pstrFullPath.IndexOf("\\") + 1, pstrFullPath.LastIndexOf("\\") - pstrFullPath.IndexOf("\\") - 1);
			pstrValueName = pstrFullPath.Substring(pstrFullPath.LastIndexOf("\\") + 1);
		}

		private enum BaseRegKeyName
		{
			HKEY_CLASSES_ROOT,
			HKEY_CURRENT_USER,
			HKEY_LOCAL_MACHINE,
			HKEY_USERS,
			HKEY_CURRENT_CONFIG
		}
	}
}
