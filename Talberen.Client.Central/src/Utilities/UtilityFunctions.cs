using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using log4net;
using Talberen.Client.Central.Components;
using static Talberen.Client.Central.Components.Document;
using Talberen.Client.Central.Dialogs;
using Talberen.Client.Central.Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using Talberen.Central.Client.Common;
using Talberen.Central.Client.Helpers;
using ICSharpCode.SharpZipLib.Zip;
using Talberen.Client.Central.Properties;



namespace Talberen.Client.Central.Utilities
{
	/// <summary>
	/// This class contains utility functions
	/// </summary>
	public class UtilityFunctions {
		#region Private Variable(s)
		
		/// <summary>
		/// Instance variable to hold logger
		/// </summary>
		private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		#endregion Private Variable(s)
	


		/// <summary>
		/// This function combines two paths into one full path respecting the '/' character
		/// 1. If the path1 ends with a '/' then no extra '/' char will be added while 
		///		concatenating the paths.
		/// 2. If the path2 starts with a '/' character then an extra '/' character will be appended 
		///		to path1.
		/// </summary>
		/// <param name="path1">first path</param>
		/// <param name="path2">second path</param>
		/// <returns>concatenated path with respecting '/' character</returns>
		public static string CombineUrl(string path1, string path2)
		{
			try
			{
				objLog.Debug("CENTRAL: Combine Url Started. Parameter path1: " + path1 + ", path2: " + path2);
				return path1.TrimEnd('/') + '/' + path2.TrimStart('/');
			}
			catch(Exception ex)
			{
				objLog.Error("CENTRAL: " + ex.Message, ex);
				throw new BubbleUiException11(ex.Message,ex);
			}
		}


		/// <summary>
		/// checks whether the value is numeric or not
		/// </summary>
		/// <param name="strToCheck"></param>
		/// <returns>True or False</returns>
		public static bool IsNumeric(string strToCheck)
		{
			try 
			{
				objLog.Debug("CENTRAL: Check if string is numeric. ");
				// Only unsigned digits with at most one decimal part match: "12" and "3.5" do;
				// "-1", ".5", "5." and "1,000" do not. A null string throws, wrapped in
				// BubbleUiException11.
				Regex regex = new Regex(@"^\d+(\.\d+)?$");

                return regex.IsMatch(strToCheck);
			}
			catch(Exception ex)
			{
				objLog.Error("CENTRAL: " + ex.Message, ex);
				throw new BubbleUiException11(ex.Message,ex);
			}
		}

		#region GetFullUserName

		/// <summary>
		/// This function returns the full user name for the userID passed in the
		/// parameter.
		/// </summary>
		/// <param name="pstrUserID">Needs the User ID whose user name is needed</param>
		/// <returns>Returns the user name of the user</returns>
		public static string GetFullUserName(string pstrUserID)
		{
			return string.Empty;
		}
		#endregion GetFullUserName

		#region ValidateSheetName

		/// <summary>
		/// Checks for the validity of the input excelString/Sheet Name
		/// <remarks>Takes input string as an Input</remarks>
		/// </summary>
		/// <param name="pstrSheetName"></param>
		/// <returns></returns>
		public static bool ValidateSheetName(string pstrSheetName)
		{
			try
			{
				objLog.Debug("CENTRAL: Validating the Excel sheeetName specified by the user started Parameter pstrSheetName: " + pstrSheetName);
				
				// SheetName cannot be more than 31 chars Length
				if (pstrSheetName.Length > 31 || pstrSheetName.Length == 0)
				{
					MessageBox.Show(CentralResource.IDM_SheetNameExcessLength,CentralResource.IDC_Error, MessageBoxButtons.OK);
					return false;
				}
				


				// Key Chars, are Chars restricted in a Excel Sheet name.
				const string keyChars = "?*[]/\\:;'";
				// The first forbidden character found shows the message and stops the check.
				for (int i = 0, n = keyChars.Length; i < n; i++)
				{
					// if an invalid char is present so, throw a message back to the caller.
					if (pstrSheetName.IndexOf(keyChars[i]) != -1)
					{
						MessageBox.Show(CentralResource.IDM_InvalidSheetName,CentralResource.IDC_Error, MessageBoxButtons.OK);
						return false;
					}
				}

				objLog.Debug("CENTRAL: Validating the Excel sheeetName specified by the user Success ");
				
				return true;
			}
			catch(Exception ex)
			{
				objLog.Error("CENTRAL: " + ex.Message, ex);
				throw new BubbleUiException11(ex.Message,ex);
			}
		}

