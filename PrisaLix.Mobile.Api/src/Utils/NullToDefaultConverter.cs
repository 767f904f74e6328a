/*
 * Json.NET converter that turns a JSON null into the target type's default value, such as 0 for an
 * int, and hands every other token back to the serializer.
 */
using System;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PrisaLix.Mobile.Api.Utils
{
    public sealed class NullToDefaultConverter : JsonConverter
    {
        /// <summary>
        /// Has no setter and is never assigned, so it stays false and Json.NET writes values itself
        /// without calling WriteJson.
        /// </summary>
        public override sealed bool CanWrite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) => serializer.Serialize(writer, value);

        /// <summary>
        /// Accepts every type, so it acts on whatever property or serializer it is attached to.
        /// </summary>
        public override bool CanConvert(Type objectType) => true;

        /// <summary>
        /// A JSON null becomes the type's default (false for a bool) instead of failing.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) =>
            reader.TokenType == JsonToken.Null
                ? (objectType.IsValueType ? Activator.CreateInstance(objectType) : null)
                : serializer.Deserialize(reader, objectType);
    }
}
