/*
 * Returns the native name of either the installed OS UI culture or the current thread's UI
 * culture, giving the error text after logging any failure.
 */
using supportSHUTTLE.Properties;
using System;
using System.Globalization;

namespace supportSHUTTLE
{
	internal class Language
	{
		public Language()
		{
		}

		public static string GetOSLanguage()
		{
			string nativeName;
			try
			{
				// Clearing cached culture data first lets the read reflect current system settings
				// instead of values cached earlier in the process.
				CultureInfo.InstalledUICulture.ClearCachedData();
				nativeName = CultureInfo.InstalledUICulture.NativeName;
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
				nativeName = Resources.IDM_ErrText;
			}
			return nativeName;
		}

		public static string GetPackLanguage()
		{
			string nativeName;
			try
			{
				CultureInfo.CurrentUICulture.ClearCachedData();
				nativeName = CultureInfo.CurrentUICulture.NativeName;
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
				nativeName = Resources.IDM_ErrText;
			}
			return nativeName;
		}
	}
}
