/*
 * Reports whether an Excel add-in is enabled, disabled or absent by reading its LoadBehavior value
 * from the Excel AddIns registry area. CheckXLAddinStatus asks ReadKey for the value under the
 * current-user hive and then the local-machine hive. When both are missing it retries with an
 * alternative add-in type, then maps the values to a status string. ReadKey turns the enum into a
 * subkey path and returns null when the key cannot be opened or read.
 */
using Microsoft.Win32;
using supportSHUTTLE.Properties;
using System;

namespace supportSHUTTLE
{
	internal class Addin
	{
		public Addin()
		{
		}

		/// <summary>
		/// The current-user value wins whenever it exists, and the local-machine value is consulted
		/// only when the current-user value is null. Any other value, such as "0" or an empty
		/// string, leaves the status null. Example: current user null and local machine "3" gives
		/// "ENABLED".
		/// </summary>
		public static string CheckXLAddinStatus(Addin.AddinType penumAddinType)
		{
			string status = null;
			try
			{
				string currentUserValue = Addin.ReadKey("LoadBehavior", Registry.CurrentUser, penumAddinType);
				string localMachineValue = Addin.ReadKey("LoadBehavior", Registry.LocalMachine, penumAddinType);
				// When neither hive has an entry, the alternative add-in registration is tried:
				// runSHUTTLE for RUNNER_For_TRANSACTION, xSHUTTLE for every other type.
				if (localMachineValue == null && currentUserValue == null)
				{
					if (penumAddinType == Addin.AddinType.RUNNER_For_TRANSACTION)
					{
						penumAddinType = Addin.AddinType.runSHUTTLE;
					}
					else
					{
						penumAddinType = Addin.AddinType.xSHUTTLE;
					}
					currentUserValue = Addin.ReadKey("LoadBehavior", Registry.CurrentUser, penumAddinType);
					localMachineValue = Addin.ReadKey("LoadBehavior", Registry.LocalMachine, penumAddinType);
				}
				if (currentUserValue == "2")
				{
					status = "DISABLED";
				}
				else if (currentUserValue == "3")
				{
					status = "ENABLED";
				}
				else if (currentUserValue == null)
				{
					if (localMachineValue == "2")
					{
						status = "DISABLED";
					}
					else if (localMachineValue == "3")
					{
						status = "ENABLED";
					}
					else if (localMachineValue == null)
					{
						status = "Not Installed";
					}
				}
				return status;
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
				return Resources.IDM_ErrText;
			}
		}

		/// <summary>
		/// A key that exists without the named value yields an empty string rather than null,
		/// because Convert.ToString of a null object returns empty; a DWORD value of 3 becomes "3".
		/// </summary>
		private static string ReadKey(string pstrKeyName, RegistryKey pobjBaseRegistryKey, Addin.AddinType penuAddinType)
		{
			string value;
			string subKey = string.Empty;
			switch (penuAddinType)
			{
				case Addin.AddinType.runSHUTTLE:
				{
					subKey = "SOFTWARE\\Microsoft\\Office\\Excel\\AddIns\\TxRunnerAddIn.Connect";
					break;
				}
				case Addin.AddinType.xSHUTTLE:
				{
					subKey = "SOFTWARE\\Microsoft\\Office\\Excel\\AddIns\\Talberen.Athena.AthenaRunnerAddIn.Connect";
					break;
				}
				case Addin.AddinType.RUNNER_For_TRANSACTION:
				{
					subKey = "SOFTWARE\\Microsoft\\Office\\Excel\\AddIns\\TxRunner.AddinModule";
					break;
				}
				case Addin.AddinType.RUNNER_For_QUERY:
				{
					subKey = "SOFTWARE\\Microsoft\\Office\\Excel\\AddIns\\xSHUTTLEAddIn.AddinModule";
					break;
				}
			}
			try
			{
				RegistryKey registryKey = pobjBaseRegistryKey.OpenSubKey(subKey);
				value = (registryKey == null ? null : Convert.ToString(registryKey.GetValue(pstrKeyName)));
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
				value = null;
			}
			return value;
		}

		public enum AddinType
		{
			runSHUTTLE = 0,
			xSHUTTLE = 1,
			RUNNER_For_TRANSACTION = 2,
			RUNNER_For_QUERY = 3
		}
	}
}
