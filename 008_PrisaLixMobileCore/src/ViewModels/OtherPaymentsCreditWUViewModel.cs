using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Credit card payment instructions through Western Union; all behaviour comes from the base
    /// class.
    /// </summary>
    public sealed class OtherPaymentsCreditWUViewModel : BaseOtherPaymentsViewModel
    {
        protected sealed override string AnalyticsPageName => AnalyticsStates.OtherPaymentsMakeAPaymentCreditWU;

        protected sealed override string StepsTitle => LocalizedStrings.OtherPaymentsCreditWUStepsTitle;

        protected sealed override string TitleLocalizationResource => LocalizedStrings.OtherPaymentsCreditWUTitle;
    }
}
