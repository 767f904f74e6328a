/*
 * Json.NET converter that maps a bool to a termination status. True is written as the text
 * "Terminated" and false as null; reading accepts that text as well as plain booleans.
 */
using System;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Api.Utils
{
    public sealed class TerminatedBooleanConverter : JsonConverter<bool>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void WriteJson(JsonWriter writer, bool value, JsonSerializer serializer)
        {
            if (value)
            {
                writer.WriteValue(Terminated);
            }
            else
            {
                // A null written here reads back as false, so both values round-trip.
                writer.WriteNull();
            }
        }

        private const string Terminated = "Terminated";

        /// <summary>
        /// The termination status is true when it reads "Terminated" (any case) or true; null or
        /// any other status is false.
        /// </summary>
        public override bool ReadJson(JsonReader reader, Type objectType, bool existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            switch (reader.TokenType)
            {
                case JsonToken.Boolean:
                    return (bool)reader.Value;
                case JsonToken.String:
                    // Trim lets padded text such as " terminated " count as terminated.
                    var text = ((string)reader.Value).Trim();
                    return text.Equals(Terminated, StringComparison.OrdinalIgnoreCase) || text.Equals("true", StringComparison.OrdinalIgnoreCase);
                // Numbers and every other token type read as false.
                default:
                    return false;
            }
        }
    }
}
