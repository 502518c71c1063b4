using Microsoft.Win32;
using System;
using System.IO;

namespace supportSHUTTLE
{
	/// <summary>
	/// Looks a product up among the uninstall entries of the registry, machine-wide first, then
	/// the current user's.
	/// </summary>
	internal class RegistryHandler
	{
		private const string UninstallKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";

		public RegistryHandler()
		{
		}

		/// <summary>
		/// Matches the entry whose DisplayName equals the product name, ignoring case and outer
		/// blanks, in the 64-bit registry view or else the 32-bit one. Version stays null when no
		/// entry matches; the installation folder is kept only when it exists.
		/// </summary>
		public MyFileInfo GetProductDetail(string pstrProductName, bool pblnIs64Bit)
		{
			MyFileInfo myFileInfo = new MyFileInfo();
			try
			{
				RegistryView registryView = pblnIs64Bit ? RegistryView.Registry64 : RegistryView.Registry32;
				foreach (RegistryHive registryHive in new RegistryHive[] { RegistryHive.LocalMachine, RegistryHive.CurrentUser })
				{
					RegistryKey uninstallKey = RegistryKey.OpenBaseKey(registryHive, registryView).OpenSubKey(RegistryHandler.UninstallKey);
					if (uninstallKey == null)
					{
						continue;
					}
					foreach (string subKeyName in uninstallKey.GetSubKeyNames())
					{
						RegistryKey productKey = uninstallKey.OpenSubKey(subKeyName);
						string displayName = Convert.ToString(productKey.GetValue("DisplayName"));
						if (string.Equals(displayName.Trim(), pstrProductName.Trim(), StringComparison.OrdinalIgnoreCase))
						{
							string installLocation = Convert.ToString(productKey.GetValue("InstallLocation"));
							object estimatedSize = productKey.GetValue("EstimatedSize");
							myFileInfo.Name = displayName;
							myFileInfo.Version = Convert.ToString(productKey.GetValue("DisplayVersion"));
							myFileInfo.InstallationFolder = Directory.Exists(installLocation) ? installLocation : null;
							// EstimatedSize is given in KB.
							myFileInfo.Size = estimatedSize == null ? null : string.Concat(estimatedSize.ToString(), " KB");
							return myFileInfo;
						}
					}
				}
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
			}
			return myFileInfo;
		}
	}
}
