/*
 * Presents a modal, scrolling form for linking an account. It has a masked account-number field, a
 * masked SSN field, a terms checkbox with a hyperlink, and an add button. CreateView puts every
 * piece into one vertical stack, with an inline validation view right after each input, and
 * CreateConstraints pins that stack to all edges. CreateBindings wires each field's text,
 * placeholder and help button to the view model. It also shows or hides each validation message
 * from the matching object's ShowMessage flag.
 */
using CoreGraphics;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using UIKit;
using PrisaLix.Mobile.iOS.Extensions;
using Cirrious.FluentLayouts.Touch;

namespace PrisaLix.Mobile.iOS.Views
{
    public sealed class AddAccountViewController : ModalNavigationViewController<AddAccountViewModel>
    {
        private StackView _mainStack;
        private PaddedLabel _headerLabel;
        private TwoColumnButtonTextField _accountNumberField;
        private InlineValidationView _accountNumberValidationView;
        private TwoColumnButtonTextField _ssnField;
        private InlineValidationView _ssnValidationView;
        private UIView _spacer1;
        private CheckboxView _termsOfServiceCheckbox;
        private InlineValidationView _termsOfServiceValidationView;
        private StackView _buttonStack;
        private PaddedButton _addAccountButton;

        /// <summary>
        /// The live chat icon is shown on this screen.
        /// </summary>
        protected override sealed bool ScreenDisplaysLiveChatIcon => true;

        /// <summary>
        /// The terms checkbox's hyperlink text.
        /// </summary>
        private PaddedTextView ShowHyperLinkTextView => _termsOfServiceCheckbox.TextView;
        /// <summary>
        /// Tap detection, hiding the keyboard on tap, and keyboard tracking work together. A tap
        /// outside a field closes the number pad, which has no return key of its own.
        /// </summary>
        protected override sealed bool DetectViewTap => true;
        protected override sealed bool HideKeyboardOnViewTap => true;
        protected override sealed bool DetectKeyboardAppearance => true;
        protected override sealed bool UseScrollViewForEntireView => true;

        protected override sealed void CreateView()
        {
            _headerLabel = new PaddedLabel
            {
                Style = Style.Header1,
                Text = "Add Account",
            };

            // Number-pad entry with secure text, so the account number is masked as it is typed.
            // The "?" column is the help button, and its tap gesture is bound to the info command.
            _accountNumberField = new TwoColumnButtonTextField
            {
                ButtonTitle = "?",
                KeyboardType = UIKeyboardType.NumberPad,
                SecureTextEntry = true
            };

            // Like the account number, the SSN field is set to secure entry, so its digits are
            // masked as typed.
            _ssnField = new TwoColumnButtonTextField
            {
                ButtonTitle = "?",
                KeyboardType = UIKeyboardType.NumberPad,
                SecureTextEntry = true,
            };

            // Fixed 24-point gap between the SSN's validation message and the terms checkbox.
            _spacer1 = new UIView();
            _spacer1.SetHeight(24);

            // The two strings are passed to the checkbox as identifiers. The hyperlink is turned
            // on here, and its tap gesture is bound to the statement terms command in
            // CreateBindings.
            _termsOfServiceCheckbox = new CheckboxView("AddAccount_TermsCheckbox", "AddAccount_TermsText")
            {
                HyperLinkIsAvailable = true
            };

            _addAccountButton = new PaddedButton
            {
                Style = Style.Button,
                Text = "Add Account"
            };

            // The add button sits in its own stack at the bottom of the form.
            _buttonStack = new StackView
            {
                Subviews = new UIView[]
                {
                    _addAccountButton
                }
            };

            // Order matters here. Each validation view is created inline right after its field, so
            // every error appears directly beneath the input it belongs to. The button stack comes
            // last. Margins are 16 on every side.
            _mainStack = new StackView
            {
                LayoutMarginsRelativeArrangement = true,
                StackLayoutMargins = new UIEdgeInsets(16, 16, 16, 16),
                Subviews = new UIView[]
                {
                    _headerLabel,
                    _accountNumberField,
                    _accountNumberValidationView = new InlineValidationView(),
                    _ssnField,
                    _ssnValidationView = new InlineValidationView(),
                    _spacer1,
                    _termsOfServiceCheckbox,
                    _termsOfServiceValidationView = new InlineValidationView(),
                    _buttonStack
                }
            };
            Add(_mainStack);
        }

        protected override sealed void CreateConstraints()
        {
            // The single stack fills its superview on every side.
            _mainStack.EdgesToSuperview();
        }