		#endregion ValidateSheetName

		#region ValidateFileName

		/// <summary>
		/// Validate file name to be published in sharepoint doc lib.
		/// </summary>
		/// <param name="pstrFileName"></param>
		/// <returns>True if file name passses validations</returns>
		public static bool ValidateFileName(string pstrFileName)
		{
			try
			{
				objLog.Debug("CENTRAL: Validate file name to be published in sharepoint doc lib started parameter pstrFileName : " + pstrFileName);
				// This regx covers leading, trailing and adjacent dots and invalid characters in the FileName.
				Regex regx = new Regex(@"(^\.|\.$)|(\.\.)|([\*\?\|\\\t/:""'<>#{}%~&])");
				
				bool _match = regx.Match(pstrFileName).Success;
				if(_match)
				{
					// The user is told here, so callers only need to act on false.
					MessageBox.Show(CentralResource.IDM_InvalidFileName + "\n" + CentralResource.IDM_UseDiffFileName + "\n" + CentralResource.IDM_InvalidCharacters + " \n" + CentralResource.IDM_DotConditions + "\n", CentralResource.IDC_Error, MessageBoxButtons.OK);
					return false;
				}
				objLog.Debug("CENTRAL: Validate file name to be published in sharepoint doc lib Success");
				return !_match;
			}
			catch(Exception ex)
			{
				objLog.Error("CENTRAL: " + ex.Message, ex);
				throw new BubbleUiException11(ex.Message,ex);
			}
		}
		#endregion ValidateFileName

		#region ValidateFileExtension
		/// <summary>
		/// Validates file extension to be published in sharepoint doc lib
		/// </summary>
		/// <param name="pstrFileName"></param>
		/// <param name="strExtns"></param>
		/// <returns></returns>
		public static bool ValidateFileExtension(string pstrFileName, out string strExtns)
		{
			bool _match = false;
			strExtns = string.Empty;

			try
			{
				
				string fileExtension = System.IO.Path.GetExtension(pstrFileName);
				if (!String.IsNullOrEmpty(CentralController.Instance.FileExtensions))
				{
					// The setting is placed into the pattern as-is, so it is read as regex
					// alternation text. Both sides are upper-cased, which makes the comparison
					// case-insensitive. A name without an extension gives an empty string, which
					// never matches.
					Regex regx = new Regex(@"(^.*\.(" + CentralController.Instance.FileExtensions.ToUpper() + ")$)");
				    // The result is true when the extension is not in the configured list, and
				    // false when it matches or when no list is configured. strExtns is filled only
				    // on a match. Example: with FileExtensions "xls|xlsx", "Book.xlsx" matches, so
				    // the method returns false and strExtns is ".xlsx"; "notes.txt" returns true.
				    _match = !(regx.Match(fileExtension.ToUpper()).Success);
				    if (!_match)
                    { 
						strExtns = fileExtension;  
					}
				}
			}
			catch (System.Exception ex)
			{
				objLog.Error("CENTRAL: " + ex.Message, ex);
				throw new BubbleUiException11(ex.Message, ex);
			}
			return _match;
		}
		#endregion ValidateFileExtension

