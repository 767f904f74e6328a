/*
 * Carries the next, past and total amounts due and an analytics flow to the amount-to-pay step. It
 * also holds four principal-payment settings, which it exposes through IPaymentAmountParameter.
 * Every constructor argument is optional, so a call with no arguments gives null amounts, false
 * flags and no maximum.
 */
using System;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;
using PrisaLix.Mobile.Core.ViewModels.Parameters.Base.Payment;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public sealed class AmountToPayParameter
        : IPaymentAmountParameter
    {
        public AnalyticsFlow? AnalyticsFlow;
        public IPaymentAmount NextDue;
        public IPaymentAmount PastDue;
        public IPaymentAmount TotalDue;

        private readonly bool _showPrincipalOnlyPayments;
        private readonly bool _showAdditionalPrincipalPayments;
        private readonly bool _showPrincipalPayments;
        private readonly Decimal? _maxPrincipalAmount;

        /// <summary>
        /// The tuple argument is deconstructed into the four readonly fields by position, so a
        /// caller's tuple must keep the same order or its flags land in the wrong fields. Its
        /// default is (false, false, false, null).
        /// </summary>
        public AmountToPayParameter(IPaymentAmount nextAmountDue = default, IPaymentAmount pastAmountDue = default, IPaymentAmount totalAmountDue = default, AnalyticsFlow? analyticsFlow = default,
            (bool showPrincipalOnlyPayments, bool showAdditionalPrincipalPayments, bool showPrincipalPayments, decimal? maxPrincipalAmount) showPrincipalPayments = default)
        {
            NextDue = nextAmountDue;
            PastDue = pastAmountDue;
            TotalDue = totalAmountDue;
            AnalyticsFlow = analyticsFlow;

            (_showPrincipalOnlyPayments,
            _showAdditionalPrincipalPayments,
            _showPrincipalPayments,
            _maxPrincipalAmount) = showPrincipalPayments;
        }

        public bool ShowPrincipalOnlyPayments => _showPrincipalOnlyPayments;

        public bool ShowAdditionalPrincipalPayments => _showAdditionalPrincipalPayments;

        public bool ShowPrincipalPayments => _showPrincipalPayments;

        /// <summary>
        /// Null when the tuple argument was omitted or itself carried null.
        /// </summary>
        public decimal? MaxPrincipalAmount => _maxPrincipalAmount;
    }
}
