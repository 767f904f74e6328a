using NodaTime;

using System;
using PrisaLix.Mobile.Api.Constants;

namespace PrisaLix.Mobile.Api.Services
{
    /// <summary>
    /// The clock: the device's local time, and the company's time (US Central) through NodaTime.
    /// </summary>
    public sealed class TimeService : ITimeService
    {
        public DateTime Now => DateTime.Now;

        public DateTime Today => DateTime.Today;

        public DateTime Tomorrow => DateTime.Today.AddDays(1);

        private readonly string GALROTECTimeZoneID;

        public DateTimeOffset GALROTECDateTimeNow => SystemClock.Instance.GetCurrentInstant().InZone(DateTimeZoneProviders.Tzdb[GALROTECTimeZoneID]).ToDateTimeOffset();

        public TimeService()
        {
            GALROTECTimeZoneID = ApiConstants.CentralStandardTimeZoneId;
        }
    }
}
