/*
 * Carries a payoff quote from the server. The amount is kept as the raw string it arrived in, and
 * ignored read-only members expose it as a decimal alongside the effective date.
 */
using System;
using System.Globalization;
using PrisaLix.Mobile.Api.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class PayoffQuote
    {
        private string _amount;
        private DateTime _effectiveDate;
        private LienCodes? _lienCode;

        [JsonProperty("amount")]
        public string Amount
        {
            get => _amount;
            set => _amount = value;
        }

        [JsonProperty("effectiveDate")]
        public DateTime EffectiveDate
        {
            get => _effectiveDate;
            set => _effectiveDate = value;
        }

        /// <summary>
        /// Bound from the key ceCode. StringEnumConverter maps the JSON text to LienCodes, and a
        /// JSON null leaves it null.
        /// </summary>
        [JsonProperty("ceCode")]
        [JsonConverter(typeof(StringEnumConverter))]
        public LienCodes? LienCode
        {
            get => _lienCode;
            set => _lienCode = value;
        }

        /// <summary>
        /// The amount as a number (0 when it is not one) and the date it is good through.
        /// </summary>
        [JsonIgnore]
        public decimal PayoffAmount => decimal.TryParse(_amount, NumberStyles.Number, CultureInfo.InvariantCulture, out var amount) ? amount : 0;

        [JsonIgnore]
        public DateTime PayoffDate => _effectiveDate;
    }
}
