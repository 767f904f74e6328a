using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// The payoff-quote payment amounts allowed for the profile.
    /// </summary>
    public sealed class PaymentLimit
    {
        [JsonProperty("payoffQuoteMinAllowedAmount")]
        public decimal PayoffQuoteMinAllowedAmount { get; set; }

        [JsonProperty("payoffQuoteMaxAllowedAmount")]
        public decimal PayoffQuoteMaxAllowedAmount { get; set; }
    }
}
