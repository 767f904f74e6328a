/*
 * Builds a modal screen where the user enters another phone number. A vertical UIStackView holds
 * the separators, the current number, a phone text field with inline validation, the disclaimer
 * texts, a show/hide toggle, and the send-code and cancel buttons. CreateView adds every view to
 * that stack in display order, CreateConstraints sizes and pins the stack, and CreateBindings
 * wires each view to AddOtherPhoneNumberViewModel, so the fields filled by the Draw helpers must
 * exist before the other two run. A tap on the toggle runs the view model's ShowHideCommand, logs
 * an analytics event and animates the extra disclaimer.
 */
using System;
using System.Collections.Generic;
using Cirrious.FluentLayouts.Touch;
using PrisaLix.Mobile.Core.ViewModels;
using PrisaLix.Mobile.iOS.Services;
using PrisaLix.Mobile.iOS.Views.Base;
using PrisaLix.Mobile.iOS.Views.Custom;
using Microsoft.AppCenter.Analytics;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Ios.Binding;
using UIKit;

namespace PrisaLix.Mobile.iOS.Views
{
    #pragma warning disable RCS1046 // Async suffix on async methods
    public sealed class AddOtherPhoneNumberViewController : ModalNavigationViewController<AddOtherPhoneNumberViewModel>
    #pragma warning restore RCS1046 // Async suffix on async methods
    {
        #pragma warning disable RCS1169 // Make field readonly
        /// <summary>
        /// These views are created in CreateView and its Draw helpers and read later by
        /// CreateConstraints and CreateBindings. They are null until CreateView has run.
        /// </summary>
        private StackView _phoneInputStack;
        private PaddedLabel _phoneNumberLabel;
        private BorderedTextField _cellTextField;
        private InlineValidationView _cellValidationView;
        private UIStackView _mainStackView;
        private UIView _topSeparator;
        private UIView _contentSeparator;
        private UIView _contentDivider;
        private UITextView _disclaimerLabel;
        private UITextView _additionalDisclaimerLabel;
        private UIButton _showHideButton;
        private UIView _bottomSeparator;
        private PaddedButton _verifyPhoneButton;
        private UIView _buttonSeparator;
        private PaddedButton _cancelButton;
        #pragma warning restore RCS1169 // Make field readonly

        /// <summary>
        /// The live chat icon follows the view model's IsLiveChatAllowed, so ViewModel must already
        /// be set whenever the base reads this.
        /// </summary>
        protected sealed override bool ScreenDisplaysLiveChatIcon => ViewModel.IsLiveChatAllowed;

        /// <summary>
        /// True places the screen inside a scroll view, which is why CreateConstraints pins the
        /// main stack to MainScrollView.
        /// </summary>
        protected sealed override bool UseScrollViewForEntireView => true;

        protected sealed override void CreateView()
        {
            base.CreateView();

            // View Configurations
            View.BackgroundColor = UIColor.White;

            // Instantiate View
            _mainStackView = new UIStackView();
            // With a vertical axis, each AddArrangedSubview call below appends a row under the
            // previous one, so the call order is the on-screen order.
            _mainStackView.Axis = UILayoutConstraintAxis.Vertical;
            View.AddSubview(_mainStackView);

            // Draw the Top Separator
            _topSeparator = new UIView();
            // The top separator is white on the white view, so it can only show as blank space,
            // not as a line.
            _topSeparator.BackgroundColor = UIColor.White;
            _mainStackView.AddArrangedSubview(_topSeparator);

            // Draw the additional Content
            _contentSeparator = new UIView();
            // This blue line gets a 1-point height in CreateConstraints and is shown only while
            // HasDisclaimerOnClick is true.
            _contentSeparator.BackgroundColor = UIColor.GALROTECBlueColor();
            _mainStackView.AddArrangedSubview(_contentSeparator);

            // The order of how everything is drawn is important for
            // adding a smooth animation when showing or
            // hiding this informational content

            // Draw the phone content
            DrawPhoneContent();

            // Draw the Disclaimer
            DrawDisclaimerContent();

            // Draw the Buttons / Bottom Separator
            DrawButtons();
        }

        /// <summary>
        /// Appends a gray divider, the main disclaimer, the additional disclaimer and the show/hide
        /// button, in that order, below the phone input stack. The divider and the additional
        /// disclaimer bind their visibility to the same IsAdditionalDisclaimerVisible flag, so they
        /// appear and disappear together.
        /// </summary>
        private void DrawDisclaimerContent()
        {
            _contentDivider = new UIView();
            _contentDivider.BackgroundColor = UIColor.GALROTECLightGrayColor();
            _mainStackView.AddArrangedSubview(_contentDivider);

            _disclaimerLabel = new UITextView();
            _disclaimerLabel.AccessibilityIdentifier = AddOtherPhoneNumberElementId.PhoneNumberValidationModalDisclaimer;
            // Links in the disclaimer, such as detected phone numbers, are drawn in the app's
            // blue.
            _disclaimerLabel.SetLinkTextAttributes(new UIStringAttributes
            {
                ForegroundColor = UIColor.GALROTECBlueColor()
            });
            // The text can't be edited but stays selectable, which lets the user tap data-detector
            // links while the text itself stays fixed.
            _disclaimerLabel.Editable = false;
            _disclaimerLabel.Selectable = true;
            // Only phone numbers become links here; the additional disclaimer below sets no
            // detector types.
            _disclaimerLabel.DataDetectorTypes = UIDataDetectorType.PhoneNumber;
            _mainStackView.AddArrangedSubview(_disclaimerLabel);

            // This view is hidden by default
            // as it is unnecessary for
            // secure mode accounts
            _additionalDisclaimerLabel = new UITextView();
            _additionalDisclaimerLabel.SetLinkTextAttributes(new UIStringAttributes
            {
                ForegroundColor = UIColor.GALROTECBlueColor()
            });
            _additionalDisclaimerLabel.Editable = false;
            _additionalDisclaimerLabel.Selectable = true;
            _mainStackView.AddArrangedSubview(_additionalDisclaimerLabel);

            // Button to show or hide additional disclaimer
            _showHideButton = new UIButton();
            // The title text itself is not set here; it comes from the ShowHideButtonText binding.
            _showHideButton.SetTitleColor(UIColor.GALROTECBlueColor(), UIControlState.Normal);
            _showHideButton.TitleLabel.TextAlignment = UITextAlignment.Left;
            _mainStackView.AddArrangedSubview(_showHideButton);

            // The order of steps matters. The command runs before the analytics event reads
            // IsAdditionalDisclaimerVisible, and Animate receives a function that reads that same,
            // now-updated flag. Ending editing first closes the keyboard before the layout
            // changes.
            _showHideButton.TouchUpInside += async (sender, ea) =>
            {
                // Hide the keyboard
                View.EndEditing(true);

                // The view model flips IsAdditionalDisclaimerVisible before the event is logged, so
                // "Show" logs the inverse of the new value.
                ViewModel.ShowHideCommand.Execute();

                // The event name carries the flag as read after the command ran; for example, it
                // ends in ": True" when the flag is now true. The properties add the session's
                // username and business entity.
                Analytics.TrackEvent($"Secure Mode OTP Information View : {ViewModel.IsAdditionalDisclaimerVisible}", new Dictionary<string, string>
                {
                    { "Username", ViewModel.UserSessionService.Username },
                    { "User's Business Entity", ViewModel.UserSessionService.BusinessEntity },
                    { "Show", (!ViewModel.IsAdditionalDisclaimerVisible).ToString().ToLower() }
                });

                // The duration, delay, damping, velocity and options all come from the view model,
                // so the animation's timing is changed there rather than here.
                _additionalDisclaimerLabel.Animate(ViewModel.FadeDuration, () => ViewModel.IsAdditionalDisclaimerVisible, ViewModel.AnimationDelay, ViewModel.AnimationDamping, ViewModel.AnimationVelocity, ViewModel.AnimationOptions);
            };
        }

        /// <summary>
        /// Adds a white padded StackView holding the current-number label, the phone text field and
        /// its validation view, stacked in that order. ContentEdgeInsets give the stack the double
        /// margin on all four sides.
        /// </summary>
        private void DrawPhoneContent()
        {
            _phoneInputStack = new StackView(useConstraints: true);
            _phoneInputStack.BackgroundColor = UIColor.White;
            _phoneInputStack.ExistingView.ContentEdgeInsets = new UIEdgeInsets(top: GeneralStyle.WhitespaceDoubleMargin, left: GeneralStyle.WhitespaceDoubleMargin, bottom: GeneralStyle.WhitespaceDoubleMargin, right: GeneralStyle.WhitespaceDoubleMargin);
            _mainStackView.AddArrangedSubview(_phoneInputStack.ExistingView);

            _phoneNumberLabel = new PaddedLabel();
            _phoneNumberLabel.AccessibilityIdentifier = AddOtherPhoneNumberElementId.PhoneNumberValidationPrimaryPhone;
            _phoneNumberLabel.MakeParagraph();
            // The bound number is kept to a single line.
            _phoneNumberLabel.Lines = 1;
            _phoneNumberLabel.NoBottomPadding();
            _phoneInputStack.Add(_phoneNumberLabel);

            _cellTextField = new BorderedTextField();
            _cellTextField.SetPhone(true);
            _phoneInputStack.Add(_cellTextField);

            // The validation view sits directly under the field. CreateBindings shows it only
            // while CellPhoneField.ShowMessage is true, using the field's first error message as
            // its text.
            _cellValidationView = new InlineValidationView();
            _phoneInputStack.Add(_cellValidationView);
        }

        /// <summary>
        /// Appends a gray bottom line, the verify button, another gray line and the cancel button
        /// below the disclaimers. Both buttons are square-cornered primaries. Their titles and the
        /// verify tap come from CreateBindings, while the cancel tap is wired here.
        /// </summary>
        private void DrawButtons()
        {
            _bottomSeparator = new UIView();
            _bottomSeparator.BackgroundColor = UIColor.GALROTECLightGrayColor();
            _mainStackView.AddArrangedSubview(_bottomSeparator);

            _verifyPhoneButton = new PaddedButton(PaddedButtonType.Primary);
            _verifyPhoneButton.AccessibilityIdentifier = AddOtherPhoneNumberElementId.PhoneNumberValidationSendCode;
            _verifyPhoneButton.RoundedCornerType = ButtonRoundedCornerType.None;
            _mainStackView.AddArrangedSubview(_verifyPhoneButton);

            _buttonSeparator = new UIView();
            _buttonSeparator.BackgroundColor = UIColor.GALROTECLightGrayColor();
            _mainStackView.AddArrangedSubview(_buttonSeparator);

            _cancelButton = new PaddedButton(PaddedButtonType.Primary);
            _cancelButton.AccessibilityIdentifier = AddOtherPhoneNumberElementId.PhoneNumberValidationCancel;
            _cancelButton.RoundedCornerType = ButtonRoundedCornerType.None;
            _mainStackView.AddArrangedSubview(_cancelButton);

            // Cancel runs CancelCommand straight from the touch event, not through a binding.
            _cancelButton.TouchUpInside += (sender, ea) => ViewModel.CancelCommand.Execute();
        }

        /// <summary>
        /// Centers the main stack horizontally at four fifths of the view's width, then pins it
        /// into MainScrollView. For example, a 375-point-wide view gives a 300-point stack with
        /// 37.5 points on each side. Each of the four separators is fixed at 1 point tall.
        /// </summary>
        protected sealed override void CreateConstraints()
        {
            base.CreateConstraints();
            _mainStackView.CenterX().EqualTo(View.CenterX());
            _mainStackView.Width().EqualTo(View.Width()).Times(4f / 5);
            _mainStackView.PinTo(MainScrollView, this);

            _contentSeparator.Height().EqualTo(1);

            _contentDivider.Height().EqualTo(1);

            _bottomSeparator.Height().EqualTo(1);

            _buttonSeparator.Height().EqualTo(1);
        }

        /// <summary>
        /// Binds every view to AddOtherPhoneNumberViewModel. None of these bindings take effect
        /// until Apply runs at the end.
        /// </summary>
        protected sealed override void CreateBindings()
        {
            base.CreateBindings();
            // Create bindable set
            var set = this.CreateBindingSet<AddOtherPhoneNumberViewController, AddOtherPhoneNumberViewModel>();

            set.Bind(_phoneNumberLabel).For(c => c.BindTextInAccessibility()).To(vm => vm.UserSessionService.StripedPhoneNumber);
            // The field's text is bound to CellPhoneField.Value; the error text and validation
            // visibility below read that same CellPhoneField.
            set.Bind(_cellTextField).For(v => v.Text).To(vm => vm.CellPhoneField.Value);
            // The field's label text is looked up by the "TextFieldPlaceholder" key in the view
            // model's LocalizedStrings.
            set.Bind(_cellTextField.Label).To(vm => vm.LocalizedStrings["TextFieldPlaceholder"]);
            set.Bind(_cellValidationView.ErrorLabel).For(v => v.Text).To(vm => vm.CellPhoneField.FirstErrorMessage);
            set.Bind(_cellValidationView).For(v => v.Visible).To(vm => vm.CellPhoneField.ShowMessage);
            set.Bind(_showHideButton.TitleLabel).For(c => c.BindTextOnlyWithSetString()).To(vm => vm.ShowHideButtonText);
            // The button texts are the view model's captions; the verify tap is bound to its
            // command further down.
            set.Bind(_verifyPhoneButton).For(c => c.BindButtonText()).To(vm => vm.VerifyPhoneButtonText);
            set.Bind(_cancelButton).For(c => c.BindButtonText()).To(vm => vm.CancelButtonText);
            set.Bind(_disclaimerLabel).To(vm => vm.DisclaimerText);
            set.Bind(_additionalDisclaimerLabel).To(vm => vm.AdditionalDisclaimerText);

            // Binding to HasDisclaimerOnClick
            // allows this disclaimer
            // to be properly hidden in this view
            // for secure mode accounts only.
            // This cannot be done in the
            // viewmodel.
            set.Bind(_contentSeparator).For(c => c.BindVisible()).To(vm => vm.HasDisclaimerOnClick);

            // The divider and the additional disclaimer share the flag that the show/hide tap
            // flips, so both hide together.
            set.Bind(_contentDivider).For(c => c.BindVisible()).To(vm => vm.IsAdditionalDisclaimerVisible);

            set.Bind(_additionalDisclaimerLabel).For(c => c.BindVisible()).To(vm => vm.IsAdditionalDisclaimerVisible);

            // Add commands
            set.Bind(_verifyPhoneButton).To(vm => vm.VerifyPhoneCommand);

            // Apply activates every binding declared above.
            set.Apply();
        }
    }
}
