using System;
using System.Collections.Generic;
using Foundation;
using Newtonsoft.Json.Linq;

namespace PrisaLix.Mobile.iOS.Helpers
{
    public static class NotificationExtensions
    {
        /// <summary>
        /// A notification's user info as JSON values by key: a nested dictionary becomes a JSON
        /// object (its ToString is its JSON), anything else its text. Null when there is none.
        /// </summary>
        public static Dictionary<string, object> ToJsonDictionary(this NSDictionary userInfo)
        {
            return userInfo == null ? null : ToJObject(userInfo).ToObject<Dictionary<string, object>>();
        }

        /// <summary>
        /// Milliseconds since 1 January 1970 (UTC).
        /// </summary>
        public static long ToJavaTime(this DateTime dateTime)
        {
            return new DateTimeOffset(dateTime).ToUnixTimeMilliseconds();
        }

        static JObject ToJObject(NSDictionary dictionary)
        {
            var result = new JObject();
            foreach (var entry in dictionary)
            {
                result[entry.Key.ToString()] = entry.Value is NSDictionary nested ? ToJObject(nested) : new JValue(entry.Value?.ToString());
            }
            return result;
        }
    }
}
