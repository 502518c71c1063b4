/*
 * Concrete classes that Global's maps build when the target of a map is IItem, IFile or
 * IServerConfiguration.
 */
using System.Collections.Generic;
using System.IO;

namespace Talberen.Central.Client.Common.Impl
{
    public class Item : IItem
    {
        /// <summary>
        /// Properties starts as an empty dictionary, so a new Item can be filled without a null
        /// check.
        /// </summary>
        public Item() { Properties = new Dictionary<string, object>(); }
        public Dictionary<string, object> Properties { get; set; }
        public IContentType contentType { get; set; }
    }

    public class File : IFile
    {
        /// <summary>
        /// DocumentProps also starts empty; the ListItem map replaces it with the item's
        /// FieldValues.
        /// </summary>
        public File() { DocumentProps = new Dictionary<string, object>(); }
        public Dictionary<string, object> DocumentProps { get; set; }
        public Stream FileStream { get; set; }
        public IContentType contentType { get; set; }
    }

    public class ServerConfiguration : IServerConfiguration
    {
        public string ConfigurationUrl { get; set; }
    }
}
