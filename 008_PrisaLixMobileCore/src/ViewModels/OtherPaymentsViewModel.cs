using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Overview of the other ways to pay; each command is meant to open one mail, phone, cash or
    /// card option.
    /// </summary>
    public sealed class OtherPaymentsViewModel : BaseOtherPaymentsViewModel
    {
        #region Commands

        /// <summary>
        /// Get-only with no initializer shown, so these stay null unless the base class or a
        /// constructor sets them.
        /// </summary>
        public MvvmCross.Commands.IMvxCommand GoToMailRegularPaymentCommand { get; }

        public MvvmCross.Commands.IMvxCommand GoToMailPaymentBalanceCommand { get; }

        public MvvmCross.Commands.IMvxCommand GoToPhoneAutomatedCommand { get; }

        public MvvmCross.Commands.IMvxCommand GoToPhoneAgentAssistedCommand { get; }

        public MvvmCross.Commands.IMvxCommand GoToCashWesternUnionCommand { get; }

        public MvvmCross.Commands.IMvxCommand GoToCashMoneyGramCommand { get; }

        public MvvmCross.Commands.IMvxCommand GoToCreditCardWesternUnionCommand { get; }

        public MvvmCross.Commands.IMvxCommand GoToCreditCardMoneyGramCommand { get; }

        #endregion

        #region Overrides

        protected sealed override string AnalyticsPageName => AnalyticsStates.OtherPaymentsMakeAPayment;

        protected sealed override string StepsTitle => LocalizedStrings.OtherPaymentsOverviewStepsTitle;

        protected sealed override string TitleLocalizationResource => LocalizedStrings.OtherPaymentsOverviewTitle;

        #endregion

        // The screen lists no steps or notes beyond its title; none are held in the app.
        protected sealed override StepsList GetSteps() => new StepsList(StepsTitle, null);

        protected sealed override ThingsToKnowList GetThingsToKnow() => new ThingsToKnowList();
    }
}
