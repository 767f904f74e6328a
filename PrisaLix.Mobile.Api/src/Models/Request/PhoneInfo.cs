using System.Security.Cryptography;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// Phone info.
    /// </summary>
    public sealed class PhoneInfo
    {
        /// <summary>
        /// Gets the home phone.
        /// </summary>
        /// <value>
        /// The home phone.
        /// </value>
        [JsonProperty("homePhone")]
        public string HomePhone
        {
            // Each number is set on its own. Unset ones stay null, not empty strings.
            get;
            set;
        }

        /// <summary>
        /// Gets the other phone.
        /// </summary>
        /// <value>
        /// The other phone.
        /// </value>
        [JsonProperty("otherPhone")]
        public string OtherPhone
        {
            // Sent under "otherPhone", the same key used by SubscriptionsRequest and
            // UpdateContactInfoRequest.
            get;
            set;
        }

        /// <summary>
        /// Gets the work phone.
        /// </summary>
        /// <value>
        /// The work phone.
        /// </value>
        [JsonProperty("workPhone")]
        public string WorkPhone
        {
            get;
            set;
        }
    }
}
