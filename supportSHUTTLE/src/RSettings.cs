/*
 * Captures the current culture's native name, its decimal and grouping separators, and its short
 * date and time patterns joined by two spaces. After a logged failure, the partly filled
 * RegionalSettings is returned.
 */
using System;
using System.Globalization;

namespace supportSHUTTLE
{
	internal class RSettings
	{
		public RSettings()
		{
		}

		public static RegionalSettings GetSettings()
		{
			RegionalSettings regionalSetting;
			regionalSetting = new RegionalSettings();
			try
			{
				// Clearing cached data first lets the read see regional-setting changes made while
				// the program runs.
				CultureInfo.CurrentCulture.ClearCachedData();
				regionalSetting.Language = CultureInfo.CurrentCulture.NativeName;
				regionalSetting.DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
				regionalSetting.DigitGroupingSymbol = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
				regionalSetting.DateTimeFormat = string.Concat(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, "  ", CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
			}
			return regionalSetting;
		}
	}
}
