/*
 * Turns a JSON string into a T with Newtonsoft.Json's default settings.
 */
using Newtonsoft.Json;

namespace PrisaLix.Mobile.iOS.Helpers
{
    public static class JsonUtil
    {
        public static T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
