namespace PrisaLix.Mobile.Core.Enums
{
    /// <summary>
    /// The outcome of checking a payment before it is made.
    /// </summary>
    public enum PaymentStatus
    {
        Success,
        InvalidAmount,
        AmountAboveMaximum,
        InvalidDate
    }
}
