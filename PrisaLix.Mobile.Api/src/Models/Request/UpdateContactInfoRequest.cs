using PrisaLix.Mobile.Api.Enums;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// Update contact info request.
    /// </summary>
    public sealed class UpdateContactInfoRequest
    {
        /// <summary>
        /// Gets the account number.
        /// </summary>
        /// <value>
        /// The account number.
        /// </value>
        [JsonProperty("accountNumber")]
        public string AccountNumber
        {
            // Kept as a string so leading zeros survive.
            get;
            set;
        }

        /// <summary>
        /// Gets the type of the product.
        /// </summary>
        /// <value>
        /// The type of the product.
        /// </value>
        [JsonProperty("productType")]
        public ProductType ProductType
        {
            // If unset, holds the enum's zero value. Its wire form depends on serializer settings.
            get;
            set;
        }

        /// <summary>
        /// Gets the home phone.
        /// </summary>
        /// <value>
        /// The home phone.
        /// </value>
        [JsonProperty("homePhone")]
        public string HomePhone
        {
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

        /// <summary>
        /// Gets the other phone.
        /// </summary>
        /// <value>
        /// The other phone.
        /// </value>
        [JsonProperty("otherPhone")]
        public string OtherPhone
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the address.
        /// </summary>
        /// <value>
        /// The address.
        /// </value>
        [JsonProperty("address")]
        public string Address
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the city.
        /// </summary>
        /// <value>
        /// The city.
        /// </value>
        [JsonProperty("city")]
        public string City
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        [JsonProperty("state")]
        public string State
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the zip code.
        /// </summary>
        /// <value>
        /// The zip code.
        /// </value>
        [JsonProperty("zip")]
        public string Zip
        {
            // Zip and Zip4 are strings so leading zeros are kept.
            get;
            set;
        }

        /// <summary>
        /// Gets the zip 4 code.
        /// </summary>
        /// <value>
        /// The zip 4 code.
        /// </value>
        [JsonProperty("zip4")]
        public string Zip4
        {
            // Sent under its own "zip4" key, separate from "zip".
            get;
            set;
        }

        /// <summary>
        /// Gets the country.
        /// </summary>
        /// <value>
        /// The country.
        /// </value>
        [JsonIgnore]
        public string Country
        {
            // Marked JsonIgnore, so Country is never written to or read from JSON.
            get;
            set;
        }

        [JsonProperty("addressLine2")]
        public string AddressLine2 { get; set; }

        /// <summary>
        /// Whether mail and calls go to this address and phone.
        /// </summary>
        [JsonIgnore]
        public bool AddressCorrespondenceIndicator { get; set; }

        [JsonIgnore]
        public bool PhoneCorrespondenceIndicator { get; set; }
    }
}
