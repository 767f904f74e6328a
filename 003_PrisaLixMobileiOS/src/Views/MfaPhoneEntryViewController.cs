/*
 * Modal screen where the user enters a cell phone number to have an MFA code sent. CreateView
 * builds the views, then stacks them top to bottom: header, explanation, phone field, inline
 * validation message, a spacer, the send-code button and the skip button. CreateConstraints sizes
 * the header and the spacer, so it must run after CreateView. CreateBindings feeds the field into
 * CellPhoneField.Value, shows that field's first error in the validation view when ShowMessage is
 * set, and wires both buttons to view model commands.
 */
using Cirrious.FluentLayouts.Touch;
using CoreGraphics;
using Foundation;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Themes;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Logging;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class MfaPhoneEntryViewController : ModalNavigationViewController<MfaPhoneEntryViewModel>
    {
        private StackView _mainContentStackView;
        private PaddedLabel _mfaEnterPhoneHeader;
        private PaddedLabel _mfaEnterPhoneText;
        private BorderedTextField _mfaEnterPhoneTextField;
        private PaddedButton _textMfaCodeButton;
        private PaddedButton _skipButton;
        private InlineValidationView _mfaPhoneValidationView;
        private UIView _phoneToButtonSeparator;

        protected override bool UseScrollViewForEntireView { get; } = true;
        protected override bool DetectViewTap { get; } = true;
        protected override bool HideKeyboardOnViewTap { get; } = true;
        protected override bool UseDarkStatusBar { get; } = true;
        protected override bool DetectKeyboardAppearance { get; } = true;
        protected override bool ScreenDisplaysLiveChatIcon { get; } = true;

        protected override void CreateView()
        {
            _mainContentStackView = CreateStackView();

            CreateMfaViews();
            AddViewsToContentStack();
            
            View.AddSubview(_mainContentStackView);
        }

        protected override void CreateConstraints()
        {
            // The stack is centered horizontally and never taller than the view; the header is 12%
            // of the view's height, 96 points on an 800-point view.
            View.AddConstraints(
                _mainContentStackView.WithSameCenterX(View),
                _mainContentStackView.Height().LessThanOrEqualTo().HeightOf(View),
                _mfaEnterPhoneHeader.Height().EqualTo().HeightOf(View).Times(.12f)
            );

            // The spacer is three HorizontalEdgeOffset tall, so an offset of 16 gives 48 points
            // between the validation message and the send button.
            _phoneToButtonSeparator.AddConstraints(_phoneToButtonSeparator.Height().EqualTo((HorizontalEdgeOffset * 3)));
        }

        protected override void CreateBindings()
        {

            var set = this.CreateBindingSet<MfaPhoneEntryViewController, MfaPhoneEntryViewModel>();
            set.Bind(ModalTitleLabel).For(v => v.Text).To(vm => vm.Title);

            set.Bind(_mfaEnterPhoneHeader).To(vm => vm.EnterPhonePageTitle);
            set.Bind(_mfaEnterPhoneText).To(vm => vm.EnterPhoneText);
            set.Bind(_mfaEnterPhoneTextField).To(vm => vm.CellPhoneField.Value);
            set.Bind(_textMfaCodeButton).To(vm => vm.GetMfaCodeCommand);
            // The skip button's visibility depends on the view model's From value, passed through
            // the MfaSkipButtonHide converter.
            set.Bind(_skipButton).For(x => x.Hidden).To(vm => vm.From).WithConversion("MfaSkipButtonHide");
            set.Bind(_skipButton).To(vm => vm.GoToDashboardCommand);
            set.Bind(_mfaPhoneValidationView).For(v => v.Text).To(vm => vm.CellPhoneField.FirstErrorMessage);
            set.Bind(_mfaPhoneValidationView).For(v => v.Visible).To(vm => vm.CellPhoneField.ShowMessage);

            set.Apply();
        }

        private void CreateMfaViews()
        {
            // Sets 24 points of left and right padding on the stack settings taken from the theme.
            var settings = Themed.GetSettings<StackSettings>();
            settings.Padding.RightPadding = 24;
            settings.Padding.LeftPadding = 24;

            _mfaEnterPhoneHeader = CreatePaddedLabel();
            _mfaEnterPhoneText = CreatePaddedLabel();
            _mfaEnterPhoneTextField = CreateTextField();
            _mfaEnterPhoneTextField.AccessibilityIdentifier = Core.Constants.ElementIDs.MfaPhoneTextField;
            // The telephone content type lets iOS suggest the user's phone number as autofill.
            _mfaEnterPhoneTextField.TextContentType = UITextContentType.TelephoneNumber;
            
            _textMfaCodeButton = CreatePaddedButton(Core.Constants.Strings.SelectMfa_SendCodeButton);
            _skipButton = CreatePaddedButton();
            // Validation view must be created before it is added to the stack and bound.
            _mfaPhoneValidationView = new InlineValidationView();
        }

        private void AddViewsToContentStack()
        {
            // Created here, not in CreateMfaViews; CreateConstraints uses it, so it must exist
            // before constraints are built.
            _phoneToButtonSeparator = new UIView();

            _mainContentStackView.AddArrangedSubview(_mfaEnterPhoneHeader);
            _mainContentStackView.AddArrangedSubview(_mfaEnterPhoneText);
            _mainContentStackView.AddArrangedSubview(_mfaEnterPhoneTextField);
            _mainContentStackView.AddArrangedSubview(_mfaPhoneValidationView);
            _mainContentStackView.AddArrangedSubview(_phoneToButtonSeparator);
            _mainContentStackView.AddArrangedSubview(_textMfaCodeButton);
            _mainContentStackView.AddArrangedSubview(_skipButton);
        }

    }
}
