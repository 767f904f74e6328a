using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// Contract rate as sent by the server.
    /// </summary>
    public sealed class ContractTerms
    {
        /// <summary>
        /// Decimal keeps the APR exact, with no binary rounding.
        /// </summary>
        [JsonProperty("contractAPR")]
        public decimal Apr { set; get; }
    }
}
