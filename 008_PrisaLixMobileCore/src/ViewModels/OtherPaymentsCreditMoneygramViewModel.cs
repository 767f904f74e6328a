using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Credit card payment instructions through MoneyGram; all behaviour comes from the base class.
    /// </summary>
    public sealed class OtherPaymentsCreditMoneygramViewModel : BaseOtherPaymentsViewModel
    {
        protected sealed override string AnalyticsPageName => AnalyticsStates.OtherPaymentsMakeAPaymentCreditMoneyGram;

        protected sealed override string StepsTitle => LocalizedStrings.OtherPaymentsCreditMoneygramStepsTitle;

        protected sealed override string TitleLocalizationResource => LocalizedStrings.OtherPaymentsCreditMoneygramTitle;
    }
}
