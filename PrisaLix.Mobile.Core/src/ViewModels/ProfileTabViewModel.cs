/*
 * Backs the profile tab. Each time the view appears it loads the user profile and the MFA factors
 * together, builds a dropdown of the user's non-closed accounts, selects the first one, and then
 * reads the paperless, data-sharing and eligibility state for that account. Most user actions are
 * commands that navigate to other screens, passing the selected account or the profile's email
 * address. The paperless and data-sharing switches do not just keep what the view sends: each
 * starts an async flow and then shows the stored state. Unlinking asks the user through an
 * interaction the view answers, then calls the server, clears stored data and logs out.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PrisaLix.Mobile.Api.Models.Response;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.ViewModels.Base;
using Xamarin.Essentials;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Response.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Api.Models.Request.Profile.Accounts.Paperless;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Resources;
using System.Linq.Expressions;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed partial class ProfileTabViewModel
        : BaseRootTabViewModel
    {
        /// <summary>
        /// Cleared only after a successful unlink, just before logging out.
        /// </summary>
        private readonly Services.IDataStore _dataStore;
        private UserProfileResponse _userProfile;
        private readonly IAuthenticationMediator _authenticationMediator;
        private readonly IAccountMediator _accountMediator;
        private readonly IFactorMediator _factorMediator;
        private readonly IStatementMediator _statementMediator;
        /// <summary>
        /// Each item wraps one non-closed account from the profile; the selected item is what
        /// SelectedAccount and ShowDataSharingButton read.
        /// </summary>
        private List<DropdownItem<Account>> _dropdownItems;
        private DropdownItem<Account> _selectedDropdownItem;
        /// <summary>
        /// ShowPaperlessButton reads this field, while the IsPaperlessEligible setter writes it.
        /// </summary>
        private bool _isPaperlessEligible;
        /// <summary>
        /// Shared by PaperlessToggle (getter and setter) and the IsPaperlessEnrolled setter.
        /// </summary>
        private bool _isPaperlessEnrolled;
        private bool _toggleDataShare;
        private LogoutCondition _logoutCondition;
        private readonly IDeviceHelper _deviceHelper;
        private readonly Services.IUserFeedbackService _userFeedbackService;

        public ProfileTabViewModel(Services.IDataStore dataStore, IAuthenticationMediator authenticationMediator, IAccountMediator accountMediator, IFactorMediator factorMediator, IStatementMediator statementMediator, IDeviceHelper deviceHelper, Services.IUserFeedbackService userFeedbackService)
        {
            _dataStore = dataStore;
            _authenticationMediator = authenticationMediator;
            _accountMediator = accountMediator;
            _factorMediator = factorMediator;
            _statementMediator = statementMediator;
            _deviceHelper = deviceHelper;
            _userFeedbackService = userFeedbackService;

            OpenUrlInBrowserCommand = new MvxCommand<string>(OpenUrlInBrowser);
            // Unlinking reuses this command, so a confirmed unlink also ends on the login screen.
            LogoutCommand = new MvxAsyncCommand(async () =>
            {
                await _authenticationMediator.LogoutAsync();
                await NavigationService.Navigate<LoginViewModel>();
            });
            // Passes the selected account, which is null when the profile has no non-closed
            // accounts.
            UpdateContactInfoCommand = new MvxAsyncCommand(() => NavigationService.Navigate<UpdateContactInfoViewModel, Account, bool>(SelectedAccount));
            // The add-account screen is opened with false; a null result or a null account number
            // leaves this tab as it is.
            AddAcountCommand = new MvxAsyncCommand(async () =>
            {
                // A linked account shows on the dashboard at once: the tabs open again on the
                // profile that linking reloaded, as after signing in.
                if ((await NavigationService.Navigate<AddAccountViewModel, bool, AddAccountReturnParameter>(false))?.AccountNumber != null)
                    await NavigationService.Navigate<RootViewModel, RootViewModelParameter>(new RootViewModelParameter());
            });
            // EmailAddress yields an empty string when no profile is loaded, so the parameter
            // never gets null here.
            ManageMyAccountCommand = new MvxAsyncCommand(() => NavigationService.Navigate<ManageMyAccountViewModel, ManageMyAccountParameter, bool>(new ManageMyAccountParameter(EmailAddress)));
            PrivacyAndSecurityCommand = new MvxAsyncCommand(() => NavigationService.Navigate<PrivacySecurityViewModel>());
            ShowUnlinkAlertCommand = new MvxCommand(ShowUnlinkAlert);
            // The notifications screen gets both the email address and the currently selected
            // account.
            NotificationSubscriptionsCommand = new MvxAsyncCommand(() => NavigationService.Navigate<NotificationsAndAlertsViewModel, ContactInformationParameter>(new ContactInformationParameter(EmailAddress, SelectedAccount)));
            ManageMfaCommand = new MvxAsyncCommand(ManageMfaAsync);
            DocumentsAndFormsCommand = new MvxAsyncCommand(() => NavigationService.Navigate<DocumentCenterViewModel>());
            AlwaysOnFeedbackSurveyCommand = new MvxCommand(AlwaysOnFeedbackSurvey);
        }

        private bool _biometricsIsUsed;
        private bool _canShowFeedbackButton;

        public UserProfileResponse UserProfile
        {
            // Write-only: all reads go through _userProfile and the properties derived from it.
            set
            {
                // Setting the profile rebuilds the dropdown right away, and the profile-derived
                // texts are read again.
                _userProfile = value;
                UpdateDropDownItemsFromUserProfile();
                RaisePropertyChanged(nameof(ProfileInitials));
                RaisePropertyChanged(nameof(ProfileUserFullName));
                RaisePropertyChanged(nameof(NameSSNNoteText));
            }
        }

        public Account SelectedAccount => _selectedDropdownItem?.Data;

        public List<DropdownItem<Account>> DropdownItems
        {
            get => _dropdownItems;
            set
            {
                // Reference comparison, so assigning the same list instance raises no change.
                if (_dropdownItems == value)
                    return;

                _dropdownItems = value;

                RaisePropertyChanged(nameof(DropdownItems));
            }
        }

        public DropdownItem<Account> SelectedDropdownItem
        {
            get => _selectedDropdownItem;
            set
            {
                if (_selectedDropdownItem == value)
                    return;

                _selectedDropdownItem = value;

                RaisePropertyChanged(nameof(SelectedDropdownItem));
                // ShowDataSharingButton and SelectedAccount both derive from the selected item, so
                // they are raised with it.
                RaisePropertyChanged(nameof(ShowDataSharingButton));
                RaisePropertyChanged(nameof(SelectedAccount));
            }
        }

        public bool IsPaperlessEligible
        {
            set
            {
                // ShowPaperlessButton reads the same field but is not raised here.
                if (_isPaperlessEligible == value)
                    return;

                _isPaperlessEligible = value;
                RaisePropertyChanged(nameof(IsPaperlessEligible));
            }
        }

        public string PaperlessBillingSwitchText => AppResources.ProfileSettings_PaperlessBilling;

        public bool ShowPaperlessButton => _isPaperlessEligible;

        public bool PaperlessToggle
        {
            get => _isPaperlessEnrolled;
            set
            {
                // Equal to the stored enrolment means nothing changes and the paperless screen
                // does not open.
                if (value == _isPaperlessEnrolled)
                    return;

                // The switch is not enabled until the enrolment is confirmed: it is told the stored
                // enrolment at once, and shows a new one once the profile reloads it.
                if(SelectedAccount.EBillEnroll
                    && value)
                {
                    _isPaperlessEnrolled = value;
                }
                RaisePropertyChanged(nameof(PaperlessToggle));

                // The navigation is started without awaiting, so the setter returns before the
                // paperless screen has opened.
                _ = TogglePaperless();
            }
        }

        public bool IsPaperlessEnrolled
        {
            set
            {
                if (_isPaperlessEnrolled == value)
                    return;

                // Unlike the PaperlessToggle setter, this only updates the switch and opens no
                // screen.
                _isPaperlessEnrolled = value;
                RaisePropertyChanged(nameof(PaperlessToggle));
            }
        }

        /// <summary>
        /// True only when the selected account's funding source is ACH.
        /// </summary>
        public bool ShowDataSharingButton => SelectedAccount.FundingSource == PrimaryFactorType.Ach;

        public bool ToggleDataShare
        {
            get => _toggleDataShare;
            set
            {
                // The value is not stored here; ToggleDataShareAsync writes the field once it has
                // read the stored enrolment back.
                _ = ToggleDataShareAsync(value);
            }
        }

        /// <summary>
        /// E.g. accounts "1111" and "2222" give ["1111", "2222"]; a missing profile or account list
        /// gives an empty list.
        /// </summary>
        private List<string> _accountNumbers => _userProfile?.Accounts?.Select(a => a.AccountNumberString)?.ToList() ?? new List<string>();

        /// <summary>
        /// First letters joined by a space, e.g. "Ann" and "Lee" give "A L"; with no profile the
        /// result is a single space.
        /// </summary>
        public string ProfileInitials => $"{_userProfile?.FirstName?[0]} {_userProfile?.LastName?[0]}";

        public string ProfileUserFullName => $"{_userProfile?.FirstName} {_userProfile?.LastName}";

        /// <summary>
        /// Interpolation turns a null profile or address into an empty string.
        /// </summary>
        public string EmailAddress => $"{_userProfile?.EmailAddress}";

        /// <summary>
        /// Without a legal name, the note that mentions only the SSN is shown.
        /// </summary>
        public string NameSSNNoteText => _userProfile?.LegalName is null ?
            AppResources.ProfileSettings_NameSSNNoteSSNOnly :
            AppResources.ProfileSettings_NameSSNNote;

        /// <summary>
        /// A profile counts as linked when it carries a legal name.
        /// </summary>
        public bool IsLinkedAccount => _userProfile?.LegalName is not null;

        public bool BiometricsIsUsed
        {
            get => _biometricsIsUsed;
            set
            {
                if (_biometricsIsUsed == value)
                    return;

                _biometricsIsUsed = value;
                RaisePropertyChanged(nameof(BiometricsIsUsed));
            }
        }

        public bool CanShowFeedbackButton
        {
            get => _canShowFeedbackButton;
            set
            {
                if (_canShowFeedbackButton == value)
                    return;

                _canShowFeedbackButton = value;
                RaisePropertyChanged(nameof(CanShowFeedbackButton));
            }
        }

        /// <summary>
        /// Visibility comes from whether the device offers biometrics, not from whether the user
        /// turned them on.
        /// </summary>
        public bool BiometricsOptionVisibile => _deviceHelper.IsBiometricsAvailable;

        public IMvxCommand<string> OpenUrlInBrowserCommand { private set; get; }
        public IMvxAsyncCommand LogoutCommand { private set; get; }
        public IMvxAsyncCommand UpdateContactInfoCommand { private set; get; }
        public IMvxAsyncCommand AddAcountCommand { private set; get; }
        public IMvxAsyncCommand ManageMyAccountCommand { private set; get; }
        public IMvxAsyncCommand PrivacyAndSecurityCommand { private set; get; }
        public IMvxCommand ShowUnlinkAlertCommand { private set; get; }
        public IMvxAsyncCommand NotificationSubscriptionsCommand { private set; get; }
        public IMvxAsyncCommand ManageMfaCommand { private set; get; }
        public IMvxAsyncCommand DocumentsAndFormsCommand { private set; get; }
        public IMvxCommand AlwaysOnFeedbackSurveyCommand { private set; get; }

        /// <summary>
        /// The view subscribes to this interaction to show the unlink confirmation dialog.
        /// </summary>
        private readonly MvxInteraction<CancelConfirmAlertQuestion> _interaction = new MvxInteraction<CancelConfirmAlertQuestion>();
        public IMvxInteraction<CancelConfirmAlertQuestion> Interaction => _interaction;

        /// <summary>
        /// Gives the name of the resource key, not the localized text.
        /// </summary>
        protected sealed override string TitleLocalizationResource => nameof(AppResources.ProfileSettings_PageTitle);


        public sealed override async void ViewAppearing()
        {
            // Both requests start before either is awaited, so they run at the same time.
            var userTask = _accountMediator.GetProfileAsync();
            var factorsTask = _factorMediator.GetFactorsAsync();

            await Task.WhenAll(userTask, factorsTask);
            // Setting the profile rebuilds the dropdown and selects the first non-closed account,
            // which the lines below read.
            UserProfile = await userTask;

            var selectedAccount = SelectedAccount;

            // With no account, the paperless, data-sharing, biometrics and feedback state are left
            // as they were.
            if (SelectedAccount is not null)
            {
                var isPaperlessEligible = await _accountMediator.GetPaperlessEligibility(selectedAccount.AccountNumberString, false);
                var isPaperlessEnrolled = await _accountMediator.GetPaperlessEnrolled(selectedAccount.AccountNumberString, false);

                // Going through the setter starts ToggleDataShareAsync; when the stored value has
                // not changed in between, neither branch there runs and it only reads the value
                // back.
                ToggleDataShare = await _accountMediator.GetDataShareEnrolled(SelectedAccount.AccountNumberString, false);
                IsPaperlessEnrolled = isPaperlessEnrolled;
                // E.g. an eligible account enrolled in e-bills but with no email on the profile
                // gives false; an eligible account not enrolled in e-bills gives true.
                IsPaperlessEligible =
                    isPaperlessEligible
                    && ((selectedAccount.EBillEnroll && _userProfile.EmailAddress is not null)
                    || !selectedAccount.EBillEnroll);

                // Any biometric type other than None counts as in use.
                BiometricsIsUsed = _deviceHelper.GetBiometricsUsed() != Enums.DeviceBiometrics.None;
                CanShowFeedbackButton = _userFeedbackService.CanDisplaySurveys;
            }

            // Runs even with no selected account; the method returns at once on a null account.
            ShowContactSuccessMessage(selectedAccount);
        }

        public sealed override void ViewDisappearing()
        {
        }

        public sealed override void SendAnalytics()
        {
        }

        private void NotifyAccountSelection()
        {
            // Raises the app-wide event with the current selection, which may be null, when any
            // handler is attached.
            App.AccountSelected?.Invoke(this, new Services.AccountSelectedEventArgs(SelectedAccount));
        }

        private void UpdateDropDownItemsFromUserProfile()
        {
            // Closed accounts are dropped; a null profile or account list leaves this null.
            var activeAccounts = _userProfile
                ?.Accounts
                ?.Where(account => account.AccountState != AccountState.Closed);

            // Title shows the last four digits, e.g. "123456789" gives "•••• 6789"; a shorter
            // number such as "12" is shown whole, since Math.Max keeps the start index at 0.
            DropdownItems = activeAccounts
                ?.Select(account => new DropdownItem<Account>(account) { Title = $"{account.AccountSelectText} •••• {account.AccountNumberString?.Substring(Math.Max(0, account.AccountNumberString.Length - 4))}" })
                .ToList();
            // Always selects the first item, so an earlier choice is not kept when the profile
            // reloads; an empty or null list gives null.
            SelectedDropdownItem = _dropdownItems?.FirstOrDefault();
        }


        private void ShowContactSuccessMessage(Account selectedAccount)
        {
            // Nothing to check without an account or its contact info.
            if (selectedAccount?.ContactInfo is null)
                return;

            // The helper decides whether the message applies and returns the contact text and the
            // new number for the message.
            if (Shared.Dependency.AccountHelper.Contact.ShouldShowContactSuccessMessage(
                accountNumber: selectedAccount.AccountNumberString,
                contact: selectedAccount.ContactInfo,
                out var newFriendlyMessageContact,
                out var newNumberForServer))
            {
                Services.DialogService.ShowAlert(
                    message: helper => string.Format(
                        helper.GetLocalizedResource(nameof(AppResources.Common_MessageTemplate_XischangedtoY)),
                        newFriendlyMessageContact,
                        helper.GetDisplayFriendlyPhoneNumber(newNumberForServer)),
                    okText: AppResources.Common_Success);
                // Marked read for this account and number after the alert is shown.
                Shared.Dependency.AccountHelper.Contact.MarkReadForAccount(selectedAccount.AccountNumberString, newNumberForServer);
            }
        }

        /// <summary>
        /// The callback gets Option2Click for Yes and CANCEL for No; only Option2Click leads to
        /// unlinking.
        /// </summary>
        private void ShowUnlinkAlert() =>
            _interaction.Raise(new CancelConfirmAlertQuestion
            {
                Question = AppResources.Unlink_Question_Title,
                Message = AppResources.Unlink_Question_Message,
                Callback = ConfrimUnlink_OnUserResponse,
                CancelOption = new InteractionDialogAnswer { Text = AppResources.No, OptionResult = DialogOptionResult.CANCEL },
                ConfirmOption = new InteractionDialogAnswer { Text = AppResources.Yes, OptionResult = DialogOptionResult.Option2Click }
            });

        private async void ConfrimUnlink_OnUserResponse(DialogOptionResult result)
        {
            // Any other answer, including cancel, does nothing.
            if (result == DialogOptionResult.Option2Click)
            {
                // The server unlinks the account first; a failure is shown and keeps the user in.
                if (!await TryExecutePendingRequestAsync(() => _accountMediator.UnlinkAccountAsync(SelectedAccount.AccountNumberString)))
                    return;

                // Stored data is cleared before signing out, so the login screen starts with
                // nothing cached from the unlinked account.
                _dataStore.ClearData();
                await LogoutCommand.ExecuteAsync();
            }
        }

        /// <summary>
        /// The returned task is not awaited, so the command returns before the browser opens.
        /// </summary>
        private void OpenUrlInBrowser(string url) =>
            Launcher.OpenAsync(url);

        /// <summary>
        /// The paperless switch opens the paperless screen for the selected account.
        /// </summary>
        private Task TogglePaperless() => NavigationService.Navigate<PaperlessViewModel, Account>(SelectedAccount);

        /// <summary>
        /// Turning the switch on asks for consent first, and the consent screen stores the answer;
        /// turning it off opts out. The switch then shows what is stored.
        /// </summary>
        private async Task ToggleDataShareAsync(bool value)
        {
            // Reading the stored enrolment first decides the branch: on with no enrolment opens
            // consent, off with an enrolment opts out, and a match does neither.
            var enrolled = await _accountMediator.GetDataShareEnrolled(SelectedAccount?.AccountNumberString, false);
            if (value && !enrolled)
                await NavigationService.Navigate<DataSharingPermissionsViewModel, bool>();
            else if (!value && enrolled)
                await _accountMediator.CaliforniaOptInAsync(false);

            // The field comes from the server after the flow, not from the requested value, so a
            // declined consent leaves the switch off.
            _toggleDataShare = await _accountMediator.GetDataShareEnrolled(SelectedAccount?.AccountNumberString, false);
            await RaisePropertyChanged(nameof(ToggleDataShare));
        }

        /// <summary>
        /// An active text-message factor is managed on its own screen; without one, the email
        /// screen offers to set one up.
        /// </summary>
        private async Task ManageMfaAsync()
        {
            var factors = await _factorMediator.GetFactorsAsync();
            // A null list makes the comparison false and leads to the email screen, as does a list
            // whose SMS factors are all inactive.
            if (factors?.Any(factor => factor.FactorType == FactorType.Sms && factor.FactorStatus == FactorStatus.Active) == true)
                await NavigationService.Navigate<ManageSmsMfaViewModel, IReadOnlyList<Factor>>(factors);
            else
                await NavigationService.Navigate<ManageEmailMfaViewModel, IReadOnlyList<Factor>>(factors);
        }

        //Feedback Survey
        private void AlwaysOnFeedbackSurvey() =>
            _userFeedbackService.DisplayAlwaysOnSurvey();

        /// <summary>
        /// Goes through the property setter, so a change notification is raised only when the flag
        /// differs.
        /// </summary>
        private void UserFeedbackService_CanDisplaySurveysChanged(bool canDisplaySurveys) =>
            CanShowFeedbackButton = canDisplaySurveys;
    }
}
