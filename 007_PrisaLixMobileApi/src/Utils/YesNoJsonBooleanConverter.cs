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
        public override sealed void WriteJson(JsonWriter writer, bool value, JsonSerializer serializer) { }
    }
}
