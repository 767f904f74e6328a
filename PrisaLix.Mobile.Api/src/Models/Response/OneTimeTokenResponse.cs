namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// A one-time token for a partner's purchase quote.
    /// </summary>
    public sealed class OneTimeTokenResponse
    {
        public string Token { get; set; }
    }
}
