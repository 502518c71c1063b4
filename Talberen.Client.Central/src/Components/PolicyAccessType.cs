namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// Access type of a policy schedule (IPolicySchedule.AccessType)
    /// </summary>
    public enum PolicyAccessType
    {
        Standard = 1,
        Weekly = 2,
        Monthly = 3
    }
}
