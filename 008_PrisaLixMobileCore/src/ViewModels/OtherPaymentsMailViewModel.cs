using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Pay-by-mail instructions; the analytics page is reported as a mailed check.
    /// </summary>
    public sealed class OtherPaymentsMailViewModel : BaseOtherPaymentsViewModel
    {
        protected sealed override string AnalyticsPageName => AnalyticsStates.OtherPaymentsMakeAPaymentMailCheck;

        protected sealed override string StepsTitle => LocalizedStrings.OtherPaymentsMailStepsTitle;

        protected sealed override string TitleLocalizationResource => LocalizedStrings.OtherPaymentsMailTitle;

        /// <summary>
        /// True only for a finalized account that is also either ineligible for a pay plan or paid
        /// ahead.
        /// </summary>
        private bool IsFinalizeLeasePaidAheadOrWithoutPlan => PaymentOptionsProvider.OtherPaymentsDetails.IsFinalized &&
                                                              (PaymentOptionsProvider.OtherPaymentsDetails.IsPayPlanIneligible ||
                                                               PaymentOptionsProvider.OtherPaymentsDetails.IsAccountPaidAhead);

        // The screen lists no steps or notes beyond its title; none are held in the app.
        protected sealed override StepsList GetSteps() => new StepsList(StepsTitle, null);

        protected sealed override ThingsToKnowList GetThingsToKnow() => new ThingsToKnowList();
    }
}
