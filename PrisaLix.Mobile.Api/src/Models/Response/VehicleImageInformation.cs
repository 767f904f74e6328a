using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Models.Response
{
    /// <summary>
    /// Class Vehicle Image Information.
    /// </summary>
    public sealed class VehicleImageInformation
    {
        /// <summary>
        /// Sets the small size URL.
        /// </summary>
        /// <value>The small size URL.</value>
        [JsonProperty("smallSizeUrl")]
        public string SmallSizeUrl { get; set; }

        /// <summary>
        /// Sets the medium size URL.
        /// </summary>
        /// <value>The medium size URL.</value>
        [JsonProperty("mediumSizeUrl")]
        public string MediumSizeUrl { get; set; }

        /// <summary>
        /// Sets the large size URL.
        /// </summary>
        /// <value>The large size URL.</value>
        [JsonProperty("largeSizeUrl")]
        public string LargeSizeUrl { get; set; }
    }
}