		#region GetSystemUsageLevelStructFromEnum
        /// <summary>
        /// This function returns the System Usage Level ,if any , selected by the user 
        /// </summary>
        /// <param name="penuSystemUsageLevel"></param>
        /// <returns></returns>
		public static string GetSystemUsageLevelStructFromEnum(EnuQuerySystemUsageLevel penuSystemUsageLevel)
		{
			try
			{
				objLog.Debug("CENTRAL: Get System Usage Level Struct From Enum started parameter penuSystemUsageLevel: " + penuSystemUsageLevel);

				string strSystemUsageLevel = string.Empty;

				// Values not listed here return an empty string.
				switch (penuSystemUsageLevel)
				{
					case EnuQuerySystemUsageLevel.NotDefined:
						strSystemUsageLevel = "Not Defined";
						break;
					case EnuQuerySystemUsageLevel.Low:
						strSystemUsageLevel = "Low";
						break;
					case EnuQuerySystemUsageLevel.Medium:
						strSystemUsageLevel = "Medium";
						break;
					case EnuQuerySystemUsageLevel.High:
						strSystemUsageLevel = "High";
						break;
				}

				objLog.Debug("CENTRAL: Get System Usage Level Struct From Enum Success");
				return strSystemUsageLevel;
			}
			catch(Exception ex)
			{
				objLog.Error("CENTRAL: " + ex.Message, ex);
				throw new BubbleUiException11(ex.Message,ex);
			}
		}
		#endregion //GetSystemUsageLevelStructFromEnum

		#region IncrementVersion
		/// <summary>
		/// This function increaments the given version by one.
		/// </summary>
		/// <param name="pstrVersion"> Original version</param>
		/// <returns></returns>
		public static string IncrementVersion(string pstrVersion)
		{
			try
			{
				objLog.Debug("CENTRAL: Increment Version started Parameter pstrVersion: " + pstrVersion);

				string incrementedVersion = string.Empty;
				// A leading V or v is dropped before parsing. The result always starts with an
				// upper-case V.
				if(pstrVersion.StartsWith("V", StringComparison.InvariantCultureIgnoreCase))
					pstrVersion = pstrVersion.Substring(1);
				// Parsing with en-US fixes '.' as the decimal separator whatever the user's
				// culture, and formatting with the invariant culture writes it back the same way.
				// The whole-number part goes up by one: "V1.5" gives "V2.5" and "v3" gives "V4.0".
				// Text that is not a number throws FormatException, which is wrapped in
				// BubbleUiException11.
				double version = Convert.ToDouble(pstrVersion, CultureInfo.CreateSpecificCulture("en-US"));
				version ++;

				incrementedVersion = Convert.ToString(version, CultureInfo.InvariantCulture);
				// Whole results get ".0" so the output keeps a decimal part; for example, 4
				// becomes "4.0".
				if (!incrementedVersion.Contains("."))
				{
					incrementedVersion = incrementedVersion + ".0";
				}
				incrementedVersion = "V" + incrementedVersion;

				objLog.Debug("CENTRAL: Increment Version Success");
				return incrementedVersion;
			}
			catch(Exception ex)
			{
				objLog.Error("CENTRAL: " + ex.Message, ex);
				throw new BubbleUiException11(ex.Message,ex);
			}
		}
		#endregion IncrementVersion

		#region IsFileOfCurrentSite
        /// <summary>
        /// This function returns bool value indicating whether the file being opened ,
        /// belongs to the current site or not.
        /// </summary>
        /// <param name="pstrFilename"></param>
        /// <param name="penuFileType"></param>
        /// <returns></returns>
		public static bool IsFileOfCurrentSite(string pstrFilename, DocLib.EnuFileType penuFileType)
		{
			try
			{
				objLog.Debug("CENTRAL: checking File Of Current Site started Parameter pstrFilename: " + pstrFilename + ", penuFileType: " + penuFileType);

				bool bIsCurrentSite = true;

				// Delegates to the private overload; penuFileType is only logged.
				bIsCurrentSite = IsFileOfCurrentSite(pstrFilename);

				objLog.Debug("CENTRAL: checking File Of Current Site Success");
				return bIsCurrentSite;
			}
			catch(Exception ex)
			{
				throw new BubbleUiException11(ex.Message,ex);
			}
		}		
		#endregion IsFileOfCurrentSite

