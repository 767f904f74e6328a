namespace PrisaLix.Mobile.Api.Enums
{
    /// <summary>
    /// An error the debit (Speedpay) service reports.
    /// </summary>
    public enum SpeedpayError
    {
    }
}
