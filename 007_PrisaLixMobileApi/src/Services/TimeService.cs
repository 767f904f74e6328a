using NodaTime;

using System;

namespace PrisaLix.Mobile.Api.Services
{
    /// <summary>
    /// Every property here is get-only and the constructor sets none, so each keeps its default
    /// value.
    /// </summary>
    public sealed class TimeService : ITimeService
    {
        public DateTime Now { get; }

        public DateTime Today { get; }

        public DateTime Tomorrow { get; }

        private readonly string GALROTECTimeZoneID;

        public DateTimeOffset GALROTECDateTimeNow { get; }

        public TimeService()
        {
        }
    }
}
