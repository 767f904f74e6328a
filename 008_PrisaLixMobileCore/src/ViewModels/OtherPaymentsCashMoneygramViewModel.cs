using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Cash payment instructions through MoneyGram; all behaviour comes from the base class.
    /// </summary>
    public sealed class OtherPaymentsCashMoneygramViewModel : BaseOtherPaymentsViewModel
    {
        protected sealed override string AnalyticsPageName => AnalyticsStates.OtherPaymentsMakeAPaymentCashMoneyGram;

        protected sealed override string StepsTitle => LocalizedStrings.OtherPaymentsCashMoneygramStepsTitle;

        protected sealed override string TitleLocalizationResource => LocalizedStrings.OtherPaymentsCashMoneygramTitle;
    }
}
