/*
 * Drives a screen that either sets up a new automatic recurring payment for an account or edits
 * and cancels an existing one, depending on IsNewAutoPay from the navigation parameter. Prepare
 * either loads account details from the account mediator or copies the existing plan through the
 * AutoPay setter, then builds the validatable fields; Initialize then fetches the account's
 * wallets. Several setters fan out into dependent display properties, so assigning AccountData,
 * AutoPay, PaymentMethods or PlanEndDate also updates the frequency text, selected wallet, monthly
 * payment or final-payment flag. A new plan is validated and handed to a review screen, while an
 * edit is sent straight to the payments mediator as an update. Cancelling an existing plan asks
 * for confirmation through an interaction and then deletes the plan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Utils;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Acr.UserDialogs;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class AutoPayViewModel : BaseViewModel<AutoPayParameter>
    {
        private readonly ITimeService _timeService;
        private readonly IAccountMediator _accountMediator;
        private readonly IPaymentsMediator _paymentsMediator;

        /// <summary>
        /// Commands are built here, before Prepare and Initialize, so their handlers must read
        /// state when they run rather than when they are created.
        /// </summary>
        public AutoPayViewModel(ITimeService timeService, IAccountMediator accountMediator, IPaymentsMediator paymentsMediator)
        {
            _timeService = timeService;
            _accountMediator = accountMediator;
            _paymentsMediator = paymentsMediator;
            OnTermsAndConditionsCheckedCommand = new MvxCommand<bool>(OnTermsAndConditionsChecked);
            ShowDatePickerCommand = new MvxCommand(ShowHideDatePicker);
            // The lambda reads PlanStartDate at execution time; the object itself is only created
            // later in AddValidations, so it is still null here.
            ValidateSpeedPayStartSelectionCommand = new MvxCommand(() => PlanStartDate.Validate());
            GoToAmountToPayCommand = new MvxAsyncCommand(GoToAmountToPayAsync);
            GoToPaymentMethodCommand = new MvxAsyncCommand(GoToPaymentMethodAsync);
            SaveEditChangesCommand = new MvxAsyncCommand(SaveEditChangesAsync);
            // Because this field is assigned, GoBackCommand returns this command running GoBack,
            // and its fallback close-only command is never built.
            _goBackCommand = new MvxCommand(GoBack);
        }

        /// <summary>
        /// Comes straight from the parameter in both modes and supplies the account number string,
        /// the product type and the object passed to the payment methods screen.
        /// </summary>
        private Account _account;

        /// <summary>
        /// Filled only on the new-plan path; CanChooseFrequency, RecurringFrequency and the
        /// date-picker bounds guard against it being null.
        /// </summary>
        private Account _accountData;
        private RecurringPayment _autoPay;
        /// <summary>
        /// The debit account the plan had when it was loaded, passed alongside the update request
        /// in SaveEditChangesAsync.
        /// </summary>
        private string _initialDebitAccount;
        private PaymentFrequencyType _paymentFrequency;
        private string _scheduledPaymentFrequencyText;
        private List<Wallet> _paymentMethods;
        private ValidatableObject<Wallet> _selectedWallet;
        private Wallet _selectedRecurringPayment;
        private string _selectedPaymentMethodName;
        private DateTimeOffset? _dueDate;
        private DateTimeOffset? _planEndDate;
        private ValidatableObject<DateTimeOffset?> _planStartDate;
        private bool _showDatePicker;
        private ValidatableObject<decimal?> _enteredTotalAmountDue;
        private StringInputValidatableObject _emailField;
        private InputValidatableObject<bool> _termsAndConditionsField;
        /// <summary>
        /// Raised by GoBack on the edit path; a subscriber shows the question and hands the answer
        /// to DeleteOnUserResponse.
        /// </summary>
        private readonly MvxInteraction<CancelConfirmAlertQuestion> _confirmDeleteRecurringInteraction = new MvxInteraction<CancelConfirmAlertQuestion>();
        public bool IsSaveButtonEnabled { get; private set; }
        protected override string TitleLocalizationResource => nameof(AppResources.AutoPay_Header);
        public string TermsAndConditionsText => string.Format(AppResources.CreateAccount_TermsOfUseText, Urls.TermsAndConditionsUrl);
        /// <summary>
        /// The terms page the checkbox's link opens.
        /// </summary>
        public string TermsAndConditionsUri => Urls.TermsAndConditionsUrl;

        /// <summary>
        /// The order matters: the AccountData or AutoPay setter runs before AddValidations because
        /// that method reads IsChargeOff and _autoPay. PlanStartDate only exists after
        /// AddValidations, so its error message is set last.
        /// </summary>
        public override void Prepare(AutoPayParameter parameter)
        {
            // On the new-plan path the AccountData setter overwrites this with the fetched
            // account's own number.
            AccountNumber = parameter.AccountNumber;
            _account = parameter.Account;
            PlanId = parameter.PlanId;
            IsNewAutoPay = parameter.IsNewAutoPay;

            if (IsNewAutoPay)
            {
                // The setter copies status flags, vehicle details, the next payment amount and the
                // frequency into display properties.
                AccountData = _accountMediator.GetAccount(AccountNumber);
            }
            else
            {
                // The setter copies the plan's wallet, frequency, dates and amount; PlanStartDate
                // is still null here, so the reset inside the setter is skipped.
                AutoPay = parameter.AutoPay;
            }

            AddValidations();

            if (IsNewAutoPay)
            {
                // The message names the same bounds the date picker uses. For example, if today is
                // day 10 and the next payment is due on day 25, the message names day 11 through
                // day 25.
                var (startDateRange, endDateRange) = this.CalculatePaymentStartRange(_accountData.NextPaymentDate);
                PlanStartDate.ErrorMessage = this.CreateAccountDateError((DateTimeOffset)startDateRange, (DateTimeOffset)endDateRange);
            }
        }

        /// <summary>
        /// A new plan offers the account's wallets; the last of them pays until another is chosen.
        /// An existing plan shows the name of the wallet it pays from.
        /// </summary>
        public override async System.Threading.Tasks.Task Initialize()
        {
            // Wallets are looked up through the parameter's account rather than _accountData, so
            // this call works the same in both modes.
            var wallets = await _paymentsMediator.GetWalletAsync(_account.AccountNumberString, _account.ProductType);
            if (IsNewAutoPay)
            {
                // Setting this creates a new SelectedWallet holding the last wallet, or a null
                // value when the account has no wallets.
                PaymentMethods = wallets;
            }
            else
            {
                // Replaces the name the AutoPay setter took from the plan's wallet with that of
                // the first wallet flagged recurring. If no wallet is flagged, the name becomes
                // null.
                SelectedPaymentMethodName = wallets.FirstOrDefault(w => w.IsRecurring)?.AccountName;
            }
        }

        public override void SendAnalytics()
        {
            // Logs a navigation click with this view model's name and the edit-page value in both
            // modes.
            AnalyticsService.TrackEvent(AnalyticsEventNames.CLICKED_NAV_ITEM, nameof(AutoPayViewModel), AnalyticsPageValues.AutoPayEdit);
        }

        private void AddValidations()
        {
            // Starts with no value and, on the edit path or for a charged-off account, with no
            // rules.
            PlanStartDate = new ValidatableObject<DateTimeOffset?>();
            // An existing plan shows its own amount and e-mail.
            EnteredTotalAmountDue = new ValidatableObject<decimal?> { Value = _autoPay?.AmountBase };

            // Uses the e-mail validation type and is set to bypass validation when empty; on a new
            // plan the value starts null.
            EmailField = new StringInputValidatableObject(Enums.ValidationType.Email)
            {
                ByPassValidationIfEmpty = true,
                ValueForCompare = EmptyStringValue,
                Value = _autoPay?.EmailAddress
            };

            if (IsNewAutoPay)
            {
                // Charged-off accounts get no start-date or amount rules, and the AccountData
                // setter gives them a zero MonthlyPayment.
                if (!IsChargeOff)
                {
                    PlanStartDate.Validations.Add(new IsNotNullOrEmptyRule<DateTimeOffset?> { ValidationMessage = AppResources.Validations_NoDateSelected });
                    EnteredTotalAmountDue.Validations.Add(new IsDecimalRule<decimal?> { ValidationMessage = AppResources.Validations_EnterValidPaymentAmount });
                }

                // Only the new-plan path creates this field, so it stays null while editing.
                TermsAndConditionsField = new InputValidatableObject<bool>()
                {
                    Value = false
                };
                TermsAndConditionsField.Validations.Add(new IsCheckedRule()
                {
                    ValidationMessage = AppResources.Onboarding_IAgreeWithTermAndConditionError,
                });
            }
        }

        public long AccountNumber { get; private set; }
        public string PlanId { get; set; }
        public bool IsNewAutoPay { get; private set; }
        /// <summary>
        /// IsEditing and IsNotEditing both mirror IsNewAutoPay, giving bindings the positive and
        /// the negated form.
        /// </summary>
        public bool IsEditing => !IsNewAutoPay;
        public bool IsNotEditing => IsNewAutoPay;
        public bool IsPastDue { get; private set; }
        public bool IsChargeOff { get; private set; }
        public string MakeAndYear { get; private set; }
        public BrandLogoType BrandType { get; private set; }
        public decimal MonthlyPayment { get; private set; }
        public string MonthlyPaymentText { get; private set; }
        /// <summary>
        /// The vehicle's picture, known only on the new-plan path (from the account).
        /// </summary>
        public string ImageUrl { get; private set; }

        /// <summary>
        /// Continue to the review for a new plan; save the changes of an existing one.
        /// </summary>
        public string UpdateButtonTitle => IsNewAutoPay ? TextConstants.ButtonText_Continue : TextConstants.ButtonText_SaveChanges;
        public bool IsUpdateButtonVisible => true;
        public string SaveText => TextConstants.ButtonText_SaveChanges;
        /// <summary>
        /// On the edit path this label is also the message of the delete confirmation raised by
        /// GoBack.
        /// </summary>
        public string CancelButtonTitle => IsNewAutoPay ? TextConstants.ButtonText_Cancel : Strings.lblCancelAutopay;

        /// <summary>
        /// This setter is write-only: the fetched account is kept in _accountData and its values
        /// are spread across display properties. A missing vehicle leaves MakeAndYear and ImageUrl
        /// null.
        /// </summary>
        private Account AccountData
        {
            set
            {
                _accountData = value;
                IsPastDue = _accountData.PastDue;
                IsChargeOff = _accountData.ChargeOff;
                MakeAndYear = _accountData.Vehicle?.DisplayTitle;
                ImageUrl = _accountData.Vehicle?.ImageInformation?.SmallSizeUrl;
                AccountNumber = _accountData.AccountNumber;
                // With no vehicle or logo, BrandType is left at the enum's default value.
                BrandType = _accountData.Vehicle?.BrandLogoType ?? default;
                // A charged-off account shows zero. For example, a next payment amount of 250
                // becomes 0, which is then formatted as currency.
                MonthlyPayment = IsChargeOff ? default(decimal) : _accountData.NextPaymentAmount;
                MonthlyPaymentText = MonthlyPayment.FormatCurrency();
                // A new plan starts at the account's own frequency.
                PaymentFrequency = _accountData.PaymentFrequency;
            }
        }

        /// <summary>
        /// The setter dereferences the plan and its fields without checks, so it needs a non-null
        /// plan.
        /// </summary>
        public RecurringPayment AutoPay
        {
            get => _autoPay;
            set
            {
                _autoPay = value;
                _initialDebitAccount = _autoPay.DebitAccount;
                PaymentFrequency = _autoPay.PaymentFrequency;
                SelectedRecurringPayment = _autoPay.Wallet;
                // While editing, the only method offered is the plan's own wallet, which the
                // PaymentMethods setter then makes the selected value.
                PaymentMethods = new List<Wallet>() { _autoPay.Wallet };
                // Holds the plan's existing start date, which is sent back unchanged as
                // FirstPaymentDate when the changes are saved.
                DueDate = _autoPay.StartDate;
                PlanEndDate = _autoPay.EndDate;
                if (PlanStartDate != null)
                {
                    // Clears any picked start date if a plan is assigned after the fields exist.
                    PlanStartDate.Value = null;
                }
                // A plan with no base amount shows zero.
                MonthlyPayment = _autoPay.AmountBase.GetValueOrDefault();
                MonthlyPaymentText = MonthlyPayment.FormatCurrency();
            }
        }

        /// <summary>
        /// Each assignment refreshes the description text that the screen shows and that the review
        /// screen receives.
        /// </summary>
        public PaymentFrequencyType PaymentFrequency
        {
            get => _paymentFrequency;
            set
            {
                _paymentFrequency = value;
                ScheduledPaymentFrequencyText = _paymentFrequency.GetDescription();
            }
        }
        /// <summary>
        /// Only the new-plan path can allow a choice, and only when the account itself pays
        /// semi-monthly.
        /// </summary>
        public bool CanChooseFrequency => _accountData != null && _accountData.PaymentFrequency == PaymentFrequencyType.SemiMonthly;
        /// <summary>
        /// Shows the account's own frequency, not the chosen one, and is empty on the edit path.
        /// </summary>
        public string RecurringFrequency => _accountData?.PaymentFrequency.GetDescription() ?? string.Empty;
        public string ScheduledPaymentFrequencyText
        {
            get => _scheduledPaymentFrequencyText;
            set => SetProperty(ref _scheduledPaymentFrequencyText, value);
        }

        /// <summary>
        /// This setter is write-only. Each assignment replaces SelectedWallet with a new object
        /// holding the list's last wallet, so any earlier choice is dropped.
        /// </summary>
        private List<Wallet> PaymentMethods
        {
            set
            {
                _paymentMethods = value;
                SelectedWallet = new ValidatableObject<Wallet>();
                SelectedWallet.Value = _paymentMethods.LastOrDefault();
            }
        }
        public ValidatableObject<Wallet> SelectedWallet
        {
            get => _selectedWallet;
            private set => SetProperty(ref _selectedWallet, value);
        }
        /// <summary>
        /// Updates only the displayed name; callers set SelectedWallet separately.
        /// </summary>
        private Wallet SelectedRecurringPayment
        {
            set
            {
                _selectedRecurringPayment = value;
                SelectedPaymentMethodName = _selectedRecurringPayment.AccountName;
            }
        }
        public string SelectedPaymentMethodName
        {
            get => _selectedPaymentMethodName;
            private set => SetProperty(ref _selectedPaymentMethodName, value);
        }

        /// <summary>
        /// The existing plan's start date (edit path).
        /// </summary>
        public DateTimeOffset? DueDate
        {
            get => _dueDate;
            // The setter raises no change notification, and only the AutoPay setter assigns it.
            private set => _dueDate = value;
        }

        /// <summary>
        /// Set only by the PlanEndDate setter and forwarded to the review screen.
        /// </summary>
        public bool ShowFinalPaymentNotice { get; private set; }
        public DateTimeOffset? PlanEndDate
        {
            get => _planEndDate;
            set
            {
                _planEndDate = value;
                if (_planEndDate != null)
                {
                    // Both month and year are compared. If today is in January, only an end date
                    // in the following February shows the notice. A null end date leaves
                    // the flag unchanged.
                    ShowFinalPaymentNotice = ((DateTimeOffset)_planEndDate).Month == Today.AddMonths(1).Month && ((DateTimeOffset)_planEndDate).Year == Today.AddMonths(1).Year;
                }
            }
        }

        /// <summary>
        /// AddValidations replaces this object as a whole, and the explicit notification lets
        /// bindings pick up the new instance.
        /// </summary>
        public ValidatableObject<DateTimeOffset?> PlanStartDate
        {
            get => _planStartDate;
            set
            {
                _planStartDate = value;
                RaisePropertyChanged(() => PlanStartDate);
            }
        }

        /// <summary>
        /// Flipped by ShowHideDatePicker through ShowDatePickerCommand.
        /// </summary>
        public bool ShowDatePicker
        {
            get => _showDatePicker;
            set
            {
                _showDatePicker = value;
                RaisePropertyChanged(() => ShowDatePicker);
            }
        }

        /// <summary>
        /// Reads _accountData, which only the new-plan path sets (editing has no due date, so only
        /// tomorrow). Each access recalculates the range.
        /// </summary>
        public DateTimeOffset PlanStartMinDatePickerDate => this.CalculatePaymentStartRange(_accountData?.NextPaymentDate).Item1;
        /// <summary>
        /// Upper bound of the same range. If today is day 10 and a new plan's account is due on day
        /// 25, the picker runs from day 11 to day 25.
        /// </summary>
        public DateTimeOffset PlanStartMaxDatePickerDate => this.CalculatePaymentStartRange(_accountData?.NextPaymentDate).Item2;

        public DateTime Today
        {
            get
            {
                // Keeps only the date part of the time service's current time, so every range and
                // month comparison starts from midnight of that day.
                return _timeService.Now.Date;
            }
        }

        /// <summary>
        /// While editing, this starts at the plan's amount and is the amount saved; MonthlyPayment
        /// is used when it is null.
        /// </summary>
        public ValidatableObject<decimal?> EnteredTotalAmountDue
        {
            get => _enteredTotalAmountDue;
            set
            {
                _enteredTotalAmountDue = value;
                RaisePropertyChanged(() => EnteredTotalAmountDue);
            }
        }
        public StringInputValidatableObject EmailField
        {
            get => _emailField;
            set
            {
                _emailField = value;
                RaisePropertyChanged(() => EmailField);
            }
        }
        public InputValidatableObject<bool> TermsAndConditionsField
        {
            get { return _termsAndConditionsField; }
            set
            {
                _termsAndConditionsField = value;
                RaisePropertyChanged(() => TermsAndConditionsField);
            }
        }
        public IMvxInteraction<CancelConfirmAlertQuestion> ConfirmDeleteRecurringInteraction => _confirmDeleteRecurringInteraction;

        private readonly IMvxCommand _goToTermsOfServiceCommand;
        /// <summary>
        /// Opens the terms page through Xamarin.Essentials Launcher.
        /// </summary>
        public IMvxCommand GoToTermsOfServiceCommand => _goToTermsOfServiceCommand ?? new MvxAsyncCommand(() => Launcher.OpenAsync(Urls.TermsAndConditionsUrl));

        private IMvxCommand _goToAmountToPayCommand;
        public IMvxCommand GoToAmountToPayCommand
        {
            get => _goToAmountToPayCommand;
            private set => SetProperty(ref _goToAmountToPayCommand, value);
        }

        private IMvxCommand _saveEditChangesCommand;
        public IMvxCommand SaveEditChangesCommand
        {
            get => _saveEditChangesCommand;
            private set => SetProperty(ref _saveEditChangesCommand, value);
        }

        private IMvxCommand _goToPaymentMethodCommand;
        public IMvxCommand GoToPaymentMethodCommand
        {
            get => _goToPaymentMethodCommand;
            private set => SetProperty(ref _goToPaymentMethodCommand, value);
        }

        private readonly IMvxCommand _goToPaymentFrequencyCommand;
        /// <summary>
        /// Opens the frequency screen with the account data and the current frequency, then stores
        /// the returned frequency, which also refreshes ScheduledPaymentFrequencyText.
        /// </summary>
        public IMvxCommand GoToPaymentFrequencyCommand => _goToPaymentFrequencyCommand ?? new MvxAsyncCommand(async () =>
        {
            var paymentFrequencyResultParam = await NavigationService.Navigate<AutoPayFrequencyViewModel, PaymentFrequencyParameter, PaymentFrequencyType>(new PaymentFrequencyParameter(_accountData, PaymentFrequency));
            PaymentFrequency = paymentFrequencyResultParam;
        });

        private IMvxCommand<bool> _onTermsAndConditionsCheckedCommand;
        public IMvxCommand<bool> OnTermsAndConditionsCheckedCommand
        {
            get => _onTermsAndConditionsCheckedCommand;
            private set => SetProperty(ref _onTermsAndConditionsCheckedCommand, value);
        }

        private readonly IMvxCommand _goBackCommand;
        /// <summary>
        /// Cancel: a new plan's screen closes; an existing plan is cancelled once the user confirms.
        /// </summary>
        public IMvxCommand GoBackCommand => _goBackCommand ?? new MvxAsyncCommand(() => NavigationService.Close(this));

        /// <summary>
        /// Checks the picked start date against its rules when the picker's Done is pressed.
        /// </summary>
        public IMvxCommand ValidateSpeedPayStartSelectionCommand { get; private set; }

        private IMvxCommand _showDatePickerCommand;
        public IMvxCommand ShowDatePickerCommand
        {
            get => _showDatePickerCommand;
            private set => SetProperty(ref _showDatePickerCommand, value);
        }

        /// <summary>
        /// Copies the checkbox state into the field that carries the IsCheckedRule.
        /// </summary>
        private void OnTermsAndConditionsChecked(bool selected) => TermsAndConditionsField.Value = selected;

        private void ShowHideDatePicker()
        {
            ShowDatePicker = !ShowDatePicker;
        }

        private const string EmptyStringValue = "";

        /// <summary>
        /// The first payment may fall from tomorrow up to the account's payment due date (only
        /// tomorrow when the due date is unknown or not after tomorrow).
        /// </summary>
        private (DateTimeOffset, DateTimeOffset) CalculatePaymentStartRange(DateTimeOffset? paymentDueDate)
        {
            // Tomorrow at midnight; if today is day 10, this is day 11.
            var startDate = new DateTimeOffset(Today.AddDays(1));
            // Only the date parts are compared. A due date of day 25 ends the range on day 25,
            // while a due date of day 11 or earlier, or no due date, collapses the range to day 11
            // alone.
            var endDate = paymentDueDate.HasValue && paymentDueDate.Value.Date > startDate.Date ? new DateTimeOffset(paymentDueDate.Value.Date) : startDate;
            return (startDate, endDate);
        }

        /// <summary>
        /// Both bounds are formatted with the current culture's short date pattern.
        /// </summary>
        private string CreateAccountDateError(DateTimeOffset startDate, DateTimeOffset endDate) =>
            string.Format(AppResources.Validations_PlanStartDateRange, startDate.ToString("d"), endDate.ToString("d"));

        /// <summary>
        /// The amount is chosen on its own screen, the monthly payment offered first.
        /// </summary>
        private async System.Threading.Tasks.Task GoToAmountToPayAsync()
        {
            // Offers the monthly payment, preselected as the next due amount; for a charged-off
            // account that amount is zero.
            var chosen = await NavigationService.Navigate<AmountToPayViewModel, AmountToPayParameter, PaymentAmountReturnParameter>(
                new AmountToPayParameter(new Models.PaymentBreakdown.PaymentAmount(MonthlyPayment) { AmountToPaySelection = Enums.AmountToPaySelection.NextDueAmount }));
            // A null result leaves the current amount untouched.
            if (chosen != null)
            {
                // Checked again, so a message shown for the missing amount goes.
                EnteredTotalAmountDue.Value = chosen.PaymentAmount.Amount;
                EnteredTotalAmountDue.Validate();
            }
        }

        private async System.Threading.Tasks.Task GoToPaymentMethodAsync()
        {
            // The current method list and selected wallet are passed so that screen can show the
            // existing choice.
            var chosen = await NavigationService.Navigate<PaymentMethodsViewModel, PaymentMethodsParameter, PaymentMethodsResultParameter>(
                new PaymentMethodsParameter(_account, _paymentMethods, SelectedWallet?.Value, true, false));
            // The previous wallet stays when nothing was chosen.
            if (chosen?.SelectedWallet != null)
            {
                SelectedRecurringPayment = chosen.SelectedWallet;
                SelectedWallet.Value = chosen.SelectedWallet;
            }
        }

        /// <summary>
        /// A new plan goes to its review once its start date and amount pass their rules (each
        /// failing rule shows its message); an existing plan is saved with its new amount and
        /// frequency from its own start date.
        /// </summary>
        private async System.Threading.Tasks.Task SaveEditChangesAsync()
        {
            if (IsNewAutoPay)
            {
                // The start date is validated before the short-circuiting check so that both rules
                // run; with neither field filled in, both error messages appear.
                var isStartDateValid = PlanStartDate.Validate();
                if (!EnteredTotalAmountDue.Validate() || !isStartDateValid)
                {
                    return;
                }

                // The review screen receives the whole plan, including the account's next payment
                // date and the final-payment flag; this screen is not closed here.
                await NavigationService.Navigate<AutoPayReviewViewModel, ConfirmationAutoPaymentParameter, ConfirmationAutoPaymentParameter>(
                    new ConfirmationAutoPaymentParameter(SelectedWallet.Value, PlanStartDate.Value, ScheduledPaymentFrequencyText)
                    {
                        BrandType = BrandType,
                        MonthlyPaymentText = MonthlyPaymentText,
                        MakeAndYear = MakeAndYear,
                        ImageUrl = ImageUrl,
                        AccountState = _accountData.AccountState,
                        IsPastDue = IsPastDue,
                        IsChargeOff = IsChargeOff,
                        DueDate = _accountData.NextPaymentDate,
                        StartDate = PlanStartDate.Value,
                        EndDate = PlanEndDate,
                        AccountNumber = AccountNumber,
                        PaymentAmount = EnteredTotalAmountDue.Value,
                        ShowFinalPaymentNotice = ShowFinalPaymentNotice
                    });
                return;
            }

            // A refused edit keeps this screen open, and its notification tells why.
            if (!await TryExecutePendingRequestAsync(() => _paymentsMediator.UpdateRecurringPaymentAsync(new RecurringPaymentRequest
            {
                RecurringScheduleId = PlanId,
                ProductType = _account.ProductType.GetDescription(),
                CustomerInfo = new CustomerInfo { AccountNumber = AccountNumber.ToString() },
                DebitInfo = new DebitInfo { DebitAccount = _autoPay.DebitAccount, DebitRouting = _autoPay.DebitRouting },
                RecurringScheduleInfo = new RecurringScheduleInfo
                {
                    FirstPaymentDate = DueDate,
                    Frequency = PaymentFrequency.GetDescription(),
                    AmountBase = EnteredTotalAmountDue.Value ?? MonthlyPayment
                }
            }, _initialDebitAccount)))
            {
                return;
            }
            // Reached only after a successful update. The update sent the plan's original start
            // date, the current frequency's description, the entered amount (or MonthlyPayment
            // when none was entered) and the debit account captured when the plan was loaded.
            await NavigationService.Close(this);
        }

        private void GoBack()
        {
            if (IsNewAutoPay)
            {
                // A new plan's cancel closes the screen without awaiting the navigation.
                NavigationService.Close(this);
                return;
            }

            // The confirm answer is YES, the only answer DeleteOnUserResponse acts on; the
            // dialog's message is CancelButtonTitle, which on this path is the cancel-autopay
            // label.
            _confirmDeleteRecurringInteraction.Raise(new CancelConfirmAlertQuestion
            {
                Question = AppResources.Delete_Autopay_Screen_Title,
                Message = CancelButtonTitle,
                CancelOption = new InteractionDialogAnswer { Text = TextConstants.ButtonText_Cancel, OptionResult = DialogOptionResult.CANCEL },
                ConfirmOption = new InteractionDialogAnswer { Text = AppResources.Yes, OptionResult = DialogOptionResult.YES },
                Callback = DeleteOnUserResponse
            });
        }

        /// <summary>
        /// Runs as the dialog callback, so it is async void and its caller cannot await it.
        /// </summary>
        private async void DeleteOnUserResponse(DialogOptionResult result)
        {
            if (result != DialogOptionResult.YES)
            {
                return;
            }
            // Deletes by plan id, product type description and account number as text; the alert
            // and the close follow only once this completes.
            await _paymentsMediator.DeleteRecurringPaymentAsync(PlanId, _account.ProductType.GetDescription(), AccountNumber.ToString());
            // The alert shows the delete screen title as its message, with no title and an OK
            // button.
            await UserDialogs.Instance.AlertAsync(AppResources.Delete_Autopay_Screen_Title, null, "OK");
            await NavigationService.Close(this);
        }
    }
}
