using PrisaLix.Mobile.Core.Resources;
using System;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Mediators;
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
        private MvxInteraction<CancelAlertQuestion> _purchaseQuoteQrdAlertInteraction = new MvxInteraction<CancelAlertQuestion>();
        private bool _userUnlinkedThisAccount;
        private Account _selectedAccount;
        private bool _isLinkedAccount;
        private MvxAsyncCommand _requestPayoffCommand;
        private MvxCommand _showUnlinkAlertCommand;
        private MvxInteraction<CancelConfirmAlertQuestion> _interaction = new MvxInteraction<CancelConfirmAlertQuestion>();
        private IAccountMediator _accountMediator;

        public IMvxInteraction<CancelAlertQuestion> PurchaseQuoteQrdAlertInteraction
            => _purchaseQuoteQrdAlertInteraction;

        public bool UserUnlinkedThisAccount
        {
            set => _userUnlinkedThisAccount = value;
        }

        public Account SelectedAccount
        {
            set => _selectedAccount = value;
        }

        public bool IsProgressBarVisible => IsDataLoading;

        /// <summary>
        /// Reads the selected account directly, so it must not be evaluated before Prepare has set
        /// it.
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
                var maturityDate = _selectedAccount.MaturityDate;
                // A default (unset) maturity date is turned into null so ShowMaturityDate hides it
                // rather than showing the minimum date.
                return maturityDate == default ? (DateTimeOffset?)null : maturityDate;
            }
        }

        public int TotalAllowedMiles => _selectedAccount.TotalAllowedMileage;

        public bool ShowUnlinkOption => _isLinkedAccount;

        /// <summary>
        /// A missing payoff info counts as a zero amount, so the button stays hidden unless there
        /// is a positive payoff and the contract is not an open-ended lease.
        /// </summary>
        public bool ShowPayoffButton => !_selectedAccount.IsOpenEndedLease &&
                                        (_selectedAccount.CurrentPayoffInfo?.PayoffAmount ?? default) > 0;

        public bool ShowMaturityDate => MaturityDate != null;

        public bool ShowCurrentPrincipalBalance => _selectedAccount.CurrentPrincipalBalance != 0;

        /// <summary>
        /// TotalAllowedMiles is an int, so this compares against 0.0 after widening; zero or
        /// negative mileage hides the row.
        /// </summary>
        public bool ShowTotalAllowedMiles => (TotalAllowedMiles > 0.0);

        /// <summary>
        /// VIN number gets returned as an empty string when it doesn't exist, so the returned vin should be filtered for an empty string and not just for whitespace like other nullable properties
        /// </summary>
        public bool ShowVinNumber => (!String.IsNullOrEmpty(_selectedAccount.VIN));

        public IMvxAsyncCommand RequestPayoffCommand
            => _requestPayoffCommand ?? (_requestPayoffCommand = new MvxAsyncCommand(async () =>
                {
                    // The returned quote is never read; the call only has to finish before
                    // navigating, and an exception from it leaves the user on this screen.
                    var quote = await ServiceFacade.ContractApi.GetPayoffQuote(new PayoffQuoteRequest
                    {
                        AccountNumber = _selectedAccount.AccountNumber,
                        ContractType = _selectedAccount.ContractType,
                        ProductType = _selectedAccount.ProductType
                     });
                     // The payoff screen is given the same account with IsLinkedAccount false.
                     NavigationService.Navigate<PayoffQuoteViewModel, Account>(_selectedAccount);
                }, () => !IsProgressBarVisible));

        public IMvxCommand ShowUnlinkAlertCommand
            => _showUnlinkAlertCommand ?? (_showUnlinkAlertCommand = new MvxCommand(ShowUnlinkAlert));

        public IMvxInteraction<CancelConfirmAlertQuestion> Interaction => _interaction;

        /// <summary>
        /// Prepare must run before any binding reads the Show properties, since they all
        /// dereference the selected account.
        /// </summary>
        public sealed override void Prepare(AccountInformationParameter parameter)
        {
            _selectedAccount = parameter.Account;
            this.Title = _selectedAccount.VehicleDescription;
            _isLinkedAccount = parameter.IsLinkedAccount;

            // Only partner contracts of this type get the purchase-quote redirect prompt; the
            // comparison ignores case.
            if (Constants.Account.PartnerNissanContractCode.Equals(_selectedAccount.ContractType, StringComparison.InvariantCultureIgnoreCase))
            {
                _purchaseQuoteQrdAlertInteraction.Raise(new CancelAlertQuestion(Constants.LocalizableStrings.VehicleAccountDetailsView_RedirectAlert_T, Constants.LocalizableStrings.VehicleAccountDetailsView_RedirectAlert_M, Constants.LocalizableStrings.VehicleAccountDetailsView_RedirectAlert_NowBtn, Constants.LocalizableStrings.VehicleAccountDetailsView_RedirectAlert_LaterBtn, async (notShowAgain) =>
                {
                    // IsDataLoading also disables RequestPayoffCommand through
                    // IsProgressBarVisible while the token is fetched.
                    this.IsDataLoading = true;

                    var contractTerms = await ServiceFacade.ContractApi.GetContractTerms(_selectedAccount.ContractId, _selectedAccount.ContractType);

                    // Missing contract terms send zeros for remaining months and every mileage
                    // figure rather than failing.
                    var request = new OneTimeTokenRequest(_selectedAccount.VIN, _selectedAccount.ProductType, _selectedAccount.AccountNumber, contractTerms?.RemainingMonths ?? 0, contractTerms?.MilesPerYear ?? 0, contractTerms?.TotalContractMileage ?? 0, contractTerms?.MaturityMileage ?? 0, PartnerCodeEnum.Nissan);

                    var ott = await ServiceFacade.AccountApi.GetRenewalToken(request);

                    // The one-time token is placed into the purchase-quote URL template, so it
                    // must be fetched before the URL is built.
                    var url = string.Format(Constants.Api.UrlPurchaseQuote, ott.Token);

                    this.IsDataLoading = false;

                    // Analytics is sent off the calling thread and awaited before the web view
                    // opens.
                    await Task.Run(() => this.AnalyticsHelper.SendActionAnalytics(AnalyticsPageView.MyAccountsExternalRedirect, AnalyticsPageView.MyAccountsExternalRedirectOptions[(int)ExternalRedirect.Retail]));
                    await NavigationService.Navigate<WebViewModel, WebPageParameter>(new WebPageParameter(url));
                }, (notShowAgain) =>
                {
                    // Only "don't show again" changes state; the account flag is cleared and other
                    // listeners are told through the messenger.
                    if(notShowAgain)
                    {
                        _selectedAccount.IsRedirectAlertEnabled = false;
                        Messenger.Publish(new ExternalRedirectAlertSettingNotificationMessage(this));
                    }
                }));
            }

            // Without a messenger no mediator is built, and unlinking later skips removing the
            // account locally.
            if (Messenger != null)
            {
                _accountMediator = new AccountMediator(_selectedAccount.AccountNumber, _selectedAccount.ProductType, Messenger);
            }
        }

        protected sealed override string TitleLocalizationResource => LocalizableStrings.VehicleActNav;

        public sealed override void SendAnalytics()
        {
            AnalyticsHelper.SendAnalytics(AnalyticsPageView.MyAccountVehicleDetails);
        }

        /// <summary>
        /// Async void because it is a dialog callback; exceptions other than AccountNotFound escape
        /// unobserved.
        /// </summary>
        private async void ConfrimUnlink_OnUserResponse(DialogOptionResult result)
        {
            // A dismissed dialog returns before the loading flag is set, so there is nothing to
            // reset.
            if (result == DialogOptionResult.None)
                return;

            IsDataLoading = true;

            if (result == DialogOptionResult.Continue)
            {
                var request = new UnpairAccountRequest()
                {
                    AccountNumber = _selectedAccount.AccountNumber
                };

                try
                {
                    await ServiceFacade.ContractApi.UnpairAccount(request);
                }
                catch (AppError appError) when (appError.ApiError == ApiError.AccountNotFound)
                {
                    _accountMediator?.AccountRemove(_selectedAccount.AccountNumber, _selectedAccount.ProductType);
                    return;
                }

                // Local removal happens only after the server call succeeds, then the user is sent
                // back to the accounts list.
                _accountMediator?.AccountRemove(_selectedAccount.AccountNumber, _selectedAccount.ProductType);

                IsDataLoading = false;

                await NavigationService.Navigate<DashboardTabViewModel>();
            }

            IsDataLoading = false;

        }

        /// <summary>
        /// Yes confirms the unlink through ConfrimUnlink_OnUserResponse; No or dismiss do nothing.
        /// </summary>
        private void ShowUnlinkAlert()
        {
            _interaction.Raise(new CancelConfirmAlertQuestion(DialoagStringResources.UnlinkAccountTitle,
                DialoagStringResources.UnlinkAccountMessage, DialoagStringResources.YesButton, DialoagStringResources.NoButton,
                ConfrimUnlink_OnUserResponse));
        }
    }
}
