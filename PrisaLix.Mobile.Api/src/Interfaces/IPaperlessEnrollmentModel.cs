namespace PrisaLix.Mobile.Api.Interfaces
{
    /// <summary>
    /// An account's paperless switch, as sent in a paperless update.
    /// </summary>
    public interface IPaperlessEnrollmentModel
    {
        string AccountNumberString { get; }
        bool ToggleState { get; }
        bool CanToggle { get; }
    }
}
