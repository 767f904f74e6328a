using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PrisaLix.Mobile.Api.Exceptions;

namespace PrisaLix.Mobile.Api.Services
{
    /// <summary>
    /// JSON bodies for requests and replies.
    /// </summary>
    public static class HttpContentExtensions
    {
        /// <summary>
        /// The reply body read as T, whatever the status.
        /// </summary>
        public static async Task<T> RawContent<T>(this HttpResponseMessage response) =>
            JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());

        /// <summary>
        /// The reply body read as T; when the body is an object holding rootKey, that member is
        /// read instead. With required set, a body that reads as null throws NullResponseException.
        /// </summary>
        public static async Task<T> ConvertTo<T>(this HttpResponseMessage response, string rootKey, bool required = false)
        {
            var body = await response.Content.ReadAsStringAsync();
            var token = string.IsNullOrWhiteSpace(body) ? null : JToken.Parse(body);
            if (token is JObject root && rootKey != null && root.TryGetValue(rootKey, out var member))
            {
                token = member;
            }

            var result = token == null || token.Type == JTokenType.Null ? default(T) : token.ToObject<T>();
            if (required && result == null)
            {
                throw new NullResponseException();
            }

            return result;
        }

        public static StringContent ToStringContent(this object value) => value.ToStringContent(Encoding.UTF8, ApiEvnConfigHelper.DefaultMimeType);

        public static StringContent ToStringContent(this object value, Encoding encoding, string mimeType) =>
            new StringContent(JsonConvert.SerializeObject(value), encoding, mimeType);

        public static StringContent ToJsonPayload(this object value) => value.ToStringContent();
    }
}
