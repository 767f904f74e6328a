/*
 * Maps each analytics event value to the services it is sent to and to the name it is sent under.
 * Each result is computed once per value and kept in one of two per-instance dictionaries.
 * Services come by reflection from the AnalyticsServiceAttribute instances on the enum member.
 * Names are built by splitting the member name on underscores and formatting every part with the
 * state service's FormatStateName, so event names and state names share one word-splitting rule.
 */
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Attributes;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace PrisaLix.Mobile.Core.Services
{
    public sealed class AnalyticsEventService : IAnalyticsEventService
    {
        #region Constants

        private const string ENUM_NAME_DELIMITER = "_";

        #endregion

        #region Properties

        private IAnalyticsStateService _analyticsStateService;
        /// <summary>
        /// Both caches live as long as the instance and are never emptied, so each holds at most
        /// one entry per enum member.
        /// </summary>
        private Dictionary<AnalyticsEvent, IEnumerable<AnalyticsService>> _analyticsEventServiceCache;
        private Dictionary<AnalyticsEvent, string> _analyticsEventNameCache;

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalyticsEventService(IAnalyticsStateService analyticsStateService)
        {
            _analyticsStateService = analyticsStateService;
            _analyticsEventServiceCache = new Dictionary<AnalyticsEvent, IEnumerable<AnalyticsService>>();
            _analyticsEventNameCache = new Dictionary<AnalyticsEvent, string>();
        }

        #endregion
       

        #region Methods

        /// <summary>
        /// The services the event goes to, from its AnalyticsService attribute(s); none without one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<AnalyticsService> GetEventServices(AnalyticsEvent analyticsEvent)
        {
            if (!_analyticsEventServiceCache.TryGetValue(analyticsEvent, out var services))
            {
                // The value must be a declared member, because the field is looked up by the name
                // ToString gives; inherited attributes are not searched.
                services = typeof(AnalyticsEvent).GetField(analyticsEvent.ToString())
                    .GetCustomAttributes(typeof(AnalyticsServiceAttribute), false)
                    .Cast<AnalyticsServiceAttribute>()
                    .Select(attribute => attribute.AnalyticsService)
                    .ToList();
                // ToList fixes the result, so enumerating the cached sequence does not repeat the
                // reflection each time.
                _analyticsEventServiceCache[analyticsEvent] = services;
            }

            return services;
        }

        /// <summary>
        /// "Screen_Action" is sent as the screen's state name and the action:
        /// AutoPayManage_AmountToPay becomes "Auto-Pay-Manage_Amount-To-Pay".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetEventName(AnalyticsEvent analyticsEvent)
        {
            if (!_analyticsEventNameCache.TryGetValue(analyticsEvent, out var name))
            {
                // A member name without an underscore is a single part, so "PaymentHistory" would
                // become "Payment-History" with no underscore in the result.
                var parts = analyticsEvent.ToString().Split(ENUM_NAME_DELIMITER);
                name = string.Join(ENUM_NAME_DELIMITER, parts.Select(_analyticsStateService.FormatStateName));
                _analyticsEventNameCache[analyticsEvent] = name;
            }

            return name;
        }

        #endregion
    }
}
