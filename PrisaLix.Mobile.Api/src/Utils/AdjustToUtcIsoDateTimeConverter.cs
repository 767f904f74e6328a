/*
 * Json.NET ISO date converter that treats date text without an offset as device-local and then
 * converts it to UTC; 10:00 read on a UTC+2 device becomes 08:00 UTC.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PrisaLix.Mobile.Api.Utils
{
    public sealed class AdjustToUtcIsoDateTimeConverter : IsoDateTimeConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdjustToUtcIsoDateTimeConverter()
        {
            DateTimeStyles = System.Globalization.DateTimeStyles.AssumeLocal | System.Globalization.DateTimeStyles.AdjustToUniversal;
        }
    }
}
