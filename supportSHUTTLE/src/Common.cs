/*
 * Holds one process-wide XML file path that any code may read or replace.
 */
namespace supportSHUTTLE
{
	internal static class Common
	{
		private static string _xmlFilePath;

		public static string XmlFilePath
		{
			get
			{
				return Common._xmlFilePath;
			}
			set
			{
				Common._xmlFilePath = value;
			}
		}
	}
}
