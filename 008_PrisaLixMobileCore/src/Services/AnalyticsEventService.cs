using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Attributes;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Interfaces;
using System.Collections.Generic;

namespace PrisaLix.Mobile.Core.Services
{
    public sealed class AnalyticsEventService : IAnalyticsEventService
    {
        #region Constants

        /// <summary>
        /// Delimiter used with enum names when analytics event names are built.
        /// </summary>
        private const string ENUM_NAME_DELIMITER = "_";

        #endregion

        #region Properties

        private IAnalyticsStateService _analyticsStateService;
        /// <summary>
        /// Per-instance lookup tables, keyed by enum value, that are not filled in the constructor.
        /// </summary>
        private Dictionary<AnalyticsEvent, IEnumerable<AnalyticsService>> _analyticsEventServiceCache;
        private Dictionary<AnalyticsEvent, string> _analyticsEventNameCache;

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalyticsEventService(IAnalyticsStateService analyticsStateService)
        {
            _analyticsStateService = analyticsStateService;
        }

        #endregion
       
    }
}
