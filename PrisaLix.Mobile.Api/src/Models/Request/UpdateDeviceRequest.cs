using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Request
{
    /// <summary>
    /// Update device request.
    /// </summary>
    public sealed class UpdateDeviceRequest
    {
        /// <summary>
        /// Gets the device identifier.
        /// </summary>
        /// <value>
        /// The device identifier.
        /// </value>
        [JsonProperty("deviceID")]
        public string DeviceId
        {
            // Sent under "deviceID", with an uppercase "ID".
            get;
            set;
        }

        /// <summary>
        /// Gets the name of the os.
        /// </summary>
        /// <value>
        /// The name of the os.
        /// </value>
        [JsonProperty("osName")]
        public string OsName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the os version.
        /// </summary>
        /// <value>
        /// The os version.
        /// </value>
        [JsonProperty("osVersion")]
        public string OsVersion
        {
            // A string, so version text is sent as given.
            get;
            set;
        }

        /// <summary>
        /// Gets the make.
        /// </summary>
        /// <value>
        /// The make.
        /// </value>
        [JsonProperty("make")]
        public string Make
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the model.
        /// </summary>
        /// <value>
        /// The model.
        /// </value>
        [JsonProperty("model")]
        public string Model
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the firebase cloud messaging token.
        /// </summary>
        /// <value>
        /// The FCM token.
        /// </value>
        [JsonProperty("fcmToken")]
        public string FcmToken
        {
            // Goes out under "fcmToken". The Apple token has its own key, and either one may be
            // null.
            get;
            set;
        }

        /// <summary>
        /// Gets the Apple push notifications token.
        /// </summary>
        /// <value>
        /// The APNS token.
        /// </value>
        [JsonProperty("apnToken")]
        public string ApnToken
        {
            // Sent under "apnToken".
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether [remember device].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [remember device]; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("rememberDevice")]
        public bool RememberDevice
        {
            // A bool, so it is false unless set.
            get;
            set;
        }
    }
}
