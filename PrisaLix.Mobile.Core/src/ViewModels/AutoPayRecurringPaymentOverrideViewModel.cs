using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Shown instead of the review when a one-time payment of the amount due meets an active
    /// AutoPay plan; closes with whether the customer went on with the payment.
    /// </summary>
    public sealed class AutoPayRecurringPaymentOverrideViewModel : BaseViewModel<RecurringPaymentOverrideParameter, bool>
    {
        public Wallet Wallet { get; private set; }

        public RecurringPayment NewPayment { get; private set; }

        public Account Loan { get; private set; }

        public RecurringPayment RecurringPayment { get; private set; }

        protected sealed override string TitleLocalizationResource => nameof(AppResources.AutoPay_Header);

        public sealed override void Prepare(RecurringPaymentOverrideParameter parameter)
        {
            Wallet = parameter.Wallet;
            NewPayment = parameter.NewPayment;
            Loan = parameter.Loan;
            RecurringPayment = parameter.RecurringPayment;
        }
    }
}
