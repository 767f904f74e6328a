/*
 * Builds the modal screen where the user enters an MFA passcode: a notice, a passcode field, a
 * remember-device switch, a send-another-code area and a continue button, all stacked in the
 * keyboard-aware scroll view. CreateView creates the main stack, DrawMfa then builds every
 * control, DrawSendAnotherCode lets subclasses add to the send-again area, and DrawContent last
 * sets texts from view-model state, which needs the controls to exist. Bindings tie the field and
 * the switch to the passcode and remember-device values, and the buttons to the verify and resend
 * commands. Subclasses extend the bindings through the CreateBindings overload.
 */
using PrisaLix.Mobile.Core.Extensions;
using PrisaLix.Mobile.Core.Constants;
using PrisaLix.Mobile.Core.ViewModels.Base;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using PrisaLix.Mobile.Core.Converters;
using MvvmCross.Platforms.Ios.Views;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views.Base
{
    public abstract class BaseMfaViewController<TMfaViewModel> : ModalNavigationViewController<TMfaViewModel> where TMfaViewModel : BaseMfaViewModel
    {
        protected StackView _mainContentStack;

        protected StackView _mfaStack;
        protected PaddedLabel _mfaNoticeHeader;
        protected PaddedLabel _mfaNoticeLabel;
        protected BorderedTextField _mfaPassCodeTextField;
        protected LabelAndSwitchView _rememberDeviceSwitch;
        protected PaddedButton _continueToDashboardButton;

        protected StackView _sendAnotherCodeStack;
        protected LabelWithLeftIcon _sendAnotherCodeLabel;
        protected HorizontalDivider _divider;
        protected StackView _countdownView;
        protected PaddedTextView _sendAnotherCodeText;
        protected PaddedButton _sendAnotherCodeButton;

        protected sealed override bool UseScrollViewForEntireView => true;
        protected sealed override bool DetectViewTap => true;
        protected sealed override bool HideKeyboardOnViewTap => true;
        /// <summary>
        /// This is read from the view model each time it is asked for, so ViewModel must already be
        /// set whenever the base class queries it.
        /// </summary>
        protected sealed override bool UseDarkStatusBar => ViewModel.FetchDarkStatusBar();
        protected sealed override bool DetectKeyboardAppearance => true;
        protected sealed override bool ScreenDisplaysLiveChatIcon => true;

        protected sealed override void CreateView()
        {
            _mainContentStack = new StackView(0, null, KeyboardFriendlyScrollView)
            {
                Distribution = UIStackViewDistribution.Fill
            };

            DrawMfa();
            DrawSendAnotherCode();
            DrawContent();
        }

        /// <summary>
        /// This dereferences NavigationController, so call it only once the controller sits inside
        /// a navigation stack. It picks the back arrow from the same FetchDarkStatusBar result that
        /// the status bar uses.
        /// </summary>
        protected void SetNavigationIcon()
        {
            if (ViewModel.FetchDarkStatusBar())
                NavigationController.NavigationBar.SetBackIconToDarkArrow();
            else
                NavigationController.NavigationBar.SetBackIconToLightArrow();
        }

        protected void DrawContent()
        {
            // For enrolled users, the header is passed to MoveTo with _mfaStack and index 0 and
            // gets the existing-user description in a bold font. Otherwise its text depends on
            // whether a code request has already been sent.
            if (ViewModel.IsEnrolled)
            {
                _mfaNoticeHeader.MoveTo(_mfaStack, 0);
                _mfaNoticeHeader.SetTextFromMarkup(Strings.Mfa_NoMfaDeviceDescriptionRememberDeviceExistingUsers);
                _mfaNoticeHeader.Font = Light.BodyBoldLargeFont;
            }
            else
            {
                _mfaNoticeHeader.SetTextFromMarkup(ViewModel.MfaRequestSent ? Strings.Mfa_SendConfirmation_PassCodeSent : Strings.Mfa_NoMfaDeviceTitle);
            }

            // Once the resend limit is reached, the countdown text shows the limit message instead
            // of the view model's own text.
            _sendAnotherCodeText.Text = ViewModel.MaxResendAttempts ? Strings.Mfa_RequestMax_Message : ViewModel.SendAnotherCodeText;

            // This runs last because it takes the button, label and text view that DrawMfa
            // created.
            ViewModel.EnableSendPasscodeLabels(_sendAnotherCodeButton, _sendAnotherCodeLabel, _sendAnotherCodeText);
        }

        protected override void CreateConstraints()
        {
            // The side margins are equal: the stack starts LargeMargins in and is two LargeMargins
            // narrower, so with a margin of 16 it would be 32 narrower than the view.
            _mainContentStack
                .InnerPinTop(KeyboardFriendlyScrollView, Light.LargeMargins)
                .WithSameLeft(CurrentView, Light.LargeMargins)
                .WithSameWidth(CurrentView, -(Light.LargeMargins * 2))
                .WithSameCenterX(CurrentView)
                .WithSameCenterY(CurrentView)
                .Apply();
        }

        protected sealed override void CreateBindings()
        {
            var set = this.CreateBindingSet<IMvxIosView<TMfaViewModel>, TMfaViewModel>();
            CreateBindings(set);
            set.Apply();
        }

        /// <summary>
        /// Overrides should call this base method so the title, commands, field and switch stay
        /// bound; the sealed CreateBindings applies the set after this returns.
        /// </summary>
        protected virtual void CreateBindings(MvxFluentBindingDescriptionSet<IMvxIosView<TMfaViewModel>, TMfaViewModel> set)
        {
            set.Bind(ModalTitleLabel).For(v => v.Text).To(vm => vm.Title);
            set.Bind(_mfaNoticeHeader)
               .To(vm => vm.Title);

            set.Bind(_continueToDashboardButton)
               .To(vm => vm.VerifyMfaAsyncCommand);

            // The tappable label and the send-code button bound below both run the same resend
            // command, so either control requests a new code.
            set.Bind(_sendAnotherCodeLabel)
               .For(v => v.BindTap())
               .To(vm => vm.SendAnotherMfaCodeAsyncCommand);

            // Where the code went.
            set.Bind(_mfaNoticeLabel)
               .To(vm => vm.MfaNotice)
               .WithConversion(new StringFormatConverter(), Strings.Mfa_VerificationCodeSentMessage);

            set.Bind(_sendAnotherCodeButton)
               .To(vm => vm.SendAnotherMfaCodeAsyncCommand);

            set.Bind(_mfaPassCodeTextField)
               .To(vm => vm.MfaPassCode);

            // This binds the switch inside the compound view rather than the compound view itself,
            // so toggling it writes RememberDevice.
            set.Bind(_rememberDeviceSwitch.Switch)
               .To(vm => vm.RememberDevice);
        }

        private void DrawMfa()
        {
            _mfaStack = new StackView(0, null, _mainContentStack)
            {
                Distribution = UIStackViewDistribution.Fill
            };

            _mfaNoticeHeader = new PaddedLabel(0, 0, _mfaStack)
            {
                Font = Dark.BodyRegularLargeFont,
                Lines = 0
            };

            // Starts with the unformatted message text, which the MfaNotice binding replaces with
            // the formatted version.
            _mfaNoticeLabel = new PaddedLabel(0, Light.DefaultMargins, _mfaStack)
            {
                Text = Strings.Mfa_VerificationCodeSentMessage,
                Font = Dark.BodyRegularLargeFont,
                Lines = 0
            };

            // Autocorrection and capitalization are off so the typed code reaches MfaPassCode as
            // entered; the keyboard is NamePhonePad.
            _mfaPassCodeTextField = new BorderedTextField(0, Light.DefaultMargins, _mfaStack)
            {
                AutocorrectionType = UITextAutocorrectionType.No,
                AutocapitalizationType = UITextAutocapitalizationType.None,
                KeyboardType = UIKeyboardType.NamePhonePad
            };
            _mfaPassCodeTextField.AccessibilityLabel = Strings.Mfa_CodeField_AccessibilityLabel;
            // The field's UI-automation id.
            _mfaPassCodeTextField.AccessibilityIdentifier = "MFA Placeholder";

            _rememberDeviceSwitch = new LabelAndSwitchView(Strings.Mfa_RememberDeviceLabel, Light.LargeMargins, _mfaStack);

            // Holds the tappable send-again label, the horizontal countdown row and the send-code
            // button, in that order.
            _sendAnotherCodeStack = new StackView(0, Light.LargeMargins, _mfaStack)
            {
                Distribution = UIStackViewDistribution.Fill
            };

            _sendAnotherCodeLabel = new LabelWithLeftIcon(_sendAnotherCodeStack)
            {
                Label = { Text = Strings.Mfa_SendAnotherCode }
            };

            _divider = new HorizontalDivider(_sendAnotherCodeLabel);

            _countdownView = new StackView(0, null, _sendAnotherCodeStack)
            {
                Distribution = UIStackViewDistribution.Fill,
                Axis = UILayoutConstraintAxis.Horizontal
            };

            _sendAnotherCodeButton = new PaddedButton(0, 0, _sendAnotherCodeStack)
            {
                Text = Strings.SelectMfa_SendCodeButton,
                BackgroundColor = UIColor.Clear,
                ShouldFillWidth = true,
                TitleLabel =
                {
                    Font = Dark.BodyBoldXLargeFont
                }
            };

            _sendAnotherCodeText = new PaddedTextView(0, 0, _countdownView)
            {
                Font = Dark.BodyBoldXLargeFont
            };

            _continueToDashboardButton = new PaddedButton(0, 0, _mfaStack)
            {
                Text = Strings.Mfa_ContinueToMyDashboardCallToAction,
                TitleColor = ColorConstants.Fonts.WhiteText,
                ShouldFillWidth = true
            };
        }

        /// <summary>
        /// Empty hook called between DrawMfa and DrawContent, so overrides can add to the
        /// send-again stack before any texts are set.
        /// </summary>
        protected virtual void DrawSendAnotherCode()
        {
        }
    }
}
