using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Api.Utils
{
    /// <summary>
    /// Sealed WriteJson override; it is called only when the converter's CanWrite is true.
    /// </summary>
    public sealed class StringValueJsonConverter : JsonConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) { }
    }
}
