namespace Talberen.Client.Central.Utilities
{
    using System;
    using System.Data;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using log4net;

    /// <summary>
    /// Reading and writeing unicoded xml 
    /// </summary>
    public sealed class UnicodedXml
    {
        #region Variables
        /// <summary>
        /// Log4net static field to lod
        /// </summary>
        private static readonly ILog ObjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Functions

        /// <summary>
        /// Sends the XML Document in UTF-8 format
        /// </summary>
        /// <param name="pstrFilePath">File path of XML Document</param>
        /// <returns>Return Dataset which has contents in xml file</returns>
        public static DataSet ReadUnicodedXml(string pstrFilePath)
        {
            // Throws if the file is missing or locked, because FileMode.Open never creates it.
            ObjLog.Debug("CENTRAL:  read from a unicode compatible xml Started. Parameter pstrFilePath: " + pstrFilePath);
            // Create new DataSet object
            var objDataSet = new DataSet();
            // Open the file for reading
            var xmlReader = new FileStream(pstrFilePath, FileMode.Open, FileAccess.Read);
            // Initiate a new instance of the XmlTextReader
            var xmlText = new XmlTextReader(xmlReader);
            // With no resolver, DTDs and external entities referenced by the file are not fetched.
            xmlText.XmlResolver = null;
            // Set the return of the function to the DataSet
            objDataSet.ReadXml(xmlText);
            // Close the XML file
            xmlText.Close();
            ObjLog.Debug("CENTRAL:  read from a unicode compatible xml Success.");
            return objDataSet;
        }

        /// <summary>
        /// Sends the XML document in UTF-8 format forn a latin-1 formatted xml file
        /// </summary>
        /// <param name="fileStream">Stream containing XML document</param>
        /// <returns>Dataset having data from xml file</returns>
        public static DataSet ReadUnicodedXml(Stream fileStream)
        {
            ObjLog.Debug("CENTRAL:  read from a unicode compatible xml Started ");
            // Create new DataSet object
            DataSet objDataSet = null;
            // Declared outside the try so the finally can close it. Closing the reader also closes
            // the caller's stream, so fileStream cannot be reused afterwards.
            XmlTextReader xmlText = null;
            try
            {
                objDataSet = new DataSet();
                // Initiate a new instance of the XmlTextReader
                xmlText = new XmlTextReader(fileStream);
                xmlText.XmlResolver = null;
                // Set the return of the function to the DataSet
                objDataSet.ReadXml(xmlText);
            }
            finally
            {
                if (xmlText != null)
                {
                    xmlText.Close();
                    xmlText = null;
                }
            }
            ObjLog.Debug("CENTRAL:  read from a unicode compatible xml Success.");
            return objDataSet;
        }

        /// <summary>
        /// Writes the DataTable information to the Xml Document
        /// </summary>
        /// <param name="pdtData">Datatabale passed to write to xml file</param>
        /// <param name="pstrFilePath">File path of XML Document</param>
        /// <returns>true if writing success</returns>
        public static bool WriteUnicodedXml(DataTable pdtData, string pstrFilePath)
        {
            ObjLog.Debug("CENTRAL: Writing DataTable to a unicode compatible xml. Started.");
            try
            {
                // FileMode.Create truncates an existing file, so earlier content is replaced, not
                // appended.
                var xmlStream = new FileStream(pstrFilePath, FileMode.Create, FileAccess.ReadWrite);
                // Encoding.Unicode writes UTF-16 little-endian with a byte-order mark, which the
                // read methods detect on load.
                var xmlUtfWriter = new XmlTextWriter(xmlStream, Encoding.Unicode) { Formatting = Formatting.Indented };
                pdtData.WriteXml(xmlUtfWriter);
                xmlStream.Close();
                return true;
            }
            catch (Exception ex)
            {
                ObjLog.Error("CENTRAL :" + ex.Message, ex);
                // Errors are logged and rethrown, so this method never returns false.
                throw;
            }
            finally
            {
                ObjLog.Debug("CENTRAL: Writing DataTable to a unicode compatible xml Success.");
            }
        }
        #endregion Fucntions
    }
}
