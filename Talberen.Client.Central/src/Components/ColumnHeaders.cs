namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// column headers
    /// if needed to store column header from xml to use programitaclly 
    /// </summary>
    using System;
    using Utilities;
    using ICSharpCode.SharpZipLib.Zip;
    using System.Linq;
    using System.Xml.XPath;
    using System.Windows.Forms;
    using log4net;
    using System.Security.Cryptography;
    /// <summary>
    /// Holds column header values read from XML as strings, so flags such as WriteHeaders stay
    /// unparsed text.
    /// </summary>
    internal struct ColumnHeaders
    {
        public string FileName;

        public string Type;

        public string ReviewProcess;

        public string SheetName;

        public string TCode;

        public string RecordingMode;

        public string LinkedFileName;

        public string Description;

        public string WriteHeaders;

        public string IsMultiSheetFile;
    }
}
