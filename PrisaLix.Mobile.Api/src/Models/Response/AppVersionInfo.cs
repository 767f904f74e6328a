/*
 * Carries the minimum and maximum app versions for Android and for iOS, all kept as strings, so
 * comparing versions needs them parsed first.
 */
using Newtonsoft.Json;
namespace PrisaLix.Mobile.Api.Models.Response
{
    public sealed class AppVersionInfo
    {
        [JsonProperty("minAndroidVersion")]
        public string MinAndroidVersion { get; set; }
        [JsonProperty("maxAndroidVersion")]
        public string MaxAndroidVersion { get; set; }
        [JsonProperty("minIosVersion")]
        public string MinIosVersion { get; set; }
        [JsonProperty("maxIosVersion")]
        public string MaxIosVersion { get; set; }
    }
}
