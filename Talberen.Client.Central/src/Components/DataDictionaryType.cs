/*
 * Kinds of data dictionary content, numbered 0 (Tables) to 3 (Reports).
 */
namespace Talberen.Client.Central.Components
{
    public enum DataDictionaryType
    {
        Tables,
        Queries,
        LDB,
        Reports
    }
}
