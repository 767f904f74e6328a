namespace PrisaLix.Mobile.Api.Enums
{
    /// <summary>
    /// The system a payment is made through: the company's own (GALROTEC) or VPS.
    /// </summary>
    public enum PaymentSystemType
    {
        GALROTEC,
        VPS
    }
}
