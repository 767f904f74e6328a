/*
 * Builds the profile tab as one vertical StackView inside KeyboardFriendlyScrollView: an avatar
 * header, account actions, an account picker with a dropdown, settings rows with switches, privacy
 * and legal links, logout and feedback. CreateView creates the views, checks biometric support
 * through LAContext and the resolved IDeviceHelper to choose the biometric row's text, and wires
 * the tap on the account info view. CreateBindings links labels, switches and commands to
 * ProfileTabViewModel, and binds two setter-only properties of the controller:
 * UpdateAccountDropdown reloads the dropdown, and Interaction subscribes to alert requests.
 * OnInteractionRequested shows a cancel/confirm dialog and passes its result to
 * UnlinkDialogDismissedCommand.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.Models;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Constants;
using PrisaLix.Mobile.iOS.Converters;
using PrisaLix.Mobile.iOS.Services;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using LocalAuthentication;
using CoreGraphics;
using Foundation;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Presenters.Attributes;
using MvvmCross.Platforms.Ios.Views;
using MvvmCross.ViewModels;
using UIKit;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Themes.Resources;

namespace PrisaLix.Mobile.iOS.Views
{
    [MvxTabPresentation(WrapInNavigationController = false, TabIconName = "TabSettingIcon", TabName = "TabTitle_Profile")]
    public sealed class ProfileTabViewController
        : BaseTabViewController<ProfileTabViewModel>
    {
        private StackView _contentStackView;
        private UIView _headerView;
        private PaddedLabel _profileInitialsLabel;
        private PaddedLabel _profileNameLabel;
        private PaddedTextView _nameSSNTextView;

        private AnnotatedTextStyles AnnotatedStyles = new AnnotatedTextStyles(UiConstants.BoxSpacing);
        private ButtonWithImage _manageMyAccountButton;
        /// <summary>
        /// Biometric preference row; its text is chosen in CreateView from the device's
        /// capabilities.
        /// </summary>
        private LabelAndSwitchWithLeftIconView _biometricsButton;

        private UIView _sectionSpacer1;
        private ButtonWithImage _addNewAccountButton;
        private PaddedLabel _accountSettingsLabel;
        private AccountInfoView _accountInfoView;
        private DropdownView _dropdownView;
        /// <summary>
        /// The first recognizer sits on the account info view and toggles the dropdown; the second
        /// calls OnViewTap, and its Enabled state follows ShouldDetectViewTaps.
        /// </summary>
        private UITapGestureRecognizer _accountInfoTapGestureRecognizer;
        private UITapGestureRecognizer _screenTapGestureRecognizer;

        private UIView _sectionSpacer2;
        private ButtonWithImageAndLeftIcon _contactInformationButton;
        private LabelAndSwitchWithLeftIconView _paperlessBillingButton;
        private ButtonWithImageAndLeftIcon _notificationsAndAlertsButton;
        private ButtonWithImageAndLeftIcon _mfaAuthenticationButton;
        private PaddedButton _unlinkAccountButton;
        private UIView _unlinkBorder;

        private PaddedLabel _privacyAndLegalLabel;

        private LabelAndSwitchView _dataSharingPermissionsButton;
        private ButtonWithImage _viewPrivacySecurityInfoButton;
        private ButtonWithImage _viewTermsAndConditionsButton;
        private ButtonWithImage _documentsAndFormsButton;

        private UIStackView _logoutButtonContainer;
        private PaddedButton _logoutButton;

        private PaddedButton _provideFeedbackButton;


        /// <summary>
        /// Results of the biometric check in CreateView; only the Face ID flag affects the row's
        /// text.
        /// </summary>
        private bool _deviceSupportsTouchID;
        private bool _deviceSupportsFaceID;

        /// <summary>
        /// Resolved from the Mvx IoC container in CreateView, and only while still null.
        /// </summary>
        private IDeviceHelper _deviceHelper;

        /// <summary>
        /// The interaction currently subscribed to, kept so its handler can be detached when
        /// another one arrives.
        /// </summary>
        private IMvxInteraction<CancelConfirmAlertQuestion> _interaction;

        private bool _updateAccountDropdown;

        protected override sealed bool ScreenDisplaysLiveChatIcon => true;

        protected override sealed bool UseScrollViewForEntireView => true;

        protected override sealed bool DetectViewTap => true;

        /// <summary>
        /// Moves the OnInteractionRequested subscription from the previous interaction to the new
        /// one, so requests from the old interaction no longer reach this controller.
        /// </summary>
        public IMvxInteraction<CancelConfirmAlertQuestion> Interaction
        {
            set
            {
                if (_interaction != null)
                {
                    _interaction.Requested -= OnInteractionRequested;
                }

                _interaction = value;
                _interaction.Requested += OnInteractionRequested;
            }
        }

        /// <summary>
        /// On true, reloads the dropdown with each item's Data (null when DropdownItems is null,
        /// through ?.) and re-assigns the account info view's model; false is ignored.
        /// </summary>
        public bool UpdateAccountDropdown
        {
            set
            {
                if (value == true)
                {
                    _dropdownView.LoadCarDisplayElements(ViewModel.DropdownItems?.Select(item => item.Data).ToList());
                    _accountInfoView.ViewModel = ViewModel.SelectedAccount;
                }
            }
        }

        public ProfileTabViewController() { }

        /// <summary>
        /// Creates and orders the views and attaches tap targets; this is also where biometric
        /// support is read, so the row's text is fixed for the life of the view.
        /// </summary>
        protected override sealed void CreateView()
        {
            _headerView = UIFactory.CreateView();
            _profileInitialsLabel = new PaddedLabel(Style.ProfileInitials, new Padding.Builder()
                .SetTop(UiConstants.PaddingStandard)
                .SetBottom(UiConstants.PaddingStandard)
                .SetLeft(UiConstants.PaddingStandard)
                .SetRight(UiConstants.PaddingStandard)
                .Build());

            _profileNameLabel = new PaddedLabel(Style.Base, new Padding.Builder()
                .SetBottom(UiConstants.PaddingStandard)
                .SetLeft(UiConstants.PaddingStandard)
                .SetRight(UiConstants.PaddingStandard)
                .Build());

            _nameSSNTextView = new PaddedTextView(Style.Base, new Padding.Builder()
                .SetTop(UiConstants.PaddingStandard)
                .SetBottom(UiConstants.PaddingStandard)
                .SetLeft(UiConstants.PaddingStandard)
                .SetRight(UiConstants.PaddingStandard)
                .Build())
            {
                ScrollEnabled = false,
                TextAlignment = UITextAlignment.Center
            };

            _manageMyAccountButton = new ButtonWithImage();

            // Resolving only when null keeps an already set helper.
            if (_deviceHelper == null)
            {
                _deviceHelper = Mvx.IoCProvider.Resolve<IDeviceHelper>();
            }
            // Only the error from CanEvaluatePolicy is passed on; the helper methods decide Face
            // ID and Touch ID support from it.
            LAContext biometricDeviceService = new LAContext();
            biometricDeviceService.CanEvaluatePolicy(LAPolicy.DeviceOwnerAuthentication, out var biometricAuthenticationError);
            _deviceSupportsFaceID = _deviceHelper.SupportsFaceID(biometricAuthenticationError);
            _deviceSupportsTouchID = _deviceHelper.SupportsTouchID(biometricAuthenticationError);

            // The Face ID text key is used when Face ID is supported; in every other case,
            // including no biometrics at all, the Touch ID key is used, and whether the row shows
            // at all is left to the BiometricsOptionVisibile binding.
            var biometricButtonText = _deviceSupportsFaceID ? "OPTIONS_USE_FACEID" : "OPTIONS_USE_TOUCHID";
            _biometricsButton = new LabelAndSwitchWithLeftIconView(biometricButtonText);

            _sectionSpacer1 = UIFactory.CreateHorizontalDivider();

            _addNewAccountButton = new ButtonWithImage();
            _accountSettingsLabel = new PaddedLabel(Style.ProfileHeaders, new Padding.Builder()
                .SetTop(UiConstants.PaddingExtraSmall)
                .SetBottom(UiConstants.PaddingExtraSmall)
                .Build());
            // This recognizer's target, OnAccountInfoTap, is added at the end of CreateView.
            _accountInfoView = new AccountInfoView();
            _accountInfoTapGestureRecognizer = new UITapGestureRecognizer();
            _accountInfoView.AddGestureRecognizer(_accountInfoTapGestureRecognizer);

            _screenTapGestureRecognizer = new UITapGestureRecognizer();

            _dropdownView = new DropdownView();
            _updateAccountDropdown = false;

            _sectionSpacer2 = UIFactory.CreateHorizontalDivider();

            _contactInformationButton = new ButtonWithImageAndLeftIcon();
            _notificationsAndAlertsButton = new ButtonWithImageAndLeftIcon();
            _mfaAuthenticationButton = new ButtonWithImageAndLeftIcon();
            _paperlessBillingButton = new LabelAndSwitchWithLeftIconView("Profile_BtnTitle_PaperlessBilling");
            // The left padding is one point larger than the right.
            _unlinkAccountButton = new PaddedButton(new Padding.Builder()
                .SetTop(UiConstants.PaddingStandard)
                .SetBottom(UiConstants.PaddingStandard)
                .SetLeft(UiConstants.PaddingSmall + 1)
                .SetRight(UiConstants.PaddingSmall)
                .Build())
            {
                TitleLabel =
                {
                    Font = Theme.Current.Style(Style.Base).Font.RegularFont,
                    TextColor = Theme.Current.Style(Style.Base).TextColor
                }
            };
            _unlinkBorder = new DescriptionLabel();

            _privacyAndLegalLabel = new PaddedLabel(Style.ProfileHeaders, new Padding.Builder()
                .SetTop(UiConstants.PaddingStandard)
                .SetBottom(UiConstants.PaddingExtraSmall)
                .Build());

            _dataSharingPermissionsButton = new LabelAndSwitchView();
            _viewPrivacySecurityInfoButton = new ButtonWithImage();
            _viewTermsAndConditionsButton = new ButtonWithImage();
            _documentsAndFormsButton = new ButtonWithImage();

            _logoutButtonContainer = new UIStackView();
            _logoutButton = new PaddedButton();
            _provideFeedbackButton = new PaddedButton
            {
                BackgroundColor = Theme.Current.Style(Style.Secondary).BackgroundColor,
                TitleLabel =
                {
                    Font = UIFont.PreferredBody,
                    TextColor = Theme.Current.Style(Style.Base).TextColor
                }
            };

            // Top-to-bottom order of the whole screen; Fill alignment stretches each row to the
            // full width, and SpacingType.None adds no gaps between rows.
            _contentStackView = new StackView
            {
                Axis = UILayoutConstraintAxis.Vertical,
                Alignment = UIStackViewAlignment.Fill,
                Distribution = UIStackViewDistribution.EqualSpacing,
                SpacingType = SpacingType.None,
                Subviews = new UIView[]
                {
                    _headerView,
                    _profileInitialsLabel,
                    _profileNameLabel,
                    _nameSSNTextView,
                    _manageMyAccountButton,
                    _biometricsButton,
                    _accountSettingsLabel,
                    _accountInfoView,
                    _dropdownView,
                    _addNewAccountButton,
                    _sectionSpacer1,
                    _sectionSpacer2,
                    _contactInformationButton,
                    _paperlessBillingButton,
                    _notificationsAndAlertsButton,
                    _mfaAuthenticationButton,
                    _unlinkBorder,
                    _unlinkAccountButton,
                    _privacyAndLegalLabel,
                    _dataSharingPermissionsButton,
                    _viewPrivacySecurityInfoButton,
                    _viewTermsAndConditionsButton,
                    _documentsAndFormsButton,
                    _logoutButton,
                    _provideFeedbackButton
                }
            };

            var doubleTapRecognizer = new UITapGestureRecognizer();
            doubleTapRecognizer.NumberOfTapsRequired = 2;
            KeyboardFriendlyScrollView.AddGestureRecognizer(doubleTapRecognizer);

            // Only the content stack is added to the scroll view; every row reaches the screen
            // through it.
            KeyboardFriendlyScrollView.AddSubview(_contentStackView);

            // Assigned once instead of bound, so a later change to ManageMyAccountCommand on the
            // view model is not picked up.
            _manageMyAccountButton.ClickCommand = ViewModel.ManageMyAccountCommand;
            _accountInfoTapGestureRecognizer.AddTarget(OnAccountInfoTap);
            _screenTapGestureRecognizer.AddTarget(() => OnViewTap(_screenTapGestureRecognizer));
        }

        /// <summary>
        /// The content stack is as wide as the scroll view and at least as tall; the two top rows
        /// get a scaled height, and SetTouchableHeight is applied after the constraints are added.
        /// </summary>
        protected override sealed void CreateConstraints()
        {
            View.AddConstraints(
                KeyboardFriendlyScrollView.AtTopOf(View),
                KeyboardFriendlyScrollView.AtRightOf(View),
                KeyboardFriendlyScrollView.AtLeftOf(View),
                KeyboardFriendlyScrollView.WithRelativeWidth(View, 1f),

                _contentStackView.Width().GreaterThanOrEqualTo().WidthOf(KeyboardFriendlyScrollView),

                // Make it at least as tall as the screen height.
                _contentStackView.Height().GreaterThanOrEqualTo().HeightOf(KeyboardFriendlyScrollView),
                _contentStackView.WithRelativeWidth(KeyboardFriendlyScrollView, 1f),

                _spinner.WithSameTop(View),
                _spinner.WithRelativeWidth(View, 1f),
                _spinner.WithSameCenterX(View),

                _manageMyAccountButton.WithScaledHeight(_contentStackView, 4.7f),
                _biometricsButton.WithScaledHeight(_contentStackView, 4.7f)
            );

            _manageMyAccountButton.SetTouchableHeight();
            _biometricsButton.SetTouchableHeight();
        }

        protected override sealed void CreateBindings()
        {
            var set = this.CreateBindingSet<ProfileTabViewController, ProfileTabViewModel>();
            // The header and the initials label share AvatarBackgroundColor, converted through
            // NativeColor.
            set.Bind(_headerView).For(v => v.BackgroundColor).To(vm => vm.AvatarBackgroundColor).WithConversion("NativeColor");

            // The name label is bound twice to ProfileUserFullName, once as its default target and
            // once as Text; its line count comes from NameLines.
            set.Bind(_profileNameLabel).To(vm => vm.ProfileUserFullName);
            set.Bind(_profileNameLabel).For(v => v.Text).To(vm => vm.ProfileUserFullName);
            set.Bind(_profileNameLabel).For(v => v.Lines).To(vm => vm.NameLines);
            set.Bind(_profileInitialsLabel).For(v => v.BackgroundColor).To(vm => vm.AvatarBackgroundColor).WithConversion("NativeColor");
            // Binding the layer's CornerRadius rounds the initials label by AvatarCornerRadius.
            set.Bind(_profileInitialsLabel).For(v => v.Layer.CornerRadius).To(vm => vm.AvatarCornerRadius);
            set.Bind(_profileInitialsLabel).For(v => v.Text).To(vm => vm.ProfileInitials);

            // The SSN note is bound as the default target and again as attributed text through
            // AnnotatedTextValueToString.
            set.Bind(_nameSSNTextView).To(vm => vm.NameSSNNoteText);
            set.Bind(_nameSSNTextView).For(v => v.NSAttributedText)
                .To(vm => vm.NameSSNNoteText)
                .WithConversion("AnnotatedTextValueToString");


            set.Bind(_manageMyAccountButton).For(v => v.Title).To(vm => vm.ManageMyAccountText);
            set.Bind(_biometricsButton.Label).For(v => v.Text).To(vm => vm.BiometricsText);
            // The switch shows BiometricsIsUsed, and toggling it runs
            // BiometricsSwitchCheckCommand.
            set.Bind(_biometricsButton.Switch)
               .For(v => v.On)
               .To(vm => vm.BiometricsIsUsed);
            // The row's enabled state and its label opacity both follow
            // IsBiometricPreferenceEnabled, the opacity through BoolToDashboardDescriptionOpacity.
            set.Bind(_biometricsButton).For(v => v.Visible).To(vm => vm.BiometricsOptionVisibile);
            set.Bind(_biometricsButton).For(v => v.Enabled).To(vm => vm.IsBiometricPreferenceEnabled);
            set.Bind(_biometricsButton).For(v => v.IntractableLabelOpacity).To(vm => vm.IsBiometricPreferenceEnabled)
                .WithConversion("BoolToDashboardDescriptionOpacity");
            set.Bind(_biometricsButton.Switch).For(v => v.Command).To(vm => vm.BiometricsSwitchCheckCommand);



            // The dropdown's label shows the selected account's AccountSelectText.
            set.Bind(_dropdownView.AccountsNameLabel).To(vm => vm.SelectedAccount.AccountSelectText);
            set.Bind(_addNewAccountButton).For(v => v.Title).To(vm => vm.AddNewAccountText);
            // The click target is named by string for ButtonWithImage.ClickCommand.
            set.Bind(_addNewAccountButton).For(nameof(Custom.ButtonWithImage.ClickCommand)).To(vm => vm.AddAcountCommand);
            // The section heading shows the selected dropdown item's Title.
            set.Bind(_accountSettingsLabel).For(v => v.Text).To(vm => vm.SelectedDropdownItem.Title);
            // A picked account row becomes the selected dropdown item.
            _dropdownView.InvokeOnCommand = new MvvmCross.Commands.MvxCommand<PrisaLix.Mobile.Api.Models.Response.Account>(account => ViewModel.SelectedDropdownItem = ViewModel.DropdownItems.FirstOrDefault(item => item.Data == account));

            // IsOpenChanged is given DropdownIsOpenChanged, the same command that OnAccountInfoTap
            // runs directly.
            set.Bind(_dropdownView).For(v => v.IsOpenChanged).To(vm => vm.DropdownIsOpenChanged);
            // The controller binds its own setter-only properties by name: VisibleDropdownToggle
            // drives UpdateAccountDropdown, and vm.Interaction goes to the Interaction setter.
            set.Bind(this).For(nameof(UpdateAccountDropdown)).To(vm => vm.VisibleDropdownToggle);
            set.Bind(this).For(nameof(Interaction)).To(vm => vm.Interaction);
            // The account info view's model follows SelectedAccount and is also set again by
            // UpdateAccountDropdown.
            set.Bind(_accountInfoView).For(v => v.ViewModel).To(vm => vm.SelectedAccount);

            set.Bind(_contactInformationButton.Label).For(v => v.Text).To(vm => vm.ContactInformationText);
            set.Bind(_notificationsAndAlertsButton.Label).For(v => v.Text).To(vm => vm.NotificationsDisclosureText);
            set.Bind(_mfaAuthenticationButton.Label).For(v => v.Text).To(vm => vm.MfaAuthenticationText);
            set.Bind(_unlinkAccountButton).For(v => v.Title).To(vm => vm.UnlinkAccountText);
            set.Bind(_unlinkAccountButton.TitleLabel).For(v => v.TextAlignment).To(vm => vm.UnlinkAccountTextAlignment);
            set.Bind(_privacyAndLegalLabel).For(v => v.Text).To(vm => vm.PrivacyAndLegalLabelText);
            set.Bind(_viewPrivacySecurityInfoButton).For(v => v.Title).To(vm => vm.PrivacyAndMobileSecurityInfoText);
            set.Bind(_dataSharingPermissionsButton.Label).For(v => v.Text).To(vm => vm.DataSharingPermissionsText);
            set.Bind(_dataSharingPermissionsButton.Switch).For(v => v.On).To(vm => vm.ToggleDataShare);
            set.Bind(_viewTermsAndConditionsButton).For(v => v.Title).To(vm => vm.ViewTermsAndConditionsText);
            set.Bind(_documentsAndFormsButton).For(v => v.Title).To(vm => vm.DocumentsAndFormsText);
            set.Bind(_logoutButton).For(v => v.Title).To(vm => vm.LogoutButtonText);
            // The rows that open the profile's other screens, and the logout.
            set.Bind(_contactInformationButton).For(nameof(ButtonWithImageAndLeftIcon.ClickCommand)).To(vm => vm.UpdateContactInfoCommand);
            set.Bind(_notificationsAndAlertsButton).For(nameof(ButtonWithImageAndLeftIcon.ClickCommand)).To(vm => vm.NotificationSubscriptionsCommand);
            set.Bind(_mfaAuthenticationButton).For(nameof(ButtonWithImageAndLeftIcon.ClickCommand)).To(vm => vm.ManageMfaCommand);
            set.Bind(_viewPrivacySecurityInfoButton).For(v => v.ClickCommand).To(vm => vm.PrivacyAndSecurityCommand);
            set.Bind(_documentsAndFormsButton).For(v => v.ClickCommand).To(vm => vm.DocumentsAndFormsCommand);
            // The terms button passes TermsAndConditionsUrl as the parameter to
            // OpenUrlInBrowserCommand.
            set.Bind(_viewTermsAndConditionsButton).For(v => v.ClickCommand).To(vm => vm.OpenUrlInBrowserCommand).CommandParameter(Core.Constants.Urls.TermsAndConditionsUrl);
            set.Bind(_logoutButton).For(v => v.ClickCommand).To(vm => vm.LogoutCommand);
            set.Bind(_paperlessBillingButton.Label).For(v => v.Text).To(vm => vm.PaperlessBillingSwitchText);
            // The paperless switch shows PaperlessToggle.
            set.Bind(_paperlessBillingButton.Switch)
                .For(v => v.On)
                .To(vm => vm.PaperlessToggle);
            set.Bind(_provideFeedbackButton).For(v => v.Title).To(vm => vm.ProvideFeedbackText);
            set.Bind(_provideFeedbackButton).For(v => v.ClickCommand).To(vm => vm.AlwaysOnFeedbackSurveyCommand);
            // Screen taps reach OnViewTap only while ShouldDetectViewTaps is true.
            set.Bind(_screenTapGestureRecognizer).For(v => v.Enabled).To(vm => vm.ShouldDetectViewTaps);
            set.Bind(_provideFeedbackButton).For(v => v.Visible).To(vm => vm.CanShowFeedbackButton);

            set.Bind(_unlinkAccountButton)
                .For(v => v.ClickCommand)
                .To(vm => vm.ShowUnlinkAlertCommand);
            // The unlink button always runs ShowUnlinkAlertCommand; only its title colour changes
            // with IsUnlinkAccountButtonEnabled, through UnlinkAccountButtonEnabledValueConverter.
            set.Bind(_unlinkAccountButton)
                .For(v => v.TitleColor)
                .To(vm => vm.IsUnlinkAccountButtonEnabled)
                .WithConversion<UnlinkAccountButtonEnabledValueConverter>();
            set.Apply();
        }

        /// <summary>
        /// The view model is told the screen is presenting after the base class has run.
        /// </summary>
        public override sealed void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            ViewModel.ViewPresenting();
        }

        /// <summary>
        /// The view model is told the screen is dismissing before the base class runs.
        /// </summary>
        public override sealed void ViewWillDisappear(bool animated)
        {
            ViewModel.ViewDismissing();
            base.ViewWillDisappear(animated);
        }

        /// <summary>
        /// Toggles the dropdown, scrolls it into view and reports its new state to the view model,
        /// then ends editing if the keyboard seems to be up.
        /// </summary>
        private void OnAccountInfoTap()
        {
            _dropdownView.IsVisible = !_dropdownView.IsVisible;
            KeyboardFriendlyScrollView.ScrollRectToVisible(_dropdownView.Frame, yOffset: 75, animated: true);
            ViewModel.DropdownIsOpenChanged.Execute(_dropdownView.IsVisible);

            // The keyboard counts as visible when the view is shorter than the tab bar
            // controller's view minus one biometric row: with 812 and a 50-point row the limit is
            // 762, so a 500-point view ends editing.
            var keyboardVisible = View.Frame.Height < (TabBarController.View.Frame.Height - _biometricsButton.Frame.Height);

            if (keyboardVisible)
            {
                View.EndEditing(true);
            }
        }


        /// <summary>
        /// Passes a 700 ms delay to the view model, then closes the dropdown and requests a new
        /// layout whatever the view model does.
        /// </summary>
        public override sealed void OnViewTap(UITapGestureRecognizer recognizer)
        {
            var delayInMilliseconds = 700.0;
            ViewModel.OnHandleDelayedViewTap(delayInMilliseconds);

            _dropdownView.IsVisible = false;
            View.SetNeedsLayout();
        }

        private void DropdownVisibilityChanged(object sender, bool isOpen)
        {
            View.SetNeedsLayout();
        }

        /// <summary>
        /// An async void event handler: the dialog runs after the event returns, and its result
        /// reaches the view model only after the user answers.
        /// </summary>
        private async void OnInteractionRequested(object sender, MvxValueEventArgs<CancelConfirmAlertQuestion> eventArgs)
        {
            // The alert is presented from the selected tab's navigation controller when that is an
            // MvxBaseNavigationController, and from this controller otherwise.
            var settingsNavController = TabBarController.ViewControllers[TabBarController.SelectedIndex] as MvxBaseNavigationController;
            var cancelConfirmAlerServce = new CancelConfirmAlertService((UIViewController)settingsNavController ?? this, eventArgs.Value);
            // The first await shows the alert and its result is discarded; the second waits for
            // the user's choice, which is then passed to UnlinkDialogDismissedCommand.
            _ = await cancelConfirmAlerServce.CreateCancelConfirmAlert();
            var dialogResult = await cancelConfirmAlerServce.WaitForResult();

            ViewModel.UnlinkDialogDismissedCommand.Execute(dialogResult);
        }
    }
}
