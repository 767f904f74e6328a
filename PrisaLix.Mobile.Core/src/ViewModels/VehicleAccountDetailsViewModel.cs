/*
 * Shows a vehicle account's details and drives two flows from them. Prepare must run before any
 * bound property is read, because almost all of them dereference the account it stores. For a
 * partner contract, Prepare also builds a purchase-quote question that ViewAppeared raises once;
 * confirming it fetches contract terms and a one-time token, then opens the quote page in a web
 * view. The payoff command fetches a quote before moving to the payoff screen. Confirming the
 * unlink alert unlinks the account and returns to the dashboard, and IsBusy blocks the payoff
 * command while work runs.
 */
using PrisaLix.Mobile.Core.Resources;
using System;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class VehicleAccountDetailsViewModel
        : BaseViewModel<AccountInformationParameter>
    {
        /// <summary>
        /// Channel that carries the purchase-quote question to the view; it is raised only from
        /// ViewAppeared.
        /// </summary>
        private MvxInteraction<CancelAlertQuestion> _purchaseQuoteQrdAlertInteraction = new MvxInteraction<CancelAlertQuestion>();
        /// <summary>
        /// Pending question built in Prepare. It is cleared after being raised, so each view model
        /// asks it at most once.
        /// </summary>
        private CancelAlertQuestion _purchaseQuoteQuestion;
        private bool _userUnlinkedThisAccount;
        private Account _selectedAccount;
        private bool _isLinkedAccount;
        private MvxAsyncCommand _requestPayoffCommand;
        private MvxCommand _showUnlinkAlertCommand;
        private MvxInteraction<CancelConfirmAlertQuestion> _interaction = new MvxInteraction<CancelConfirmAlertQuestion>();
        private IAccountMediator _accountMediator;
        private string _title;

        public override string Title => _title;

        public IMvxInteraction<CancelAlertQuestion> PurchaseQuoteQrdAlertInteraction
            => _purchaseQuoteQrdAlertInteraction;

        public bool UserUnlinkedThisAccount
        {
            set => _userUnlinkedThisAccount = value;
        }

        public Account SelectedAccount
        {
            get => _selectedAccount;
            set => _selectedAccount = value;
        }

        /// <summary>
        /// Mirrors IsBusy; RequestPayoffCommand's can-execute check reads this value.
        /// </summary>
        public bool IsProgressBarVisible => IsBusy;

        /// <summary>
        /// The APR is hidden for open-ended leases.
        /// </summary>
        public bool ShowApr => !_selectedAccount.IsOpenEndedLease;

        public bool IsLinkedAccount
        {
            set => _isLinkedAccount = value;
        }

        public DateTimeOffset? MaturityDate
        {
            get
            {
                // An unset (default) maturity date becomes null, which also hides the date through
                // ShowMaturityDate.
                var maturityDate = _selectedAccount.AccountMaturityDate;
                return maturityDate == default ? (DateTimeOffset?)null : maturityDate;
            }
        }

        public int TotalAllowedMiles => _selectedAccount.TotalMilesAllowed;

        public bool ShowUnlinkOption => _isLinkedAccount;

        /// <summary>
        /// Requires a lease that is not open-ended and a positive quoted payoff amount. A missing
        /// quote counts as zero, so the button stays hidden.
        /// </summary>
        public bool ShowPayoffButton => !_selectedAccount.IsOpenEndedLease &&
                                        (_selectedAccount.PayoffQuote?.PayoffAmount ?? default) > 0;

        public bool ShowMaturityDate => MaturityDate != null;

        /// <summary>
        /// Any non-zero balance, including a negative one, shows the field.
        /// </summary>
        public bool ShowCurrentPrincipalBalance => _selectedAccount.CurrentPrincipalBalance != 0;

        /// <summary>
        /// A mileage of zero or less hides the field.
        /// </summary>
        public bool ShowTotalAllowedMiles => (TotalAllowedMiles > 0.0);

        /// <summary>
        /// VIN number gets returned as an empty string when it doesn't exist, so the returned vin should be filtered for an empty string and not just for whitespace like other nullable properties
        /// </summary>
        public bool ShowVinNumber => (!String.IsNullOrEmpty(_selectedAccount.Vehicle?.Vin));

        /// <summary>
        /// The command is created on first read and reused afterwards. Its can-execute check
        /// returns false while the view model is busy.
        /// </summary>
        public IMvxAsyncCommand RequestPayoffCommand
            => _requestPayoffCommand ?? (_requestPayoffCommand = new MvxAsyncCommand(async () =>
                {
                    // The payoff screen shows the quote the server returns; an exception from the
                    // call leaves the user on this screen.
                    _selectedAccount.PayoffQuote = await _accountMediator.GetPayoffQuoteAsync(_selectedAccount.AccountNumber.ToString());
                     // Passes the same account instance, which now holds the fresh quote, so the
                     // payoff screen reads the quote from it.
                     await NavigationService.Navigate<PayoffQuoteViewModel, Account>(_selectedAccount);
                }, () => !IsProgressBarVisible));

        public IMvxCommand ShowUnlinkAlertCommand
            => _showUnlinkAlertCommand ?? (_showUnlinkAlertCommand = new MvxCommand(ShowUnlinkAlert));

        public IMvxInteraction<CancelConfirmAlertQuestion> Interaction => _interaction;

        /// <summary>
        /// Stores the parameter's account and link flag. The title comes from the vehicle's display
        /// title and is null when the account has no vehicle.
        /// </summary>
        public sealed override void Prepare(AccountInformationParameter parameter)
        {
            _selectedAccount = parameter.Account;
            _title = _selectedAccount.Vehicle?.DisplayTitle;
            _isLinkedAccount = parameter.IsLinkedAccount;

            // The contract type is compared with the partner code ignoring case, and the redirect
            // question is prepared only on a match.
            if (Constant.PartnerNissanContractCode.Equals(_selectedAccount.ContractType, StringComparison.InvariantCultureIgnoreCase))
            {
                // Performs the redirect: contract terms feed the token request, and the returned
                // token is formatted into the purchase-quote URL.
                Func<bool, Task> redirectNow = async (notShowAgain) =>
                {
                    // IsBusy also disables RequestPayoffCommand through
                    // IsProgressBarVisible while the token is fetched.
                    this.IsBusy = true;

                    var contractTerms = await _accountMediator.GetContractTermsAsync(_selectedAccount.AccountNumber.ToString());

                    // Each missing contract-term value is sent as 0. For example, a null terms
                    // result sends 0 for remaining months, miles per year, total contract mileage
                    // and maturity mileage.
                    var request = new OneTimeTokenRequest(_selectedAccount.Vehicle?.Vin, _selectedAccount.ProductType, _selectedAccount.AccountNumber, contractTerms?.RemainingMonths ?? 0, contractTerms?.MilesPerYear ?? 0, contractTerms?.TotalContractMileage ?? 0, contractTerms?.MaturityMileage ?? 0, PartnerCodeEnum.Nissan);

                    var ott = await _accountMediator.GetRenewalTokenAsync(request);

                    var url = string.Format(Urls.UrlPurchaseQuote, ott.Token);

                    // Busy is cleared only after both server calls have returned.
                    this.IsBusy = false;

                    // Analytics tracking runs on a thread-pool thread and is awaited before
                    // navigation starts.
                    await Task.Run(() => AnalyticsService.TrackEvent("MyAccountsExternalRedirect", "Retail"));
                    // The web view receives this screen's title and the URL built above.
                    await NavigationService.Navigate<WebViewModel, WebViewParameter>(new WebViewParameter(Title, url));
                };
                // When called with true, turns the redirect alert off for this account and
                // publishes a message so subscribers can pick up the changed setting.
                Action<bool> redirectLater = (notShowAgain) =>
                {
                    if(notShowAgain)
                    {
                        _selectedAccount.IsRedirectAlertEnabled = false;
                        Messenger.Publish(new ExternalRedirectAlertSettingNotificationMessage(this));
                    }
                };
                // Asked once the screen shows (ViewAppeared), when its view listens.
                _purchaseQuoteQuestion = new CancelAlertQuestion
                {
                    Question = LocalizableStrings.VehicleAccountDetailsView_RedirectAlert_T,
                    Message = LocalizableStrings.VehicleAccountDetailsView_RedirectAlert_M,
                    CancelOption = new InteractionDialogAnswer { Text = LocalizableStrings.VehicleAccountDetailsView_RedirectAlert_LaterBtn, OptionResult = DialogOptionResult.CANCEL },
                    // The dialog tells only which button was tapped, so "don't show again" is not
                    // offered.
                    Callback = async result =>
                    {
                        // Only the Confirm result redirects; every other answer takes the later
                        // path.
                        if (result == DialogOptionResult.Confirm)
                        {
                            await redirectNow(false);
                        }
                        else
                        {
                            redirectLater(false);
                        }
                    }
                };
            }

            // Without a messenger no mediator is resolved, and unlinking later skips removing the
            // account.
            if (Messenger != null)
            {
                // The mediator is resolved from the MvvmCross IoC container here, so the payoff,
                // redirect and unlink flows depend on Prepare having run first.
                _accountMediator = MvvmCross.Mvx.IoCProvider.Resolve<IAccountMediator>();
            }
        }

        protected sealed override string TitleLocalizationResource => nameof(LocalizableStrings.VehicleActNav);

        /// <summary>
        /// A partner contract's purchase-quote question is asked on the first appearance, once the
        /// view is bound to the interaction.
        /// </summary>
        public sealed override void ViewAppeared()
        {
            base.ViewAppeared();
            if (_purchaseQuoteQuestion != null)
            {
                _purchaseQuoteQrdAlertInteraction.Raise(_purchaseQuoteQuestion);
                // Cleared after raising so later appearances of the view do not ask again.
                _purchaseQuoteQuestion = null;
            }
        }

        public sealed override void SendAnalytics()
        {
            // Tracks the state under the class name with an empty data dictionary.
            AnalyticsService.TrackState(nameof(VehicleAccountDetailsViewModel), new System.Collections.Generic.Dictionary<string, string>());
        }

        /// <summary>
        /// Handles the unlink alert's answer. None, the No button, returns without touching busy;
        /// Continue unlinks the account and navigates to the dashboard if that succeeds; any other
        /// result only sets busy and clears it again.
        /// </summary>
        private async void ConfrimUnlink_OnUserResponse(DialogOptionResult result)
        {
            if (result == DialogOptionResult.None)
                return;

            IsBusy = true;

            if (result == DialogOptionResult.Continue)
            {
                try
                {
                    // A failed unlink is logged, busy is cleared, and the user stays on this
                    // screen.
                    await _accountMediator.UnlinkAccountAsync(_selectedAccount.AccountNumber.ToString());
                }
                catch (Exception ex)
                {
                    LogErrorException(ex);
                    IsBusy = false;
                    return;
                }

                // The user is sent back to the accounts list only after the unlink succeeds.

                IsBusy = false;

                await NavigationService.Navigate<DashboardTabViewModel>();
            }

            // Reached for results other than Continue, and after the dashboard navigation returns.
            IsBusy = false;

        }

        private void ShowUnlinkAlert()
        {
            // Yes maps to Continue and No maps to None, the two values the response handler
            // checks.
            _interaction.Raise(new CancelConfirmAlertQuestion
            {
                Question = DialoagStringResources.UnlinkAccountTitle,
                Message = DialoagStringResources.UnlinkAccountMessage,
                ConfirmOption = new InteractionDialogAnswer { Text = DialoagStringResources.YesButton, OptionResult = DialogOptionResult.Continue },
                CancelOption = new InteractionDialogAnswer { Text = DialoagStringResources.NoButton, OptionResult = DialogOptionResult.None },
                Callback = ConfrimUnlink_OnUserResponse
            });
        }
    }
}
