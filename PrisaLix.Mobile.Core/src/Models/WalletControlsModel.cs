/*
 * Holds the state behind an account's wallet controls: the selected account, its payment methods,
 * two wallet slots and the navigation commands. The visibility flags are computed from those
 * values on each read. The constructor creates empty wallet slots and validates them once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrisaLix.Mobile.Api.Helpers;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Events;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Resources.Messages;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Constants = PrisaLix.Mobile.Core.Helpers.Constants;

namespace PrisaLix.Mobile.Core.Models
{
    public sealed class WalletControlsModel : BaseNotifyPropertyChanged
    {
        protected readonly IMvxNavigationService NavigationService;
        private Account _selectedAccount;
        private List<Wallet> _paymentMethods;
        private ValidatableObject<Wallet> _firstWallet;
        private ValidatableObject<Wallet> _secondWallet;
        private IMvxCommand _goToPaymentMethodsCommand;
        private IMvxCommand _goToAddPaymentCommand;
        private IMvxCommand<Wallet> _editPaymentMethodCommand;

        public Account SelectedAccount { get => _selectedAccount; set => this._selectedAccount = value; }
        public List<Wallet> PaymentMethods { get => _paymentMethods; set => this._paymentMethods = value; }
        public ValidatableObject<Wallet> FirstWallet { get => _firstWallet; set => this._firstWallet = value; }
        public ValidatableObject<Wallet> SecondWallet { get => _secondWallet; set => this._secondWallet = value; }
        /// <summary>
        /// Shown only when the list holds exactly the maximum number of methods and the slot has a
        /// wallet; a null list gives false.
        /// </summary>
        public bool FirstWalletVisible => _paymentMethods?.Count == PaymentSystemConstants.WalletConstants.MaxNumberOfPayments && _firstWallet?.Value != null;
        public bool SecondWalletVisible => _paymentMethods?.Count == PaymentSystemConstants.WalletConstants.MaxNumberOfPayments && _secondWallet?.Value != null;
        /// <summary>
        /// True if any method is recurring; a null list gives false.
        /// </summary>
        public bool ShowWalletItems => _paymentMethods?.Exists(x => x.IsRecurring) ?? false;
        /// <summary>
        /// Uses the same principal-only check that ShowAddPaymentMethod negates, so the two are
        /// never both true.
        /// </summary>
        public bool ShowSavedPaymentMethods => _selectedAccount?.IsPayingPrincipalOnly() ?? false;
        /// <summary>
        /// Counts only non-recurring methods. With a null list the count is null, and null &lt; max
        /// is false, so the add option is hidden.
        /// </summary>
        public bool ShowAddPaymentMethod => _selectedAccount != null
            && !_selectedAccount.IsPayingPrincipalOnly()
            && _paymentMethods?.Count(x => !x.IsRecurring) < PaymentSystemConstants.WalletConstants.MaxNumberOfPayments;
        public IMvxCommand GoToPaymentMethodsCommand { get => _goToPaymentMethodsCommand; set => _goToPaymentMethodsCommand = value; }
        public IMvxCommand GoToAddPaymentCommand { get => _goToAddPaymentCommand; set => _goToAddPaymentCommand = value; }
        public IMvxCommand<Wallet> EditPaymentMethodCommand { get => _editPaymentMethodCommand; set => _editPaymentMethodCommand = value; }

        /// <summary>
        /// The navigation commands are not created here and stay null until assigned. Wallets set
        /// later through the properties are not validated.
        /// </summary>
        public WalletControlsModel(IMvxNavigationService navigationService, Account account, List<Wallet> paymentMethods)
        {
            NavigationService = navigationService;
            _firstWallet = new ValidatableObject<Wallet>();
            _secondWallet = new ValidatableObject<Wallet>();
            _selectedAccount = account;
            _paymentMethods = paymentMethods;
            Validate();
        }

        private void Validate()
        {
            ValidateOrClear(_firstWallet);
            ValidateOrClear(_secondWallet);
        }

        /// <summary>
        /// A null slot is skipped by the null-conditional call.
        /// </summary>
        private void ValidateOrClear(ValidatableObject<Wallet> wallet)
        {
            wallet?.Validate();
        }
    }
}
