/*
 * Lists the other ways to pay and opens each one's detail screen. The constructor builds eight
 * navigation commands, each passing the current _account to its screen; both mail commands open
 * the mail screen, and both phone commands open the phone screen. The text properties pair a
 * button label with a fee caption, and several of these share a constant. This screen's own steps
 * and notes lists are empty.
 */
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.ViewModels.Base;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// Overview of the other ways to pay; each command is meant to open one mail, phone, cash or
    /// card option.
    /// </summary>
    public sealed class OtherPaymentsViewModel : BaseOtherPaymentsViewModel
    {
        /// <summary>
        /// Each entry opens its option's screen with the account this overview was opened with.
        /// </summary>
        public OtherPaymentsViewModel()
        {
            // The lambda reads _account when the command runs, not when it is built, so the
            // account present at tap time is the one passed.
            GoToMailRegularPaymentCommand = new MvvmCross.Commands.MvxAsyncCommand(() => NavigationService.Navigate<OtherPaymentsMailViewModel, Account>(_account));
            // Same target and argument as the regular mail command, so the mail screen receives
            // nothing that tells which button opened it.
            GoToMailPaymentBalanceCommand = new MvvmCross.Commands.MvxAsyncCommand(() => NavigationService.Navigate<OtherPaymentsMailViewModel, Account>(_account));
            GoToPhoneAutomatedCommand = new MvvmCross.Commands.MvxAsyncCommand(() => NavigationService.Navigate<OtherPaymentsPhoneViewModel, Account>(_account));
            // Same target as the automated phone command; the phone screen reports agent-assisted
            // either way.
            GoToPhoneAgentAssistedCommand = new MvvmCross.Commands.MvxAsyncCommand(() => NavigationService.Navigate<OtherPaymentsPhoneViewModel, Account>(_account));
            // Cash and credit each have their own Western Union and MoneyGram screens, four
            // commands in all.
            GoToCashWesternUnionCommand = new MvvmCross.Commands.MvxAsyncCommand(() => NavigationService.Navigate<OtherPaymentsCashWUViewModel, Account>(_account));
            GoToCashMoneyGramCommand = new MvvmCross.Commands.MvxAsyncCommand(() => NavigationService.Navigate<OtherPaymentsCashMoneygramViewModel, Account>(_account));
            GoToCreditCardWesternUnionCommand = new MvvmCross.Commands.MvxAsyncCommand(() => NavigationService.Navigate<OtherPaymentsCreditWUViewModel, Account>(_account));
            GoToCreditCardMoneyGramCommand = new MvvmCross.Commands.MvxAsyncCommand(() => NavigationService.Navigate<OtherPaymentsCreditMoneygramViewModel, Account>(_account));
        }

        #region Texts

        public string PaymentMethodsCaption => TextConstants.Text_OtherPaymentOptions;

        public string AlsoAcceptInfo => TextConstants.Text_OtherPaymentsAlsoAccept;

        public string RegularPaymentText => TextConstants.ButtonText_RegularPayment;

        /// <summary>
        /// Regular and overnight mail share the no-fee caption.
        /// </summary>
        public string RegularPaymentHyperlinkText => TextConstants.Text_NoFeeCaption;

        public string OvernightPaymentText => TextConstants.ButtonText_OvernightPayment;

        public string OvernightPaymentHyperlinkText => TextConstants.Text_NoFeeCaption;

        public string AutomatedPhoneText => TextConstants.ButtonText_AutomatedPhone;

        /// <summary>
        /// Both phone options share one fee caption.
        /// </summary>
        public string AutomatedPhoneHyperlinkText => TextConstants.Text_PhoneFee;

        public string PhoneText => TextConstants.ButtonText_AgentAssisted;

        public string PhoneHyperlinkText => TextConstants.Text_PhoneFee;

        /// <summary>
        /// The Western Union label is reused for the cash row and the credit row; only the fee
        /// caption tells them apart.
        /// </summary>
        public string WesternUnionCashPaymentText => TextConstants.ButtonText_WesternUnion;

        public string WesternUnionCashPaymentHyperlinkText => TextConstants.Text_CashFee;

        public string MoneyGramCashPaymentText => TextConstants.ButtonText_MoneyGram;

        public string MoneyGramCashPaymentHyperlinkText => TextConstants.Text_CashFee;

        public string WesternUnionCreditPaymentText => TextConstants.ButtonText_WesternUnion;

        public string WesternUnionCreditPaymentHyperlinkText => TextConstants.Text_CreditCardFee;

        public string MoneyGramCreditPaymentText => TextConstants.ButtonText_MoneyGram;

        public string MoneyGramCreditPaymentHyperlinkText => TextConstants.Text_CreditCardFee;

        #endregion

        #region Commands

        /// <summary>
        /// Typed as IMvxCommand though built as MvxAsyncCommand, so a caller using this type gets
        /// only the non-awaitable Execute. It is get-only, so the constructor is the one place it
        /// is set.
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

        /// <summary>
        /// Analytics page for this overview; each detail screen reports its own.
        /// </summary>
        protected sealed override string AnalyticsPageName => AnalyticsStates.OtherPaymentsMakeAPayment;

        protected sealed override string StepsTitle => LocalizedStrings.OtherPaymentsOverviewStepsTitle;

        protected sealed override string TitleLocalizationResource => nameof(LocalizedStrings.OtherPaymentsOverviewTitle);

        #endregion

        // The screen lists no steps or notes beyond its title; none are held in the app.
        protected sealed override StepsList GetSteps() => new StepsList(StepsTitle, null);

        /// <summary>
        /// Built with no header and no items, unlike the detail screens, which pass a header first.
        /// </summary>
        protected sealed override ThingsToKnowList GetThingsToKnow() => new ThingsToKnowList();
    }
}
