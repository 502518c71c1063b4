/*
 * Reports whether the firewall is on for the current profile, returning "True" or "False", or the
 * error text after logging any failure.
 */
using NetFwTypeLib;
using supportSHUTTLE.Properties;
using System;

namespace supportSHUTTLE
{
	internal class FireWallSettings
	{
		public FireWallSettings()
		{
		}

		public static string IsEnabled()
		{
			string value;
			try
			{
				INetFwMgr firewallManager = FireWallSettings.GetFirewallManager();
				INetFwAuthorizedApplications authorizedApplications = firewallManager.LocalPolicy.CurrentProfile.AuthorizedApplications;
				value = firewallManager.LocalPolicy.CurrentProfile.FirewallEnabled.ToString();
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
				value = Resources.IDM_ErrText;
			}
			return value;
		}

		private static INetFwMgr GetFirewallManager()
		{
			string clsid = "{304CE942-6E39-40D8-943A-B913C40C9CD4}";
			Type typeFromCLSID = Type.GetTypeFromCLSID(new Guid(clsid));
			// If the created object does not implement INetFwMgr, the cast yields null, and the
			// later property access throws into IsEnabled's catch.
			return Activator.CreateInstance(typeFromCLSID) as INetFwMgr;
		}
	}
}
