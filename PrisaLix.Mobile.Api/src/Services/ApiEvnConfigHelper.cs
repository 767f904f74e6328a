/*
 * Resolves the API base address and builds the survey URLs and endpoint paths on it. BaseURL is
 * worked out again on every read, checking the environment variable first and then the settings
 * file. That file is parsed at most once, through a Lazy cache.
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using PrisaLix.Mobile.Api.Constants;

namespace PrisaLix.Mobile.Api.Services
{
    /// <summary>
    /// The API base address, one setting: the environment variable PRISALIX_API_BASE_ADDRESS, else
    /// ApiBaseAddress in appsettings.json beside the app. Every service URL is built from it.
    /// </summary>
    public static class ApiEvnConfigHelper
    {
        public const string BaseAddressVariable = "PRISALIX_API_BASE_ADDRESS";
        public const string BaseAddressSetting = "ApiBaseAddress";
        public const string QualtricsGrantType = "client_credentials";
        public const string DefaultMimeType = ApiConstants.JSON_FORMAT;

        public static string BaseURL
        {
            get
            {
                var address = Environment.GetEnvironmentVariable(BaseAddressVariable);
                // An empty variable counts as unset; a missing file or setting gives an empty
                // string. Trailing slashes are trimmed, so "x/" becomes "x" and paths starting
                // with a slash join cleanly.
                return (string.IsNullOrEmpty(address) ? ReadSetting(BaseAddressSetting) ?? string.Empty : address).TrimEnd('/');
            }
        }

        public static string QualtricsAuthenticationAPIURI() => BaseURL + "/SurveyToken";

        /// <summary>
        /// endpoint should begin with a slash, since BaseURL ends without one; token and id go into
        /// the URL as given.
        /// </summary>
        public static string QualtricsAPIURI(string endpoint, string token, string id) => $"{BaseURL}{endpoint}/{id}?token={token}";

        // The settings file ships with the app and doesn't change while it runs: read it once.
        private static readonly Lazy<JObject> Settings = new Lazy<JObject>(() =>
        {
            var path = Path.Combine(AppContext.BaseDirectory, "appsettings.json");
            // No file gives null, which ReadSetting treats as a missing setting. A malformed file
            // throws on first use, and Lazy keeps that exception for every later read.
            return File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : null;
        });

        /// <summary>
        /// A missing key, or no settings file, gives null.
        /// </summary>
        internal static string ReadSetting(string name) => (string)Settings.Value?[name];

        public static class BackendEndpoints
        {
            /// <summary>
            /// The {profileId} and {memberNumber} placeholders must be replaced by the caller
            /// before the path is used.
            /// </summary>
            public const string PayOff_GetRefundAmount = "/PayOff_GetRefundAmount/{profileId}";
            public const string PayOff_GetRefundPaymentMethods = "/PayOff_GetRefundPaymentMethods";
            public const string PayOff_ProcessRefundRequest = "/PayOff_ProcessRefundRequest";
            public const string PayOff_GetZalvaVexPoints = "/PayOff_GetZalvaVexPoints/{memberNumber}";
            public const string PayOff_PostZalvaVexRedemption = "/PayOff_PostZalvaVexRedemption";
            public const string Security_GetAppVersionInfo = "/Security_GetAppVersionInfo";
            public const string Account_GetPolicies = "/Account_GetPolicies";
            public const string RaygunCrashReporting_PUTUser = "/RaygunCrashReporting_PUTUser";
        }
    }
}
