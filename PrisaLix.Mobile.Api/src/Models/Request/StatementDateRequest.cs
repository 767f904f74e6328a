namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// Asks for the statements available for one account.
    /// </summary>
    public sealed class StatementDateRequest
    {
        public string accountId { get; set; }
        public string source { get; set; }
        public string roleCode { get; set; }
    }
}
