/*
 * Passes the lowest and highest amounts allowed for a points payment to the amount screen, with a
 * flag for showing principal payments.
 */
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Models.PaymentBreakdown;
using PrisaLix.Mobile.Core.ViewModels.Parameters.Base.Payment;

namespace PrisaLix.Mobile.Core.ViewModels.Parameters
{
    public sealed class PayWithPointsAmountParameter : IPaymentAmountParameter
    {
        public readonly IPaymentAmount MaxAvailable;

        public readonly IPaymentAmount MinAvailable;

        private readonly bool showPrincipalPayments;

        /// <summary>
        /// showPrincipalPayments defaults to false. The minimum and maximum are stored as given,
        /// with no check that the minimum is below the maximum.
        /// </summary>
        public PayWithPointsAmountParameter(
            IPaymentAmount minAvailable,
            IPaymentAmount maxAvailable,
            bool showPrincipalPayments = false)
        {
            MinAvailable = minAvailable;
            MaxAvailable = maxAvailable;
            this.showPrincipalPayments = showPrincipalPayments;
        }

        public bool ShowPrincipalPayments => showPrincipalPayments;
    }
}
