/*
 * Builds a scrolling account-management screen. It shows the user's email, three password fields,
 * a password requirements note, inline validation messages, an update button, and a link-style
 * button that deletes the profile. CreateView starts an empty content stack and calls seven
 * helpers in a fixed order; each helper makes one group of views and assigns it to the stack. Each
 * password field carries a toggle button inside its right edge that runs a view-model command.
 * Three write-only properties on this controller, bound to each field's Value, turn secure entry
 * on or off, and three more show or hide the toggles from each field's empty flag.
 */
using System;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.Core.Resources;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Themes.Resources;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross.Binding.BindingContext;
using UIKit;
using Cirrious.FluentLayouts.Touch;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class ManageMyAccountViewController : PushedNavigationViewController<ManageMyAccountViewModel>
    {
        private StackView _contentStackView;
        private PaddedLabel _emailLabel;
        private PaddedLabel _emailInfoLabel;
        private PaddedLabel _currentPasswordLabel;
        private BorderedTextField _currentPasswordTextField;
        private UIButton _toggleCurrentPasswordButton;
        private InlineValidationView _currentPasswordInlineValidationView;
        /// <summary>
        /// Each field has an active and an inactive icon preloaded. The create methods put the
        /// active image on the toggle buttons.
        /// </summary>
        private readonly UIImageView _currentPasswordIconActive = new UIImageView(ImageProvider.GetImage(ImageResource.ViewPasswordIconActive));
        private readonly UIImageView _currentPasswordIconInactive = new UIImageView(ImageProvider.GetImage(ImageResource.ViewPasswordIcon));
        private readonly UIImageView _newPasswordIconActive = new UIImageView(ImageProvider.GetImage(ImageResource.ViewPasswordIconActive));
        private readonly UIImageView _newPasswordIconInactive = new UIImageView(ImageProvider.GetImage(ImageResource.ViewPasswordIcon));
        private readonly UIImageView _confirmPasswordIconActive = new UIImageView(ImageProvider.GetImage(ImageResource.ViewPasswordIconActive));
        private readonly UIImageView _confirmPasswordIconInactive = new UIImageView(ImageProvider.GetImage(ImageResource.ViewPasswordIcon));
        private PaddedLabel _newPasswordLabel;
        private BorderedTextField _newPasswordTextField;
        private UIButton _toggleNewPasswordButton;        
        private InlineValidationView _newPasswordInlineValidationView;
        private BorderedTextField _confirmPasswordTextField;
        private UIButton _toggleConfirmPasswordButton;
        private InlineValidationView _confirmPasswordInlineValidationView;
        private PaddedTextView _passwordRequirements;
        private PaddedButton _updatePasswordButton;
        private PaddedButton _deleteProfileButton;

        protected override sealed bool ScreenDisplaysLiveChatIcon => false;
        protected override sealed bool UseScrollViewForEntireView => true;
        protected override sealed bool DetectViewTap => true;
        protected override sealed bool HideKeyboardOnViewTap => true;
        protected override sealed bool DetectKeyboardAppearance => true;

        /// <summary>
        /// Binding target, set through nameof in CreateBindings from CurrentPassword.Value. It has
        /// no getter.
        /// </summary>
        public string ShowCurrentPasswordText
        {
            // Secure entry is on when the value is null or empty, or when it contains the
            // resource's hidden-input text, and off otherwise. For example, an empty value keeps
            // the field masked, while a value without that text is shown in plain form.
            set => _currentPasswordTextField.SecureTextEntry = string.IsNullOrEmpty(value) || value.Contains(CommonResources.ManageMyAccountPasswordHiddenInputText);
        }

        /// <summary>
        /// Same rule as the current-password setter, applied to the new-password field and driven
        /// by NewPassword.Value.
        /// </summary>
        public string ShowNewPasswordText
        {
            set => _newPasswordTextField.SecureTextEntry = string.IsNullOrEmpty(value) || value.Contains(CommonResources.ManageMyAccountPasswordHiddenInputText);
        }

        /// <summary>
        /// Same rule again, for the confirm field and driven by ConfirmPassword.Value.
        /// </summary>
        public string ShowConfirmPasswordText
        {
            set => _confirmPasswordTextField.SecureTextEntry = string.IsNullOrEmpty(value) || value.Contains(CommonResources.ManageMyAccountPasswordHiddenInputText);
        }

        /// <summary>
        /// Bound to the field's IsValueEmpty. An empty field hides its toggle button, and typing
        /// the first character shows it.
        /// </summary>
        public bool CurrentPasswordIsEmpty
        {
            set => _toggleCurrentPasswordButton.Hidden = value;
        }

        /// <summary>
        /// Hides the new-password toggle while that field is empty.
        /// </summary>
        public bool NewPasswordIsEmpty
        {
            set => _toggleNewPasswordButton.Hidden = value;
        }

        /// <summary>
        /// Hides the confirm toggle while that field is empty.
        /// </summary>
        public bool ConfirmPasswordIsEmpty
        {
            set => _toggleConfirmPasswordButton.Hidden = value;
        }

        /// <summary>
        /// Style set passed to the annotation converter for the email info and the requirements
        /// text.
        /// </summary>
        public AnnotatedTextStyles AnnotatedStyles => AnnotatedTextStyles.Instance;

        protected override sealed void CreateView()
        {
            base.CreateView();
            // The stack starts with no subviews. Margins are 16 on top, 24 at the sides and 40 at
            // the bottom.
            _contentStackView = new StackView()
            {
                LayoutMarginsRelativeArrangement = true,
                StackLayoutMargins = new UIEdgeInsets(16, 24, 40, 24),
                Subviews = new UIView[] { }
            };

            // The helpers run in this order, each assigning its views to the content stack. All of
            // them must run before CreateBindings, which reads the fields they fill.
            CreateEmailInfoView();
            CreateCurrentPasswordView();
            CreateNewPasswordView();
            CreateConfirmPasswordView();
            CreatePasswordRequirementsView();
            CreateValidationViews();
            CreateButtonViews();

            Add(_contentStackView);
        }

        protected override sealed void CreateConstraints()
        {
            _contentStackView.EdgesToSuperview();
        }

        protected override sealed void CreateBindings()
        {
            var bindings = this.CreateBindingSet<ManageMyAccountViewController, ManageMyAccountViewModel>();
            // The email info is selectable annotated text, converted with the shared styles.
            bindings.Bind(_emailInfoLabel).For(v => v.SelectableAnnotated).To(s => s.EmailInfo).WithConversion("AnnotatedTextStyles", AnnotatedStyles);
            // Each change of the current password's Value goes through ShowCurrentPasswordText,
            // which recomputes the field's secure entry.
            bindings.Bind(this).For(nameof(ShowCurrentPasswordText)).To(s => s.CurrentPassword.Value);
            bindings.Bind(ShowValidation).For(v => v.VisibleWithFade).To(s => s.ShowValidation);

            bindings.Bind(_currentPasswordTextField).For(v => v.PlaceholderText).To(s => s.ValidCurrentPasswordFormat);
            bindings.Bind(_currentPasswordTextField).For(v => v.Text).To(vm => vm.CurrentPassword.Value);
            // The current password's message and its text fade in while HasError is true. The new
            // and confirm fields use HasError the same way.
            bindings.Bind(_currentPasswordInlineValidationView.ShowValidationMessage()).For(v => v.VisibleWithFade).To(vm => vm.CurrentPassword.HasError);
            bindings.Bind(_currentPasswordInlineValidationView).For(v => v.Text).To(vm => vm.CurrentPassword.FirstErrorMessage);
            bindings.Bind(_currentPasswordInlineValidationView).For(v => v.VisibleWithFade).To(vm => vm.CurrentPassword.HasError);
            // The toggle shows only while the field has a value.
            bindings.Bind(this).For(nameof(CurrentPasswordIsEmpty)).To(s => s.CurrentPassword.IsValueEmpty);
            // A tap runs the view model's toggle command. Masking on screen changes only through
            // ShowCurrentPasswordText, that is, when Value changes.
            bindings.Bind(_toggleCurrentPasswordButton).To(vm => vm.ToggleCurrentPasswordCommand);

            bindings.Bind(this).For(nameof(ShowNewPasswordText)).To(s => s.NewPassword.Value);
            bindings.Bind(_newPasswordTextField).For(v => v.PlaceholderText).To(s => s.ValidNewPasswordFormat);
            bindings.Bind(_newPasswordTextField).For(v => v.Text).To(vm => vm.NewPassword.Value);
            bindings.Bind(_newPasswordInlineValidationView.ShowValidationMessage()).For(v => v.VisibleWithFade).To(vm => vm.NewPassword.HasError);
            bindings.Bind(_newPasswordInlineValidationView).For(v => v.Text).To(vm => vm.NewPassword.FirstErrorMessage);
            bindings.Bind(_newPasswordInlineValidationView).For(v => v.VisibleWithFade).To(vm => vm.NewPassword.HasError);
            bindings.Bind(this).For(nameof(NewPasswordIsEmpty)).To(s => s.NewPassword.IsValueEmpty);
            bindings.Bind(_toggleNewPasswordButton).To(vm => vm.ToggleNewPasswordCommand);

            bindings.Bind(this).For(nameof(ShowConfirmPasswordText)).To(s => s.ConfirmPassword.Value);
            bindings.Bind(_confirmPasswordTextField).For(v => v.PlaceholderText).To(s => s.ValidConfirmPasswordFormat);
            bindings.Bind(_confirmPasswordTextField).For(v => v.Text).To(vm => vm.ConfirmPassword.Value);
            bindings.Bind(_confirmPasswordInlineValidationView.ShowValidationMessage()).For(v => v.VisibleWithFade).To(vm => vm.ConfirmPassword.HasError);
            bindings.Bind(_confirmPasswordInlineValidationView).For(v => v.Text).To(vm => vm.ConfirmPassword.FirstErrorMessage);
            bindings.Bind(_confirmPasswordInlineValidationView).For(v => v.VisibleWithFade).To(vm => vm.ConfirmPassword.HasError);
            bindings.Bind(this).For(nameof(ConfirmPasswordIsEmpty)).To(s => s.ConfirmPassword.IsValueEmpty);
            bindings.Bind(_toggleConfirmPasswordButton).To(vm => vm.ToggleConfirmPasswordCommand);

            // The requirements are selectable annotated text, converted with the same styles as
            // the email info.
            bindings.Bind(_passwordRequirements).For(v => v.SelectableAnnotated).To(s => s.PasswordRequirementsText).WithConversion("AnnotatedTextStyles", AnnotatedStyles);
            
            bindings.Bind(_updatePasswordButton).For("Title").To(vm => vm.UpdatePasswordText);
            // The update button runs UpdatePasswordCommand, and its title comes from
            // UpdatePasswordText.
            bindings.Bind(_updatePasswordButton).To(vm => vm.UpdatePasswordCommand);

            bindings.Bind(_deleteProfileButton).For("Title").To(vm => vm.DeleteThisProfileText);
            // The delete link runs DeleteOnlineProfileCommand, and its title comes from
            // DeleteThisProfileText.
            bindings.Bind(_deleteProfileButton).To(vm => vm.DeleteOnlineProfileCommand);

            bindings.Apply();
        }

        /// <summary>
        /// Sets a header text from resources, plus a body label whose annotated text is bound
        /// later.
        /// </summary>
        private void CreateEmailInfoView()
        {
            _emailLabel = new PaddedLabel()
            {
                Style = Style.Header3,
                Text = CommonResources.ManageMyAccountEmailHeaderIdProofingText
            };

            _emailInfoLabel = new PaddedLabel()
            {
                Style = Style.BodyText
            };

            _contentStackView.Subviews = new[]
            {
                _emailLabel,
                _emailInfoLabel
            };
        }      
        
        private void CreateCurrentPasswordView()
        {
            _currentPasswordLabel = new PaddedLabel()
            {
                Style = Style.Header3,
                Text = CommonResources.ManageMyAccountCurrentPasswordHeaderText
            };

            // 52-point field height; the toggle insets below are measured against it.
            _currentPasswordTextField = new BorderedTextField()
            {
                PreferredHeight = 52
            };

            _toggleCurrentPasswordButton = new UIButton();
            // The toggle is placed inside the field's own view, 12 points from its right edge and
            // 20 from the top and bottom. At the preferred 52 points, that leaves the button 12
            // points tall. It starts hidden until the bound empty flag reports text.
            _currentPasswordTextField.View.AddSubview(_toggleCurrentPasswordButton);
            _toggleCurrentPasswordButton.RightAnchor.ConstraintEqualTo(_currentPasswordTextField.RightAnchor, -12).Active = true;
            _toggleCurrentPasswordButton.TopAnchor.ConstraintEqualTo(_currentPasswordTextField.TopAnchor, 20).Active = true;
            _toggleCurrentPasswordButton.BottomAnchor.ConstraintEqualTo(_currentPasswordTextField.BottomAnchor, -20).Active = true;
            _toggleCurrentPasswordButton.SetImage(_currentPasswordIconActive.Image, UIControlState.Normal);
            _toggleCurrentPasswordButton.BackgroundColor = UIColor.Clear;
            _toggleCurrentPasswordButton.Hidden = true;

            _contentStackView.Subviews = new UIView[]
            {
                _currentPasswordLabel,
                _currentPasswordTextField
            };
        }
        
        private void CreateNewPasswordView()
        {
            _newPasswordLabel = new PaddedLabel()
            {
                Style = Style.Header3,
                Text = CommonResources.ManageMyAccountNewPasswordHeaderText
            };

            _newPasswordTextField = new BorderedTextField()
            {
                PreferredHeight = 52
            };

            _toggleNewPasswordButton = new UIButton();
            // Same placement as the current-password toggle: right 12, top and bottom 20, active
            // icon, clear background, hidden at first.
            _newPasswordTextField.View.AddSubview(_toggleNewPasswordButton);
            _toggleNewPasswordButton.RightAnchor.ConstraintEqualTo(_newPasswordTextField.RightAnchor, -12).Active = true;
            _toggleNewPasswordButton.TopAnchor.ConstraintEqualTo(_newPasswordTextField.TopAnchor, 20).Active = true;
            _toggleNewPasswordButton.BottomAnchor.ConstraintEqualTo(_newPasswordTextField.BottomAnchor, -20).Active = true;
            _toggleNewPasswordButton.SetImage(_newPasswordIconActive.Image, UIControlState.Normal);
            _toggleNewPasswordButton.BackgroundColor = UIColor.Clear;
            _toggleNewPasswordButton.Hidden = true;

            _contentStackView.Subviews = new UIView[]
            {
                _newPasswordLabel,
                _newPasswordTextField
            };
        }   

        private void CreateConfirmPasswordView()
        {
            // The confirm field has no header label of its own, unlike the other two, and it uses
            // the body text style.
            _confirmPasswordTextField = new BorderedTextField()
            {
                Style = Style.BodyText,
                PreferredHeight = 52
            };

            _toggleConfirmPasswordButton = new UIButton();
            // Same toggle placement and starting state as the other two fields.
            _confirmPasswordTextField.View.AddSubview(_toggleConfirmPasswordButton);
            _toggleConfirmPasswordButton.RightAnchor.ConstraintEqualTo(_confirmPasswordTextField.RightAnchor, -12).Active = true;
            _toggleConfirmPasswordButton.TopAnchor.ConstraintEqualTo(_confirmPasswordTextField.TopAnchor, 20).Active = true;
            _toggleConfirmPasswordButton.BottomAnchor.ConstraintEqualTo(_confirmPasswordTextField.BottomAnchor, -20).Active = true;
            _toggleConfirmPasswordButton.SetImage(_confirmPasswordIconActive.Image, UIControlState.Normal);
            _toggleConfirmPasswordButton.BackgroundColor = UIColor.Clear;
            _toggleConfirmPasswordButton.Hidden = true;

            _contentStackView.Subviews = new[]
            {
                _confirmPasswordTextField
            };
        }

        private void CreatePasswordRequirementsView()
        {

            // Data detection and scrolling are turned off. With scrolling off, the text view sizes
            // to its content inside the stack, and requirement text is not turned into links.
            _passwordRequirements = new PaddedTextView();
            _passwordRequirements.DataDetectorTypes = UIDataDetectorType.None;
            _passwordRequirements.ScrollEnabled = false;

            _contentStackView.Subviews = new[]
            {
                _passwordRequirements
            };

        }

        /// <summary>
        /// All three validation views are made together and handed to the stack as one group, after
        /// the requirements text.
        /// </summary>
        private void CreateValidationViews()
        {
            _currentPasswordInlineValidationView = new InlineValidationView();

            _newPasswordInlineValidationView = new InlineValidationView();

            _confirmPasswordInlineValidationView = new InlineValidationView();

            _contentStackView.Subviews = new[]
            {
                _currentPasswordInlineValidationView,
                _newPasswordInlineValidationView,
                _confirmPasswordInlineValidationView
            };
        }

        /// <summary>
        /// The update button is 272 wide.
        /// </summary>
        private void CreateButtonViews()
        {
            _updatePasswordButton = new PaddedButton()
            {
                Style = Style.Button,
                PreferredWidth = 272
            };

            // Small gray hyperlink style at 154 by 34, with 40 points of top margin. Character
            // wrapping and centered text let a long title break within that width.
            _deleteProfileButton = new PaddedButton()
            {
                Style = Style.HyperLinkGraySmall,
                StackLayoutMargins = new UIEdgeInsets(40, 0, 0, 0),
                HorizontalAlignment = UIControlContentHorizontalAlignment.Center,
                PreferredHeight = 34,
                PreferredWidth = 154,
                TitleLabel =
                {
                    LineBreakMode = UILineBreakMode.CharacterWrap,
                    TextAlignment = UITextAlignment.Center
                }
            };
            
            _contentStackView.Subviews = new[]
            {
                _updatePasswordButton,
                _deleteProfileButton
            };
        }
    }
}
