/*
 * Drives the screen that adds, edits or deletes a stored payment method. Prepare copies the
 * navigation parameter into validatable fields, picks the screen title and decides whether the
 * stored account and routing numbers appear masked. It must run before any command, because it
 * builds the fields and state those commands read. AddOrEditCommandHandler checks the fields,
 * builds a create or edit request and sends it through the payments mediator. The delete path asks
 * for confirmation first. Both paths close the screen with a result that carries the wallet bound
 * in Prepare and flags telling the caller what happened.
 */
using PrisaLix.Mobile.Core.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Utilities;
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
        /// <summary>
        /// The wallet passed in, or an empty one. Edits reuse its id, account and routing, and
        /// every close result carries it.
        /// </summary>
        private Wallet boundWallet;
        private bool _walletAddedOrEditted = false;
        private bool _saveForLater = false;
        /// <summary>
        /// Applies only to new methods: the typed account number must reach 4 characters before a
        /// save is sent.
        /// </summary>
        private readonly MinCharacterRule unsavedAccountNumMinLengthRule = MinCharacterRule.Create(CachedResources.AmountToPayDebitAccountErrorMinLengthNeeded, 4);
        /// <summary>
        /// Nicknames of the caller's existing wallets, or an empty list when none were passed.
        /// </summary>
        private List<string> _currentNicknames;
        private long _accountNumber;
        private ProductType ProductType;
        /// <summary>
        /// When false, a new method is fixed to debit and SaveForLater no longer changes the type.
        /// </summary>
        private bool ShowDebitChoice;
        private Account _account;
        private string _emailAddress;
        /// <summary>
        /// Copied from the parameter; when true, save-for-later is shown even for a new method.
        /// </summary>
        private bool _mustSaveForLater;
        private AnalyticsFlow? _analyticsFlow;
        /// <summary>
        /// Resolved from the container when the instance is created, not passed in.
        /// </summary>
        private readonly IPaymentsMediator _paymentsMediator = Mvx.IoCProvider.Resolve<IPaymentsMediator>();
        /// <summary>
        /// Raised by the delete command so the view can show the confirmation dialog; the view
        /// answers through the question's callback.
        /// </summary>
        private MvxInteraction<CancelConfirmAlertQuestion> _confirmDeleteInteraction = new MvxInteraction<CancelConfirmAlertQuestion>();
        private MvxCommand _deleteCommand;
        /// <summary>
        /// True only when editing a stored method on a device without touch or face ID.
        /// </summary>
        private bool _isMasked;
        private ActionValidationRule<string> _routingNumberRule;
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
        /// Save-for-later is offered when editing an existing method, or when the caller requires
        /// the method to be saved.
        /// </summary>
        public bool ShowSaveForLater => !IsNewPaymentMethod
                                        || _mustSaveForLater;

        /// <summary>
        /// Changes the type only when the value actually changes and the debit choice is offered.
        /// Turning it on for a new method selects debit. Turning it off, or any change while
        /// editing, clears the type, and a save then stops until a type is picked again.
        /// </summary>
        public bool SaveForLater
        {
            get => _saveForLater;
            set
            {
                if (SetProperty(ref _saveForLater, value))
                {
                    if (!ShowDebitChoice)
                    {
                        return;
                    }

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
        /// Routing can be typed only for a debit method whose bound wallet has no stored routing
        /// number, such as a new debit method backed by the empty fallback wallet.
        /// </summary>
        public bool CanEditRouting => AccountType?.Value == PaymentMethodType.Debit && string.IsNullOrEmpty(boundWallet?.DebitRouting);

        /// <summary>
        /// Gives Add or Edit in the add-payment-method flow; any other flow, or none, maps to
        /// MakeOneTimePayment.
        /// </summary>
        private AnalyticsState _analyticsState => _analyticsFlow == AnalyticsFlow.AddPaymentMethod ?
            IsNewPaymentMethod ? AnalyticsState.Add : AnalyticsState.Edit : AnalyticsState.MakeOneTimePayment;

        #endregion

        #region Commands

        public IMvxAsyncCommand AddOrEditCommand { get; private set; }

        public IMvxCommand GoToAccountTypeCommand { get; private set; }

        public IMvxInteraction<CancelConfirmAlertQuestion> ConfirmDeleteInteraction => _confirmDeleteInteraction;

        /// <summary>
        /// Built on first read and reused after that; a tap plays a haptic response before the
        /// confirmation is raised.
        /// </summary>
        public IMvxCommand DeleteCommand => _deleteCommand ?? (_deleteCommand = new MvxCommand(() => { HapticEngine?.Response(HapticResponse.ButtonTap); DeleteCommandHandler(); }));

        public IMvxCommand MaskAccountNumberCommand { get; }

        public IMvxCommand UnmaskAccountNumberCommand { get; }

        #endregion

        public override void Prepare(AddEditPaymentParameter parameter)
        {
            // Runs first because it creates AccountType and sets ShowDebitChoice and _account,
            // which the account-type command reads when it executes.
            MapParameterValues(parameter);
            _accountNumber = parameter.AccountNumber;
            ProductType = parameter.ProductType;
            _emailAddress = parameter.EmailAddress;
            GoToAccountTypeCommand = new MvxCommand(async () =>
            {
                var type = await NavigationService.Navigate<AccountTypeViewModel, AccountTypeParameter, PaymentMethodType>(new AccountTypeParameter(AccountType.Value, ShowDebitChoice, _account, _emailAddress));
                // A result equal to the enum's default value leaves the current type unchanged.
                if (type != default)
                {
                    AccountType.Value = type;
                }
            });
            _mustSaveForLater = parameter.MustSaveForLater;
            AddOrEditCommand = new MvxAsyncCommand(() => { HapticEngine?.Response(HapticResponse.ButtonTap); return AddOrEditCommandHandler(); });
            _analyticsFlow = parameter.AnalyticsFlow;
        }

        public override string Title => _title;

        /// <summary>
        /// Picks the add or edit caption from IsNewPaymentMethod, matching the title stored in
        /// MapParameterValues.
        /// </summary>
        protected override string TitleLocalizationResource => IsNewPaymentMethod ? nameof(CachedResources.PaymentMethodsAddPaymentMethod) : nameof(CachedResources.PaymentMethodsEditPaymentMethod);

        private void MapParameterValues(AddEditPaymentParameter parameter)
        {
            _title = parameter.IsNewPaymentMethod ? CachedResources.PaymentMethodsAddPaymentMethod : CachedResources.PaymentMethodsEditPaymentMethod;
            // A null wallet list gives an empty nickname list.
            _currentNicknames = parameter.CurrentWallets?.Select(w => w.Nickname).ToList() ?? new List<string>();

            IsNewPaymentMethod = parameter.IsNewPaymentMethod;
            AccountNickName = new StringInputValidatableObject(100);
            // Each nickname edit re-raises AccountNickName, so bindings that read the object pick
            // up the change.
            AccountNickName.OnAmountDidChange += StringValue_OnAmountDidChange;
            AccountType = new ValidatableObject<PaymentMethodType?> { Value = parameter.PaymentMethodType };
            _unmaskedAccountStore = string.Empty;
            _account = parameter.Account ?? new Account();
            // A missing wallet falls back to an empty Wallet, so later reads of its fields need no
            // null checks.
            var existingWallet = parameter.Wallet ?? new Wallet();
            boundWallet = existingWallet;
            // An empty or missing nickname falls back to the default unsaved-account nickname.
            AccountNickName.Value = string.IsNullOrEmpty(existingWallet.Nickname)
            ? CachedResources.AmountToPayUnsavedAccountNicknameDefault
            : existingWallet.Nickname;
            DebitAccount = new ValidatableObject<string>();
            DebitRouting = new ValidatableObject<string>();

            // Only allow Debit. This also disables the segmented control for choosing type. 
            ShowDebitChoice = parameter.ShowDebitChoice;
            // Without a debit choice a new method is fixed to debit; an edited method keeps the
            // type it came with.
            if (!ShowDebitChoice && IsNewPaymentMethod)
            {
                AccountType.Value = PaymentMethodType.Debit;
            }

            // New methods, or wallets without an id, have nothing stored to mask, so the
            // fields stay empty and unmasked.
            if (IsNewPaymentMethod || string.IsNullOrEmpty(existingWallet.WalletId))
            {
                _isMasked = false;
            }
            else if (parameter.PaymentMethodType.HasValue)
            {
                // Debit shows masked copies of the stored numbers. Checking and savings show fixed
                // mask text in place of the account and leave routing empty.
                var returnBundle = parameter.PaymentMethodType.Value == PaymentMethodType.Debit ? StringUtility.GetMaskedString(existingWallet.DebitAccount) :
                    parameter.PaymentMethodType.Value == PaymentMethodType.Check ? CachedResources.AmountToPayCheckingMaskValue : CachedResources.AmountToPaySavingsMaskValue;
                DebitAccount.Value = returnBundle;
                DebitRouting.Value = parameter.PaymentMethodType.Value == PaymentMethodType.Debit ? StringUtility.GetMaskedString(existingWallet.DebitRouting) : string.Empty;

                _isMasked = !parameter.DeviceHasTouchOrFaceId;

                // The routing rule is added only on this branch, so new methods carry no
                // required-routing check; only a debit method shows its routing number, so only
                // its routing is required.
                if (parameter.PaymentMethodType.Value == PaymentMethodType.Debit)
                {
                    _routingNumberRule = new ActionValidationRule<string>(rn => !string.IsNullOrWhiteSpace(rn)) { ValidationMessage = CachedResources.AmountToPayDebitAccountRoutingRequired };
                    DebitRouting.Validations.Add(_routingNumberRule);
                }
            }
        }

        private void StringValue_OnAmountDidChange(object sender, string value) => RaisePropertyChanged(() => AccountNickName);

        /// <summary>
        /// Checks the form, then creates the payment method or renames the bound one, and closes
        /// with the result.
        /// </summary>
        private async Task AddOrEditCommandHandler()
        {
            // Checks run in order and stop at the first failure, returning without saving: the
            // nickname, a chosen type, an account number of at least 4 characters for new methods,
            // then routing.
            if (!AccountNickName.Validate() || AccountType.Value == null
                || (IsNewPaymentMethod && !unsavedAccountNumMinLengthRule.Check(DebitAccount.Value))
                || !DebitRouting.Validate())
            {
                return;
            }

            // An edit carries the stored wallet id, so the server changes that record.
            var wallet = IsNewPaymentMethod ? new Api.Models.Request.CreateWallet() : new Api.Models.Request.EditWallet { WalletId = boundWallet.WalletId };
            wallet.AccountName = AccountNickName.Value;
            wallet.AccountType = AccountType.Value;
            // When editing, the fields hold masked text, so the stored account and routing numbers
            // are sent instead.
            wallet.DebitAccount = IsNewPaymentMethod ? DebitAccount.Value : boundWallet.DebitAccount;
            wallet.DebitRouting = IsNewPaymentMethod ? DebitRouting.Value : boundWallet.DebitRouting;
            // Payment type always comes from the bound wallet, which for a new method is the empty
            // fallback wallet.
            wallet.PaymentType = boundWallet.PaymentType;
            // The account number from the parameter is sent as its decimal text.
            wallet.AccountNumber = _accountNumber.ToString();
            wallet.ProductType = ProductType;

            // A save the server refuses keeps the form open, and its notification tells why.
            if (!await TryExecutePendingRequestAsync(() => wallet is Api.Models.Request.EditWallet editWallet
                ? _paymentsMediator.EditWalletAsync(editWallet)
                : _paymentsMediator.AddWalletAsync(wallet)))
            {
                return;
            }

            WalletAddedOrEditted = true;
            // The result carries the wallet bound in Prepare rather than the request just sent.
            // Its flags say whether the method was added or updated and whether save-for-later was
            // on.
            await NavigationService.Close(this, new AddEditPaymentResultParameter(boundWallet)
            {
                WalletAdded = IsNewPaymentMethod,
                WalletUpdated = !IsNewPaymentMethod,
                IsSaved = SaveForLater
            });
        }

        /// <summary>
        /// Asks before deleting; the answer goes to ConfirmDelete_OnUserResponse.
        /// </summary>
        private void DeleteCommandHandler() =>
            _confirmDeleteInteraction.Raise(new CancelConfirmAlertQuestion
            {
                Question = Constants.TextConstants.Alert_Title_DeleteBankAccount,
                Message = boundWallet.Nickname,
                CancelOption = new InteractionDialogAnswer { Text = Constants.TextConstants.Alert_Button_Cancel, OptionResult = DialogOptionResult.CANCEL },
                ConfirmOption = new InteractionDialogAnswer { Text = Constants.TextConstants.Alert_Button_Delete, OptionResult = DialogOptionResult.Yes, IsDestructiveAction = true },
                Callback = ConfirmDelete_OnUserResponse
            });

        private async void ConfirmDelete_OnUserResponse(DialogOptionResult result)
        {
            // Any answer other than Yes, including Cancel, leaves the method as it is.
            if (result != DialogOptionResult.Yes)
            {
                return;
            }

            // A failed delete keeps the screen open; a successful one closes it with only
            // WalletDeleted set.
            if (await _paymentsMediator.DeleteWalletAsync(_accountNumber.ToString(), boundWallet.WalletId, ProductType))
            {
                await NavigationService.Close(this, new AddEditPaymentResultParameter(boundWallet) { WalletDeleted = true });
            }
        }
    }

}
