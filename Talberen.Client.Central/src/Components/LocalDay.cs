namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// Day of a weekly policy schedule (IPolicySchedule.Day)
    /// </summary>
    public enum LocalDay
    {
        WholeWeek = 0,
        Sunday = 1,
        Monday = 2,
        Tuesday = 3,
        Wednesday = 4,
        Thursday = 5,
        Friday = 6,
        Saturday = 7
    }
}
