namespace Talberen.Client.Central.Dialogs
{
    /// <summary>
    /// The dialog mode.
    /// </summary>
    public enum DialogMode
    {
        /// <summary>
        /// The pagination.
        /// </summary>
        Pagination = 0, 

        /// <summary>
        /// The search.
        /// </summary>
        Search = 1
    }
}
