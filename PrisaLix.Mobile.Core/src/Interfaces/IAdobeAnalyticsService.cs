using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.Interfaces
{
    /// <summary>
    /// The service used for implementing Analytics Tracking via the Adobe SDK.
    /// This is interface is built to support the eVar/s and Events/s logic
    /// of the app.
    /// </summary>
    public interface IAdobeAnalyticsService : IAnalyticsTrackingService
    {
        /// <summary>
        /// Starts the analytics service
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Start();

        /// <summary>
        /// Pauses the analytics Service
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Pause();

        /// <summary>
        /// Sets the debug logging for analytics service
        /// </summary>
        /// <param name="debug">true for debugging, false for not debugging</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetDebugLogging(bool debug);

        /// <summary>
        /// Tracks State
        /// </summary>
        /// <param name="state">The state name</param>
        /// <param name="data">The data to send with the state</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void TrackState(string state, Dictionary<string, string> data);

        /// <summary>
        /// Starts an assurance session for the object with the specified overridden url.
        /// </summary>
        /// <param name="uri">The overridden url</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void StartAEPAssuranceSession(string uri);

        /// <summary>
        /// The event with its variables.
        /// </summary>
        void TrackEvent(AnalyticsEvent analyticsEvent);

        /// <summary>
        /// Reports that a push notification sent through Adobe was opened.
        /// </summary>
        void TrackPushNotification(FCMMessageAdobeNotificationDeliveryMessageId message);
    }
}
