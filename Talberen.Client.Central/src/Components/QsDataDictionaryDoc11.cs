/*
 * Represents a data dictionary file in the DataDictionaries library and keeps its local draft
 * copy, server metadata and version number in step. The constructor reads the centralised-usage
 * preference and fixes the draft folder and site path. Most operations then derive the server URL
 * and local draft path from Name, so Name has to be set first. UpdateMetaInfo refreshes author,
 * version, system fields and ExistsOnServer from the server item; GetNextUploadVersion and
 * GetLatestVersionFromServer call it, and so does each successful UploadDoc. UploadDataDictionary
 * chooses between the zip upload in UploadDoc and the stream upload in UploadDoconOffice365 by
 * authentication type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using log4net;
using Talberen.Central.Client.Common;
using Talberen.Client.Central.Utilities;

namespace Talberen.Client.Central.Components
{
    public class QsDataDictionaryDoc11 : Document
    {
        private string _filePath = string.Empty;
        private string _lastModified = string.Empty;
        /// <summary>
        /// Taken from the logged-in user when the object is built, before the constructor body and
        /// outside its try block. UpdateMetaInfo later replaces it with the server's Created By
        /// value or resets it to the user.
        /// </summary>
        private string _createdBy = CentralController.Instance.objLoginDetails.UserName;
        /// <summary>
        /// The version carries a leading "V" until the server supplies _UIVersionString; the
        /// Version property strips it, so the default reads as "0.0".
        /// </summary>
        private string _version = "V0.0";
        private string _title = string.Empty;
        private string _sapSystemID = string.Empty;
        private string _sapClient = string.Empty;
        private SAPSystemType _sapSystemType = SAPSystemType.ERP;
        private DataDictionaryType _ddType = DataDictionaryType.Tables;
        /// <summary>
        /// Only UpdateMetaInfo changes this: true when the server returns any properties, false
        /// when it returns an empty set.
        /// </summary>
        private bool _existsOnServer = false;
        private bool _isCentralised = false;
        private string _sitePath = string.Empty;
        private string _tempDDPath = string.Empty;
        private string _name = string.Empty; 

        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public QsDataDictionaryDoc11()
        {
            try
            {
                objLog.Debug("CENTRAL: Constructor Started");
                // A missing or unparsable preference leaves _isCentralised false, because
                // bool.TryParse writes false when it fails.
                bool.TryParse(SitePreference.GetPreference("GenCentralizedDataDictionaryUsage"), out _isCentralised);
                string URL = CentralController.Instance.SiteURL;
                URL = URL.Replace("http://", string.Empty);
                URL = URL.Replace(":", "/");
                _sitePath = URL;
                // The draft folder is fixed here; UploadDoc and GetDocumentMetaInfo join Name onto
                // it to find the local file.
                _tempDDPath = DocLib.InstanceDraftFolderPath;
                ParentLib.Title = "Data Dictionaries";
                ParentLib.Path = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "DataDictionaries/");
                objLog.Debug("CENTRAL: Constructor Success");
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(ex.Message, ex);
            }
        }

        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }
        public string LastModified
        {
            get { return _lastModified; }
            set { _lastModified = value; }
        }
        public string CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }
        public string Version
        {
            // Every "V" is removed, so "V0.0" reads as "0.0" and a server value such as "3.0"
            // passes unchanged; ReturnIncrementedVersion parses this result.
            get { return _version.Replace("V", string.Empty); }
        }
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        public string SAPSystemID
        {
            get { return _sapSystemID; }
            set { _sapSystemID = value; }
        }
        public string SAPClient
        {
            get { return _sapClient; }
            set { _sapClient = value; }
        }
        public SAPSystemType SAPSystemType
        {
            get { return _sapSystemType; }
            set { _sapSystemType = value; }
        }
        public DataDictionaryType DDType
        {
            get { return _ddType; }
            set { _ddType = value; }
        }
        public bool ExistsOnServer
        {
            get { return _existsOnServer; }
        }
        public bool IsCentralised
        {
            get { return _isCentralised; }
        }
        public string SitePath
        {
            get { return _sitePath; }
        }
        public string TempDDPath
        {
            get { return _tempDDPath; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public override void UploadDoconOffice365()
        {
            FileStream fStream = null;
            try
            {
                // GetDocumentMetaInfo must run first because it also sets FileName to the draft
                // path and FileDestination to the server URL, and the next lines use both.
                Dictionary<string, object> metaData = GetDocumentMetaInfo();

                using (fStream = new FileStream(this.FileName.ToString(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {

                    CentralController.Instance.objContext.UploadDocument(this.FileDestination.ToString(), fStream, metaData, new Guid(UtilityFunctions.GetParentDocLibId(this.FileDestination.ToString())));
                }
                
            }
            catch (Exception ex)
            {

                // Failures are logged and rethrown, so UploadDataDictionary reports failure.
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(ex.Message, ex);

            }
        }

        public void UpdateMetaInfo()
        {
            objLog.Debug("CENTRAL: Update Meta Info Started");
            string strURL = string.Empty;
                // The server URL is rebuilt from Name and also written into FileName and FilePath,
                // so after this call FileName points at the server copy rather than the local
                // draft.
                strURL = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/DataDictionaries/" + _name);
            FileName = strURL;
            _filePath = strURL;
            Talberen.Central.Client.Common.IItem objProperties = null;
            try
            {
                Dictionary<string, object> objList;
                // Properties are fetched only when the URL begins with SiteURL, compared without
                // regard to case; otherwise every field keeps its previous value.
                if (FileName.StartsWith(CentralController.Instance.SiteURL, StringComparison.InvariantCultureIgnoreCase))
                {
                    objProperties = CentralController.Instance.CentralContext.GetDocumentProperties(new Uri(strURL));
                    if (objProperties == null)
                    {
                        objLog.Debug("CENTRAL :Document properties(meta info) null");
                        return;
                    }
                    objList = objProperties.Properties;
                    // An item with any properties counts as existing on the server; an empty set
                    // resets author, date and version to the defaults of a new document.
                    if (objList.Count > 0)
                    {
                        if (objList.ContainsKey("Created_x0020_By"))
                        {
                            if (objList["Created_x0020_By"] != null)
                            {
                                _createdBy = UtilityFunctions.RemoveEscSeqs(objList["Created_x0020_By"].ToString());
                            }
                        }
                        if (objList.ContainsKey("Last_x0020_Modified"))
                        {
                            if (objList["Last_x0020_Modified"] != null)
                            {
                                _lastModified = objList["Last_x0020_Modified"].ToString();
                            }
                        }
                        // This entry is read without a key check. If it is absent or null, the
                        // exception goes to the catch below, which leaves the later fields and
                        // _existsOnServer unchanged.
                        _version = objList["_UIVersionString"].ToString();
                        if (objList.ContainsKey("SAPSystemID"))
                        {
                            if (objList["SAPSystemID"] != null)
                            {
                                _sapSystemID = objList["SAPSystemID"].ToString();
                            }
                        }
                        if (objList.ContainsKey("SAPClient"))
                        {
                            if (objList["SAPClient"] != null)
                            {
                                _sapClient = objList["SAPClient"].ToString();
                            }
                        }
                        if (objList.ContainsKey("DictionaryType"))
                        {
                            if (objList["DictionaryType"] != null)
                            {
                                // The stored text must be a DataDictionaryType member name or
                                // number; anything else makes Enum.Parse throw, the catch logs it,
                                // and _existsOnServer is not set.
                                _ddType = (DataDictionaryType)(Enum.Parse(typeof(DataDictionaryType), objList["DictionaryType"].ToString()));
                            }
                        }
                        _existsOnServer = true;
                    }
                    else
                    {
                        _createdBy = CentralController.Instance.objLoginDetails.UserName;
                        _lastModified = string.Empty;
                        _version = "V0.0";
                        _existsOnServer = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so callers such as GetNextUploadVersion
                // carry on with whatever values were set before the failure.
                objLog.Error("CENTRAL :" + ex.Message, ex);
            }
            finally
            {
                objProperties = null;
                objLog.Debug("CENTRAL: Update Meta Info Started");
            }
        }

        public DataTable GetFileMetaInfo()
        {
            // Holds the same fields as GetDocumentMetaInfo as a one-row table. It computes Url
            // from Name directly, leaves FileName, FileDestination and Title as they are, and uses
            // Title's current value.
            DataTable dtMetaInfo = new DataTable("DataDictionaryDoc");
            dtMetaInfo.Columns.Add("vti_title", typeof(string));
            dtMetaInfo.Columns.Add("Title", typeof(string));
            dtMetaInfo.Columns.Add("ContentType", typeof(string));
            dtMetaInfo.Columns.Add("ContentTypeId", typeof(string));
            dtMetaInfo.Columns.Add("SAPSystemID", typeof(string));
            dtMetaInfo.Columns.Add("SAPClient", typeof(string));
            dtMetaInfo.Columns.Add("DictionaryType", typeof(string));
            dtMetaInfo.Columns.Add("Url", typeof(string));
            DataRow dtRw = dtMetaInfo.NewRow();
            dtRw["vti_title"] = Title;
            dtRw["Title"] = Title;
            dtRw["ContentType"] = "DataDictionaryDoc";
            dtRw["ContentTypeId"] = "DataDictionaryDoc";
            dtRw["SAPSystemID"] = SAPSystemID;
            dtRw["SAPClient"] = SAPClient;
            dtRw["DictionaryType"] = DDType;
            dtRw["Url"] = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/DataDictionaries/" + _name);
            dtMetaInfo.Rows.Add(dtRw);
            return dtMetaInfo;
        }

        public override EnuStepToDoAfterPublish Publish()
        {
            try
            {
                objLog.Debug("CENTRAL:Inside  Publish ");
                // Asks the caller to reopen the file from the server after publishing, unlike
                // MultipleQueryFileDoc and MultiplralneDorFileDoc, which keep the local file open.
                return EnuStepToDoAfterPublish.OpenFileFromServer;
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(ex.Message, ex);
            }
        }

        public bool UploadDataDictionary()
        {
            objLog.Debug("CENTRAL: Upload DataDictionary Started");
            bool DDUpload = false;
            try
            {
                if (CentralController.Instance.AuthenticationType == Constants.Authtype.OnPremise)//isOnPrem
                {
                    this.UploadDoc();
                }
                else if (CentralController.Instance.AuthenticationType >= Constants.Authtype.Both)//isOffice365 sharepoint
                {
                    this.UploadDoconOffice365();
                }
                // Set once the chosen branch returns without throwing; any exception from either
                // upload path is logged and yields false instead of reaching the caller.
                DDUpload = true;
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL :" + ex.Message, ex);
                DDUpload = false;
            }
            objLog.Debug("CENTRAL: Upload DataDictionary Success");
            return DDUpload;
        }

        public override void UploadDoc()
        {
            objLog.Debug("CENTRAL: Upload document Started");
            // Both paths are rebuilt from Name on every call, the server target under
            // DataDictionaries and the local file under the draft folder; Title becomes Name
            // without extension, so "orders.xml" gives "orders".
            FileDestination = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/DataDictionaries/" + _name);
            FileName = UtilityFunctions.CombineUrl(_tempDDPath, _name);
            Title = Path.GetFileNameWithoutExtension(_name);
            CentralZipDoc oCentralZipDoc = null;
            try
            {
                // The hashtable maps the server URL to the local path for ZipFiles. The zip
                // document is then used in order: Open with no properties, CreateXMLForUpload for
                // a list holding only this document, ZipFiles, and then its own UploadDoc.
                System.Collections.Hashtable htFileNames = new System.Collections.Hashtable();
                htFileNames.Add(FileDestination, FileName);
                List<Document> lstDocuments = new List<Document>();
                lstDocuments.Add(this);
                oCentralZipDoc = new CentralZipDoc();
                oCentralZipDoc.Open(null);
                oCentralZipDoc.CreateXMLForUpload(lstDocuments);
                oCentralZipDoc.ZipFiles(htFileNames);
                oCentralZipDoc.UploadDoc();
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(ex.Message, ex);
            }
            // Reached only after a successful upload, because failures are rethrown above. It
            // refreshes the version and ExistsOnServer and leaves FileName set to the server URL.
            UpdateMetaInfo();
            objLog.Debug("CENTRAL: Upload document Started");
        }

        /// <summary>
        /// This method downloads the servers dd to instance drafts
        /// </summary>
        /// <returns>Boolean value whether downloaded</returns>
        public bool DownloadLatest()
        {
            try
            {
                objLog.Debug("CENTRAL: Download Latest Started");
                // _filePath comes from the FilePath setter or from UpdateMetaInfo, so it is the
                // server URL of Name after any refresh and empty before the first one.
                string strRetrived = DocLib.DownloadFileToDraftsFolder(_filePath);
                // CompareTo is a culture-sensitive comparison. A result of 0 means the
                // drafts-folder call returned the same path, which is reported as already latest
                // (false); any other path gives true.
                if (strRetrived.CompareTo(_filePath) == 0)
                {
                    objLog.Debug("CENTRAL: already latest");
                    return false;
                }
                else
                {
                    objLog.Debug("CENTRAL: latest downloaded");
                    return true;
                }
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(ex.Message, ex);
            }
        }

        /// <summary>
        /// This Method returns the next upload version based on the latest version from the server
        /// </summary>
        /// <returns>string containg next version, like 1.0</returns>
        public string GetNextUploadVersion()
        {
            string strNextUploadversion = string.Empty;
            try
            {
                objLog.Debug("CENTRAL: Get Next Upload Version Started");
                // The refresh must run first so that Version reflects the server; a document not
                // yet there keeps or resets to "V0.0" and so gets "1.0".
                UpdateMetaInfo();
                strNextUploadversion = ReturnIncrementedVersion();
                objLog.Debug("CENTRAL: Get Next Upload Version Success return strNextUploadversion: " + strNextUploadversion);
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(ex.Message, ex);
            }
            return strNextUploadversion;
        }

        public string GetLatestVersionFromServer()
        {
            try
            {
                objLog.Debug("CENTRAL: Get Latest Version From Server Started");
                // After the refresh, Version is the server's _UIVersionString, or "0.0" when the
                // property set came back empty.
                UpdateMetaInfo();
                objLog.Debug("CENTRAL: Get Latest Version From Server Success Returns: " + Version);
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(ex.Message, ex);
            }
            return Version;
        }

        /// <summary>
        /// Increments the current version by 1
        /// </summary>
        private string ReturnIncrementedVersion()
        {
            string strIncrementedVersion = string.Empty;
            try
            {
                objLog.Debug("CENTRAL: Return Incremented Version Started");
                double dblVersion;
                // Parsed with en-US rules so that the dot is the decimal separator whatever the
                // user's culture; a non-numeric Version throws FormatException, which is rethrown
                // as BubbleUiException11.
                dblVersion = Convert.ToDouble(Version, System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                // The whole-number part goes up by one and any fraction is kept, so "2.5" becomes
                // 3.5.
                dblVersion++;
                strIncrementedVersion = Convert.ToString(dblVersion, System.Globalization.CultureInfo.InvariantCulture);
                // Invariant formatting drops a zero fraction, so 4.0 prints as "4" and gets ".0"
                // appended to give "4.0", while "3.5" stays as it is.
                if (!strIncrementedVersion.Contains("."))
                {
                    strIncrementedVersion += ".0";
                }
                objLog.Debug("CENTRAL: Return Incremented Version Success returns strIncrementedVersion: " + strIncrementedVersion);
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
                throw new BubbleUiException11(ex.Message, ex);
            }
            return strIncrementedVersion;
        }

        internal Dictionary<string, object> GetDocumentMetaInfo()
        {
            Dictionary<string, object> documentMetaInfo = new Dictionary<string, object>();
            // As a side effect, these assignments change FileDestination, FileName and Title, and
            // UploadDoconOffice365 relies on them when it opens the local draft.
            FileDestination = UtilityFunctions.CombineUrl(CentralController.Instance.SiteURL, "/DataDictionaries/" + _name);
            FileName = UtilityFunctions.CombineUrl(_tempDDPath, _name);
            Title = Path.GetFileNameWithoutExtension(_name);

            //IF property is changed it should be updated in the configuration method above also
            documentMetaInfo.Add("vti_title", Title);
            documentMetaInfo.Add("Title", Title);
            documentMetaInfo.Add("ContentType", "DataDictionaryDoc");
            documentMetaInfo.Add("ContentTypeId", "DataDictionaryDoc");
            documentMetaInfo.Add("SAPSystemID", SAPSystemID);
            documentMetaInfo.Add("SAPClient", SAPClient);
            // DDType goes in as the enum value itself, while UpdateMetaInfo reads it back from the
            // server as text through Enum.Parse.
            documentMetaInfo.Add("DictionaryType", DDType);
            documentMetaInfo.Add("Url", FileDestination);

            return documentMetaInfo;

        }


    }
}
