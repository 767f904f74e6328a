using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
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

        // The screen lists no steps or notes beyond its title; none are held in the app.
        protected sealed override StepsList GetSteps() => new StepsList(StepsTitle, null);

        protected sealed override ThingsToKnowList GetThingsToKnow() => new ThingsToKnowList();
    }
}
