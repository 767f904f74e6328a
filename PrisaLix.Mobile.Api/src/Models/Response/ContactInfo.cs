using System.Linq;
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
        public string AccountDateOfBirth { set; get; }
        [JsonProperty("accountFirstName")]
        public string AccountFirstName { set; get; }
        [JsonProperty("accountLastName")]
        public string AccountLastName { set; get; }
        [JsonProperty("address")]
        public string Address { set; get; }
        [JsonProperty("addressLine2")]
        public string AddressLine2 { set; get; }
        [JsonProperty("city")]
        public string City { set; get; }
        [JsonProperty("homePhone")]
        public string HomePhone { set; get; }
        /// <summary>
        /// Auth indicator for the home phone, kept as raw text.
        /// </summary>
        [JsonProperty("homePhoneAuthInd")]
        public string HomePhoneAuthInd { set; get; }
        [JsonProperty("otherPhone")]
        public string OtherPhone { set; get; }
        [JsonProperty("otherPhoneAuthInd")]
        public string OtherPhoneAuthInd { set; get; }
        [JsonProperty("state")]
        public string State { set; get; }
        [JsonProperty("validContactInfo")]
        public bool ValidContactInfo { set; get; }
        [JsonProperty("workPhone")]
        public string WorkPhone { set; get; }
        [JsonProperty("workPhoneAuthInd")]
        public string WorkPhoneAuthInd { set; get; }
        [JsonProperty("zip")]
        public string Zip { set; get; }
        /// <summary>
        /// Separate ZIP+4 extension; Zip holds the base code.
        /// </summary>
        [JsonProperty("zip4")]
        public string Zip4 { set; get; }

        /// <summary>
        /// The phone number and email a refund request asks to be reached at (not sent by the server).
        /// </summary>
        [JsonIgnore]
        public string PhoneNumber { set; get; }

        [JsonIgnore]
        public string Email { set; get; }

        /// <summary>
        /// The computed values below are excluded from JSON and have no setters: the first phone given
        /// (home, work, other), the full name and the "City, ST zip" line.
        /// </summary>
        [JsonIgnore]
        public string AvailablePhoneNumber => new[] { HomePhone, WorkPhone, OtherPhone }.FirstOrDefault(phone => !string.IsNullOrWhiteSpace(phone));

        [JsonIgnore]
        public string FullName => $"{AccountFirstName} {AccountLastName}".Trim();

        [JsonIgnore]
        public string CityStateZip => $"{City}, {State} {Zip}";

        /// <summary>
        /// Ignored by JSON, so it keeps whatever the app assigns and never comes from the reply.
        /// </summary>
        [JsonIgnore]
        public string Country { set; get; }
    }
}
