using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Cash payment instructions through Western Union; all behaviour comes from the base class.
    /// </summary>
    public sealed class OtherPaymentsCashWUViewModel : BaseOtherPaymentsViewModel
    {
        protected sealed override string AnalyticsPageName => AnalyticsStates.OtherPaymentsMakeAPaymentCashWU;

        protected sealed override string StepsTitle => LocalizedStrings.OtherPaymentsCashWUStepsTitle;

        protected sealed override string TitleLocalizationResource => LocalizedStrings.OtherPaymentsCashWUTitle;
    }
}
