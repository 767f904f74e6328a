/*
 * Builds the login screen. It has email and password fields with inline validation, remember-email
 * and biometrics switches, login, register and biometrics-login buttons, a column of forgot links,
 * a footer row of links, and a version label fixed to the bottom of the view. CreateView fills the
 * fields through helper methods, then adds them in a fixed order to one vertical StackView; the
 * version label is added outside that stack. CreateBindings ties fields, switches and buttons to
 * LoginViewModel and also binds several write-only controller properties, whose setters restyle
 * validation, retitle the password toggle, or present the biometrics and app-update alerts.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using PrisaLix.Mobile.iOS.Extensions;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using PrisaLix.Mobile.Core.Helpers;
using PrisaLix.Mobile.Core.ViewModels;
using Urls = PrisaLix.Mobile.Core.Constants.Urls;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using PrisaLix.Mobile.Core.Services;
using PrisaLix.Mobile.Models.AppSettings;
using System;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
	public sealed class LoginViewController : NoNavigationBarViewController<LoginViewModel>
	{
        // Content
        private StackView _loginContentStackView;
        private BorderedTextField _emailIdTextField;
        private BorderedTextField _passwordTextField;
        private UIButton _togglePasswordButton;
        private InlineValidationView _emailIdInlineValidationView;
        private InlineValidationView _passwordInlineValidationView;
        private LabelAndSwitchView _rememberEmailIdLabelAndSwitch;
		private LabelAndSwitchView useBiometricsLabelAndSwitch;
		private PaddedButton _loginButton;
        private PaddedButton _registerButton;
		private PaddedButton _loginWithBiometricsButton;
		private UIStackView _forgotLinksVIew;
        private UIButton _forgotEmailAddressButton;
        private UIButton _forgotPasswordButton;
        private UIView _forgotSeparatorView;
        private UIButton _faqsButton;
        private UILabel _separator1Label;
        private UIButton _privacyAndSecurityButton;
        private UILabel _separator2Label;
        private UIButton _contactUsButton;
        private UIStackView _linksView;

        // Spacers
        private UIView _passwordToRememberEmailIdSeparator;
        private UIView _switchToButtonSeparator;
        private UIView _loginToLoginButtonSeparator;
        private UIView _loginToRegisterButtonSeparator;
        private UIView _registerToForgotLinksSeparator;
        private UIView _forgotLinksToBottomLinksSeparator;
        private UIView _bottomSeparator;

        // Version Label
        private UILabel _appBuildNumberLabel;

        // Read when the links row is created.
        private readonly AppSettings _settings = Mvx.IoCProvider.Resolve<IAppSettingsService>().AppSettings;

        // Icon Animation
        private UIImageView _userIconActive;
        private UIImageView _userIconInactive;
        private UIImageView _passwordIconActive;
        private UIImageView _passwordIconInactive;

		protected sealed override bool UseScrollViewForEntireView => true;

		protected sealed override bool DetectViewTap => true;

		protected sealed override bool HideKeyboardOnViewTap => true;

        protected sealed override bool UseDarkStatusBar => true;

		protected sealed override bool DetectKeyboardAppearance => true;

        /// <summary>
        /// Target of the binding to EmailId.HasError. True shows the validation view, turns the
        /// border red and sets the enter-email message. False hides the view and makes the border
        /// gray but leaves the last message in place.
        /// </summary>
        public bool EmailIdIsEmpty
        {
            set
            {
                _emailIdInlineValidationView.Hidden = !value;

                _emailIdTextField.Layer.BorderColor = value ? UIColor.Red.CGColor : UIColor.Gray.CGColor;

                if (value)
                    _emailIdInlineValidationView.InvalidMessage = Strings.LoginEnterEmailError;
            }
        }

        /// <summary>
        /// Works like EmailIdIsEmpty but is driven by Password.HasError and uses the enter-password
        /// message.
        /// </summary>
        public bool PasswordIsEmpty
        {
            set
            {
                _passwordInlineValidationView.Hidden = !value;

                _passwordTextField.Layer.BorderColor = value ? UIColor.Red.CGColor : UIColor.Gray.CGColor;

                if (value)
                    _passwordInlineValidationView.InvalidMessage = Strings.LoginEnterPasswordError;
            }
        }

        /// <summary>
        /// Bound to the password's show-password state, so the toggle button's title follows the
        /// view model rather than being set here.
        /// </summary>
        public string ShowPasswordText
        {
            set => _togglePasswordButton.SetTitle(value, UIControlState.Normal);
        }

        /// <summary>
        /// Bound to ShowSetupBiometricsOption. Only true does anything: each time the binding
        /// delivers true, a new setup alert is presented. False neither shows nor dismisses
        /// anything.
        /// </summary>
        public bool SetupBiometrics
        {
            set
            {
                if (value)
                {
                    ShowSetupBiometricsAlert();
                }
            }
        }

        /// <summary>
        /// Bound to the view model's ShowAppUpdateAlert. Each true value presents the update alert;
        /// false is ignored.
        /// </summary>
        public bool ShouldShowAppUpdateAlert
        {
            set
            {
                if (value)
                {
                    ShowAppUpdateAlert();
                }
            }
        }

        /// <summary>
        /// Every helper call must come before AddViewsToContentStack, which reads all the fields
        /// the helpers fill. CreateVersionLabel comes last and reads ViewModel, so ViewModel must
        /// be set by the time CreateView runs.
        /// </summary>
        protected sealed override void CreateView()
		{
            _loginContentStackView = new StackView() { Axis = UILayoutConstraintAxis.Vertical };
            AddSubview(_loginContentStackView);
            CreateEmailIdView();
            CreatePasswordView();
            CreateValidationViews();
            CreateSwitches();
            CreateButtons();
            CreateForgotLinksView();
            CreateLinkView();

            // Spacers
            _passwordToRememberEmailIdSeparator = new UIView();
            _switchToButtonSeparator = new UIView();
            _loginToLoginButtonSeparator = new UIView();
            _loginToRegisterButtonSeparator = new UIView();
            _registerToForgotLinksSeparator = new UIView();
            _forgotLinksToBottomLinksSeparator = new UIView();
            _bottomSeparator = new UIView();
            AddViewsToContentStack();
            CreateVersionLabel();

            // Ensure view layout is up to date before forcing scroll to top
            View.LayoutIfNeeded();
            // The 1-by-1 rect at the origin names the very top of the content, so scrolling it
            // into view returns MainScrollView to its top.
            MainScrollView.ScrollRectToVisible(new CGRect(0, 0, 1, 1), true);
        }

        /// <summary>
        /// The content stack is pinned to View's left and top with View's width, and its bottom is
        /// tied to MainScrollView, so the scrolling content ends where the stack ends.
        /// </summary>
        protected sealed override void CreateConstraints()
		{
			_loginContentStackView.AtLeftTopOf(View).Width().EqualTo().WidthOf(View);
			_loginContentStackView.View().AtBottomOf(MainScrollView);

            // Animations
            var userIconHeight = (Strings.Locale == Language.Spanish) ? 45.0 : 45.0;

			_userIconActive.WithSameWidth(_emailIdTextField).WithSameHeight(_emailIdTextField).AtLeftTopOf(_emailIdTextField, (-UIConstants.LargePadding));
			_userIconInactive.AtLeftTopOf(_emailIdTextField, (nfloat)(-userIconHeight - UIConstants.Padding));

			_passwordIconActive.WithSameWidth(_passwordTextField).WithSameHeight(_passwordTextField).AtLeftTopOf(_passwordTextField, (-UIConstants.LargePadding));
			_passwordIconInactive.AtLeftTopOf(_passwordTextField, (nfloat)(-userIconHeight - UIConstants.Padding));
        }

        /// <summary>
        /// The default text bindings carry EmailId.Value and Password.Value. HasError drives two
        /// things: each field's TextFieldValidation and the EmailIdIsEmpty/PasswordIsEmpty setters.
        /// </summary>
        protected sealed override void CreateBindings()
		{
			var bindingSet = this.CreateBindingSet<LoginViewController, LoginViewModel>();

            bindingSet.Bind(_emailIdTextField).To(vm => vm.EmailId.Value);
            bindingSet.Bind(_emailIdTextField).For(v => v.TextFieldValidation).To(vm => vm.EmailId.HasError).OneWay();
            bindingSet.Bind(_passwordTextField).To(vm => vm.Password.Value);
            bindingSet.Bind(_passwordTextField).For(v => v.TextFieldValidation).To(vm => vm.Password.HasError).OneWay();
            bindingSet.Bind(this).For(nameof(EmailIdIsEmpty)).To(vm => vm.EmailId.HasError);
            bindingSet.Bind(this).For(nameof(PasswordIsEmpty)).To(vm => vm.Password.HasError);
            bindingSet.Bind(_rememberEmailIdLabelAndSwitch).For(v => v.Value).To(vm => vm.RememberEmailId);
			bindingSet.Bind(useBiometricsLabelAndSwitch).For(v => v.Value).To(vm => vm.SetupBiometricsOptionSelected);
			bindingSet.Bind(_loginButton.Button).To(vm => vm.LoginCommand);
            bindingSet.Bind(_registerButton.Button).To(vm => vm.RegisterCommand);
			bindingSet.Bind(_loginWithBiometricsButton.Button).To(vm => vm.LoginWithBiometricCommand);
			bindingSet.Bind(_loginWithBiometricsButton).For(v => v.BindVisible()).To(vm => vm.ShowLoginWithBiometricsButton);
			// Three link buttons share OpenUrlInBrowserCommand and differ only in the URL passed
			// as the command parameter. Privacy and security uses its own navigation command
			// instead.
			bindingSet.Bind(_forgotEmailAddressButton).To(vm => vm.OpenUrlInBrowserCommand).CommandParameter(Urls.ForgotEmailAddressUrl);
            bindingSet.Bind(_forgotPasswordButton).To(vm => vm.OpenUrlInBrowserCommand).CommandParameter(Urls.ResetPasswordUrl);
            bindingSet.Bind(_faqsButton).To(vm => vm.OpenUrlInBrowserCommand).CommandParameter(Urls.FaqUrl);
            bindingSet.Bind(_privacyAndSecurityButton).To(vm => vm.NavigateToPrivacySecurityPageCommand);
            bindingSet.Bind(_contactUsButton).To(vm => vm.OpenUrlInBrowserCommand).CommandParameter(Urls.ContactUsUrl);
            bindingSet.Bind(_togglePasswordButton).To(vm => vm.TogglePasswordCommand);
            bindingSet.Bind(this).For(nameof(ShowPasswordText)).To(vm => vm.Password.ShowPasswordButtonSelected);
            // These two bindings, like the others that target this controller by name, call the
            // write-only setters defined above whenever the view model's flags change.
            bindingSet.Bind(this).For(nameof(SetupBiometrics)).To(vm => vm.ShowSetupBiometricsOption);
            bindingSet.Bind(this).For(nameof(ShouldShowAppUpdateAlert)).To(vm => vm.ShowAppUpdateAlert);

            bindingSet.Apply();
		}

		/// <summary>
		/// The array order is the on-screen order from top to bottom, and the empty separator views
		/// sit between groups as spacing. Array.ForEach passes each view to AddStackedSubview in
		/// turn, so every field used here must already exist.
		/// </summary>
		private void AddViewsToContentStack()
		{
            var allViews = new UIView[]
            {
                _emailIdTextField,
                _emailIdInlineValidationView,
                _passwordToRememberEmailIdSeparator,
                _passwordTextField,
                _passwordInlineValidationView,
                _rememberEmailIdLabelAndSwitch,
                useBiometricsLabelAndSwitch,
                _switchToButtonSeparator,
                _loginButton,
                _loginToLoginButtonSeparator,
                _loginWithBiometricsButton,
                _loginToRegisterButtonSeparator,
                _registerButton,
                _registerToForgotLinksSeparator,
                _forgotLinksVIew,
                _forgotLinksToBottomLinksSeparator,
                _linksView,
                _bottomSeparator,
            };

            Array.ForEach(allViews, _loginContentStackView.AddStackedSubview);
		}

        private void CreateEmailIdView()
        {
            _emailIdTextField = new BorderedTextField()
            {
                ReturnKeyType = UIReturnKeyType.Next,
                KeyboardType = UIKeyboardType.EmailAddress,
                AutocapitalizationType = UITextAutocapitalizationType.None,
				Placeholder = Strings.LoginEmailOrAccountNumberPlaceholder
			};
			_emailIdTextField.Font = Fonts.Subheading;
			// VoiceOver reads the placeholder text as the field's name, because the accessibility
			// label is copied from it.
			_emailIdTextField.AccessibilityLabel = _emailIdTextField.Placeholder;
		}

        private void CreatePasswordView()
        {
			_passwordTextField = new BorderedTextField()
            {
                ReturnKeyType = UIReturnKeyType.Go,
                SecureTextEntry = true,
				Placeholder = Strings.Password
			};
			_passwordTextField.Font = Fonts.Subheading;
			_passwordTextField.AccessibilityLabel = _passwordTextField.Placeholder;
			// The show/hide toggle sits at the field's right end; its title is bound.
			_togglePasswordButton = new UIButton(UIButtonType.System) { AccessibilityIdentifier = "TogglePassword" };
			// RightViewMode.Always keeps the toggle visible whether or not the field is being
			// edited or has text.
			_passwordTextField.RightView = _togglePasswordButton;
			_passwordTextField.RightViewMode = UITextFieldViewMode.Always;
		}

		/// <summary>
		/// These views start in their default state. The EmailIdIsEmpty and PasswordIsEmpty setters
		/// set their visibility and message once the bindings are applied.
		/// </summary>
		private void CreateValidationViews()
		{
			_emailIdInlineValidationView = new InlineValidationView();
			_passwordInlineValidationView = new InlineValidationView();
		}

        private void CreateSwitches()
        {
            _rememberEmailIdLabelAndSwitch = new LabelAndSwitchView()
            {
				AccessibilityLabel = Strings.LoginRememberEmailIdCheckbox
            };
			useBiometricsLabelAndSwitch = new LabelAndSwitchView()
			{
				AccessibilityLabel = Strings.LoginUseBiometricsCheckbox
			};
			_rememberEmailIdLabelAndSwitch.Label.Text = Strings.LoginRememberEmailIdCheckbox;
			useBiometricsLabelAndSwitch.Label.Text = Strings.LoginUseBiometricsCheckbox;
			_rememberEmailIdLabelAndSwitch.Label.Font = _rememberEmailIdLabelAndSwitch.Label.Font.WithSize(21);
			// Derived from the remember switch's label font, so both switch labels share the same
			// face at 21 points.
			useBiometricsLabelAndSwitch.Label.Font = _rememberEmailIdLabelAndSwitch.Label.Font.WithSize(21);
		}

        private void CreateButtons()
        {
            _loginButton = new PaddedButton(PrimaryButtonStyle.Instance, Strings.LoginActionText);
            // The accessibility label joins LoginActionText and the inner label's text, separated
            // by a space.
            _loginButton.Button.AccessibilityLabel = $"{Strings.LoginActionText} {_loginButton.InnerView.Label.Text}";
            _registerButton = new PaddedButton(SecondaryButtonStyle.Instance, Strings.LoginRegisterNowText);
			_loginWithBiometricsButton = new PaddedButton(BiometricsButtonStyle.Instance, Strings.BiometricsLoginAction);
        }

        private void CreateForgotLinksView()
        {
            _forgotEmailAddressButton = MakeLinkButton("Forgot Account Number or Email?", LinkStyle.NoIconLink);
            _forgotPasswordButton = MakeLinkButton(Strings.LoginForgotPassword, LinkStyle.NoIconLink);
            _forgotSeparatorView = new HorizontalSeparator(UIColor.GMMutedSilver);
            // A vertical column with PaddingDouble spacing: the two link buttons, then the
            // horizontal separator below them.
            _forgotLinksVIew = new UIStackView(new UIView[]
            {
                _forgotEmailAddressButton,
				_forgotPasswordButton,
				_forgotSeparatorView,
			})
            {
                Axis = UILayoutConstraintAxis.Vertical,
                Spacing = UIConstants.PaddingDouble,
            };
        }

        /// <summary>
        /// Three text buttons separated by "|" labels in a horizontal stack; EqualSpacing gives
        /// every gap between them the same width.
        /// </summary>
        private void CreateLinkView()
        {
            _faqsButton = MakeLinkButton(Strings.PrimaryMenuFAQs, LinkStyle.NoIconLink);
            _privacyAndSecurityButton = MakeLinkButton(Strings.LoginLegalPrivacyLabel, LinkStyle.NoIconLink);
            _contactUsButton = MakeLinkButton(Strings.LoginContactUsHeaderLabel, LinkStyle.NoIconLink);

            _separator1Label = new UILabel()
            {
                TextAlignment = UITextAlignment.Center,
                Font = Fonts.P,
                TextColor = UIColor.GMMutedSilver,
                Text = "|",
                AccessibilityLabel = Strings.NavigationAccessibilityHeadingTitle
            };

            _separator2Label = new UILabel()
            {
                TextAlignment = UITextAlignment.Center,
                Font = Fonts.P,
                TextColor = UIColor.GMMutedSilver,
                Text = "|",
                AccessibilityLabel = Strings.NavigationAccessibilityHeadingTitle
            };

            _linksView = new UIStackView(new UIView[]
            {
                _faqsButton,
                _separator1Label,
                _privacyAndSecurityButton,
                _separator2Label,
                _contactUsButton,
            })
            {
                Axis = UILayoutConstraintAxis.Horizontal,
                Spacing = UIConstants.PaddingDouble,
                Distribution = UIStackViewDistribution.EqualSpacing,
            };

            // The whole footer row is hidden if the settings report either private beta or
            // policy-only mode. _settings was resolved when the controller was constructed, so
            // this reflects the settings as they were at that moment.
            _linksView.Hidden = (BuildSettingsHelper.IsInPrivateBeta(_settings) || BuildSettingsHelper.IsInPolicyOnlyMode(_settings));
        }

        /// <summary>
        /// ViewModel must already be available here, because the label text comes from
        /// AppBuildVersionString when the label is created.
        /// </summary>
        private void CreateVersionLabel()
        {
            _appBuildNumberLabel = new UILabel()
            {
                AccessibilityLabel = "AndroidLoginVersionBadge",
                Text = ViewModel.AppBuildVersionString,
                TextColor = UIColor.GMMutedSilver,
                Font = Fonts.Small,
                Lines = 2,
            };

            // The label is added to View rather than to the content stack. It is pinned to View's
            // left, right and bottom with BottomAppBuildNumberOffset, then brought to the front of
            // View's subviews so it draws over them.
            View.AddSubview(_appBuildNumberLabel);

            _appBuildNumberLabel.AtRightOf(View, UIConstants.BottomAppBuildNumberOffset);
            _appBuildNumberLabel.AtBottomOf(View, UIConstants.BottomAppBuildNumberOffset);
            _appBuildNumberLabel.AtLeftOf(View, UIConstants.BottomAppBuildNumberOffset);

            View.BringSubviewToFront(_appBuildNumberLabel);
        }

        /// <summary>
        /// Returns a system-type button with the given title in the P font.
        /// </summary>
        private static UIButton MakeLinkButton(string title, LinkStyle style)
        {
            var button = new UIButton(UIButtonType.System);
            button.SetTitle(title, UIControlState.Normal);
            button.TitleLabel.Font = Fonts.P;
            return button;
        }

		/// <summary>
		/// Yes selects the biometrics setup option and No clears it. The No action uses
		/// the Cancel style, so iOS treats it as the dismiss action.
		/// </summary>
		private void ShowSetupBiometricsAlert()
		{
			var message = Strings.BiometricsActivationSpiel;
			var title = Strings.BiometricsActivationHeader;

			void yes(UIAlertAction action)
			{
				ViewModel.SetupBiometricsOptionSelected = true;
			}

			var okAction = UIAlertAction.Create(Strings.Yes, UIAlertActionStyle.Default, yes);

			void no(UIAlertAction action)
			{
				ViewModel.SetupBiometricsOptionSelected = false;
			}

			var cancelAction = UIAlertAction.Create(Strings.No, UIAlertActionStyle.Cancel, no);

			var alert = UIAlertController.Create(title, message, UIAlertControllerStyle.Alert);

            alert.AddAction(okAction);
			alert.AddAction(cancelAction);

			PresentViewController(alert, true, null);
		}

		/// <summary>
		/// Both ForceUpdate and OptionalUpdate are cleared on the view model before the alert
		/// appears, so they are reset whichever button is chosen. Update Now runs
		/// GoToAppStoreCommand. Close runs an empty handler, so it only dismisses the alert, as any
		/// UIAlertController action does.
		/// </summary>
		private void ShowAppUpdateAlert()
		{
			var title = Strings.AppUpdateAlertTitle;
			var message = Strings.AppUpdateAlertSpiel;

			ViewModel.ForceUpdate = ViewModel.OptionalUpdate = false;

			void ok(UIAlertAction action)
			{
				ViewModel.GoToAppStoreCommand.Execute();
			}
			void updateLater(UIAlertAction action)
			{
				// Do nothing
			}

			var alert = UIAlertController.Create(title, message, UIAlertControllerStyle.Alert);

            alert.AddAction(UIAlertAction.Create(Strings.UpdateNow, UIAlertActionStyle.Default, ok));
			alert.AddAction(UIAlertAction.Create(Strings.Close, UIAlertActionStyle.Default, updateLater));

			PresentViewController(alert, true, null);
		}
	}
}
