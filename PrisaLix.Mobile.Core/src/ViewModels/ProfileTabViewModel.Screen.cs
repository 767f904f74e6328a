using System;
using System.Threading.Tasks;
using MvvmCross.Commands;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.Enums;
using PrisaLix.Mobile.Core.Models;

namespace PrisaLix.Mobile.Core.ViewModels
{
    /// <summary>
    /// What the profile tab shows beside the profile: its texts, the avatar's look, the biometrics
    /// row and the account dropdown's open state.
    /// </summary>
    public sealed partial class ProfileTabViewModel
    {
        private IMvxCommand<bool> _biometricsSwitchCheckCommand;
        private IMvxCommand _unlinkDialogDismissedCommand;
        private IMvxCommand<bool> _dropdownIsOpenChanged;
        private bool _isDropdownOpen;
        private bool _visibleDropdownToggle;

        public string ManageMyAccountText => TextConstants.Text_ManageMyAccount;
        public string BiometricsText => TextConstants.Text_Biometrics;
        public string AddNewAccountText => TextConstants.ButtonText_AddAccount;
        public string ContactInformationText => TextConstants.Text_ContactInformation;
        public string NotificationsDisclosureText => TextConstants.Text_NotificationAndAlerts;
        public string MfaAuthenticationText => TextConstants.Text_MfaAuthentication;
        public string UnlinkAccountText => TextConstants.ButtonText_UnlinkAccount;
        public string PrivacyAndLegalLabelText => TextConstants.Text_PrivacyAndLegal;
        public string PrivacyAndMobileSecurityInfoText => TextConstants.Text_ViewPrivacyAndSecurityInformation;
        public string DataSharingPermissionsText => TextConstants.Text_DataSharingPermissions;
        public string ViewTermsAndConditionsText => TextConstants.Text_ViewTermsAndConditions;
        public string DocumentsAndFormsText => TextConstants.Text_DocumentsAndForms;
        public string LogoutButtonText => TextConstants.ButtonText_Logout;
        public string ProvideFeedbackText => TextConstants.ButtonText_FeedbackSurvey;

        /// <summary>
        /// The header behind the initials badge and the badge itself share the style guide's
        /// interaction colour; the badge is a circle of the header's row height.
        /// </summary>
        public System.Drawing.Color AvatarBackgroundColor => Colors.InteractionOnLight1;
        public float AvatarCornerRadius => 24;

        /// <summary>
        /// The name wraps onto as many lines as it needs.
        /// </summary>
        public int NameLines => 0;

        /// <summary>
        /// The unlink text is left-aligned like the other rows (0 is UITextAlignment.Left).
        /// </summary>
        public int UnlinkAccountTextAlignment => 0;

        /// <summary>
        /// An account is selected to unlink.
        /// </summary>
        public bool IsUnlinkAccountButtonEnabled => SelectedAccount is not null;

        /// <summary>
        /// The biometrics row can be switched once the device's biometrics are set up.
        /// </summary>
        public bool IsBiometricPreferenceEnabled =>
            _deviceHelper.GetDeviceBiometricsSupport() is DeviceBiometricsSupportStatus.FaceAvailable or DeviceBiometricsSupportStatus.FingerprintAvailable;

        /// <summary>
        /// The switch's new state turns biometric sign-in on or off.
        /// </summary>
        public IMvxCommand<bool> BiometricsSwitchCheckCommand => _biometricsSwitchCheckCommand ??= new MvxCommand<bool>(biometricsUsed =>
        {
            _dataStore.SaveBiometricsUsed(biometricsUsed);
            BiometricsIsUsed = biometricsUsed;
        });

        /// <summary>
        /// The answer to the unlink question goes to the question's own handler.
        /// </summary>
        public IMvxCommand UnlinkDialogDismissedCommand => _unlinkDialogDismissedCommand ??= new MvxCommand<DialogOptionResult>(ConfrimUnlink_OnUserResponse);

        /// <summary>
        /// Taps on the screen are watched only while the account dropdown is open (a tap closes
        /// it).
        /// </summary>
        public bool ShouldDetectViewTaps => _isDropdownOpen;

        /// <summary>
        /// True asks the screen to reload the dropdown from the selected account.
        /// </summary>
        public bool VisibleDropdownToggle
        {
            get => _visibleDropdownToggle;
            set => SetProperty(ref _visibleDropdownToggle, value);
        }

        /// <summary>
        /// The account dropdown opened (true) or closed; an opened one is reloaded.
        /// </summary>
        public IMvxCommand<bool> DropdownIsOpenChanged => _dropdownIsOpenChanged ??= new MvxCommand<bool>(isOpen =>
        {
            _isDropdownOpen = isOpen;
            RaisePropertyChanged(nameof(ShouldDetectViewTaps));
            VisibleDropdownToggle = isOpen;
        });

        /// <summary>
        /// A tap elsewhere closes the dropdown once the delay has passed.
        /// </summary>
        public async void OnHandleDelayedViewTap(double delayInMilliseconds)
        {
            await Task.Delay(TimeSpan.FromMilliseconds(delayInMilliseconds));
            _isDropdownOpen = false;
            RaisePropertyChanged(nameof(ShouldDetectViewTaps));
        }

        /// <summary>
        /// The screen is about to show: the unlink button follows the account selected now.
        /// </summary>
        public void ViewPresenting() => RaisePropertyChanged(nameof(IsUnlinkAccountButtonEnabled));

        /// <summary>
        /// The screen is about to hide: the dropdown closes with it.
        /// </summary>
        public void ViewDismissing() => _isDropdownOpen = false;
    }
}
