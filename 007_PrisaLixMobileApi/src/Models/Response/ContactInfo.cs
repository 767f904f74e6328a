using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// Customer contact record. Every field is a string except ValidContactInfo, so missing values
    /// deserialize to null.
    /// </summary>
    public sealed class ContactInfo
    {
        [JsonProperty("accountDateOfBirth")]
        public string AccountDateOfBirth { set; private get; }
        [JsonProperty("accountFirstName")]
        public string AccountFirstName { set; private get; }
        [JsonProperty("accountLastName")]
        public string AccountLastName { set; private get; }
        [JsonProperty("address")]
        public string Address { set; private get; }
        [JsonProperty("addressLine2")]
        public string AddressLine2 { set; private get; }
        [JsonProperty("city")]
        public string City { set; private get; }
        [JsonProperty("homePhone")]
        public string HomePhone { set; private get; }
        /// <summary>
        /// Auth indicator for the home phone, kept as raw text.
        /// </summary>
        [JsonProperty("homePhoneAuthInd")]
        public string HomePhoneAuthInd { set; private get; }
        [JsonProperty("otherPhone")]
        public string OtherPhone { set; private get; }
        [JsonProperty("otherPhoneAuthInd")]
        public string OtherPhoneAuthInd { set; private get; }
        [JsonProperty("state")]
        public string State { set; private get; }
        [JsonProperty("validContactInfo")]
        public bool ValidContactInfo { set; private get; }
        [JsonProperty("workPhone")]
        public string WorkPhone { set; private get; }
        [JsonProperty("workPhoneAuthInd")]
        public string WorkPhoneAuthInd { set; private get; }
        [JsonProperty("zip")]
        public string Zip { set; private get; }
        /// <summary>
        /// Separate ZIP+4 extension; Zip holds the base code.
        /// </summary>
        [JsonProperty("zip4")]
        public string Zip4 { set; private get; }

        /// <summary>
        /// The computed values below are excluded from JSON and have no setters.
        /// </summary>
        [JsonIgnore]
        public string AvailablePhoneNumber { get; }

        [JsonIgnore]
        public string FullName { get; }

        [JsonIgnore]
        public string CityStateZip { get; }

        /// <summary>
        /// Ignored by JSON, so it keeps whatever the app assigns and never comes from the reply.
        /// </summary>
        [JsonIgnore]
        public string Country { set; private get; }
    }
}
