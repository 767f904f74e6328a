/*
 * Common analytics front for the app; platform subclasses supply only the Facebook and Firebase
 * calls and optional setup. States and string events go to the Adobe service. Enum events are
 * named by the event service and go to Adobe, Firebase and Facebook. Errors go only to App Center.
 * Link taps and diagnostics events also go to App Center, with their values cut to 125 characters.
 * Per-instance diagnostics values are merged into every diagnostics event, while the event stack
 * is static and shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Api.Exceptions;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Api.Models.Services;
using PrisaLix.Mobile.Core.Enums;
using AnalyticsEvent = PrisaLix.Mobile.Core.Enums.AnalyticsEvent;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces;
using Microsoft.AppCenter.Crashes;
using MvvmCross.Logging;

namespace PrisaLix.Mobile.Core.Services
{
    public abstract class BaseAnalyticsService : IAnalyticsService
    {
        #region Properties

        /// <summary>
        /// The stack is static, so all instances and subclasses see one stack; the setter is
        /// private, so outside code can push and pop but cannot replace it.
        /// </summary>
        static Stack<string> _eventStack = new Stack<string>();
        public Stack<string> EventStack
        {
            get
            {
                return _eventStack;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _eventStack = value;
            }
        }

        protected readonly MvvmCross.Logging.IMvxLog Log;
        protected readonly IDeviceHelper DeviceHelper;

        readonly IAnalyticsEventService _analyticsEventService;
        readonly IAnalyticsStateService _analyticsStateService;
        readonly IMicrosoftAppCenterAnalytics _microsoftAppCenterAnalytics;
        readonly IAdobeAnalyticsService _adobeAnalyticsService;

        const int AppCenterPropertyValueMaxLength = 125;
        const string EventStackDelimiter = " <= ";

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
       public BaseAnalyticsService(IMvxLogProvider logProvider,
                                    IDeviceHelper deviceHelper,
                                    IAnalyticsEventService analyticsEventService,
                                    IAnalyticsStateService analyticsStateService,
                                    IMicrosoftAppCenterAnalytics appCenterAnalytics,
                                    IAdobeAnalyticsService adobeAnalyticsService)
        {
            // The logger is named for the concrete subclass, not for this base type.
            Log = logProvider.GetLogFor(GetType());
            DeviceHelper = deviceHelper;
            _analyticsEventService = analyticsEventService;
            _analyticsStateService = analyticsStateService;
            _microsoftAppCenterAnalytics = appCenterAnalytics;
            _adobeAnalyticsService = adobeAnalyticsService;
        }

        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract void TrackFacebookAppEvent(string appEvent);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract void TrackFirebaseAppEvent(string eventName);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Setup()
        {
            
        }

        #region State

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TrackState(string state, Dictionary<string, string> dictionary, bool appendGlobalVars = true, string pageName = "", bool isUserLoggedIn = true, Account account = null)
        {
            _adobeAnalyticsService.TrackState(state, dictionary);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TrackState(AnalyticsState state, AnalyticsFlow? flow = null, Dictionary<string, string> dictionary = null, bool appendGlobalVars = true, string pageName = "", bool isUserLoggedIn = true, Account account = null)
        {
            // The enum is turned into its cached hyphenated name, for example AutoPayAmountToPay
            // into "Auto-Pay-Amount-To-Pay"; the dictionary is passed on as given, even when null.
            string stateName = _analyticsStateService.GetStateName(state);
            _adobeAnalyticsService.TrackState(stateName, dictionary);
        }

        #endregion

        #region Link

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TrackLink(string state, string buttonName, string pageName, bool isUserLoggedIn = true)
        {
            var dict = new Dictionary<string, string>();
            // Add throws on a repeated key, so the three key constants must differ.
            dict.Add(AnalyticsConstants.DataParams.LINK_BUTTON_NAME, buttonName);

            dict.Add(AnalyticsConstants.DataVariables.UNIQUE_VISITOR_ID, pageName);

            dict.Add(AnalyticsConstants.DataEvents.PAGE_LOAD, state);

            // The same dictionary is sent to Adobe as a state and to App Center as a button-click
            // event, where its values are cut to 125 characters.
            _adobeAnalyticsService.TrackState(state, dict);
            TrackAppCenterEvent(AnalyticsConstants.AppCenterEvent.BUTTON_CLICK, dict);
        }

        #endregion

        #region Event

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TrackEvent(string action, Dictionary<string, string> data = null)
        {
            // Events given by name reach only Adobe; the enum overload below also sends the name
            // to Firebase and Facebook.
            _adobeAnalyticsService.TrackEvent(action, data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TrackEvent(AnalyticsEvent analyticsEvent, Dictionary<string, string> data = null)
        {
            string eventName = _analyticsEventService.GetEventName(analyticsEvent);

            // Adobe gets the data, while Firebase and Facebook get only the formatted name.
            TrackEvent(eventName, data);
            TrackFirebaseAppEvent(eventName);
            TrackFacebookAppEvent(eventName);
        }

        #endregion

        #region Error

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TrackApiError(ApiResponseError error)
        {
            var dict = new Dictionary<string, string>();
            // Null values are allowed here, and the two flags are sent as "True" or "False".
            dict.Add(AnalyticsConstants.AppCenterProperties.MAMessage, error.MaMessage);
            dict.Add(AnalyticsConstants.AppCenterProperties.IsSidHeaderPresent, error.IsSidHeaderPresent.ToString());
            dict.Add(AnalyticsConstants.AppCenterProperties.IsTokenSameAsSid, error.IsTokenSameAsSid.ToString());

            // With no HTTP reply at hand, the status is default(HttpStatusCode), which is 0.
            var exception = new APIException(default(HttpStatusCode), error);

            TrackError(exception, dict);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TrackError(Exception exception, Dictionary<string, string> data = null)
        {
            // Every error overload ends here, so errors reach App Center only.
            _microsoftAppCenterAnalytics.TrackError(exception, data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TrackError(APIException exception)
        {
            TrackError(exception, null);
        }

        #endregion

        #region AppCenter

        /// <summary>
        /// Values sent with every diagnostics event, by key.
        /// </summary>
        readonly Dictionary<string, string> _squadKeyDataMap = new Dictionary<string, string>();

        /// <summary>
        /// A later value for the same key replaces the earlier one, and values stay until the
        /// instance is gone.
        /// </summary>
        public void SetSquadKeyDataMapValue(string key, string value)
        {
            _squadKeyDataMap[key] = value;
        }

        /// <summary>
        /// The event to App Center with the diagnostics values, then its own data.
        /// </summary>
        public void DiagnosticsEvent(string eventName, Dictionary<string, string> data)
        {
            // The copy keeps event data from changing the stored values, and event data wins on a
            // shared key: stored {Squad: "A"} with data {Squad: "B", Step: "2"} sends {Squad: "B",
            // Step: "2"}.
            var properties = new Dictionary<string, string>(_squadKeyDataMap);
            // Null data sends only the stored values.
            foreach (var pair in data ?? new Dictionary<string, string>())
            {
                properties[pair.Key] = pair.Value;
            }
            TrackAppCenterEvent(eventName, properties);
        }

        /// <summary>
        /// A 200-character value is sent as its first 125 characters; null values stay null, and
        /// null data reaches App Center as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TrackAppCenterEvent(string action, Dictionary<string, string> data = null)
        {
            // App Center takes property values of up to 125 characters; longer ones are cut.
            var properties = data?.ToDictionary(pair => pair.Key, pair => pair.Value != null && pair.Value.Length > AppCenterPropertyValueMaxLength
                ? pair.Value.Substring(0, AppCenterPropertyValueMaxLength)
                : pair.Value);
            _microsoftAppCenterAnalytics.TrackEvent(action, properties);
        }

        /// <summary>
        /// An event with its parameters given as name, value, name, value...
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TrackPageViewed(string pageName) => TrackState(pageName, new Dictionary<string, string>(), pageName: pageName);

        /// <summary>
        /// Names and values alternate; a trailing name without a value is dropped, and a repeated
        /// name keeps its last value. For example, action "Tap" with parameters "Screen", "Home",
        /// "Step" sends {Screen: "Home"}.
        /// </summary>
        public void TrackEvent(string action, params string[] parameters)
        {
            var data = new Dictionary<string, string>();
            for (var i = 0; i + 1 < parameters.Length; i += 2)
            {
                data[parameters[i]] = parameters[i + 1];
            }

            TrackEvent(action, data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogEvent(string eventName)
        {
            // The cast selects the dictionary overload, since a bare null would fit the params
            // string[] overload as well.
            TrackEvent(eventName, (Dictionary<string, string>)null);
        }

        /// <summary>
        /// The event with its section, label and variables, to Adobe and/or App Center.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogEvent(Api.Models.Response.AnalyticsEvent analyticsEvent, AnalyticType analyticType)
        {
            // Variables must not be null, because the copy constructor throws on null; copying
            // leaves the response object unchanged.
            var data = new Dictionary<string, string>(analyticsEvent.Variables);
            // Non-null Section, SubSection and Label are added under those names and replace
            // variables of the same name.
            if (analyticsEvent.Section != null) data[nameof(analyticsEvent.Section)] = analyticsEvent.Section;
            if (analyticsEvent.SubSection != null) data[nameof(analyticsEvent.SubSection)] = analyticsEvent.SubSection;
            if (analyticsEvent.Label != null) data[nameof(analyticsEvent.Label)] = analyticsEvent.Label;

            // Adobe sends only to Adobe, AppCenter sends only to App Center, and any other value
            // sends to both.
            if (analyticType != AnalyticType.AppCenter)
            {
                // This goes through the string overload, so Firebase and Facebook are not called.
                TrackEvent(analyticsEvent.Name, data);
            }

            if (analyticType != AnalyticType.Adobe)
            {
                TrackAppCenterEvent(analyticsEvent.Name, data);
            }
        }

        #endregion

        #endregion
    }
}
