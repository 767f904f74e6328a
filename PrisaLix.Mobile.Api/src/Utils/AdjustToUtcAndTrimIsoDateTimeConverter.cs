/*
 * Json.NET ISO date converter that parses date text with the invariant culture. Text that carries
 * an offset is converted to UTC, and text without one is left unshifted.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PrisaLix.Mobile.Api.Utils
{
    public sealed class AdjustToUtcAndTrimIsoDateTimeConverter : IsoDateTimeConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdjustToUtcAndTrimIsoDateTimeConverter()
        {
            DateTimeStyles = System.Globalization.DateTimeStyles.AdjustToUniversal;
            Culture = System.Globalization.CultureInfo.InvariantCulture;
        }
    }
}
