/*
 * Declares the app's single analytics surface: screen states and page views, link taps, named
 * events, API and exception errors, and separate events for the Facebook, Firebase and App Center
 * channels. Callers pass either free strings or the app's AnalyticsState, AnalyticsFlow and
 * AnalyticsEvent enums, with optional string dictionaries as extra data.
 */
using System;
using System.Collections.Generic;
using PrisaLix.Mobile.Api.Exceptions;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Models.Services;
using PrisaLix.Mobile.Core.Enums;
using AnalyticsEvent = PrisaLix.Mobile.Core.Enums.AnalyticsEvent;

namespace PrisaLix.Mobile.Core.Services
{
    /// <summary>
    /// The app's analytics: screen states, links, events and errors, sent to the configured
    /// analytics services.
    /// </summary>
    public interface IAnalyticsService
    {
        Stack<string> EventStack { get; }

        void Setup();

        void TrackFacebookAppEvent(string appEvent);

        void TrackFirebaseAppEvent(string eventName);

        /// <summary>
        /// By default the state goes out with global values appended and the user marked as signed
        /// in. The enum overload below also takes an optional flow.
        /// </summary>
        void TrackState(string state, Dictionary<string, string> dictionary, bool appendGlobalVars = true, string pageName = "", bool isUserLoggedIn = true, Account account = null);

        void TrackState(AnalyticsState state, AnalyticsFlow? flow = null, Dictionary<string, string> dictionary = null, bool appendGlobalVars = true, string pageName = "", bool isUserLoggedIn = true, Account account = null);

        void TrackLink(string state, string buttonName, string pageName, bool isUserLoggedIn = true);

        void TrackEvent(string action, Dictionary<string, string> data = null);

        void TrackEvent(AnalyticsEvent analyticsEvent, Dictionary<string, string> data = null);

        void TrackApiError(ApiResponseError error);

        void TrackError(Exception exception, Dictionary<string, string> data = null);

        void TrackError(APIException exception);

        void TrackAppCenterEvent(string action, Dictionary<string, string> data = null);

        /// <summary>
        /// Callers here pass the params as alternating names and values, such as "content" followed
        /// by the tapped text.
        /// </summary>
        void TrackEvent(string action, params string[] parameters);

        void TrackPageViewed(string pageName);

        void LogEvent(string eventName);

        void LogEvent(Api.Models.Response.AnalyticsEvent analyticsEvent, AnalyticType analyticType);

        /// <summary>
        /// Sets one value of the data sent with every diagnostics event.
        /// </summary>
        void SetSquadKeyDataMapValue(string key, string value);

        void DiagnosticsEvent(string eventName, Dictionary<string, string> data);
    }
}
