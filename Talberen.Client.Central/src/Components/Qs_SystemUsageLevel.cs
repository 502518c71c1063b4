namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// The qs system usage level.
    /// </summary>
    public struct Qs_SystemUsageLevel
    {
        /// <summary>
        /// The not defined.
        /// </summary>
        public const string NotDefined = "Not Defined";

        /// <summary>
        /// The low.
        /// </summary>
        public const string Low = "Low";

        /// <summary>
        /// The medium.
        /// </summary>
        public const string Medium = "Medium";

        /// <summary>
        /// The high.
        /// </summary>
        public const string High = "High";
    }
}
