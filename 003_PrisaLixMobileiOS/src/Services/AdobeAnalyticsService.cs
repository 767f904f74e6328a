/*
 * Forwards app analytics to the Adobe ACP mobile SDK. Start sets a Warning log level, registers
 * the Analytics extension, starts the core and registers the Lifecycle extension; Pause reports a
 * lifecycle pause. TrackState records a screen and keeps its name in _lastScreenName, and
 * TrackEvent attaches that name to every action, so an action tracked before any state gets an
 * empty value. Both tracking calls turn a string dictionary into an NSDictionary of NSString
 * pairs, mapping null values to empty strings.
 */
using System.Collections.Generic;
using System.Linq;
using Adobe.ACPAnalytics.iOS;
using Adobe.ACPCore.iOS;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.Services;
using Foundation;

namespace PrisaLix.Mobile.iOS.Services
{
    public sealed class AdobeAnalyticsService : BaseAdobeAnalyticsService
    {
        /// <summary>
        /// The last state tracked, added to every tracked action.
        /// </summary>
        private string _lastScreenName;

        public override void Start()
        {
            // Set debug logging if needed
            ACPCore.SetLogLevel(ACPMobileLogLevel.Warning);

            // Register the Analytics extension.
            ACPAnalytics.RegisterExtension();

            ACPCore.Start(null);
            ACPLifecycle.RegisterExtension();
        }

        public override void Pause()
        {
            ACPCore.LifecyclePause();
        }

        public override void SetDebugLogging(bool debug)
        {
            // Debug true raises the log level to Verbose; false drops it to Error, which is
            // stricter than the Warning level that Start sets.
            if (debug == true)
            {
                ACPCore.SetLogLevel(ACPMobileLogLevel.Verbose);
            }
            else
            {
                ACPCore.SetLogLevel(ACPMobileLogLevel.Error);
            }
        }

        public override void TrackEvent(string eventName, Dictionary<string, string> data = null)
        {
            if (data == null)
            {
                data = new Dictionary<string, string>();
            }

            // Writes into the caller's own dictionary, and Add throws ArgumentException if that
            // dictionary already holds a LastScreenName key.
            data.Add("LastScreenName", _lastScreenName);

            var data2 = NSDictionary<NSString, NSString>.FromObjectsAndKeys(data.Values.Select(v => new NSString(v ?? string.Empty)).ToArray(), data.Keys.Select(k => new NSString(k)).ToArray());
            // The action name is the prefix, a dot, then the event name, so eventName "Pay" is
            // sent as the prefix followed by ".Pay".
            ACPCore.TrackAction($"{AnalyticsConstants.SelectedUserActionPrefix}.{eventName}", data2);
        }

        public override void TrackState(string state, Dictionary<string, string> data)
        {
            data = data ?? new Dictionary<string, string>();
            var data2 = NSDictionary<NSString, NSString>.FromObjectsAndKeys(data.Values.Select(v => new NSString(v ?? string.Empty)).ToArray(), data.Keys.Select(k => new NSString(k)).ToArray());
            _lastScreenName = state;
            ACPCore.TrackState(state, data2);
        }

        public override void StartAEPAssuranceSession(string uri)
        {
            return;
        }
    }
}
