using Talberen.Central.Client.Common;
using System.Collections.Generic;

namespace Talberen.Central.Client.Common
{
    /// <summary>
    /// Plain data for a document library.
    /// </summary>
    public class DocumentLibrary : IDocumentLibrary
    {
        /// <summary>
        /// Library name
        /// </summary>
        /// <returns>Title</returns>
        public string Title
        {
            get;set;
        }

        /// <summary>
        /// Library identifier
        /// </summary>
        public string Id
        {
            get;set;
        }

        /// <summary>
        /// Library relative url.
        /// </summary>
        public string ServerRelativeUrl
        {
            get;set;
        }

        /// <summary>
        /// Contents type collection pertaining to library.
        /// </summary>
        public IList<IContentType> ContentTypes
        {
            // Not initialised, so this is null until a caller assigns a list.
            get;set;
        }
	}
}