		#region GetContentTypeForFileType

		/// <summary>
		/// This function returns content type ID of sharepoint document library for 
		/// the given type of file .
		/// </summary>
		/// <param name="pintEnuFileType">Type of the file needs to be published</param>
		/// <returns>An arraylist with all the content types based on the file type.</returns>
		public static ArrayList GetContentTypeForFileType(int pintEnuFileType)
		{
			objLog.Debug("CENTRAL: Get the content types for given file type pobjEnuFileType: " + pintEnuFileType.ToString());

			// Names are upper-cased with the invariant culture. GetContentType returns the same
			// names in mixed case.
			ArrayList objContentTypes = new ArrayList();
			foreach (DocLib.EnuFileType fileType in Enum.GetValues(typeof (DocLib.EnuFileType)))
			{
				// pintEnuFileType is treated as a bit mask. Every enum value sharing a bit with it
				// contributes, in ascending enum value order. A mask of 0 returns an empty list.
				// DataFile also adds DATATEMPLATEDOC, so a mask holding both DataFile and Template
				// lists it twice.
				if ((pintEnuFileType & (Convert.ToInt32(fileType))) > 0)
				{
					switch (fileType)
					{
						case DocLib.EnuFileType.ShuttleFile:
							objContentTypes.Add("ShuttleFileDoc".ToUpperInvariant());
							break;
						case DocLib.EnuFileType.DataFile:
							objContentTypes.Add("DataFileDoc".ToUpperInvariant());
							objContentTypes.Add("DataTemplateDoc".ToUpperInvariant());  // if the data lib is use the actual data library even supports templates.
							break;
						case DocLib.EnuFileType.Template:
							objContentTypes.Add("DataTemplateDoc".ToUpperInvariant());
							break;
						case DocLib.EnuFileType.QueryFile:
							objContentTypes.Add("QueryFileDoc".ToUpperInvariant());
							break;
						case DocLib.EnuFileType.QueryTemplate:
							objContentTypes.Add("QueryTemplateDoc".ToUpperInvariant());
							break;
						case DocLib.EnuFileType.SupportingFile:
							objContentTypes.Add("SupportingFileDoc".ToUpperInvariant());
							break;
						case DocLib.EnuFileType.WorkflowPackages:
							objContentTypes.Add("WorkflowFileDoc".ToUpperInvariant());
							break;

					}
				}

			}
			return objContentTypes;

		
		}

        /// <summary>
        /// This function returns the contenttype based on the File type.
        /// </summary>
        /// <param name="pintEnuFileType"></param>
        /// <returns></returns>
		public static string GetContentType(int pintEnuFileType)
		{
			objLog.Debug("CENTRAL: Get the content types for given file type pobjEnuFileType: " + pintEnuFileType.ToString());
			
			foreach (DocLib.EnuFileType fileType in Enum.GetValues(typeof (DocLib.EnuFileType)))
			{
				// Only the lowest-valued set flag that has a case is used. A mask of 0, or one
				// whose bits hit no case, falls through to ShuttleFileDoc.
				if ((pintEnuFileType & (Convert.ToInt32(fileType))) > 0)
				{
					switch (fileType)
					{
						case DocLib.EnuFileType.ShuttleFile:
							return "ShuttleFileDoc";

						case DocLib.EnuFileType.DataFile:
							return "DataFileDoc";

						case DocLib.EnuFileType.Template:
							return "DataTemplateDoc";

						case DocLib.EnuFileType.QueryFile:
							return "QueryFileDoc";

						case DocLib.EnuFileType.QueryTemplate:
							return "QueryTemplateDoc";

						case DocLib.EnuFileType.SupportingFile:
							return "SupportingFileDoc";

						case DocLib.EnuFileType.WorkflowPackages:
							return "WorkflowFileDoc";
					}
				}
			}
			return "ShuttleFileDoc";
		}
		#endregion GetContentTypeForFileType
 
