using System;

namespace PrisaLix.Mobile.Core.Helpers
{
    /// <summary>
    /// Date comparisons and conversions against the device clock.
    /// </summary>
    public static class DateTimeHelper
    {
        public static bool AfterCurrentTime(DateTimeOffset date) => date > DateTimeOffset.Now;

        public static DateTime DateTimeFromTicks(long ticks) => new DateTime(ticks);
    }
}