        protected override sealed void CreateBindings()
        {
            var bindings = this.CreateBindingSet<AddAccountViewController, AddAccountViewModel>();
            // The modal's title label shows the view model's Title.
            bindings.Bind(ModalTitleLabel).For(v => v.Text).To(vm => vm.Title);
            // The inherited ShowValidation view fades in and out with the view model's flag of the
            // same name.
            bindings.Bind(ShowValidation).For(v => v.VisibleWithFade).To(s => s.ShowValidation);
            bindings.Bind(_accountNumberField).For(v => v.PlaceholderText).To(vm => vm.ValidAccountNumberFormat);

            // The help tap runs AccountNumberInfoCommand with AccountNumberInfoMessage as its
            // parameter, so the command receives the account-number info text.
            bindings.Bind(_accountNumberField.ButtonTapGesture()).For(v => v.Command).To(vm => vm.AccountNumberInfoCommand);
            bindings.Bind(_accountNumberField.ButtonTapGesture()).For(v => v.CommandParameter).To(vm => vm.AccountNumberInfoMessage);

            // Field text binds two ways to AccountNumber.Value. The message text and its
            // visibility come from the same AccountNumber object, so only its first error is
            // shown, and only while ShowMessage is true.
            bindings.Bind(_accountNumberField).For(v => v.Text).To(vm => vm.AccountNumber.Value);
            bindings.Bind(_accountNumberValidationView.ShowValidationMessage()).For(v => v.VisibleWithFade).To(vm => vm.AccountNumber.ShowMessage);
            bindings.Bind(_accountNumberValidationView).For(v => v.Text).To(vm => vm.AccountNumber.FirstErrorMessage);
            bindings.Bind(_accountNumberValidationView).For(v => v.VisibleWithFade).To(vm => vm.AccountNumber.ShowMessage);

            // The SSN field repeats the account-number pattern: placeholder, help command with
            // message, Value, first error and ShowMessage.
            bindings.Bind(_ssnField).For(v => v.PlaceholderText).To(vm => vm.ValidSSNNumberFormat);

            bindings.Bind(_ssnField.ButtonTapGesture()).For(v => v.Command).To(vm => vm.SSNInfoCommand);
            bindings.Bind(_ssnField.ButtonTapGesture()).For(v => v.CommandParameter).To(vm => vm.SSNInfoMessage);

            bindings.Bind(_ssnField).For(v => v.Text).To(vm => vm.SSN.Value);
            bindings.Bind(_ssnValidationView.ShowValidationMessage()).For(v => v.VisibleWithFade).To(vm => vm.SSN.ShowMessage);
            bindings.Bind(_ssnValidationView).For(v => v.Text).To(vm => vm.SSN.FirstErrorMessage);
            bindings.Bind(_ssnValidationView).For(v => v.VisibleWithFade).To(vm => vm.SSN.ShowMessage);

            // The label text and the hyperlink visibility below act on the same TextView. When
            // ToggleAgreementIsAvailable is false, the terms text fades out.
            bindings.Bind(_termsOfServiceCheckbox.TextView).For(v => v.Text).To(vm => vm.TermsAndConditionsText);
            // Each toggle of the checkbox runs the terms-checked command. No other checkbox state
            // is bound, so this command is the view model's only signal of a toggle.
            bindings.Bind(_termsOfServiceCheckbox.OnToggled()).For(v => v.Command).To(vm => vm.OnTermsAndConditionsCheckedCommand);

            bindings.Bind(_termsOfServiceCheckbox.HyperLinkTapGesture()).For(v => v.Command).To(vm => vm.ShowStatementOnlineTermsCommand);
            bindings.Bind(ShowHyperLinkTextView).For(v => v.VisibleWithFade).To(vm => vm.ToggleAgreementIsAvailable);

            // The terms message fades with TermsAndConditions.ShowMessage, the same rule the two
            // fields use.
            bindings.Bind(_termsOfServiceValidationView.ShowValidationMessage()).For(v => v.VisibleWithFade).To(vm => vm.TermsAndConditions.ShowMessage);
            bindings.Bind(_termsOfServiceValidationView).For(v => v.Text).To(vm => vm.TermsAndConditions.FirstErrorMessage);
            bindings.Bind(_termsOfServiceValidationView).For(v => v.VisibleWithFade).To(vm => vm.TermsAndConditions.ShowMessage);

            bindings.Bind(_addAccountButton).For("Title").To(vm => vm.AddAccountText);
            // A tap runs AddAccountCommand, and the title is bound to AddAccountText.
            bindings.Bind(_addAccountButton).To(vm => vm.AddAccountCommand);

            bindings.Apply();
        }

    }
}