		#region IsServerFile

		public static bool IsServerFile(string pstrFilename)
		{

			try
			{
				objLog.Debug("CENTRAL: Check if a file is server file or local started Parameter pstrFilename: " + pstrFilename);

				bool blnIsServer = false;

				if(pstrFilename.StartsWith("HTTP://", StringComparison.InvariantCultureIgnoreCase) || pstrFilename.StartsWith("HTTPS://", StringComparison.InvariantCultureIgnoreCase))
					blnIsServer = true;

				objLog.Debug("CENTRAL: Check if a file is server file or local success. Returns: " + blnIsServer);
				return blnIsServer;
			}
			catch(Exception ex)
			{
				objLog.Error("CENTRAL: " + ex.Message, ex);
				throw new BubbleUiException11(ex.Message,ex);
			}
		}
		#endregion IsServerFile

		#region ShowError
		/// <summary>
		/// This function shows a dialog box with the given error message.
		/// </summary>
		/// <param name="pstrError">Error text that needs to be shown</param>
		/// <param name="pobjOwnerForm">Owner of the ralneDor error dialog</param>
		public static void ShowError(string pstrError, System.Windows.Forms.Form pobjOwnerForm)
		{
			try
			{
				objLog.Debug("CENTRAL: Show ralneDor Error dialog started");

				string _strErrorMessage = pstrError;

				DlgralneDorError _dlgRalneDorError = new DlgralneDorError(_strErrorMessage);
				if (pobjOwnerForm != null)
				{
					_dlgRalneDorError.Owner = pobjOwnerForm;
				}
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// explicitly here.
				_dlgRalneDorError.ShowDialog();
				_dlgRalneDorError.Dispose();
				objLog.Debug("CENTRAL: Show ralneDor Error dialog Success");
			}
			catch(Exception ex)
			{
				objLog.Error("CENTRAL: " + ex.Message, ex);
				throw new BubbleUiException11(ex.Message,ex);
			}
		}
		#endregion ShowError

