namespace Talberen.Client.Central.Utilities
{
    /// <summary>
    /// A time zone as TimeZoneComparer orders it: offset from UTC in minutes, and its name.
    /// </summary>
    public class TimeZoneInformation
    {
        public int Bias { get; set; }

        public string DisplayName { get; set; }
    }
}
