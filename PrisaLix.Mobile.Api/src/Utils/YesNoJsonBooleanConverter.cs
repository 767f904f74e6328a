using System;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Utils
{
    /// <summary>
    /// Bool converter for yes/no style JSON values.
    /// </summary>
    public sealed class YesNoJsonBooleanConverter : JsonConverter<bool>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void WriteJson(JsonWriter writer, bool value, JsonSerializer serializer) => writer.WriteValue(value ? "yes" : "no");

        /// <summary>
        /// "yes" or "y" (any case) is true, any other text false; a JSON boolean is read as it is
        /// and null is false.
        /// </summary>
        public override bool ReadJson(JsonReader reader, Type objectType, bool existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            switch (reader.TokenType)
            {
                case JsonToken.Boolean:
                    return (bool)reader.Value;
                case JsonToken.String:
                    var text = ((string)reader.Value).Trim();
                    return text.Equals("yes", StringComparison.OrdinalIgnoreCase) || text.Equals("y", StringComparison.OrdinalIgnoreCase);
                default:
                    return false;
            }
        }
    }
}
