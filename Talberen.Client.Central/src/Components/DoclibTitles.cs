/*
 * Display titles of the document libraries. Each of the 14 members has a same-named counterpart in
 * DoclibURLs that holds the library's URL name, so the two structs pair up by member name.
 */
namespace Talberen.Client.Central.Components
{
    using Utilities;
    using ICSharpCode.SharpZipLib.Zip;
    using System.Xml.XPath;
    using System.Windows.Forms;
    using log4net;
    using System.Security.Cryptography;
    internal struct DoclibTitles
    {
        /// <summary>
        /// Titles can differ from member names: ShuttleFiles is titled "TRANSACTION Scripts".
        /// </summary>
        public const string ShuttleFiles = "TRANSACTION Scripts";

        public const string DataFiles = "Data Files";

        public const string QueryFiles = "QUERY scripts";

        public const string QueryTemplates = "Query Templates";

        public const string SupportingFiles = "Supporting Files";

        public const string QueryInputFiles = "Query Input Files";

        public const string RunCompletedDataFiles = "Completed Data Files";

        public const string MultiplralneDorFiles = "Multiple TRANSACTION Scripts";

        public const string CentralZipFiles = "Central Zip Files";

        public const string DataDictionaries = "Data Dictionaries";

        public const string MultipleQUERYScripts = "Multiple QUERY Scripts";

        public const string QUERYDataFiles = "QUERY Data Files";

        /// <summary>
        /// This is the only title identical to its DoclibURLs value, "Data Templates".
        /// </summary>
        public const string DataTemplate = "Data Templates";

        /// <summary>
        /// The title is "Solution Packages"; the DoclibURLs value is the same words without the
        /// space.
        /// </summary>
        public const string WorkflowPackages = "Solution Packages";
    }
}
