using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Phone payment instructions, reported to analytics as agent-assisted.
    /// </summary>
    public sealed class OtherPaymentsPhoneViewModel : BaseOtherPaymentsViewModel
    {
        protected sealed override string AnalyticsPageName => AnalyticsStates.OtherPaymentsMakeAPaymentPhoneAgentAssisted;

        protected sealed override string StepsTitle => LocalizedStrings.OtherPaymentsPhoneStepsTitle;

        protected sealed override string TitleLocalizationResource => LocalizedStrings.OtherPaymentsPhoneTitle;

        // The screen lists no steps or notes beyond its title; none are held in the app.
        protected sealed override StepsList GetSteps() => new StepsList(StepsTitle, null);

        protected sealed override ThingsToKnowList GetThingsToKnow() => new ThingsToKnowList();
    }
}
