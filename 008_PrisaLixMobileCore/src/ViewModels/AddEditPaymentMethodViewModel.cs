using PrisaLix.Mobile.Core.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using Acr.UserDialogs;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed partial class AddEditPaymentMethodViewModel : BaseViewModel<AddEditPaymentParameter, AddEditPaymentResultParameter>
    {
        #region Private Fields
        private bool _isNewPaymentMethod;
        private StringInputValidatableObject _accountNickName;
        private ValidatableObject<PaymentMethodType?> _accountType;
        private string _unmaskedAccountStore;
        private ValidatableObject<string> _debitAccount;
        private ValidatableObject<string> _debitRouting;
        private Wallet boundWallet;
        private bool _walletAddedOrEditted = false;
        private bool _saveForLater = false;
        private readonly MinCharacterRule unsavedAccountNumMinLengthRule = MinCharacterRule.Create(CachedResources.AmountToPayDebitAccountErrorMinLengthNeeded.Value, 4);
        private List<string> _currentNicknames;
        private long _accountNumber;
        private ProductType ProductType;
        private bool ShowDebitChoice;
        private Account _account;
        private string _emailAddress;
        private bool _mustSaveForLater;
        private AnalyticsFlow? _analyticsFlow;
        private readonly IPaymentsMediator _paymentsMediator = Mvx.IoCProvider.Resolve<IPaymentsMediator>();
        private MvxInteraction<CancelConfirmAlertQuestion> _confirmDeleteInteraction = new MvxInteraction<CancelConfirmAlertQuestion>();
        private MvxCommand _deleteCommand;
        private bool _isMasked;
        private ManualTriggerRule<string> _routingNumberRule;
        private string _title;
        #endregion

        #region Properties

        public bool IsNewPaymentMethod
        {
            get => _isNewPaymentMethod;
            set => SetProperty(ref _isNewPaymentMethod, value);
        }

        public StringInputValidatableObject AccountNickName
        {
            get => _accountNickName;
            set => SetProperty(ref _accountNickName, value);
        }

        public ValidatableObject<PaymentMethodType?> AccountType
        {
            get => _accountType;
            set => SetProperty(ref _accountType, value);
        }

        public string UnmaskedAccountStore
        {
            get => _unmaskedAccountStore;
            set => SetProperty(ref _unmaskedAccountStore, value);
        }

        public ValidatableObject<string> DebitAccount
        {
            get => _debitAccount;
            set => SetProperty(ref _debitAccount, value);
        }

        public ValidatableObject<string> DebitRouting
        {
            get => _debitRouting;
            set => SetProperty(ref _debitRouting, value);
        }

        public Wallet BoundWallet
        {
            get => boundWallet;
            set => SetProperty(ref boundWallet, value);
        }

        public bool WalletAddedOrEditted
        {
            get => _walletAddedOrEditted;
            set => SetProperty(ref _walletAddedOrEditted, value);
        }

        /// <summary>
        /// Save-for-later is offered when editing an existing method, after sale, or when the
        /// caller requires the method to be saved.
        /// </summary>
        public bool ShowSaveForLater => !IsNewPaymentMethod
                                        || ModuleStore.GetModule().CurrentModuleState == Api.Enums.ModuleState.PostSale
                                        || _mustSaveForLater;

        public bool SaveForLater
        {
            get => _saveForLater;
            set
            {
                // The account type is only touched when the saved value actually changes, so
                // setting the same value again leaves a chosen type alone.
                if (SetProperty(ref _saveForLater, value))
                {
                    // Without the debit choice the type stays as set in MapParameterValues, so
                    // toggling save-for-later never clears it.
                    if (!ShowDebitChoice)
                    {
                        return;
                    }

                    // A new method saved for later defaults to Debit; unsaving it, or any edit,
                    // clears the type so the user must pick one again.
                    if (_saveForLater && IsNewPaymentMethod)
                    {
                        AccountType.Value = PaymentMethodType.Debit;
                    }
                    else
                    {
                        AccountType.Value = null;
                    }
                }
            }
        }

        /// <summary>
        /// Routing is editable only for debit methods whose bound wallet has no routing number yet;
        /// a null wallet counts as having none.
        /// </summary>
        public bool CanEditRouting => AccountType?.Value == PaymentMethodType.Debit && string.IsNullOrEmpty(boundWallet?.RoutingNumber);

        /// <summary>
        /// The add-payment flow reports Add or Edit depending on IsNewPaymentMethod; every other
        /// flow, including no flow, reports a one-time payment.
        /// </summary>
        private AnalyticsState _analyticsState => _analyticsFlow == AnalyticsFlow.AddPaymentMethod ?
            IsNewPaymentMethod ? AnalyticsState.Add : AnalyticsState.Edit : AnalyticsState.MakeOneTimePayment;

        #endregion

        #region Commands

        public IMvxAsyncCommand AddOrEditCommand { get; private set; }

        public IMvxCommand GoToAccountTypeCommand { get; private set; }

        public IMvxInteraction<CancelConfirmAlertQuestion> ConfirmDeleteInteraction => _confirmDeleteInteraction;

        /// <summary>
        /// The command is built on first use and then reused; the delete handler runs after the
        /// short vibration finishes.
        /// </summary>
        public IMvxCommand DeleteCommand => _deleteCommand ?? (_deleteCommand = new MvxCommand(() => Mvx.IoCProvider.Resolve<IVibrationService>().VibrateAsync(TimeSpan.FromMilliseconds(10)).ContinueWith(_ => DeleteCommandHandler())));

        public IMvxCommand MaskAccountNumberCommand { get; }

        public IMvxCommand UnmaskAccountNumberCommand { get; }

        #endregion

        public override void Prepare(AddEditPaymentParameter parameter)
        {
            // Mapping runs first because it sets the title, account type and save-for-later fields
            // that the commands built below capture.
            MapParameterValues(parameter);
            _accountNumber = parameter.AccountNumber;
            ProductType = parameter.ProductType;
            _emailAddress = userDataService.User.EmailAddress;
            // The lambda reads Title, AccountType and the flags when it runs, so later changes to
            // them reach the selection screen.
            GoToAccountTypeCommand = new MvxCommand(() => ShowViewModel<AccountTypeViewModel>(new AccountTypeParameter(Title, ProductType, AccountType, SaveForLater, ShowDebitChoice, _mustSaveForLater, customAnalyticsState: _analyticsState)));
            _mustSaveForLater = parameter.MustSaveForLater;
            // The add or edit handler starts only after the 10 ms vibration task completes.
            AddOrEditCommand = new MvxAsyncCommand(() => Mvx.IoCProvider.Resolve<IVibrationService>().VibrateAsync(TimeSpan.FromMilliseconds(10)).ContinueWith(_ => AddOrEditCommandHandler()));
            _analyticsFlow = parameter.AnalyticsFlow;
        }

        public override string Title => _title;

        protected override string TitleLocalizationResource => IsNewPaymentMethod ? LocalizationResourceKeys.ManagePaymentSummaryAddPaymentIconAccessibility : LocalizationResourceKeys.ManagePaymentSummaryEditPaymentIconAccessibility;

        private void MapParameterValues(AddEditPaymentParameter parameter)
        {
            _title = parameter.IsNewPaymentMethod ? CachedResources.PaymentMethodsAddPaymentMethod.Value : CachedResources.PaymentMethodsEditPaymentMethod.Value;
            // A missing wallet list gives an empty nickname list rather than null.
            _currentNicknames = parameter.CurrentWallets?.Select(w => w.NickName).ToList() ?? new List<string>();

            IsNewPaymentMethod = parameter.IsNewPaymentMethod;
            AccountNickName = new StringInputValidatableObject(100);
            AccountNickName.OnAmountDidChange += StringValue_OnAmountDidChange;
            AccountType = new ValidatableObject<PaymentMethodType?> { Value = parameter.PaymentMethodType };
            _unmaskedAccountStore = string.Empty;
            _account = parameter.Account ?? new Account();
            // An unknown or missing wallet id falls back to an empty Wallet, so later reads of its
            // fields need no null checks.
            var existingWallet = _account?.Wallets?.FirstOrDefault(w => w.WalletId == parameter.WalletId) ?? new Wallet();
            boundWallet = existingWallet;
            // The repo account number always gets the default unsaved nickname, even if the wallet
            // has its own.
            AccountNickName.Value = string.IsNullOrEmpty(existingWallet.NickName) || parameter.AccountNumber.Equals(Constants.RepoAccountNumber)
            ? CachedResources.AmountToPayUnsavedAccountNicknameDefault.Value
            : existingWallet.NickName;
            DebitAccount = new ValidatableObject<string>();
            DebitRouting = new ValidatableObject<string>();

            // Only allow Debit. This also disables the segmented control for choosing type. 
            ShowDebitChoice = parameter.ShowDebitChoice;
            if (!ShowDebitChoice && IsNewPaymentMethod)
            {
                AccountType.Value = PaymentMethodType.Debit;
            }

            // New methods, or wallets without an encrypted id, have nothing stored to mask, so the
            // fields stay empty and unmasked.
            if (IsNewPaymentMethod || string.IsNullOrEmpty(existingWallet.WalletIdEncrypted))
            {
                _isMasked = false;
            }
            else if (parameter.PaymentMethodType.HasValue)
            {
                // Debit shows the masked card number; Check and any other type show a fixed mask
                // text instead of digits.
                var returnBundle = parameter.PaymentMethodType.Value == PaymentMethodType.Debit ? StringUtility.GetMaskedString(existingWallet.DebitCardNumber) :
                    parameter.PaymentMethodType.Value == PaymentMethodType.Check ? CachedResources.AmountToPayCheckingMaskValue.Value : CachedResources.AmountToPaySavingsMaskValue.Value;
                DebitAccount.Value = returnBundle;
                DebitRouting.Value = parameter.PaymentMethodType.Value == PaymentMethodType.Debit ? StringUtility.GetMaskedString(existingWallet.RoutingNumber) : string.Empty;

                // Masking stays on only when the device has no Touch or Face ID.
                _isMasked = !parameter.DeviceHasTouchOrFaceId;

                // The routing rule is added only on this branch, so new methods carry no
                // required-routing check.
                _routingNumberRule = ManualTriggerRule<string>.Create(CachedResources.AmountToPayDebitAccountRoutingRequired.Value, rn => !string.IsNullOrWhiteSpace(rn));
                DebitRouting.Validations.Add(_routingNumberRule);
            }
        }
    }

}
