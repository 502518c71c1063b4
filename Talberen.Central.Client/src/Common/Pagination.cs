namespace Talberen.Central.Client.Common
{
    /// <summary>Which page of a list to fetch and how to sort it.</summary>
    public class Pagination
    {
        public int StartIndex { get; set; }
        public int PageRecordCount { get; set; }
        public string SortBy { get; set; }
        public bool SortByAsc { get; set; }
        public string nextQueryString { get; set; }
        public string ProductName { get; set; }
    }
}
