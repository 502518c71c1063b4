/*
 * Detects the installed Excel version by starting Excel through COM late binding, reading Version
 * and mapping its major number to a product name. The display name of the culture used for the
 * call follows the product name. A static culture field, starting as the installed UI culture, is
 * shared by GetVersion and Close. On one specific COM error, GetVersion switches to the language
 * ID that GetExcelCulture reads through a VBScript run and retries. Close runs from the finally
 * block to quit and release the instance.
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
	internal class MSExcel
	{
		private static CultureInfo mobjCultureInfo;

		static MSExcel()
		{
		}

		public MSExcel()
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
				MSExcel.mobjCultureInfo = CultureInfo.InstalledUICulture;
				typeFromProgID = Type.GetTypeFromProgID("Excel.Application");
				if (typeFromProgID == null)
				{
					return "Not Installed";
				}
				application = Activator.CreateInstance(typeFromProgID);
				// Unlike MSAccess.GetVersion, this loop has no retry count. It repeats while the
				// specific COM error recurs and GetExcelCulture returns an ID different from the
				// current culture. It stops once the IDs match or another error occurs, leaving
				// version empty.
				while (true)
				{
					try
					{
						version = application.GetType().InvokeMember("Version", BindingFlags.GetProperty, null, application, null, MSExcel.mobjCultureInfo).ToString();
						break;
					}
					catch (Exception versionException)
					{
						// An inner exception that is not an ExternalException throws from the cast
						// and lands in the outer catch.
						if ((versionException.InnerException == null ? true : ((ExternalException)versionException.InnerException).ErrorCode != -2147319784))
						{
							break;
						}
						int excelCulture = MSExcel.GetExcelCulture();
						if (excelCulture == MSExcel.mobjCultureInfo.LCID)
						{
							break;
						}
						MSExcel.mobjCultureInfo = new CultureInfo(excelCulture);
					}
				}
				// An unmatched or empty version leaves productName empty, so the result starts
				// with " : ". For example, "15.0" gives "Microsoft Office Excel 2013 : " plus the
				// culture name.
				if (version.StartsWith("8"))
				{
					productName = string.Concat(productName, "Microsoft Excel 97");
				}
				else if (version.StartsWith("9"))
				{
					productName = string.Concat(productName, "Microsoft Excel 2000");
				}
				else if (version.StartsWith("10"))
				{
					productName = string.Concat(productName, "Microsoft Excel XP/2002");
				}
				else if (version.StartsWith("11"))
				{
					productName = string.Concat(productName, "Microsoft Excel 2003");
				}
				else if (version.StartsWith("12"))
				{
					productName = string.Concat(productName, "Microsoft Office Excel 2007");
				}
				else if (version.StartsWith("14"))
				{
					productName = string.Concat(productName, "Microsoft Office Excel 2010");
				}
				else if (version.StartsWith("15"))
				{
					productName = string.Concat(productName, "Microsoft Office Excel 2013");
				}
				return string.Concat(productName, " : ", MSExcel.mobjCultureInfo.DisplayName);
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
				return Resources.IDM_ErrText;
			}
			finally
			{
				MSExcel.Close(application, MSExcel.mobjCultureInfo);
			}
		}

		public static void Close(object pobjApp, CultureInfo pobjCultureInfo)
		{
			try
			{
				if (pobjApp != null)
				{
                   // Version is read again here because Close receives only the object. Versions
                   // starting with "9" skip both the Hwnd read and the posted message, so
                   // windowHandle stays 0.
                   string version = pobjApp.GetType().InvokeMember("Version", BindingFlags.GetProperty, null, pobjApp, null, pobjCultureInfo).ToString();

                    int windowHandle = 0;
                    version = version.Trim();
                    if (!version.StartsWith("9"))
                    {
                        windowHandle = Convert.ToInt32(pobjApp.GetType().InvokeMember("Hwnd", BindingFlags.GetProperty, null, pobjApp, null, pobjCultureInfo));
                    }
                    // The window handle has to be read before Quit, because message 18 is posted
                    // to that handle afterwards.
                    pobjApp.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, pobjApp, null, pobjCultureInfo);
                    if (!version.StartsWith("9"))
                    {
                        PostMessage(windowHandle, 18, 0, 0);
                    }
                    Thread.Sleep(500);
					MSExcel.ReleaseObject(ref pobjApp);
					GC.Collect();
					GC.WaitForPendingFinalizers();
				}
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
			}
		}

		/// <summary>
		/// Declares user32 PostMessage with an int handle and unsigned parameters; Close ignores
		/// the return value.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "PostMessage")]
		private static extern bool PostMessage(int hWnd, int Msg, uint wParam, uint lParam);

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

		private static int GetExcelCulture()
		{
			// Any failure in building or running the script is swallowed and leaves the default
			// 1033. If the current culture already has that ID, this ends the retry loop.
			int languageId = 1033;
			try
			{
				ScriptControlClass scriptControlClass = new ScriptControlClass();
				string script = string.Empty;
				string environmentNewLine = Environment.NewLine;
				string firstLine = string.Concat(script, "Function GetXLLang_InstalledUI()", environmentNewLine);
				script = string.Concat(firstLine, "Dim objXL", environmentNewLine);
				script = string.Concat(script, "Set objXL = CreateObject(\"Excel.Application\")", environmentNewLine);
				script = string.Concat(script, "GetXLLang_InstalledUI  = objXL.LanguageSettings.LanguageID(2)", environmentNewLine);
				script = string.Concat(script, "objXL.Quit()", environmentNewLine);
				script = string.Concat(script, "End Function", environmentNewLine);
				scriptControlClass.Language = "VBScript";
				// The unrestricted mode lets the script call CreateObject. The script starts a
				// second Excel instance, reads LanguageSettings.LanguageID(2) from it and quits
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
