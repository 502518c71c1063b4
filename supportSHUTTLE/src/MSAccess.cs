/*
 * Detects the installed Access version by starting Access through COM late binding and reading its
 * Version property. It maps the major number to a product name and appends the display name of the
 * culture used for the call. That culture sits in a static field. GetVersion starts with the
 * installed UI culture and, on one specific COM error, retries with the language ID that
 * GetAccessCulture gets from a VBScript run. Close runs from the finally block to quit Access and
 * release the object.
 */
using MSScriptControl;
using supportSHUTTLE.Properties;
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

namespace supportSHUTTLE
{
	internal class MSAccess
	{
		/// <summary>
		/// Culture passed to every InvokeMember call, including Quit in Close; its display name
		/// also ends the returned text.
		/// </summary>
		private static CultureInfo mobjCultureInfo;

		static MSAccess()
		{
		}

		public MSAccess()
		{
		}

		public static string GetVersion()
		{
			Type typeFromProgID;
			string version = string.Empty;
			string productName = string.Empty;
			object application = null;
			try
			{
				MSAccess.mobjCultureInfo = CultureInfo.InstalledUICulture;
				typeFromProgID = Type.GetTypeFromProgID("Access.Application");
				// With no COM registration for the ProgID, Access counts as absent; the finally
				// block then gets a null application and does nothing.
				if (typeFromProgID == null)
				{
					return "Not Installed";
				}
				application = Activator.CreateInstance(typeFromProgID);
				bool cultureRetried = false;
				while (true)
				{
					try
					{
						version = application.GetType().InvokeMember("Version", BindingFlags.GetProperty, null, application, null, MSAccess.mobjCultureInfo).ToString();
						break;
					}
					catch (Exception versionException)
					{
						// The retry happens at most once, and only when the inner exception is a
						// COM error with this code; any other failure leaves version empty. An
						// inner exception that is not an ExternalException throws from the cast
						// into the outer catch.
						if (cultureRetried || (versionException.InnerException == null ? true : ((ExternalException)versionException.InnerException).ErrorCode != -2147319784))
						{
							break;
						}
						cultureRetried = true;
						MSAccess.mobjCultureInfo = new CultureInfo(MSAccess.GetAccessCulture());
					}
				}
				// Only the prefixes listed here are named. An unmatched or empty version gives an
				// empty product name, so the result starts with " : ". For example, "14.0" gives
				// "Microsoft Office Access 2010 : " plus the culture name.
				if (version.StartsWith("8"))
				{
					productName = string.Concat(productName, "Microsoft Access 97");
				}
				else if (version.StartsWith("9"))
				{
					productName = string.Concat(productName, "Microsoft Access 2000");
				}
				else if (version.StartsWith("10"))
				{
					productName = string.Concat(productName, "Microsoft Access XP/2002");
				}
				else if (version.StartsWith("11"))
				{
					productName = string.Concat(productName, "Microsoft Access 2003");
				}
				else if (version.StartsWith("12"))
				{
					productName = string.Concat(productName, "Microsoft Office Access 2007");
				}
				else if (version.StartsWith("14"))
				{
					productName = string.Concat(productName, "Microsoft Office Access 2010");
				}
				else if (version.StartsWith("15"))
				{
					productName = string.Concat(productName, "Microsoft Office Access 2013");
				}
				return string.Concat(productName, " : ", MSAccess.mobjCultureInfo.DisplayName);
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
				return Resources.IDM_ErrText;
			}
			finally
			{
				MSAccess.Close(application, MSAccess.mobjCultureInfo);
			}
		}

		public static void Close(object pobjApp, CultureInfo pobjCultureInfo)
		{
			try
			{
				if (pobjApp != null)
				{
					pobjApp.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, pobjApp, null, pobjCultureInfo);
					Thread.Sleep(500);
					MSAccess.ReleaseObject(ref pobjApp);
					GC.Collect();
					GC.WaitForPendingFinalizers();
				}
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
			}
		}

		private static void ReleaseObject(ref object pobjCom)
		{
			try
			{
				if (pobjCom != null)
				{
					Marshal.ReleaseComObject(pobjCom);
				}
				pobjCom = null;
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
			}
			finally
			{
				pobjCom = null;
			}
		}

		private static int GetAccessCulture()
		{
			// Any failure in building or running the script is swallowed and leaves the default
			// 1033.
			int languageId = 1033;
			try
			{
				ScriptControlClass scriptControlClass = new ScriptControlClass();
				string script = string.Empty;
				string environmentNewLine = Environment.NewLine;
				string firstLine = string.Concat(script, "Function GetXLLang_InstalledUI()", environmentNewLine);
				script = string.Concat(firstLine, "Dim objXL", environmentNewLine);
				script = string.Concat(script, "Set objXL = CreateObject(\"Access.Application\")", environmentNewLine);
				script = string.Concat(script, "GetXLLang_InstalledUI  = objXL.LanguageSettings.LanguageID(2)", environmentNewLine);
				script = string.Concat(script, "objXL.Quit()", environmentNewLine);
				script = string.Concat(script, "End Function", environmentNewLine);
				scriptControlClass.Language = "VBScript";
				// The unrestricted mode lets the script call CreateObject. The script starts a
				// second Access instance, reads LanguageSettings.LanguageID(2) from it and quits
				// it.
				scriptControlClass.UseSafeSubset = false;
				scriptControlClass.AddCode(script);
				object[] arguments = new object[0];
				languageId = Convert.ToInt32(scriptControlClass.Run("GetXLLang_InstalledUI", ref arguments));
			}
			catch
			{
			}
			return languageId;
		}
	}
}
