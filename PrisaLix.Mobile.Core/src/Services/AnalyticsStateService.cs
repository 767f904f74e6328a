/*
 * Turns analytics state and flow enum values into the strings sent to analytics, keeping each
 * result per value in a per-instance dictionary after first use. State names go through
 * FormatStateName, which puts a hyphen at each change from a non-capital to a capital letter. Flow
 * names are the enum name behind a "Flow." prefix. FormatStateName is public because the event
 * service formats each part of an event name with it.
 */
using System.Runtime.CompilerServices;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Interfaces;
using System.Collections.Generic;
using System.Text;

namespace PrisaLix.Mobile.Core.Services
{
    public sealed class AnalyticsStateService : IAnalyticsStateService
    {
        #region Constants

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
            _analyticsStateNameCache = new Dictionary<AnalyticsState, string>();
            _analyticsFlowNameCache = new Dictionary<AnalyticsFlow, string>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The state's name as sent: "AutoPayAmountToPay" becomes "Auto-Pay-Amount-To-Pay".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetStateName(AnalyticsState state)
        {
            if (!_analyticsStateNameCache.TryGetValue(state, out var name))
            {
                name = FormatStateName(state.ToString());
                _analyticsStateNameCache[state] = name;
            }

            return name;
        }

        /// <summary>
        /// The flow's name as sent, e.g. "Flow.MakePayment"; no flow gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetFlowName(AnalyticsFlow? flow)
        {
            // A null flow returns null at once and is not cached.
            if (flow == null)
            {
                return null;
            }

            if (!_analyticsFlowNameCache.TryGetValue(flow.Value, out var name))
            {
                // No hyphens are added to flow names, unlike state names.
                name = FLOW_NAME_PREFIX + flow.Value;
                _analyticsFlowNameCache[flow.Value] = name;
            }

            return name;
        }

        /// <summary>
        /// Puts the delimiter between the words of a PascalCase name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string FormatStateName(string stateName)
        {
            var builder = new StringBuilder();
            for (var i = 0; i < stateName.Length; i++)
            {
                // A hyphen goes only before a capital whose previous character is not a capital,
                // so runs of capitals stay joined. For example, "PayoffAmount" gives
                // "Payoff-Amount" and "AEPStart" stays "AEPStart". "Step2Done" gives "Step2-Done"
                // because a digit counts as not a capital.
                if (i > 0 && char.IsUpper(stateName[i]) && !char.IsUpper(stateName[i - 1]))
                {
                    builder.Append(STATE_NAME_DELIMITER);
                }

                builder.Append(stateName[i]);
            }

            // An empty input gives an empty string.
            return builder.ToString();
        }

        #endregion
    }
}
