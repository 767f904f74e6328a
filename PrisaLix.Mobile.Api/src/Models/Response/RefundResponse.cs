/*
 * Groups a profile's refunds as returned by the server. Refunds is null when the key is absent,
 * and each entry is built through Refund's constructor.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class RefundResponse
    {
        private long _profileId;
        private List<Refund> _refunds;

        [JsonProperty("profileId")]
        public long ProfileId
        {
            get => _profileId;
            set => _profileId = value;
        }

        [JsonProperty("refunds")]
        public List<Refund> Refunds
        {
            get => _refunds;
            set => _refunds = value;
        }
    }
}
