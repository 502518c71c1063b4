/*
 * Builds a support-info folder path under My Documents, ending in a backslash.
 */
using System;
namespace supportSHUTTLE
{
	internal class ReadTxOptions
	{
		public static string GetReportFolder(string pstrTag)
		{
			return string.Concat(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "\\TalbeRen\\SupportInfo\\");
		}
	}
}
