using Talberen.Central.Client.Common;

namespace Talberen.Central.Client
{
    /// <summary>
    /// Plain data for a content type. Both values are null until set.
    /// </summary>
    public class ContentType : IContentType
    {
        /// <summary>
        /// content name
        /// </summary>
        public string Name
        {
            get;set;
        }

        /// <summary>
        /// Content identifier
        /// </summary>
        public string Id
        {
            get;set;
        }
	}
}