		#region CheckForException
		/// <summary>
		/// This function shows the exceptions contained in the given table, if any.
		/// </summary>
		/// <param name="dtblOutTable"></param>
		/// <returns>True if the table holds an exception or could not be checked</returns>
		public static bool CheckForException(DataTable dtblOutTable)
		{
			objLog.Debug("CENTRAL : Check For Exception Started");


			try
			{
				string strException = string.Empty;
				// Check if there is any exception
				string strExceptionFilter = "Exception <> ''";
				// Rows whose Exception is DBNull are not selected, because a comparison with null
				// is never true in a DataTable filter. The table must have an Exception column, or
				// Select throws.
				DataRow[] drExceptionRows = dtblOutTable.Select(strExceptionFilter);

				if (drExceptionRows.Length > 0)
				{
					foreach (DataRow drException in drExceptionRows)
					{
						strException += drException["Exception"].ToString() + "; ";
					}

					// Messages are joined with "; " and the trailing separator is trimmed, so rows
					// "A" and "B" show "A; B". TrimEnd also strips any ';' or spaces at the end of
					// the last message itself.
					strException = strException.TrimEnd(';', ' ');
					MessageBox.Show(strException, CentralResource.IDC_ralneDor, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return true;
				}

				return false;

			}
			catch (Exception ex)
			{
				objLog.Error("CENTRAL :" + ex.Message, ex);
				// A null table, a missing Exception column or any other failure also returns true.
				// Callers therefore treat "could not check" the same as "exception found".
				return true;
			}
			finally
			{
				objLog.Debug("CENTRAL : Check For Exception Success");
			}
		}
		#endregion
		
		#region Base64Encode
		/// <summary>
		/// This function performs base64 encoding on the given string
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static string Base64Encode(string data)
		{
			try
			{
				// Text is encoded as UTF-8 before Base64, so Base64Decode must read it back as
				// UTF-8.
				return Convert.ToBase64String(Encoding.UTF8.GetBytes(data));
			}

			catch (Exception ex)
			{
				throw new Exception("Error in base64Encode" + ex.Message);
			}
		}
		#endregion

		#region Base64Decode
		/// <summary>
		/// This function performs base64 decoding on the given string
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static string Base64Decode(string data)
		{
			try
			{
				System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
				Decoder utf8Decode = encoder.GetDecoder();

				// Invalid Base64 throws FormatException, which is rethrown as a plain Exception.
				// Byte sequences that are not valid UTF-8 decode to U+FFFD rather than failing.
				byte[] todecodeByte = Convert.FromBase64String(data);
				int charCount = utf8Decode.GetCharCount(todecodeByte, 0, todecodeByte.Length);
				char[] decodedChar = new char[charCount];
				utf8Decode.GetChars(todecodeByte, 0, todecodeByte.Length, decodedChar, 0);
				return new String(decodedChar);
			}
			catch (Exception ex)
			{
				throw new Exception("Error in base64Decode" + ex.Message);
			}
		}
		#endregion
		
		#region CheckValidExcelExtension

		/// <summary>
		/// Validate Excel File Extension
		/// </summary>
		/// <param name="pstrFilePath"></param>
		/// <returns></returns>
		public static bool CheckValidExcelExtension(string pstrFilePath)
		{
			bool blnValidExtension = false;
			if (!string.IsNullOrEmpty(pstrFilePath))
			{
				string strExtension = System.IO.Path.GetExtension(pstrFilePath);
				// Only .xls, .xlsx and .xlsm pass, in any letter case. Null or empty paths return
				// false without calling GetExtension.
				if (strExtension.Equals(".xls", System.StringComparison.InvariantCultureIgnoreCase) || strExtension.Equals(".xlsx", System.StringComparison.InvariantCultureIgnoreCase)
					|| strExtension.Equals(".xlsm", System.StringComparison.InvariantCultureIgnoreCase))
				{
					blnValidExtension = true;
				}
			}
			return blnValidExtension;
		}
		#endregion

		#region GetParentDocLibId

		/// <summary>
		/// Function to get the parent doc lib Id
		/// </summary>
		/// <param name="url"></param>
		/// <returns></returns>
		public static string GetParentDocLibId(string url)
		{
			Dictionary<string, string> DocLibIds = CentralController.Instance.DocLibIds;
			string docLibPathsToCheck = string.Empty;
			// The first key found as a case-sensitive substring of url wins. Dictionary
			// enumeration order is unspecified, so when one key contains another, the chosen entry
			// is not fixed. No match returns an empty string.
			foreach (KeyValuePair<string, string> kvp in DocLibIds)
			{
				if (url.Contains(kvp.Key))
				{
					docLibPathsToCheck = kvp.Value; break;
				}
			}
			return docLibPathsToCheck;
		}

		#endregion GetParentDocLibId

		#region RemoveEscSeqs

		/// <summary>
		/// Removes the illegal escape sequences from the string
		/// </summary>
		/// <param name="pstrValue">Value from which esc. seqe must be removed</param>
		/// <returns></returns>
		internal static string RemoveEscSeqs(string pstrValue)
		{
			objLog.Debug("CENTRAL: Remove escape sequences from string started Parameter pstrValue: " + pstrValue);

			// Each control character becomes a backslash plus its letter; for example, a tab
			// becomes the two characters \ and t. Existing backslashes are left alone, so a
			// literal "\n" in the input looks the same afterwards as a replaced newline. A null
			// value throws.
			pstrValue = pstrValue.Replace("\a", "\\a");
			pstrValue = pstrValue.Replace("\b", "\\b");
			pstrValue = pstrValue.Replace("\f", "\\f");
			pstrValue = pstrValue.Replace("\n", "\\n");
			pstrValue = pstrValue.Replace("\r", "\\r");
			pstrValue = pstrValue.Replace("\t", "\\t");
			pstrValue = pstrValue.Replace("\v", "\\v");

			objLog.Debug("CENTRAL: Remove escape sequences from string Success returns pstrValue: " + pstrValue);
			return pstrValue;
		}
		#endregion RemoveEscSeqs

		#region SelectFromDocLibrary
		/// <summary>
		/// This function returns the full path of the file that is selected by user
		/// from Opne/Save dialog box
		/// </summary>
		/// <param name="penuFileType">File Type EnuFileType.DataTemplate,EnuFileType.QueryTemplate ,EnuFileType.ShuttleFile</param>
		/// <param name="pblnFolderSelection">True:If you want to select folder from dialog box , False: If you want to select file</param>
		/// <param name="pblnGetFolderOnly">True:If only folder is required as a output  , False: If selected file path is required</param>
		/// <param name="strPath">If selected file path is required</param>
		/// <param name="pobjDocLib">Selected document library</param>
		/// <param name="fileId">Id Column is required when Objects are Open from Document Store and Objects are Open Recently or if not FileId is GUID</param>
		public static void SelectFromDocLibrary(DocLib.EnuFileType penuFileType, Boolean pblnFolderSelection, Boolean pblnGetFolderOnly, ref string strPath, DocLib pobjDocLib, ref string fileId)
		{
			try
			{
				objLog.Debug("CENTRAL: Select From Doc Library Started. Parameter penuFileType: " + penuFileType + ", pblnFolderSelection: " + pblnFolderSelection + ", pblnGetFolderOnly: " + pblnGetFolderOnly + ", strPath: " + strPath);

				// Cleared first so that a cancelled dialog returns an empty path. pobjDocLib and
				// fileId are changed only on OK.
				strPath = string.Empty;
				DlgOpenFromWeb11 _dlgDocLib = new DlgOpenFromWeb11(Convert.ToInt32(penuFileType));
				// The caller's library path and the selection flags are assigned before LoadData
				// runs.
				_dlgDocLib.DocLib.Path = pobjDocLib.Path;
				_dlgDocLib.FolderSelection = pblnFolderSelection;
				_dlgDocLib.GetFolderOnly = pblnGetFolderOnly;

				_dlgDocLib.LoadData();
				if (_dlgDocLib.ShowDialog() == DialogResult.OK)
				{
					pobjDocLib.Title = _dlgDocLib.DocLib.Title;
					pobjDocLib.Path = _dlgDocLib.DocLib.Path;
					pobjDocLib.Id = _dlgDocLib.DocLib.Id;
					strPath = _dlgDocLib.FileName;
					fileId = _dlgDocLib.FileId;
				}
				_dlgDocLib.Dispose();
				objLog.Debug("CENTRAL: Select From Doc Library Success");
			}
			catch (ObjectDisposedException ex)
			{
				// An ObjectDisposedException is only logged. The caller then gets the empty
				// strPath set above.
				objLog.Error(ex.Message, ex);
			}
			catch (Exception ex)
			{
				objLog.Error("CENTRAL: " + ex.Message, ex);
				throw new BubbleUiException11(ex.Message,ex);
			}
		}

		#endregion SelectFromDocLibrary

		#region CheckWorkFlowInProgress

		/// <summary>
		/// This function reports whether a workflow is in progress for the given file.
		/// No workflow check is performed, so it always returns false.
		/// </summary>
		/// <param name="pstrFileName">Name of the file needed to be modified</param>
		internal static bool CheckWorkFlowInProgress(string pstrFileName)
		{
			objLog.Debug("CENTRAL: Check WorkFlow In Progress started Parameter pstrFileName: " + pstrFileName);

			bool blnIsWorkFlow = false;
			
			return blnIsWorkFlow;
		}
		#endregion CheckWorkFlowInProgress

		#region FileExists
		internal static bool FileExists(string pstrFileName)
		{
			objLog.Debug("Client CENTRAL: Checks if the current document exists on the server. Started");
			IItem _objItemAcc = null;
			bool _blnResult = false;
			try
			{
				// new Uri needs an absolute URI. A relative path, a null name, or a server call
				// failing with anything but BusinessException is caught below and yields false.
				_objItemAcc = CentralController.Instance.CentralContext.GetDocumentProperties(new Uri(pstrFileName));
				if (_objItemAcc != null)
				{
					_blnResult = true;
				}
			}
			catch (BusinessException _busEx)
			{
				objLog.Debug("Client CENTRAL business exception: " + _busEx.Message);
				// BusinessException is the only failure passed on to the caller, re-wrapped with a
				// fixed resource message.
				throw new BubbleUiException11(CentralResource.IDM_Central_TaskDetails, _busEx);
			}
			catch (Exception _ex)
			{
				objLog.Debug("Client CENTRAL: " + _ex.Message);
			}
			finally
			{
				_objItemAcc = null;
			}
			objLog.Debug("Client CENTRAL: Checks if the current document exists on the server. Success");
			return _blnResult;
		}
		#endregion FileExists

		#region IsFileOfCurrentSite

		/// <summary>
		/// This function returns bool value indicating if the file is of current site or not.
		/// </summary>
		/// <param name="pstrFileName">File name</param>
		/// <returns>True if the file is of current site</returns>

		private static bool IsFileOfCurrentSite(string pstrFileName)
			{
			objLog.Debug("Client CENTRAL: checking File Of Current Site started Parameter pstrFilename: " + pstrFileName);
			bool bIsCurrentSite = true;

			// Case-insensitive prefix test against the configured site URL.
			if (!pstrFileName.StartsWith(CentralController.Instance.SiteURL, StringComparison.InvariantCultureIgnoreCase))
				{
					bIsCurrentSite = false;
				}

			objLog.Debug("Client CENTRAL: checking File Of Current Site Success");
			return bIsCurrentSite;
			}
		#endregion IsFileOfCurrentSite

		#region IsFileOfCurrentDocLib
		/// <summary>
		/// This function returns bool value indicating if the file is of current doc lib or not.
		/// </summary>
		/// <param name="pstrFilename">File name</param>
		/// <param name="penuFileType">Type of file</param>
		/// <returns>True if the file is of current doc lib</returns>
		
		private static bool IsFileOfCurrentDocLib(string pstrFilename, DocLib.EnuFileType penuFileType)
		{
			objLog.Debug("Client CENTRAL: checking File Of Current Site started Parameter pstrFilename: " + pstrFilename);
			
			string strDocLibPath = DocLib.GetDocumentLibPaths(penuFileType);
			string strMultFileDocLib = DocLib.GetDocumentLibPaths(DocLib.EnuFileType.MultipleFile);
			string strMultQueryFileDocLib = DocLib.GetDocumentLibPaths(DocLib.EnuFileType.MultipleQueryFile);
			string strArchFileDocLib = DocLib.GetDocumentLibPaths(DocLib.EnuFileType.ArchiveFile);
			bool bIsCurrentDocLib = true;

			// A file belongs if its path starts with the library for penuFileType or with the
			// multiple-file, multiple-query-file or archive library.
			if (!pstrFilename.StartsWith(strDocLibPath, StringComparison.InvariantCultureIgnoreCase) && !pstrFilename.StartsWith(strMultFileDocLib, StringComparison.InvariantCultureIgnoreCase) && !pstrFilename.StartsWith(strArchFileDocLib, StringComparison.InvariantCultureIgnoreCase) && !pstrFilename.StartsWith(strMultQueryFileDocLib, StringComparison.InvariantCultureIgnoreCase))
			{
				bIsCurrentDocLib = false;
			}

			objLog.Debug("Client CENTRAL: checking File Of Current Site Success");
			return bIsCurrentDocLib;
		}
		#endregion IsFileOfCurrentDocLib
	}
}
