using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Talberen.Central.Client.Common;
using Talberen.Client.Central.Utilities;

namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// Reading server properties and building the meta info tables of the zip upload, shared by
    /// the script documents.
    /// </summary>
    internal static class DocumentProperties
    {
        /// <summary>
        /// Text of a server property, empty when absent
        /// </summary>
        internal static string Text(Dictionary<string, object> pdicProperties, string pstrKey)
        {
            object objValue;
            return pdicProperties != null && pdicProperties.TryGetValue(pstrKey, out objValue) && objValue != null ? objValue.ToString() : string.Empty;
        }

        /// <summary>
        /// Flag of a server property, false when absent or not a boolean
        /// </summary>
        internal static bool Flag(Dictionary<string, object> pdicProperties, string pstrKey)
        {
            bool blnValue;
            return bool.TryParse(Text(pdicProperties, pstrKey), out blnValue) && blnValue;
        }

        /// <summary>
        /// Server properties of the document that fileProperties names (FILEURL, optional FILEID
        /// and PARENTGUID): read by library and file id, else by URL, with the stream handed back
        /// in fileProperties["DataStream"]; on reopen the properties alone.
        /// </summary>
        internal static Dictionary<string, object> Fetch(Dictionary<string, object> fileProperties, bool pblnReopen)
        {
            ICentralContext objContext = CentralController.Instance.objContext;
            string strFileName = fileProperties["FILEURL"].ToString();
            if (pblnReopen)
                return objContext.GetDocumentProperties(new Uri(strFileName)).Properties;
            IFile objFile = null;
            string strFileId = Text(fileProperties, "FILEID");
            string strParentId = Text(fileProperties, "PARENTGUID");
            if (strParentId.Length == 0)
                strParentId = UtilityFunctions.GetParentDocLibId(strFileName);
            try
            {
                if (strFileId.Length > 0 && strParentId.Length > 0)
                    objFile = objContext.GetDocument(new Guid(strParentId), new Guid(strFileId));
            }
            catch (Exception)
            {
                // Falls back to the URL below.
            }
            if (objFile == null)
                objFile = objContext.GetDocument(new Uri(strFileName));
            if (objFile == null)
                throw new Exception("File could not be downloaded");
            fileProperties["DataStream"] = objFile.FileStream;
            return objFile.DocumentProps;
        }

        /// <summary>
        /// Uploads a local file to its destination with the given properties (cloud sign-in)
        /// </summary>
        internal static void Upload(string pstrLocalPath, string pstrDestination, Dictionary<string, object> pdicProperties)
        {
            using (FileStream fileStream = new FileStream(pstrLocalPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                CentralController.Instance.objContext.UploadDocument(pstrDestination, fileStream, pdicProperties, new Guid(UtilityFunctions.GetParentDocLibId(pstrDestination)));
            }
        }

        /// <summary>
        /// One-row table of the given properties, a column per property, as CentralZipDoc puts
        /// it in XML.XML
        /// </summary>
        internal static DataTable Table(string pstrTableName, Dictionary<string, object> pdicProperties)
        {
            DataTable dtMetaInfo = new DataTable(pstrTableName);
            foreach (string strKey in pdicProperties.Keys)
                dtMetaInfo.Columns.Add(strKey, typeof(string));
            DataRow row = dtMetaInfo.NewRow();
            foreach (KeyValuePair<string, object> objProperty in pdicProperties)
                row[objProperty.Key] = Convert.ToString(objProperty.Value);
            dtMetaInfo.Rows.Add(row);
            return dtMetaInfo;
        }
    }
}
