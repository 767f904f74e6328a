namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// Whether a payment can still be cancelled, and the message shown when it cannot.
    /// </summary>
    public sealed class CheckPaymentCancellationEligibilityResponse
    {
        public bool Eligible { get; set; }

        public string IneligiblePaymentMessage { get; set; }
    }
}
