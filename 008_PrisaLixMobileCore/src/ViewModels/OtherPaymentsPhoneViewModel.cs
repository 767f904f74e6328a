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
    }
}
