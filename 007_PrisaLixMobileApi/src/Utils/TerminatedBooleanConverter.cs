using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace PrisaLix.Mobile.Api.Utils
{
    /// <summary>
    /// Typed converter for bool values; the write side is sealed here.
    /// </summary>
    public sealed class TerminatedBooleanConverter : JsonConverter<bool>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void WriteJson(JsonWriter writer, bool value, JsonSerializer serializer) { }
    }
}
