/*
 * Sends the app's analytics to several platform SDKs on top of the shared base service. Setup
 * starts the ACP core with its analytics extension and begins lifecycle collection. Facebook
 * events go out only for names found in the lookup table, and Firebase events carry just their
 * name. A consent path registers two extensions, sets the privacy status from a cached opt-in, and
 * then keeps that status in step with consent updates.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Adobe.ACPAnalytics.iOS;
using Adobe.ACPCore.iOS;
using static Adobe.ACPCore.iOS.AConsentHub;
using FBSDKCoreKit;
using Firebase.Analytics;
using Foundation;
using PrisaLix.Mobile.Core.Services;
using MvvmCross.Logging;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces;

namespace PrisaLix.Mobile.iOS.Services
{
    public sealed class AnalyticsService : BaseAnalyticsService
    {
        /// <summary>
        /// App events that have a Facebook counterpart; none are mapped, so no Facebook event is
        /// sent.
        /// </summary>
        private static readonly Dictionary<string, string> FacebookAppEventsMap = new Dictionary<string, string>();

        public AnalyticsService(IMvxLogProvider logProvider,
                                IDeviceHelper deviceHelper,
                                IAnalyticsEventService analyticsEventService,
                                IAnalyticsStateService analyticsStateService,
                                IMicrosoftAppCenterAnalytics appCenterAnalytics,
                                IAdobeAnalyticsService adobeAnalyticsService)
            : base(logProvider, deviceHelper, analyticsEventService, analyticsStateService, appCenterAnalytics, adobeAnalyticsService)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void Setup()
        {
            AACPCore.RegisterExtensions(new[] { ACPAnalytics.Class });
            AACPCore.Configure(AcpCoreConfiguration.Instance);

            //setup lifecycle tracking functions
            var resumeCallback = new AACPCallbackListener(null, x => { }, null);
            var pauseCallback = new AACPCallbackListener(null, x => { }, null);

            // Both listeners ignore their results, and each lifecycle call starts with an empty
            // data dictionary.
            AACPCore.CollectLifecycleDataWithAdditionalData(new NSDictionary(), resumeCallback);
            AACPCore.CollectLifecyclePauseWithData(new NSDictionary(), pauseCallback);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void TrackFacebookAppEvent(string appEvent)
        {
            // Only names present in the table are logged, under the mapped name; any other name is
            // dropped without error.
            if (FacebookAppEventsMap.TryGetValue(appEvent, out var facebookAppEvent))
            {
                AppEvents.LogEvent(facebookAppEvent);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override sealed void TrackFirebaseAppEvent(string eventName)
        {
            // Every event carries the same one-entry parameter dictionary, so only the event name
            // varies between calls.
            Analytics.LogEvent(eventName, new Dictionary<object, object>()
            {
                { string.Empty, string.Empty },
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupAdobeDorrizo()
        {
            // The callback is added first, and each later consent update then sets the opted-in
            // status directly.
            AddConsentCallback(AConsentHubEvent.ConsentDidUpdateConsents, AdobeDorrizoConsentCallback);
            var consentExtension = new ConsentExtension();
            RegisterExtension(ConsentExtension.ExtensionName, consentExtension);
            var dorrizoExtension = new DorrizoExtension();
            RegisterExtension(DorrizoExtension.ExtensionName, dorrizoExtension);

            // A cached true or false sets the opt-in directly, while a missing value (null) opts
            // out.
            if (CachedOptIn is bool optIn)
            {
                ConfigManager.SetOptedIn(optIn);
            }
            else
            {
                ConfigManager.SetOptedOut();
            }
        }

        /// <summary>
        /// An updated consent becomes the privacy status.
        /// </summary>
        private void AdobeDorrizoConsentCallback(bool optIn)
        {
            ConfigManager.SetOptedIn(optIn);
        }
    }
}
