using System.Collections.Generic;
using PrisaLix.Mobile.Api.Models.Response;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// Update subscriptions request.
    /// </summary>
    public sealed class SubscriptionsRequest
    {
        /// <summary>
        /// Gets the other phone.
        /// </summary>
        /// <value>
        /// The other phone.
        /// </value>
        [JsonProperty("otherPhone")]
        public string OtherPhone
        {
            // Sent alongside the list, under the same "otherPhone" key used by contact updates.
            get;
            set;
        }

        /// <summary>
        /// Whether e-mail and text notices also go to the other phone.
        /// </summary>
        [JsonProperty("isEmailandSmsOnOtherNumber")]
        public bool IsEmailandSmsOnOtherNumber { get; set; }

        /// <summary>
        /// Gets the subscriptions.
        /// </summary>
        /// <value>
        /// The subscriptions.
        /// </value>
        [JsonProperty("subscriptions")]
        public List<Subscription> Subscriptions
        {
            // Reuses the response model Subscription. Null unless assigned.
            get;
            set;
        }
    }
}
