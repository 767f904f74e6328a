/*
 * Drives a screen where the user enters a one-time code, either to finish a sign-in or to activate
 * a factor set up from the profile. Prepare stores the navigation parameter, takes its factors and
 * tokens, and starts two one-shot timers: one marks the state token expired and logs out, the
 * other holds back a resend for a subclass-chosen number of seconds. The resend command may run
 * only while the token is live and that wait has reached zero, and each timer callback
 * re-evaluates it. A successful sign-in stops the expiry timer, then updates the device, loads the
 * profile and opens the root screen.
 */
using MvvmCross;
using System;
using System.Threading;
using System.Linq;
using System.Collections.Generic;

using MvvmCross.ViewModels;
using MvvmCross.Commands;
using MvvmCross.Navigation;

using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Exceptions;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Api.Models.Response.Authorization;
using PrisaLix.Mobile.Api.Services;
using PrisaLix.Mobile.Core.Interfaces;
using PrisaLix.Mobile.Core.Interfaces.Generics;
using PrisaLix.Mobile.Core.Interfaces.Services;
using PrisaLix.Mobile.Core.Mediators;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums.Messages;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Models;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Models.Enums;

namespace PrisaLix.Mobile.Core.ViewModels.Base
{
    public abstract class BaseMfaViewModel :
            BaseViewModel<MfaParameter, ProfileAccessStatus>, IWelcomeViewModel, ISearchable
    {
        #region Fields

        protected readonly IAuthenticationMediator _authenticationMediator;
        readonly IAccountMediator _accountMediator;
        readonly IRefundMediator _refundMediator;
        readonly IFactorMediator _factorMediator;

        readonly ICultureResourceProvider _cultureResource;
        readonly IDataStore _dataStore;

        /// <summary>
        /// Every service is resolved from the MvvmCross container at construction, so each one must
        /// already be registered before a subclass is created.
        /// </summary>
        protected BaseMfaViewModel()
        {
            _authenticationMediator = Mvx.IoCProvider.Resolve<IAuthenticationMediator>();
            _accountMediator = Mvx.IoCProvider.Resolve<IAccountMediator>();
            _refundMediator = Mvx.IoCProvider.Resolve<IRefundMediator>();
            _factorMediator = Mvx.IoCProvider.Resolve<IFactorMediator>();
            _cultureResource = Mvx.IoCProvider.Resolve<ICultureResourceProvider>();
            _dataStore = Mvx.IoCProvider.Resolve<IDataStore>();
            VerifyMfaAsyncCommand = new MvxAsyncCommand(VerifyMfaAsync);
            // Resend is allowed only while the state token has not expired and the resend wait is
            // at or below zero.
            SendAnotherMfaCodeAsyncCommand = new MvxAsyncCommand(SendAnotherMfaCodeAsync, () => !_stateTokenExpired && _sendAnotherCodeDuration <= 0);
        }

        ChatbotNavigator _chatbotNavigator;

        protected MfaParameter _mfaParameter;

        System.Threading.Timer _stateTokenExpirationTimer;

        System.Threading.Timer _sendAnotherCodeTimer;

        /// <summary>
        /// Starts at -1, which already passes the at-or-below-zero check, so resend counts as
        /// allowed until Prepare starts the first wait.
        /// </summary>
        int _sendAnotherCodeDuration = -1;

        /// <summary>
        /// Handed to the expiry timer as milliseconds; zero or a negative value means the timer
        /// never fires.
        /// </summary>
        protected int _stateTokenDuration = -1;

        string _mfaPassCode;

        bool _rememberDevice;

        bool _isMfaRequired;

        bool _isMfaAuthenticated;

        IMvxAsyncCommand _verifyMfaAsyncCommand;

        IMvxAsyncCommand _sendAnotherMfaCodeAsyncCommand;

        IEnumerable<Factor> _factors;

        ProfileLoginStatus _profileStatus;

        string _deviceToken;

        string _stateToken;

        #endregion

        #region Properties

        /// <summary>
        /// Create a new property for the type of MFA
        /// <para>Initialize this property in the concrete class</para>
        /// </summary>
        protected abstract FactorType FactorType { get; }

        /// <summary>
        /// The duration before the user can send another code by MFA, represented as an integer
        /// <para>Initialize this property in the concrete class</para>
        /// </summary>
        protected abstract int SendAnotherCodeStartDuration { get; }

        /// <summary>
        /// Reads the parameter stored by Prepare, so it is only meaningful after Prepare has run.
        /// </summary>
        bool _isAuthOnly => _mfaParameter.Source == ViewModelSource.Main && !_mfaParameter.AutoSendMFA;

        protected ChatbotNavigator ChatbotNavigator { set => _chatbotNavigator = value; }

        protected IEnumerable<Factor> Factors
        {
            set => _factors = value;
        }

        protected Factor Factor
        {
            get
            {
                // Picks the first factor whose type matches the subclass's FactorType; it is null
                // when no factors were given or none match.
                return _factors?.FirstOrDefault(x => x.FactorType == FactorType);
            }
        }

        protected ProfileLoginStatus ProfileStatus
        {
            set => _profileStatus = value;
        }

        protected string DeviceToken
        {
            set => _deviceToken = value;
        }

        protected string StateToken
        {
            set => _stateToken = value;
        }

        public int SendAnotherCodeDuration
        {
            set => _sendAnotherCodeDuration = value;
        }

        public string MfaNotice
        {
            get
            {
                // Shows the matched factor's value, or null when there is no match.
                var message = Factor?.FactorValue;

                return message;
            }
        }

        public string SendAnotherCodeText { get; private set; }

        /// <summary>
        /// Dark status bar, like the other code screens.
        /// </summary>
        public bool FetchDarkStatusBar() => true;

        /// <summary>
        /// A sign-in that asks for enrollment has no factor yet.
        /// </summary>
        public bool IsEnrolled => _profileStatus != ProfileLoginStatus.MfaEnroll;

        /// <summary>
        /// A code was sent on opening, except when opened from the main screen without an
        /// automatic send.
        /// </summary>
        public bool MfaRequestSent => !_isAuthOnly;

        /// <summary>
        /// Resend is closed for good once the state token expired.
        /// </summary>
        public bool MaxResendAttempts => _stateTokenExpired;

        public string MfaPassCode
        {
            get
            {
                return _mfaPassCode;
            }

            set
            {
                // Compares through the getter, so the stored value is what is compared against.
                if (MfaPassCode != value)
                {
                    _mfaPassCode = value;
                    RaisePropertyChanged(() => IsMfaPassCodeEmpty);
                    // The subclass hook runs only on a real change, after the new value is stored
                    // and emptiness has been raised.
                    OnPassCodeUpdatedAsync();
                }

                // The change is raised after the comparison, with the value stored, so bindings
                // are notified even when the value is the same.
                RaisePropertyChanged(() => MfaPassCode);
            }
        }

        /// <summary>
        /// Empty by default; subclasses override it to react to each new code.
        /// </summary>
        protected virtual void OnPassCodeUpdatedAsync()
        {

        }

        public bool IsMfaPassCodeEmpty
        {
            get
            {
                return string.IsNullOrEmpty(_mfaPassCode);
            }
        }

        public bool RememberDevice
        {
            get => _rememberDevice;
            set => _rememberDevice = value;
        }

        public bool IsMfaRequired
        {
            set => _isMfaRequired = value;
        }

        public bool IsMfaAuthenticated
        {
            set => _isMfaAuthenticated = value;
        }

        public bool ResendMfaEnabled
        {
            get
            {
                // Mirrors the resend command's CanExecute. SendAnotherCodeCallback raises it when
                // the wait ends.
                return SendAnotherMfaCodeAsyncCommand.CanExecute();
            }
        }

        /// <summary>
        /// Set to true only by the expiry callback, and reset to false whenever the expiry timer is
        /// created.
        /// </summary>
        bool _stateTokenExpired { get; set; }

        public IMvxAsyncCommand VerifyMfaAsyncCommand
        {
            get => _verifyMfaAsyncCommand;
            private set => _verifyMfaAsyncCommand = value;
        }

        public IMvxAsyncCommand SendAnotherMfaCodeAsyncCommand
        {
            get => _sendAnotherMfaCodeAsyncCommand;
            private set => _sendAnotherMfaCodeAsyncCommand = value;
        }

        #endregion

        #region Prepare Method

        /// <summary>
        /// Stores the parameter first, because _isAuthOnly, Factor and both commands read it. The
        /// two timers then start counting from the moment this screen is prepared.
        /// </summary>
        public override void Prepare(MfaParameter parameter)
        {
            _mfaParameter = parameter;
            Factors = parameter.Factors;
            StateToken = parameter.StateToken;
            DeviceToken = parameter.DeviceToken;
            ProfileStatus = parameter.ProfileStatus;
            // The parameter's value is used as a duration in milliseconds, not as a point in time.
            _stateTokenDuration = parameter.SessionTokenExpiresAt;
            CreateStateTokenExpirationTimer(_stateTokenDuration);
            CreateSendAnotherCodeTimer();
        }

        #endregion

        #region Title

        /// <summary>
        /// Sealed, so every code screen built on this base shares the same title resource.
        /// </summary>
        protected sealed override string TitleLocalizationResource
        {
            get
            {
                return nameof(Strings.AuthenticateLabel);
            }
        }

        #endregion

        #region Methods

        protected void DisableResendMfa()
        {
            // Sets the wait to zero, so the timer fires at once and the resend command is
            // re-evaluated right away.
            CreateSendAnotherCodeTimer(expireNow: true);
        }

        /// <summary>
        /// Starts the wait before another code may be requested; when it ends the resend command
        /// is re-evaluated.
        /// </summary>
        void CreateSendAnotherCodeTimer(bool expireNow = false)
        {
            // For example, a subclass duration of 30 gives a due time of 30 × 1000 = 30000 ms.
            // With expireNow the due time is 0.
            _sendAnotherCodeDuration = expireNow ? 0 : SendAnotherCodeStartDuration;
            // The previous timer is disposed so that an older wait cannot fire later and reopen
            // resend before the new wait ends.
            _sendAnotherCodeTimer?.Dispose();
            // A period of Timeout.Infinite makes it fire once. The callback runs on a thread-pool
            // thread and zeroes the wait before re-evaluating the command.
            _sendAnotherCodeTimer = new System.Threading.Timer(state =>
            {
                _sendAnotherCodeDuration = 0;
                SendAnotherCodeCallback(state);
            }, null, _sendAnotherCodeDuration * 1000, Timeout.Infinite);
        }

        /// <summary>
        /// Checks the entered code. A completed sign-in tells the server whether to remember the
        /// device, loads the profile and opens the root tabs.
        /// </summary>
        async System.Threading.Tasks.Task VerifyMfaAsync()
        {
            // An empty code sends no request at all.
            if (IsMfaPassCodeEmpty)
            {
                return;
            }

            try
            {
                // A factor set up from the profile is activated with the code, and the enrolment
                // is then confirmed.
                if (_mfaParameter.Source == ViewModelSource.Profile)
                {
                    // The factor id may be null when no factor of this type was given.
                    var factor = await _factorMediator.ActivateFactorAsync(new ActivateFactorRequest(Factor?.FactorId, _mfaPassCode));
                    // Only an Active status counts as success; any other status, or a null result,
                    // shows the invalid-code notification.
                    if (factor?.FactorStatus == FactorStatus.Active)
                    {
                        await NavigationService.Navigate<ConfirmationSmsEnrolledViewModel, string>(Factor.FactorValue);
                    }
                    else
                    {
                        ShowNotification(new NotificationItem(NotificationType.Error, TextConstants.Notification_Title_Invalid_Mfa, TextConstants.Notification_Text_Invalid_Mfa, null, null, MessageType.Error));
                    }

                    return;
                }

                var response = await _authenticationMediator.MfaVerifyAsync(new MfaVerifyRequest
                {
                    EmailAddress = _mfaParameter.EmailAddress,
                    StateToken = _stateToken,
                    FactorId = Factor?.FactorId,
                    PassCode = _mfaPassCode,
                    DeviceToken = _deviceToken
                });

                // Any status other than Success ends here silently: no notification is shown, and
                // the token timer keeps running.
                if (response.OktaData.Status != ProfileLoginStatus.Success)
                {
                    return;
                }

                _isMfaAuthenticated = true;
                // Disposing the expiry timer keeps the state-token logout from firing after a
                // completed sign-in.
                _stateTokenExpirationTimer?.Dispose();
                // Sends the remember-device choice before the profile is loaded and the root
                // screen opens.
                await _authenticationMediator.UpdateDeviceAsync(_rememberDevice);
                await _accountMediator.GetProfileAsync(true);
                await NavigationService.Navigate<RootViewModel, RootViewModelParameter>(new RootViewModelParameter());
            }
            catch (UnauthorizedException ex)
            {
                // A refused code is told on this screen, where another can be entered.
                ShowAPIExceptionNotificationWithUnexpectedErrorFallback(ex);
            }
            catch (Exception ex)
            {
                // Errors other than a refused code are only logged, and the user stays on this
                // screen.
                LogErrorException(ex);
            }
        }

        /// <summary>
        /// Asks for another code and restarts the wait.
        /// </summary>
        async System.Threading.Tasks.Task SendAnotherMfaCodeAsync()
        {
            try
            {
                // Profile enrolment resends through the factor service; a sign-in resends through
                // authentication with the state token.
                if (_mfaParameter.Source == ViewModelSource.Profile)
                {
                    await _factorMediator.ResendFactorAsync(new ResendFactorRequest(Factor?.FactorId, Factor?.FactorValue));
                }
                else
                {
                    await _authenticationMediator.MfaResendAsync(new MfaRequest { EmailAddress = _mfaParameter.EmailAddress, StateToken = _stateToken, FactorId = Factor?.FactorId });
                }

                // The wait restarts only after a successful request. On failure, resend stays as
                // available as it was before.
                CreateSendAnotherCodeTimer();
            }
            catch (Exception ex)
            {
                LogErrorException(ex);
            }
        }

        void SendAnotherCodeCallback(object state)
        {
            // Called from the timer thread, so these notifications are raised off the UI thread.
            _sendAnotherMfaCodeAsyncCommand.RaiseCanExecuteChanged();
            RaisePropertyChanged(() => ResendMfaEnabled);
        }

        void CreateStateTokenExpirationTimer(int stateTokenDuration)
        {
            // Fires once after the given milliseconds (period 0), or never when the duration is
            // not positive.
            _stateTokenExpirationTimer = new System.Threading.Timer(StateTokenExpirationTimer_Elapsed, null, stateTokenDuration > 0 ? stateTokenDuration : Timeout.Infinite, 0);
            _stateTokenExpired = false;
        }

        async void StateTokenExpirationTimer_Elapsed(object state)
        {
            // Once set, this flag keeps resend disabled for the rest of this screen, because only
            // recreating the timer clears it.
            _stateTokenExpired = true;

            _sendAnotherMfaCodeAsyncCommand.RaiseCanExecuteChanged();

            // Runs as async void from the timer callback, so any exception from logout is not
            // caught here.
            await _authenticationMediator.LogoutAsync();
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Sealed and empty, so no code screen built on this base sends analytics.
        /// </summary>
        public sealed override void SendAnalytics()
        {

        }

        #endregion
    }
}
