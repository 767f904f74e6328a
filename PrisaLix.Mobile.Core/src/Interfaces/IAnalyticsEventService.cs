using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Enums;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// Gets analytics information about <see cref="AnalyticsEvent"/>s
    /// </summary>
    public interface IAnalyticsEventService
    {
        /// <summary>
        /// Gets the <see cref="AnalyticsService"/>s using the supplied <see cref="AnalyticsEvent"/>.
        /// </summary>
        /// <param name="analyticsEvent">The analytics event</param>
        /// <returns>The analytics service using the supplied analytics event.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IEnumerable<AnalyticsService> GetEventServices(AnalyticsEvent analyticsEvent);
    
        /// <summary>
        /// Gets the <see cref="AnalyticsEvent"/> name. 
        /// 
        /// All events must be defined in cookbook prior to usage.
        /// </summary>
        /// <param name="analyticsEvent">The analytics event</param>
        /// <returns>The analytics event name</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetEventName(AnalyticsEvent analyticsEvent);
    }
}
