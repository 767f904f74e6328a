/*
 * Holds one notification category's email and SMS settings as sent by the server.
 */
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// Json.NET picks the parameterless constructor when one exists, so payload values arrive
    /// through the setters.
    /// </summary>
    public sealed class Subscription
    {
        private string _category;
        private bool _emailSubscription;
        private bool _smsSubscription;
        private bool _smsOptOut;
        
        public Subscription() {
            // Parameterless constructor required for deserialization
            // from the API payload.
        }

        /// <summary>
        /// Lets code build a subscription for a category directly; the flags start false and the
        /// texts null until they are set.
        /// </summary>
        public Subscription(string category)
        {
            _category = category;
        }

        [JsonProperty("category")]
        public string Category
        {
            get => _category;
            set => _category = value;
        }

        [JsonProperty("emailSubscription")]
        public bool EmailSubscription
        {
            get => _emailSubscription;
            set => _emailSubscription = value;
        }

        [JsonProperty("smsSubscription")]
        public bool SmsSubscription
        {
            get => _smsSubscription;
            set => _smsSubscription = value;
        }

        /// <summary>
        /// Kept apart from SmsSubscription, and nothing here ties the two flags together, so both
        /// can be true at once.
        /// </summary>
        [JsonProperty("smsOptOut")]
        public bool SmsOptOut
        {
            get => _smsOptOut;
            set => _smsOptOut = value;
        }

        /// <summary>
        /// The group the subscription is listed under, and its text; the list is ordered by them.
        /// </summary>
        [JsonProperty("subscriptionType")]
        public string SubscriptionType { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }
    }
}
