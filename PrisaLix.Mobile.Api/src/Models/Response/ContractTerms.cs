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

        /// <summary>
        /// The months left and the mileage terms of the contract (not sent by the server).
        /// </summary>
        [JsonIgnore]
        public int RemainingMonths { set; get; }

        [JsonIgnore]
        public int MilesPerYear { set; get; }

        [JsonIgnore]
        public int TotalContractMileage { set; get; }

        [JsonIgnore]
        public int MaturityMileage { set; get; }
    }
}
