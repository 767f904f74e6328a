/*
 * Drives the sign-in screen: it builds validatable email and password inputs, refills stored
 * credentials, works out which biometric options to show, and sends the credentials to the
 * authentication mediator. Each appearance runs ViewAppearing, which checks biometrics, resets the
 * form and adds its rules, and then ViewAppeared, which subscribes to system errors and, unless
 * the appearance is silent, loads banners, checks the app version and may prompt for biometrics.
 * IsSilent is shared state: Prepare and Login set it, SendAnalytics and ViewAppeared read it, and
 * ViewAppeared clears it after one silent pass. A biometric prompt hands the released password to
 * ApplyBiometricsLogin, which reuses the same Login path.
 */
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Stores;
using PrisaLix.Mobile.Api.Exceptions;
using PrisaLix.Mobile.Api.Models;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Api.Models.Response.Authorization;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Messages;
using PrisaLix.Mobile.Core.Interfaces.Mediators;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.Validation;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed partial class LoginViewModel : BaseViewModel<LoginParameter>, IWelcomeViewModel, IBiometricsViewModel
    {

        #region Constructor

        /// <summary>
        /// The build number is appended after " - " unless it equals "0.0.0". For example, version
        /// 2.1.0 with build 345 gives "2.1.0 - 345", while build "0.0.0" gives "2.1.0 - ".
        /// </summary>
        public string AppBuildVersionString => $"{AppVersion.CurrentVersionString} - {(AppVersion.BuildNumber == _baseAppVersion ? string.Empty : AppVersion.BuildNumber)}";

        private readonly IAuthenticationMediator _authenticationMediator;
        private readonly IAccountMediator _accountMediator;
        private readonly IDeviceHelper _deviceHelper;
        private readonly IDataStore _dataStore;
        private readonly ISecurityMediator _securityMediator;
        private readonly IHapticEngine _hapticEngine;
        private readonly IContentMediator _contentMediator;
        private readonly IRefundMediator _refundMediator;

        /// <summary>
        /// Commands are created here so they exist before the view binds. EmailId and Password are
        /// only created in LoadData during ViewAppearing, so they are null until the first
        /// appearance.
        /// </summary>
        public LoginViewModel(IAuthenticationMediator authenticationMediator, IAccountMediator accountMediator, IDeviceHelper deviceHelper, IDataStore dataStore, ISecurityMediator securityMediator, IHapticEngine hapticEngine, IContentMediator contentMediator, IRefundMediator refundMediator)
        {
            _authenticationMediator = authenticationMediator;
            _accountMediator = accountMediator;
            _deviceHelper = deviceHelper;
            _dataStore = dataStore;
            _securityMediator = securityMediator;
            _hapticEngine = hapticEngine;
            _contentMediator = contentMediator;
            _refundMediator = refundMediator;
            CreateCommands();
        }

        #endregion

        #region Properties

        private StringInputValidatableObject _emailId;
        /// <summary>
        /// LoadData replaces this object on every appearance, so bindings follow the property
        /// change rather than one fixed instance.
        /// </summary>
        public StringInputValidatableObject EmailId
        {
            get => _emailId;
            set => SetProperty(ref _emailId, value);
        }

        private PasswordValidatableObject _password;
        public PasswordValidatableObject Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }

        private bool _rememberEmailId;
        /// <summary>
        /// LoadData sets this to whether a biometric type is in use, and OnRememberEmailIdTurnedOff
        /// reads it to decide on unenrolling.
        /// </summary>
        public bool RememberEmailId
        {
            get => _rememberEmailId;
            set => SetProperty(ref _rememberEmailId, value);
        }

        private bool _forceUpdate;
        /// <summary>
        /// IsAppUpToDate is the only code here that sets this, and it only ever sets it to true.
        /// </summary>
        public bool ForceUpdate
        {
            get => _forceUpdate;
            set => SetProperty(ref _forceUpdate, value);
        }

        private bool _optionalUpdate;
        public bool OptionalUpdate
        {
            get => _optionalUpdate;
            set => SetProperty(ref _optionalUpdate, value);
        }

        /// <summary>
        /// Being computed, this raises no change of its own when ForceUpdate or OptionalUpdate
        /// change, so CheckAppVersionAsync raises it after comparing versions.
        /// </summary>
        public bool ShowAppUpdateAlert => ForceUpdate || OptionalUpdate;

        private const string _baseAppVersion = "0.0.0";

        public bool? SkipAskBiometrics;

        /// <summary>
        /// A silent appearance skips analytics and the banner and biometric steps once.
        /// </summary>
        public bool IsSilent { get; set; }

        /// <summary>
        /// Only ShowLogoutMessage writes this.
        /// </summary>
        public LogoutCondition LogoutCondition { get; private set; }

        private bool biometricPromptOnLoginViewShown;

        /// <summary>
        /// The page the banner messages of this screen are filed under.
        /// </summary>
        public string PageId => "login";

        private System.Collections.Generic.List<NotificationItem> _notificationMessageList;
        public System.Collections.Generic.List<NotificationItem> NotificationMessageList
        {
            get => _notificationMessageList;
            set => SetProperty(ref _notificationMessageList, value);
        }

        /// <summary>
        /// The device helper is asked again on every read; nothing is cached.
        /// </summary>
        public bool DeviceHasSetBiometrics => _deviceHelper.GetBiometricsUsed() != DeviceBiometrics.None;

        private bool _biometricsUsedByEmailId;
        public bool BiometricsUsedByEmailId
        {
            get => _biometricsUsedByEmailId;
            set => SetProperty(ref _biometricsUsedByEmailId, value);
        }

        /// <summary>
        /// A preference that was never saved counts as true, so a fresh install asks for biometrics
        /// on startup.
        /// </summary>
        public bool AskForBiometricsUponStartup => SharedPreferencesNames.AskForBiometrics.GetPreferenceBool(true);

        private bool _setupBiometricsOptionSelected;
        public bool SetupBiometricsOptionSelected
        {
            get => _setupBiometricsOptionSelected;
            set => SetProperty(ref _setupBiometricsOptionSelected, value);
        }

        private bool _deviceSupportsBiometrics;
        public bool DeviceSupportsBiometrics
        {
            get => _deviceSupportsBiometrics;
            set => SetProperty(ref _deviceSupportsBiometrics, value);
        }
        public bool DeviceHasBiometricsAndIsNotSetup => DeviceSupportsBiometrics && !DeviceHasSetBiometrics;
        public bool DeviceHasBiometricsAndIsSetup => DeviceSupportsBiometrics && DeviceHasSetBiometrics;

        /// <summary>
        /// The offer shows only when the device supports biometrics but none are set, this email
        /// has not used them, and biometric login has not failed. It is also hidden when face is in
        /// use without fingerprint support. For example, on a face-only device where
        /// CheckBiometricsSupport set BiometricsUsed to Face, the option stays hidden even when
        /// every other condition holds.
        /// </summary>
        public bool ShowSetupBiometricsOption => DeviceHasBiometricsAndIsNotSetup && !_biometricsUsedByEmailId && !BiometricsLoginFailed && !(BiometricsUsed is DeviceBiometrics.Face && !DeviceSupportsFingerprint);
        /// <summary>
        /// This reads the backing field directly. Like the setup offer, it is computed, so
        /// ViewAppearing raises its change explicitly.
        /// </summary>
        public bool ShowLoginWithBiometricsButton => DeviceHasBiometricsAndIsSetup && _biometricsUsedByEmailId;


        private bool _biometricsLoginFailed;
        public bool BiometricsLoginFailed
        {
            get => _biometricsLoginFailed;
            set => SetProperty(ref _biometricsLoginFailed, value);
        }

        private bool _isLoginButtonEnabled;
        public bool IsLoginButtonEnabled
        {
            get => _isLoginButtonEnabled;
            set => SetProperty(ref _isLoginButtonEnabled, value);
        }
        public AnalyticsState AnalyticsState => AnalyticsState.Login;
        #endregion

        #region IBiometricsViewModel

        public DeviceBiometrics BiometricsUsed { get => _biometricsUsed; set => SetProperty(ref _biometricsUsed, value); }
        private DeviceBiometrics _biometricsUsed;
        public DeviceBiometricsSupportStatus DeviceBiometricsSupportStatus { get; private set; }
        /// <summary>
        /// DeviceSupportsFingerprint and DeviceSupportsFace compare one status against two
        /// different values, so at most one of them is true at a time.
        /// </summary>
        public bool DeviceSupportsFingerprint => DeviceBiometricsSupportStatus == DeviceBiometricsSupportStatus.FingerprintAvailable;
        public bool DeviceSupportsFace => DeviceBiometricsSupportStatus == DeviceBiometricsSupportStatus.FaceAvailable;
        private ChatbotNavigator _chatbotNavigator { get; }
        private MvvmCross.Plugin.Messenger.MvxSubscriptionToken _systemErrorToken;
        /// <summary>
        /// Both helpers are created with this view model and live as long as it does.
        /// </summary>
        private readonly BiometricsHandler _biometricsHandler = new BiometricsHandler();
        private readonly ApiCircuitBreaker _apiCircuitBreaker = new ApiCircuitBreaker();
        #endregion

        #region Public Commands

        public IMvxAsyncCommand LoginCommand { get; private set; }
        public IMvxAsyncCommand LoginWithBiometricCommand { get; private set; }
        public IMvxAsyncCommand NavigateToPrivacySecurityPageCommand { get; private set; }
        public IMvxAsyncCommand<WebViewParameter> OpenUrlInModalWebViewCommand { get; private set; }
        public IMvxAsyncCommand RegisterCommand { get; private set; }
        public IMvxCommand<string> OpenUrlInBrowserCommand { get; private set; }
        public IMvxCommand TogglePasswordCommand { get; private set; }
        public IMvxCommand GoToAppStoreCommand { get; private set; }
        public IMvxCommand ButtonTapHapticCommand { get; private set; }
        public MvxInteraction GoToSettingsInteraction { get; private set; }
        #endregion

        private void CreateCommands()
        {
            LoginCommand = new MvxAsyncCommand(Login);
            // The stored last authentication challenge is read each time the command runs, not
            // when the command is created. A successful check comes back through
            // ApplyBiometricsLogin.
            LoginWithBiometricCommand = new MvxAsyncCommand(() => _biometricsHandler.PromptBiometricsForUserLogin(_dataStore.KvpObjects[DataStoreConstants.LastAuthenticationChallenge], _securityMediator, ApplyBiometricsLogin, this));
            NavigateToPrivacySecurityPageCommand = new MvxAsyncCommand(() => NavigationService.Navigate<PrivacySecurityViewModel>());
            OpenUrlInModalWebViewCommand = new MvxAsyncCommand<WebViewParameter>(parameter => NavigationService.Navigate<WebViewModel, WebViewParameter>(parameter));
            // Registration opens outside the app in the system browser.
            RegisterCommand = new MvxAsyncCommand(() => Browser.OpenAsync(Urls.RegisterUrl, BrowserLaunchMode.External));
            OpenUrlInBrowserCommand = new MvxCommand<string>(OpenUrlInBrowser);
            TogglePasswordCommand = new MvxCommand(TogglePassword);
            GoToAppStoreCommand = new MvxCommand(GoToAppStore);
            ButtonTapHapticCommand = new MvxCommand(ButtonTapHapticFeedback);
            GoToSettingsInteraction = new MvxInteraction();
        }

        /// <summary>
        /// Signs in with the entered email and password. A required second factor opens the code
        /// screen of the first factor offered; a completed sign-in loads the profile and opens the
        /// root tabs.
        /// </summary>
        private async Task Login()
        {
            // Both fields are checked, so each shows its own message.
            var emailIsValid = EmailId.Validate();
            var passwordIsValid = Password.Validate();
            if (!emailIsValid || !passwordIsValid)
            {
                return;
            }

            // The button is disabled only after both fields pass validation, so an invalid form
            // leaves it as it was. The finally block re-enables it on every later path.
            IsLoginButtonEnabled = false;
            try
            {
                // The same device id is passed on to the biometric setup and code screens, so
                // their requests carry the token used here.
                var deviceToken = _deviceHelper.GetDeviceId();
                var emailId = EmailId.Value;
                var response = await _authenticationMediator.LoginAsync(emailId, Password.Value, deviceToken, null);
                // The status picks the branch below: MfaRequired opens a code screen and Success
                // opens the root tabs. Any other status leaves the user on this screen.
                var status = response.OktaData.Status;
                // The surveys' custom variables: how this sign-in went on (straight in or through a
                // code), from which screen, and the screen shown after it.
                SessionStore.Current.LoginInfo = new LoginInfo { LoginType = status.ToString(), LocationType = GetType(), PostLoginScreen = typeof(RootViewModel) };

                // Biometrics chosen on this screen are set up before the sign-in goes on. This
                // screen shows again behind the offer and the next screens: quietly.
                if (SetupBiometricsOptionSelected)
                {
                    IsSilent = true;
                    // The bool result of the setup screen is not used, so the sign-in goes on
                    // after that screen closes, whatever its outcome.
                    await NavigationService.Navigate<BiometricsSignupViewModel, BiometricsSignupParameter, bool>(new BiometricsSignupParameter(emailId, Password.Value, response.OktaData.StateToken, status, response.OktaData.Factors, deviceToken, response.SessionTokenExpiresAt));
                }

                // Set before navigating away, so that when this screen reappears behind the next
                // ones, SendAnalytics and ViewAppeared skip their work once.
                IsSilent = true;
                if (status == ProfileLoginStatus.MfaRequired)
                {
                    // Each factor keeps where its code goes (the address or phone number).
                    var factors = response.OktaData.Factors.Select(f => new Factor(f) { FactorValue = f.Profile?.Email ?? f.Profile?.PhoneNumber }).ToList();
                    // Email codes are preferred, and HasSmsMfa still tells the code screen that
                    // SMS is offered. For example, factors [Sms, EMAIL] open the email screen with
                    // HasSmsMfa true.
                    var mfaParameter = new MfaParameter(response.OktaData.StateToken, status, factors, deviceToken, response.SessionTokenExpiresAt) { EmailAddress = emailId, HasSmsMfa = factors.Any(f => f.FactorType == FactorType.Sms) };
                    // The code screen completes the sign-in itself.
                    if (factors.Any(f => f.FactorType == FactorType.EMAIL))
                        await NavigationService.Navigate<EmailMfaViewModel, MfaParameter>(mfaParameter);
                    else
                        await NavigationService.Navigate<SmsMfaViewModel, MfaParameter>(mfaParameter);
                }
                else if (status == ProfileLoginStatus.Success)
                {
                    // The profile is awaited before the root tabs open, so it is loaded by the
                    // time they show.
                    await _accountMediator.GetProfileAsync(true);
                    await NavigationService.Navigate<RootViewModel, RootViewModelParameter>(new RootViewModelParameter());
                }
            }
            catch (UnauthorizedException ex)
            {
                // A refused email or password is told on this screen; it is not an ended session.
                ShowAPIExceptionNotificationWithUnexpectedErrorFallback(ex);
            }
            catch (Exception ex)
            {
                // Other failures are only logged; this method shows the user no message for them.
                LogErrorException(ex);
            }
            finally
            {
                IsLoginButtonEnabled = true;
            }
        }

        /// <summary>
        /// The password the device released after a biometric check signs in as the form does.
        /// </summary>
        private Task ApplyBiometricsLogin(string password)
        {
            // Login validates EmailId too, so this succeeds only when the form already holds a
            // valid email, as LoadData refills from stored credentials.
            Password.Value = password;
            return Login();
        }

        // haptic feedback 
        private void ButtonTapHapticFeedback()
        {
            _hapticEngine.Response(HapticResponse.ButtonTap);
        }

        #region Overrides

        /// <summary>
        /// A null parameter, or a flag that is null or false, gives a normal, non-silent
        /// appearance.
        /// </summary>
        public sealed override void Prepare(LoginParameter parameter) => IsSilent = parameter?.IsSilent == true;

        public void ShowLogoutMessage(LogoutCondition logoutCondition)
        {
            // The condition is stored and the state tracked whatever the value of IsSilent.
            LogoutCondition = logoutCondition;
            AnalyticsService.TrackState(AnalyticsState.Login);
        }

        protected sealed override string TitleLocalizationResource => string.Empty;

        private bool _didAttemptRegistrationConfirmation;
        public sealed override void ViewAppearing()
        {
            // The deferred registration confirmation is tried once per view model instance. Its
            // task is discarded, so its errors are not observed here.
            if (!_didAttemptRegistrationConfirmation)
            {
                _didAttemptRegistrationConfirmation = true;
                var _ = _authenticationMediator.AttemptDeferredRegistrationConfirmationAsync(Messenger);
            }

            //"BIOMETRICS"
            CheckBiometricsSupport();
            // LoadData must come before AddValidations: it creates fresh input objects, and the
            // rules attach to those. Because the objects are new each time, the rules do not pile
            // up across appearances.
            LoadData();
            AddValidations();
            // The cached choice to set up biometrics is restored only when the device has
            // biometrics.
            SetupBiometricsOptionSelected = _deviceHelper.DoesDeviceHaveBiometrics() && _dataStore.DataCache.LocalDataCache.HasSelectedSetupBiometrics;
            IsLoginButtonEnabled = true;
            // This is a computed property, so its change is raised by hand after LoadData has
            // updated BiometricsUsedByEmailId.
            RaisePropertyChanged(nameof(ShowLoginWithBiometricsButton));
            // The offer to set up biometrics comes with a full appearance only.
            if (!IsSilent)
            {
                RaisePropertyChanged(nameof(ShowSetupBiometricsOption));
            }
        }

        // banner messages data was received from remote notifications or after loading an old local copy 
        private void BannerMessageDataDidChange(object sender, BannerMessagesResponse e)
        {
            // remote notifications 
            LoadRemoteNotifications();
        }

        // display remote notifications on Login page  
        public void LoadRemoteNotifications()
        {
            // The Where test reads only PageId, which is "login", so every cached maintenance
            // message passes it. A null BannerMessages or MaintenanceMessages gives a null list,
            // and nothing is shown.
            var remoteNotifications = _dataStore.DataCache.BannerMessages?.MaintenanceMessages?
                                        .Where(x =>
                                        (PageId?.ToLower().Trim() == "login"
                                         || PageId?.ToLower().Trim() == "arrearsbeforerefinalert"
                                         || PageId?.ToLower().Trim() == "arrearsbeforerefinpaid"
                                         || PageId?.ToLower().Trim() == "arrearsafterrefinpaid"
                                         || PageId?.ToLower().Trim() == "rebateuserlogin"))?
                                        .Select(m => new NotificationItem
                                        {
                                            StaticSubText = m.MessageDescription,
                                            NotificationType = m.NotificationType,
                                            Id = m.PageType,
                                            Title = m.MessageTitle
                                        }).ToList();

            // Only items whose PageType equals PageId exactly are kept. For example, messages for
            // "login" and "home" leave only the "login" one.
            NotificationMessageList = remoteNotifications?.Where(x => x.Id == PageId).ToList();
            // Each shows once among the screen's notifications.
            NotificationMessageList?.Where(n => NotificationItems.All(x => x.Id != n.Id)).ToList().ForEach(ShowNotification);
        }

        public sealed override void SendAnalytics()
        {
            // The flag is only read here; ViewAppeared is what clears it.
            if (IsSilent)
            {
                return;
            }

            AnalyticsService.TrackState(AnalyticsState.Login);
        }

        public sealed override void ViewAppeared()
        {
            // The first start shows the onboarding pages, which lead to a new sign-in screen.
            if (!Settings.Onboarding.ForceHide && nameof(IDeviceStore.ShowOnboardingScreen).GetPreferenceBool(true))
            {
                // The onboarding navigation is not awaited, and returning here skips the
                // system-error subscription and everything else below.
                _ = NavigationService.Navigate<OnboardingViewModel, OnboardingType>(OnboardingType.NewUser);
                return;
            }

            // The subscription is made before the silent check, so even silent appearances show
            // system errors. ViewDisappearing disposes it.
            _systemErrorToken = Messenger.Subscribe<SystemErrorMessage>(OnSystemErrorMessage);

            if (IsSilent)
            {
                // The flag is used up here, so the next appearance is a full one unless something
                // sets the flag again.
                IsSilent = false;

                return;
            }

            // The handler is attached on each full appearance and detached in ViewDisappearing, so
            // only one stays attached at a time.
            _dataStore.DataCache.BannerMessages.DataWasChanged += BannerMessageDataDidChange;
            // Neither call is awaited. Banner data arrives through the DataWasChanged event, and
            // the version result arrives through property changes.
            _ = _contentMediator.GetBannerMessagesAsync();
            _ = CheckAppVersionAsync();
            _securityMediator.BiometricsEnableCountUncheck();


            // When the startup preference is on, the prompt uses the stored last challenge.
            // Otherwise a toast about a missing last challenge is shown instead.
            if (AskForBiometricsUponStartup && !biometricPromptOnLoginViewShown)
                _ = _biometricsHandler.PromptBiometricsForUserLogin(_dataStore.KvpObjects[DataStoreConstants.LastAuthenticationChallenge], _securityMediator, ApplyBiometricsLogin, this);
            else
                _deviceHelper.DisplayToastAlert(Alerts.Resources.IError.NoLastChallengeFound);
        }

        public sealed override void ViewDisappearing()
        {
            // Ends the system-error subscription made in ViewAppeared. It is subscribed again on
            // the next appearance.
            _systemErrorToken?.Dispose();

            // The null check protects the unsubscribe when the banner cache was never loaded.
            if (_dataStore.DataCache.BannerMessages != null)
            {
                _dataStore.DataCache.BannerMessages.DataWasChanged -= BannerMessageDataDidChange;
            }
        }

        public void OnSystemErrorMessage(SystemErrorMessage message)
        {
            // The toast is marshalled through InvokeOnMainThread, so it runs on the UI thread
            // whatever thread delivered the message.
            InvokeOnMainThread(() => _deviceHelper.DisplayToastAlert(Alerts.Resources.IError.SystemError));
        }
        #endregion

        #region Validation

        private void AddValidations()
        {
            // The email must be present and well formed, while the password only has to be
            // present.
            EmailId.Validations.Add(new IsRequiredRule { ValidationMessage = ValidationResources.Email_Error_Required });
            EmailId.Validations.Add(new EmailRule { ValidationMessage = ValidationResources.Email_Error_IsInvalid });

            Password.Validations.Add(new IsRequiredRule { ValidationMessage = ValidationResources.Password_Error_Required });
        }

        #endregion

        #region Unenroll

        public void UnEnrollUserBiometrics()
        {
            // _biometricsUsedByEmailId is written through its field, so no change is raised for
            // BiometricsUsedByEmailId. The getter then passes false to SaveBiometricsUsed.
            BiometricsUsed = DeviceBiometrics.None;
            _biometricsUsedByEmailId = false;
            SetupBiometricsOptionSelected = false;
            _securityMediator.SaveBiometricsUsed(_deviceHelper, BiometricsUsedByEmailId);
        }
        #endregion

        #region Commands Implementation

        private void OpenUrlInBrowser(string url)
        {
            // The returned task is not awaited.
            Browser.OpenAsync(url, BrowserLaunchMode.External);
        }

        #endregion

        // check device support for biometric 
        private void CheckBiometricsSupport()
        {
            // The support status must be set first, because DeviceSupportsFace and
            // DeviceSupportsFingerprint are computed from it.
            DeviceBiometricsSupportStatus = _deviceHelper.GetDeviceBiometricsSupport();
            DeviceSupportsBiometrics = DeviceSupportsFace || DeviceSupportsFingerprint;

            //Face id available. if not check for touch id 
            if (_deviceHelper.DidUserSetupFaceId(this))
            {
                BiometricsUsed = DeviceBiometrics.Face;
                return;
            }

            if (_deviceHelper.DidUserSetupTouchId(this))
            {
                BiometricsUsed = DeviceBiometrics.Fingerprint;
            }
        }

        private void LoadData()
        {
            // The refund status and the password-change flag are refreshed before the form is
            // rebuilt.
            CheckIfCanChangePassword();
            EmailId = new StringInputValidatableObject();
            Password = new PasswordValidatableObject();

            // If BiometricsSignupViewModel is still on the navigation stack, the user came back
            // after cancelling biometric setup. Stored credentials are then not refilled, and the
            // form starts empty.
            bool returningFromBiometricsCanceled = MvxNavHelper.ActiveViewModelTypes().Any(viewModel => viewModel == typeof(BiometricsSignupViewModel));

            if (_accountMediator.HasValidUsernameAndPassword(_dataStore, this, out string emailId, out string password) && !returningFromBiometricsCanceled)
            {
                EmailId = new StringInputValidatableObject { Value = emailId };
                Password = new PasswordValidatableObject { Value = password };
                // Stored credentials mark the email as remembered only when a biometric type is in
                // use.
                RememberEmailId = BiometricsUsed is not DeviceBiometrics.None;

                // This is true only when the device's biometrics are available and set up, and
                // this particular email has signed in with them before.
                BiometricsUsedByEmailId = _deviceHelper.AreBiometricsAvailableAndSetup(this) && _deviceHelper.DidUserUseBiometricsToLoginForEmailId(EmailId.Value);
            }
            else
            {
                // BiometricsUsed is cleared first, so RememberEmailId always ends up false on this
                // path.
                BiometricsUsed = DeviceBiometrics.None;
                BiometricsUsedByEmailId = false;
                RememberEmailId = BiometricsUsed is not DeviceBiometrics.None;
            }
        }

        private void CheckIfCanChangePassword()
        {
            var refundInstallmentStatus = _refundMediator.GetRefundInstallmentAccountStatus(_dataStore, this);
            // Only a full cash or a full cheque refund blocks the change. For example,
            // FullChequeRefund gives false, and any other status gives true unless the hide
            // preference is set.
            var canChangePassword = refundInstallmentStatus is not AccountStatusType.FullCashRefund and not AccountStatusType.FullChequeRefund;
            var shouldHidePasswordChange = SharedPreferencesNames.HidePasswordChange.GetPreferenceBool();
            // The refund status is cached and saved so other screens can read it.
            _dataStore.DataCache.LocalDataCache.RefundInstallmentAccountStatus = refundInstallmentStatus;
            _dataStore.DataCache.LocalDataCache.Save(_dataStore);
            LocalDataCache.CanChangePassword = canChangePassword && !shouldHidePasswordChange;
        }

        async void OnRememberEmailIdTurnedOff()
        {
            // Turning remembering off while a biometric type is in use shows a toast and then
            // unenrolls biometrics.
            if (RememberEmailId == false)
            {
                if (BiometricsUsed != DeviceBiometrics.None)
                {
                    _deviceHelper.DisplayToastAlert(LoginPageDashboardResources.UNENROLL_BIOMETRICS);
                    UnEnrollUserBiometrics();
                }
            }
        }


        public void TryClearUsernameAndPassword()
        {
            // Stored credentials are replaced with an empty object, so LoadData finds nothing to
            // refill.
            _dataStore.PersistentDataCache.UsernameAndPasswordViewModel = new UsernameAndPasswordViewModel();

        }

        /// <summary>
        /// The steps run in order: clear the account, blank the password, log out, then store a new
        /// challenge and prompt with it. The challenge is a hash of a fresh GUID, so the prompt
        /// reads the value that was just written.
        /// </summary>
        async void ClearAndAllowPasswordEntry()
        {
            _accountMediator.Clear(this);
            Password.Value = string.Empty;
            await _authenticationMediator.LogoutAsync();
            _dataStore.KvpObjects[DataStoreConstants.LastAuthenticationChallenge] = Utilities.HashUtility.HashString(Guid.NewGuid().ToString(), out _);
            _ = _biometricsHandler.PromptBiometricsForUserLogin(_dataStore.KvpObjects[DataStoreConstants.LastAuthenticationChallenge], _securityMediator, ApplyBiometricsLogin, this);
        }

        public void TogglePassword()
        {
            Password.TogglePasswordMode();
        }

        // check API is availability 
        private void CheckAPIAvailability()
        {
            InvokeOnMainThread(() =>
            {
                if (_apiCircuitBreaker.IsCircuitBroken)
                {
                    return;
                }
            });
        }

        // check app is updated against the versions the server names
        private async Task CheckAppVersionAsync()
        {
            // A null answer leaves both update flags as they were. Only the iOS minimum and
            // maximum versions are compared.
            var versions = await _securityMediator.GetLatestAppVersion();
            if (versions != null)
            {
                IsAppUpToDate(new Version(versions.MaxIosVersion), new Version(versions.MinIosVersion));
                RaisePropertyChanged(nameof(ShowAppUpdateAlert));
            }
        }

        // check app is updated 
        private void IsAppUpToDate(Version max, Version min)
        {
            // A version string with exactly one dot, such as "2.1", returns before any comparison,
            // so no update alert is set for it.
            var currentVersion = new Version(0, 0);
            int index = AppVersion.CurrentVersionString.Count(f => f == '.');
            if (index == 1)
            {
                return;
            }
            else
            {
                currentVersion = new Version(AppVersion.CurrentVersionString);
            }

            // Take min 2.4.0 and max 2.5.0. The current version 2.3.0 sets ForceUpdate and 2.4.5
            // sets OptionalUpdate. Versions 2.5.0 and 2.6.0 set neither flag.
            if (currentVersion <= max)
            {
                if (currentVersion < min)
                {
                    ForceUpdate = true;
                }
                else if (currentVersion < max)
                {
                    OptionalUpdate = true;
                }
            }
        }

        private void GoToAppStore()
        {
            // The launch task is discarded, so a failure to open the store link is not observed
            // here.
            _ = Launcher.OpenAsync(Urls.AppStoreUrl);
        }

        private void ShowChatbotError()
        {
            // Navigation to the chat assistant runs on the UI thread and passes LoginIssue as the
            // invoking element.
            InvokeOnMainThread(async () =>
            {
                await _chatbotNavigator.NavigateAsync(ChatbotInvokingElement.LoginIssue).WithParameters(new CommonChatbotParameter
                {
                    ChatbotInvokingElementModel = new ChatbotInvokingElementModel(_deviceHelper, ChatbotInvokingElement.LoginIssue, chatbotViewPaymentButtonTapped: false)
                });

            });
        }

        /// <summary>
        /// This has no body, so returning to the foreground triggers nothing on this screen.
        /// </summary>
        public void WillEnterForeground()
        {
        }
    }
}
