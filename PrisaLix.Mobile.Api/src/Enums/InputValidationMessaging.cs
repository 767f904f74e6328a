namespace PrisaLix.Mobile.Api.Enums
{
    /// <summary>
    /// A message about an entered payment amount or date.
    /// </summary>
    public enum InputValidationMessaging
    {
        Amount,
        AmountError,
        DueDateSoon,
        NotDue,
        StillDue
    }
}
