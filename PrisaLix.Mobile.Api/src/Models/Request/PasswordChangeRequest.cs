using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// Password change request.
    /// </summary>
    public sealed class PasswordChangeRequest
    {
        /// <summary>
        /// Gets the old password.
        /// </summary>
        /// <value>
        /// The old password.
        /// </value>
        [JsonProperty("oldPassword")]
        public string OldPassword
        {
            // Sent under "oldPassword". A null value is written as JSON null unless the serializer
            // settings drop nulls.
            get;
            set;
        }

        /// <summary>
        /// Gets the new password.
        /// </summary>
        /// <value>
        /// The new password.
        /// </value>
        [JsonProperty("newPassword")]
        public string NewPassword
        {
            // Sent under "newPassword". Nothing here checks it against OldPassword or any length
            // rule.
            get;
            set;
        }

        /// <summary>
        /// The new password typed a second time.
        /// </summary>
        [JsonProperty("confirmationPassword")]
        public string ConfirmationPassword { get; set; }

        /// <summary>
        /// The user the passwords belong to (salts their hashes); not sent.
        /// </summary>
        [JsonIgnore]
        public string Username { get; set; }
    }
}
