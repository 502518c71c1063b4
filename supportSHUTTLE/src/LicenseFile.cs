/*
 * Collects the text of .lic license files into an ArrayList of LicFileInfo entries. GetContent
 * accepts any object but acts only on a MyFileInfo, looking in the License subfolder of its
 * installation folder; any other object gets an empty list. GetContentFromLicenseFolder does the
 * reading and falls back to a shared folder under common application data.
 */
using supportSHUTTLE.Properties;
using System;
using System.Collections;
using System.IO;
namespace supportSHUTTLE
{
	internal class LicenseFile
	{
		public static ArrayList GetContent(object pobj)
		{
			ArrayList contents = new ArrayList();
			try
			{
				if (pobj is MyFileInfo)
				{
					MyFileInfo myFileInfo = (MyFileInfo)pobj;
					string licenseFolder = Path.Combine(myFileInfo.InstallationFolder, "License");
					contents = LicenseFile.GetContentFromLicenseFolder(myFileInfo.Name, licenseFolder);
				}
				return contents;
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
			}
			return contents;
		}

		public static ArrayList GetContentFromLicenseFolder(string pstrProductName, string pstrLicDir)
		{
			string licenseFolder;
			ArrayList result;
			ArrayList contents = new ArrayList();
			try
			{
				licenseFolder = string.Concat(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "\\TalbeRen\\license");
                var title = "All User";
				// Without a product name, the shared folder and the title "All User" are used, and
				// pstrLicDir is ignored.
				if (!string.IsNullOrEmpty(pstrProductName))
				{
					title = pstrProductName;
					licenseFolder = pstrLicDir;
				}
				if (Directory.Exists(licenseFolder))
				{
					string[] files = Directory.GetFiles(licenseFolder);
					LicFileInfo licFileInfo = new LicFileInfo();
					foreach (string file in files)
					{
						if (!file.EndsWith(".lic", StringComparison.InvariantCultureIgnoreCase))
						{
							continue;
						}
						// Entries are named "(title) file.lic"; a missing folder leaves the list
						// empty.
						licFileInfo.Name = string.Concat("(", title, ") ", file.Substring(file.LastIndexOf('\\') + 1));
						licFileInfo.Content = File.ReadAllText(file);
						contents.Add(licFileInfo);
					}
				}
				result = contents;
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
				result = contents;
			}
			return result;
		}
	}
}
