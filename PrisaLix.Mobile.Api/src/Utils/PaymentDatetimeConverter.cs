/*
 * ISO date converter that reads date text without an offset as device-local time, with no shift to
 * UTC.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PrisaLix.Mobile.Api.Utils
{
    public sealed class PaymentDatetimeConverter : IsoDateTimeConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PaymentDatetimeConverter() => DateTimeStyles = System.Globalization.DateTimeStyles.AssumeLocal;
    }
}
