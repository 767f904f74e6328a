/*
 * Forwards page states and actions to the IAnalyticsService resolved from the MvvmCross container
 * each time the property is read.
 */
using System.Collections.Generic;
using MvvmCross;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// Page states and actions, sent through the app's analytics service.
    /// </summary>
    public static class AnalyticsManager
    {
        private static IAnalyticsService AnalyticsService => Mvx.IoCProvider.Resolve<IAnalyticsService>();

        public static void TrackCurrentState(string section, string page, List<string> metadata)
        {
            // Joins section and page with a colon and the metadata with commas. For example, Home,
            // Payments and [a, b] give the state Home:Payments with metadata a,b. An empty list
            // gives an empty string, and a null list makes string.Join throw.
            AnalyticsService.TrackState($"{section}:{page}", new Dictionary<string, string> { { "metadata", string.Join(",", metadata) } });
        }

        public static void TrackAction(string action)
        {
            // The cast makes the bare null bind to the overload that takes a Dictionary<string,
            // string>.
            AnalyticsService.TrackEvent(action, (Dictionary<string, string>)null);
        }
    }
}
