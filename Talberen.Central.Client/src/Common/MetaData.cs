namespace Talberen.Central.Client.Common.MetaData
{
    /// <summary>Holds the namespace that consumers import for document metadata.</summary>
    internal static class MetaDataNamespace
    {
    }
}
