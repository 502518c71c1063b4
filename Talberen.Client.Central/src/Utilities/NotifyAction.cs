namespace Talberen.Client.Central.Utilities
{
    /// <summary>
    /// Notify action delegate.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The e.</param>
    public delegate void NotifyAction(object sender, NotifyActionEventArgs e);
}
