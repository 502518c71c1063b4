namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// Month enumeration.
    /// </summary>
    public enum Month
    {
        /// <summary>
        /// January month.
        /// </summary>
        AllMonths = 0,
        January = 1,

        /// <summary>
        /// February month.
        /// </summary>
        February = 2,

        /// <summary>
        /// March month.
        /// </summary>
        March = 3,

        /// <summary>
        /// April month.
        /// </summary>
        April = 4,

        /// <summary>
        /// May month.
        /// </summary>
        May = 5,

        /// <summary>
        /// June month.
        /// </summary>
        June = 6,

        /// <summary>
        /// July month.
        /// </summary>
        July = 7,

        /// <summary>
        /// August month.
        /// </summary>
        August = 8,

        /// <summary>
        /// September month.
        /// </summary>
        September = 9,

        /// <summary>
        /// October month.
        /// </summary>
        October = 10,

        /// <summary>
        /// November month.
        /// </summary>
        November = 11,

        /// <summary>
        /// December month.
        /// </summary>
        December = 12
    }
}
