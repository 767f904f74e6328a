/*
 * Forwards errors and events to App Center's Crashes and Analytics, so one class serves both
 * tracking interfaces. Each method calls the overload without properties when data is null and
 * passes the dictionary otherwise, so callers may omit it.
 */
using System;
using System.Collections.Generic;
using PrisaLix.Mobile.Core.Interfaces;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace PrisaLix.Mobile.Core.Services
{
    public sealed class MicrosoftAppCenterAnalytics : IMicrosoftAppCenterAnalytics, IAnalyticsTrackingService
    {
        public void TrackError(Exception exception, Dictionary<string, string> data = null)
        {
            if (data == null)
            {
                Crashes.TrackError(exception);
                return;
            }

            Crashes.TrackError(exception, data);
        }

        public void TrackEvent(string action, Dictionary<string, string> data = null)
        {
            if (data == null)
            {
                Analytics.TrackEvent(action);
                return;
            }

            Analytics.TrackEvent(action, data);
        }
    }
}
