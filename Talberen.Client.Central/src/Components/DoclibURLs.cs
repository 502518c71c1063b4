/*
 * URL names of the same 14 libraries that DoclibTitles lists by display title, matched by member
 * name.
 */
namespace Talberen.Client.Central.Components
{
    using Utilities;
    using ICSharpCode.SharpZipLib.Zip;
    using System.Xml.XPath;
    using System.Windows.Forms;
    using log4net;
    using System.Security.Cryptography;
    internal struct DoclibURLs
    {
        /// <summary>
        /// The value's casing, "CENTRALZipFiles", differs from the member name, so a case-sensitive
        /// comparison must use this constant rather than a retyped string.
        /// </summary>
        public const string CentralZipFiles = "CENTRALZipFiles";

        public const string RunCompletedDataFiles = "RunCompletedDataFiles";

        public const string DataDictionaries = "DataDictionaries";

        public const string DataFiles = "DataFiles";

        /// <summary>
        /// The member and value names diverge here: MultipleQUERYScripts maps to
        /// "MultipleQueryFiles".
        /// </summary>
        public const string MultipleQUERYScripts = "MultipleQueryFiles";

        public const string MultiplralneDorFiles = "MultiplralneDorFiles";

        public const string QUERYDataFiles = "QueryDataFiles";

        public const string QueryInputFiles = "QueryInputFiles";

        public const string QueryFiles = "QueryFiles";

        public const string QueryTemplates = "QueryTemplates";

        public const string SupportingFiles = "SupportingFiles";

        public const string ShuttleFiles = "ShuttleFiles";

        /// <summary>
        /// Unlike the other URL names, this one contains a space and equals its DoclibTitles title.
        /// </summary>
        public const string DataTemplate = "Data Templates";

        public const string WorkflowPackages = "SolutionPackages";
    }
}
