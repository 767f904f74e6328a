using System;
using System.Collections.Generic;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// App Center: errors to Crashes, events to Analytics.
    /// </summary>
    public interface IMicrosoftAppCenterAnalytics : IAnalyticsTrackingService
    {
        void TrackError(Exception exception, Dictionary<string, string> data = null);
    }
}
