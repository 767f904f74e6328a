using System.Collections.Generic;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Services;

namespace PrisaLix.Mobile.Core.Extensions
{
    public static class AnalyticsServiceExtensions
    {
        /// <summary>
        /// The page's state with the values shown on it.
        /// </summary>
        public static void SendAnalyticsForPage(this IAnalyticsService analyticsService, AnalyticsState state, string pageName, Dictionary<string, string> widgets = null)
            => analyticsService.TrackState(state, dictionary: widgets, pageName: pageName);

        /// <summary>
        /// A journey through the pages starts in this state.
        /// </summary>
        public static void StartAnalyticsJourneyForPage(this IAnalyticsService analyticsService, AnalyticsState state, Dictionary<string, string> data = null)
            => analyticsService.TrackState(state, dictionary: data);
    }
}
