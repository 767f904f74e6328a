using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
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

        // The screen lists no steps or notes beyond its title; none are held in the app.
        protected sealed override StepsList GetSteps() => new StepsList(StepsTitle, null);

        protected sealed override ThingsToKnowList GetThingsToKnow() => new ThingsToKnowList();
    }
}
