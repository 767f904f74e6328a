using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using PrisaLix.Mobile.Api.Constants;

namespace PrisaLix.Mobile.Api.Helpers
{
    public static class JsonContentHelper
    {
        /// <summary>
        /// A JSON body (application/json, UTF-8); null members are left out.
        /// </summary>
        public static StringContent GetContent(object value) =>
            new StringContent(JsonConvert.SerializeObject(value, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }), Encoding.UTF8, ApiConstants.JSON_FORMAT);
    }
}
