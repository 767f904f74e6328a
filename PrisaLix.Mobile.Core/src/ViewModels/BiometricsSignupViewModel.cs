/*
 * Asks the user to turn on biometric sign-in after login and, on confirmation, stores what that
 * sign-in needs. Prepare copies the sign-in state from the navigation parameter into fields, and
 * OnConfirm reads the email and password from them, so Prepare must run first. The button and
 * title texts choose fingerprint or face wording from the support status the device helper
 * reports. The cancel path is inherited unchanged.
 */
using PrisaLix.Mobile.Api.Enums;
using PrisaLix.Mobile.Api.Models.Request;
using PrisaLix.Mobile.Api.Models.Response;
using Account = PrisaLix.Mobile.Api.Models.Response.Account;
using PrisaLix.Mobile.Api.Models.Response.Authorization;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Localization;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.Core.ViewModels.Parameters;
using PrisaLix.Mobile.Core.Constants;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PrisaLix.Mobile.Core.ViewModels
{
    public sealed class BiometricsSignupViewModel : CancelConfirmViewModel<BiometricsSignupParameter>, IBiometricsViewModel
    {
        private readonly MvxInteraction _goToSettingsInteraction = new MvxInteraction();

        private readonly IDataStore _dataStore;
        private readonly IDeviceHelper _deviceHelper;

        public BiometricsSignupViewModel(IDataStore dataStore, IDeviceHelper deviceHelper)
        {
            _dataStore = dataStore;
            _deviceHelper = deviceHelper;
        }

        private ChatbotNavigator _chatbotNavigator;

        private string _deviceToken;
        private List<OktaFactor> _factors;
        private bool _isAuthOnly;
        private string _password;
        private ProfileLoginStatus _profileStatus;
        private int _sessionTokenExpiresAt;
        private string _stateToken;
        private string _userID;

        public override string BodyText => TextConstants.Alert_Message_AskForBiometrics;

        /// <summary>
        /// Any status other than FingerprintAvailable, including no biometrics at all, gets the
        /// Face ID wording.
        /// </summary>
        public override string ConfirmButtonText => DeviceSupportsFingerprint ? TextConstants.Text_EnableTouchID : TextConstants.Text_EnableFaceID;

        public override string CancelButtonText => TextConstants.Alert_Button_Cancel;

        /// <summary>
        /// Not cached: each read asks the device helper again, so the texts below follow the
        /// current status.
        /// </summary>
        public DeviceBiometricsSupportStatus DeviceBiometricsSupportStatus => _deviceHelper.GetDeviceBiometricsSupport();
        public bool DeviceSupportsFingerprint => DeviceBiometricsSupportStatus == DeviceBiometricsSupportStatus.FingerprintAvailable;
        public bool DeviceSupportsFace { get; }
        public MvxInteraction GoToSettingsInteraction { get; }

        /// <summary>
        /// True only when the profile status handed in through Prepare is MfaRequired.
        /// </summary>
        private bool NextScreenIsMfa => _profileStatus == ProfileLoginStatus.MfaRequired;

        /// <summary>
        /// Returns a resource name, not the text, and uses the same fingerprint-or-face choice as
        /// the confirm button.
        /// </summary>
        protected override string TitleLocalizationResource => DeviceSupportsFingerprint ? nameof(TextConstants.PageTitles_TouchID) : nameof(TextConstants.PageTitles_FaceID);

        public AnalyticsState AnalyticsState { get; }
        public DeviceBiometrics BiometricsUsed { get; }

        /// <summary>
        /// Copies the parameter's values one by one, so later changes to the parameter object's own
        /// fields do not reach these.
        /// </summary>
        public override void Prepare(BiometricsSignupParameter parameter)
        {
            _userID = parameter.Email;
            _password = parameter.Password;
            _stateToken = parameter.StateToken;
            _profileStatus = parameter.ProfileStatus;
            _factors = parameter.Factors;
            _deviceToken = parameter.DeviceToken;
            _sessionTokenExpiresAt = parameter.SessionTokenExpiresAt;
        }

        /// <summary>
        /// Keeps the password for biometric sign-in with this email (the sign-in form is filled
        /// from it and a new challenge lets the Login screen ask for biometrics), then closes with
        /// true.
        /// </summary>
        protected override async Task OnConfirm()
        {
            // Awaited first: if saving the password throws, the flags and cache below are left
            // unchanged and the screen does not close.
            await _dataStore.SavePasswordWithBiometricCheckAsync(_password);
            _dataStore.SaveBiometricsUsed(true);
            _deviceHelper.PersistObject(SharedPreferencesNames.BiometricsEmailId, _userID);
            _dataStore.PersistentDataCache.UsernameAndPasswordViewModel = new UsernameAndPasswordViewModel { Username = _userID, Password = _password };
            // The hash call's second output is discarded.
            _dataStore.KvpObjects[DataStoreConstants.LastAuthenticationChallenge] = Utilities.HashUtility.HashString(Guid.NewGuid().ToString(), out _);
            // Runs last, so the screen closes only after every value above has been stored.
            await base.OnConfirm();
        }
    }
}
