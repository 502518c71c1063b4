/*
 * Lists the files directly inside a folder with their name, file version, last-write time and size
 * as AppFileInfo entries. A failure mid-way is logged, and the entries gathered so far are
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace supportSHUTTLE
{
	internal class GetAppFileInfo
	{
		public GetAppFileInfo()
		{
		}

		public static List<AppFileInfo> FileVersion(string pstrDir)
		{
			// This call is outside the try, so a missing or unreadable folder throws to the caller
			// instead of being logged.
			string[] files = Directory.GetFiles(pstrDir);
			List<AppFileInfo> appFileInfos = new List<AppFileInfo>();
			List<AppFileInfo> result;
			try
			{
				for (int i = 0; i < files.Length; i++)
				{
					string file = files[i];
					AppFileInfo appFileInfo = new AppFileInfo();
					appFileInfo.Name = Path.GetFileName(file);
					if (!string.IsNullOrEmpty(FileVersionInfo.GetVersionInfo(file).FileVersion))
					{
						appFileInfo.Version = FileVersionInfo.GetVersionInfo(file).FileVersion;
					}
					else
					{
						appFileInfo.Version = "-";
					}
					appFileInfo.ModifiedDate = File.GetLastWriteTime(file).ToString();
					FileInfo fileInfo = new FileInfo(file);
					// Integer division truncates: 1536 bytes shows as "1 KB", and anything under
					// 1024 bytes shows as "0 KB".
					appFileInfo.Size = string.Concat(Convert.ToString(fileInfo.Length / 1024L), " KB");
					appFileInfos.Add(appFileInfo);
				}
				result = appFileInfos;
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
				result = appFileInfos;
			}
			return result;
		}
	}
}
