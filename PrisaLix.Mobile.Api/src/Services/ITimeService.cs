/*
 * Declares the clock the app reads: now, today, tomorrow and GALROTECDateTimeNow.
 */
using System;

namespace PrisaLix.Mobile.Api.Services
{
    public interface ITimeService
    {
        DateTime Now { get; }
        DateTime Today { get; }
        DateTime Tomorrow { get; }
        DateTimeOffset GALROTECDateTimeNow { get; }
    }
}
