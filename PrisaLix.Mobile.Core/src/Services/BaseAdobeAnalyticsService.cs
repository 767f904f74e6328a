/*
 * Abstract base for the platform Adobe analytics adapters. Platforms supply starting, pausing,
 * debug logging and the two raw tracking calls. This class turns an API analytics event and an
 * opened push notification into calls to the abstract TrackEvent that takes a name and data.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Interfaces;

namespace PrisaLix.Mobile.Core.Services
{
    public abstract class BaseAdobeAnalyticsService : IAdobeAnalyticsService
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract void Pause();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract void SetDebugLogging(bool debug);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract void Start();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract void TrackEvent(string eventName, Dictionary<string, string> data = null);

        /// <summary>
        /// Unlike TrackEvent, the data argument here has no default, so callers must always pass a
        /// dictionary or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract void TrackState(string state, Dictionary<string, string> data);

        /// <summary>
        /// The event's name with its variables.
        /// </summary>
        public void TrackEvent(Api.Models.Response.AnalyticsEvent analyticsEvent) => TrackEvent(analyticsEvent.Name, analyticsEvent.Variables);

        /// <summary>
        /// Virtual with an empty body, so platforms without assurance sessions do nothing.
        /// </summary>
        /// <summary>
        /// The opened notification's delivery id and time, as an event.
        /// </summary>
        public void TrackPushNotification(Models.FCMMessageAdobeNotificationDeliveryMessageId message)
        {
            // The event is named "TrackPushNotification", and nameof gives the keys "Id" and
            // "TimeStamp", so renaming the method or the message's members changes what is sent.
            TrackEvent(nameof(TrackPushNotification), new Dictionary<string, string>
            {
                [nameof(message.Id)] = message.Id,
                [nameof(message.TimeStamp)] = message.TimeStamp.ToString(),
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void StartAEPAssuranceSession(string uri)
        {
        }
    }
}
