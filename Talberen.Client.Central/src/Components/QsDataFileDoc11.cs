/*
 * Represents a query data file and, when opened, loads only its metadata from the server. Open
 * takes the path from the "FILEURL" entry and stores it as FileName and FilePath. For a server
 * file of the current site's QueryDataFile type, it copies author, title, version, query file path
 * and version, UniqueID and the parent library from the item's properties. The properties are
 * plain settable strings that callers may also fill directly, and Publish only logs and returns
 * EnuStepToDoAfterPublish.None.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using log4net;
using Talberen.Client.Central.Utilities;

namespace Talberen.Client.Central.Components
{
    public class QsDataFileDoc11 : Document
    {
        /// <summary>
        /// Every field starts empty and stays so unless Open finds the value in server metadata or
        /// a setter assigns it.
        /// </summary>
        private string _createdBy = string.Empty;
        private string _version = string.Empty;
        private string _title = string.Empty;
        private string _filePath = string.Empty;
        private string _queryFilePath = string.Empty;
        private string _queryFileVersion = string.Empty;

        private static readonly ILog objLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Properties

        public string CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        public string QueryFilePath
        {
            get { return _queryFilePath; }
            set { _queryFilePath = value; }
        }

        public string QueryFileVersion
        {
            get { return _queryFileVersion; }
            set { _queryFileVersion = value; }
        }
        #endregion

        /// <summary>
        /// This method will be called from DocLib class using virtual function open , It reads only the metadata of the file. 
        /// </summary>
        /// <param name="fileProperties">Properties of the file to be opened; "FILEURL" holds its path</param>
        public override void Open(Dictionary<string, object> fileProperties)
        {
            string strXLFileName = string.Empty;
            // This lookup is outside the try block, so a dictionary without "FILEURL" throws
            // KeyNotFoundException to the caller, and a null value throws NullReferenceException.
            strXLFileName = fileProperties["FILEURL"].ToString();
            objLog.Debug("CENTRAL: Open Embedded script from Excel Started parameter pstrXLFileName: " + strXLFileName + "");

            FileName = strXLFileName;
            _filePath = strXLFileName;
            string strExtension = Path.GetExtension(FileName);
            Talberen.Central.Client.Common.IItem objProperties = null;
            // For a local path the method ends here, with FileName and FilePath set and every
            // other field unchanged.
            if (UtilityFunctions.IsServerFile(strXLFileName))
            {
                Dictionary<string, object> objList = null;
                try
                {
                    if (UtilityFunctions.IsFileOfCurrentSite(FileName, DocLib.EnuFileType.QueryDataFile))
                    {
                        objProperties = CentralController.Instance.CentralContext.GetDocumentProperties(new Uri(FileName));
                        objList = new Dictionary<string, object>();
                        // A null property item ends the method quietly; the finally block still
                        // clears the locals and logs.
                        if (objProperties == null)
                        {
                            return;
                        }
                        objList = objProperties.Properties;
                        // Fewer than two properties counts as no usable metadata, and every field
                        // is left as it was.
                        if (objList.Count > 1)
                        {
                            if (objList.ContainsKey("Created_x0020_By"))
                            {
                                if (objList["Created_x0020_By"] != null)
                                {
                                    _createdBy = UtilityFunctions.RemoveEscSeqs(objList["Created_x0020_By"].ToString());
                                }
                            }
                            if (objList.ContainsKey("vti_title"))
                            {
                                if (objList["vti_title"] != null)
                                {
                                    _title = objList["vti_title"].ToString();
                                }
                            }
                            if (objList.ContainsKey("_UIVersionString"))
                            {
                                if (objList["_UIVersionString"] != null)
                                {
                                    _version = objList["_UIVersionString"].ToString();
                                }
                            }
                            if (objList.ContainsKey("QueryFilePath"))
                            {
                                if (objList["QueryFilePath"] != null)
                                {
                                    _queryFilePath = objList["QueryFilePath"].ToString();
                                }
                            }
                        if (objList.ContainsKey("QueryFileVersion"))
                        {
                            if (objList["QueryFileVersion"] != null)
                            {
                                _queryFileVersion = objList["QueryFileVersion"].ToString();
                            }
                        }
                        // The UniqueId text must be in Guid format. Otherwise a FormatException
                        // goes to the catch below: fields read before it keep their new values and
                        // ListID is not processed.
                        if (objList.ContainsKey("UniqueId"))
                        {
                            if (objList["UniqueId"] != null)
                            {
                                objLog.Debug("CENTRAL : meta data contains key for UniqueId and not empty");
                                UniqueID = new Guid(objList["UniqueId"].ToString());
                            }
                        }
                        if (objList.ContainsKey("ListID"))
                        {
                            if (objList["ListID"] != null)
                            {
                                objLog.Debug("CENTRAL : meta data contains key for UniqueId and not empty");
                                // ParentLib.Populate receives the item's ListID parsed as a Guid;
                                // malformed text fails the same way as UniqueId.
                                ParentLib.Populate(new Guid(objList["ListID"].ToString()));
                            }
                        }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors while reading metadata are only logged, so Open returns normally with
                    // whatever fields were assigned.
                    objLog.Error("CENTRAL :" + ex.Message, ex);
                }
                finally
                {
                    objProperties = null;
                    objList = null;
                    objLog.Debug("CENTRAL: Open Embedded script from Excel Success");
                }
            }
        }

        public override EnuStepToDoAfterPublish Publish()
        {
            try
            {
                objLog.Debug("CENTRAL:Inside  Publish ");
            }
            catch (Exception ex)
            {
                objLog.Error("CENTRAL: " + ex.Message, ex);
            }
            // Publish does nothing beyond logging and always returns None, even if logging throws,
            // asking for no follow-up step.
            return EnuStepToDoAfterPublish.None;
        }
    }
}
