/*
 * Json.NET converter for enums marked HasJsonStringValue. It writes each member as its
 * JsonStringValue text. Reading tries the attribute texts first, then the plain member names, then
 * a fallback to the zero value.
 */
using System;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Api.Utils
{
    public sealed class StringValueJsonConverter : JsonConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) =>
            writer.WriteValue(value.GetType().GetField(value.ToString())?.GetCustomAttribute<JsonStringValue>()?.Value ?? value.ToString());

        /// <summary>
        /// Enums marked [HasJsonStringValue], written and read as their members' JsonStringValue.
        /// </summary>
        public override bool CanConvert(Type objectType) => (Nullable.GetUnderlyingType(objectType) ?? objectType).GetCustomAttribute<HasJsonStringValue>() != null;

        /// <summary>
        /// Reads the text back to its member; an unknown text throws unless that member's
        /// attribute says IgnoreError, and then the enum's default is read.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var enumType = Nullable.GetUnderlyingType(objectType) ?? objectType;
            if (reader.TokenType == JsonToken.Null)
            {
                // A null reads as the zero value for a non-nullable enum and as null for a
                // nullable one.
                return enumType == objectType ? Activator.CreateInstance(enumType) : null;
            }

            // A JSON string gives its text without quotes; a number 2 gives "2", which matches
            // only an attribute text of "2".
            var text = JToken.Load(reader).ToString();
            var match = JsonStringValue.GetTypeNames(enumType.GetMembers()).FirstOrDefault(name => name.Name == text);
            // FirstOrDefault on a tuple gives (null, null) when no text matches. For example, a
            // member Active marked "A" reads "A" as Active at this point.
            if (match.ParentName != null)
            {
                return Enum.Parse(enumType, match.ParentName);
            }

            // Exact, case-sensitive name match, so "Active" still reads but "active" does not.
            if (Enum.GetNames(enumType).Contains(text))
            {
                return Enum.Parse(enumType, text);
            }

            // A single field anywhere in the enum with IgnoreError = true turns every unknown text
            // into the zero value, even when no member has that value.
            if (enumType.GetFields().Any(field => field.GetCustomAttribute<JsonStringValue>()?.IgnoreError == true))
            {
                return Activator.CreateInstance(enumType);
            }

            throw new JsonSerializationException($"'{text}' is no value of {enumType.Name}.");
        }
    }
}
