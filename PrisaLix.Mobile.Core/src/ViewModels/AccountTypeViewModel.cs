/*
 * Lets the user pick which kind of account to link and hands the choice back to the caller as a
 * PaymentMethodType. Prepare copies the account, email and debit flag from the navigation
 * parameter and builds the four choice items the view binds to. The view then runs
 * AccountLinkSelectedCommand with the tapped type. When the debit choice is shown, the result
 * comes from a payments mediator lookup rather than from the tapped type; otherwise the tapped
 * type itself is returned. The screen closes itself once a result is set.
 */
using System;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class AccountTypeViewModel
        : BaseViewModel<AccountTypeParameter, PaymentMethodType>
    {
        /// <summary>
        /// Null until the first tap; a tap on the type already held here is ignored by
        /// OnAccountLinkSelectedAsync.
        /// </summary>
        PaymentMethodType? _selectedType;
        /// <summary>
        /// Read directly, not through the property, by OnAccountLinkSelectedAsync to choose between
        /// the lookup path and the plain path.
        /// </summary>
        bool _showDebitChoice;

        ChoiceItemViewData _checkingChoiceData;
        ChoiceItemViewData _savingsChoiceData;
        ChoiceItemViewData _moneyMarketChoiceData;
        ChoiceItemViewData _debitCardChoiceData;

        private readonly IPaymentsMediator _paymentsMediator;

        public AccountTypeViewModel(IPaymentsMediator paymentsMediator)
        {
            _paymentsMediator = paymentsMediator;
            AccountLinkSelectedCommand = new MvxAsyncCommand<PaymentMethodType>(OnAccountLinkSelectedAsync);
        }

        public PaymentMethodType? SelectedType
        {
            get => _selectedType;
            set => SetProperty(ref _selectedType, value);
        }

        public bool ShowDebitChoice
        {
            get => _showDebitChoice;
            set => SetProperty(ref _showDebitChoice, value);
        }

        public ChoiceItemViewData CheckingChoiceData
        {
            get => _checkingChoiceData;
            set => SetProperty(ref _checkingChoiceData, value);
        }
        public ChoiceItemViewData SavingsChoiceData
        {
            get => _savingsChoiceData;
            set => SetProperty(ref _savingsChoiceData, value);
        }
        public ChoiceItemViewData MoneyMarketChoiceData
        {
            get => _moneyMarketChoiceData;
            set => SetProperty(ref _moneyMarketChoiceData, value);
        }
        public ChoiceItemViewData DebitCardChoiceData
        {
            get => _debitCardChoiceData;
            set => SetProperty(ref _debitCardChoiceData, value);
        }

        public IMvxAsyncCommand<PaymentMethodType> AccountLinkSelectedCommand { get; private set; }

        public override void Prepare(AccountTypeParameter parameter)
        {
            Account = parameter.Account;
            EmailAddress = parameter.EmailAddress;
            ShowDebitChoice = parameter.ShowDebitChoice;
            CheckingChoiceData = new ChoiceItemViewData(Constants.TextConstants.Text_AccountType_Checking, PaymentMethodType.CHECKING_ACCOUNT, false);
            SavingsChoiceData = new ChoiceItemViewData(Constants.TextConstants.Text_AccountType_Savings, PaymentMethodType.SAVINGS_ACCOUNT, false);
            MoneyMarketChoiceData = new ChoiceItemViewData(Constants.TextConstants.Text_AccountType_MoneyMarket, PaymentMethodType.MONEY_MARKET_ACCOUNT, false);
            DebitCardChoiceData = new ChoiceItemViewData(Constants.TextConstants.Text_AccountType_Card, PaymentMethodType.DEBIT_CARD, false);
        }

        protected override string TitleLocalizationResource => nameof(Core.Resources.AppResources.linkAccount_title);

        /// <summary>
        /// Set only in Prepare; it is passed with EmailAddress to the debit lookup.
        /// </summary>
        public Api.Models.Response.Account Account;
        public string EmailAddress;

        public override void SendAnalytics()
        {
        }

        private async Task OnAccountLinkSelectedAsync(PaymentMethodType value)
        {
            // A tap while busy, or on the type already selected, returns at once without changing
            // the result.
            if (IsBusy || value == _selectedType)
                return;

            IsBusy = true;
            SelectedType = value;

            if (_showDebitChoice)
            {
                // The tapped value is not passed on, so in this branch the result depends only on
                // the account and email.
                var nextGenDebitDetails = await _paymentsMediator.GetNextGenDebitInfo(Account, EmailAddress, Enums.DebitPageType.ShowPaymentMethods);
                // If no details come back, the screen stays open and no result is set.
                if (nextGenDebitDetails != null)
                {
                    // Example: details that report an active card or a wallet with a debit card
                    // give DebitCard; any other details give Unknown.
                    ResultData = nextGenDebitDetails.HasActiveCardOrWalletWithDebitCard ? PaymentMethodType.DebitCard : PaymentMethodType.Unknown;
                    await Close();
                }
            }
            else
            {
                // _selectedType was just assigned the non-null tapped value, so the tapped type is
                // what gets returned.
                ResultData = _selectedType??PaymentMethodType.Unknown;
                await Close();
            }
        }
    }
}
