/*
 * Public file type names. Each of the eight values equals a DoclibURLs value, for example
 * WorkflowPackages is "SolutionPackages", so comparing against either constant gives the same
 * result.
 */
namespace Talberen.Client.Central.Components
{
    public struct FileTypes
    {
        public const string ShuttleFiles = "ShuttleFiles";

        public const string DataFiles = "DataFiles";

        public const string DataTemplates = "Data Templates";

        public const string QueryFiles = "QueryFiles";

        public const string QueryTemplates = "QueryTemplates";

        public const string SupportingFiles = "SupportingFiles";

        public const string QueryInputFiles = "QueryInputFiles";
        public const string WorkflowPackages = "SolutionPackages";
    }
}
