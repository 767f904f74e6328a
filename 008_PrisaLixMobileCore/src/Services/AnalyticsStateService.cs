using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Interfaces;
using System.Collections.Generic;

namespace PrisaLix.Mobile.Core.Services
{
    public sealed class AnalyticsStateService : IAnalyticsStateService
    {
        #region Constants

        /// <summary>
        /// The state delimiter and the flow prefix are used when analytics state and flow names are
        /// built.
        /// </summary>
        private const string STATE_NAME_DELIMITER = "-";
        private const string FLOW_NAME_PREFIX = "Flow.";

        #endregion

        #region Properties

        private Dictionary<AnalyticsState, string> _analyticsStateNameCache;
        private Dictionary<AnalyticsFlow, string> _analyticsFlowNameCache;

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalyticsStateService()
        {
        }

        #endregion
    }
}
