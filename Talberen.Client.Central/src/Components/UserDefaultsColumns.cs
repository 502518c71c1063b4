/*
 * Column name constants for user default data: entry type, parent library title and id.
 */
namespace Talberen.Client.Central.Components
{
    internal struct UserDefaultsColumns
    {
        public const string Type = "Type";

        public const string ParentLibTitle = "ParentLibTitle";

        public const string ParentLibId = "ParentLibId";
    }
}
